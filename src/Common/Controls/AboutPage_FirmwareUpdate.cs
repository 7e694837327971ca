/*
 * Lets the user pick a firmware update file, checks it against the connected DALI unit, and runs
 * the update through the unit's adapter while reporting progress on this page. The Browse handler
 * asks the adapter to read the chosen file. DlgRefreshUpdateData then reads the adapter's state to
 * show the file details and to show or enable the Browse and Update buttons. The Update button
 * starts the adapter's update with DlgUpdateWrite as the callback. Each reported step is
 * marshalled to the UI thread and handled by DlgUpdateWriteInvoke, which may ask for a password
 * and restart the update, append text, drive the progress bar, and on completion restore the spy
 * value and close the adapter.
 */
using Common;
using Common.Forms;
using System;
using System.Windows.Forms;

namespace Common.Controls
{
    public partial class AboutPage_FirmwareUpdate : AboutPage_Base
    {
        /// <summary>
        /// Any exception while building the controls is swallowed, so a failure leaves the page
        /// partly built instead of reaching the host.
        /// </summary>
        public AboutPage_FirmwareUpdate()
        {
            try
            {
                InitializeComponent();
            }
            catch { }
        }

        /// <summary>
        /// Decides on load whether the page stays: it is kept only when the unit is online and its
        /// XmlName was registered through AddFirmwareUpdateDevice.
        /// </summary>
        private void AboutPage_FirmwareUpdate_Load(object sender, EventArgs e)
        {
            try
            {
                bool showPage = false;
                if (daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.adapter != null)
                {
                    // Clears any file the adapter read earlier, so the page opens with no update
                    // loaded; this must come before RefreshUpdateData, which reads that state.
                    daliUnitFirmwareUpdate.adapter.FirmwareDataReset();
                }
                RefreshUpdateData();
                // An empty device list, a missing unit or an offline unit leaves showPage false.
                // For example, with the list {"A","B"} an online unit named "B" keeps the page,
                // while a unit named "C" removes it.
                if (deviceList.Count != 0 && daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.IsOnline())
                {
                    showPage = deviceList.Contains(daliUnitFirmwareUpdate.XmlName);                   
                }
                if (!showPage)
                {
                    RemovePage();
                }
                // Replaces the designer's fixed texts with resource strings, so the labels follow
                // the current language.
                this.Text = GetTabText();
                button_UpdateBrowse.Text = Resource.GetString("IDS_Browse");
                Label_UpdateVersion.Text = Resource.GetString("IDS_Version");
                label_UpdateDate.Text = Resource.GetString("IDS_Date");
                label_UpdateHardware.Text = Resource.GetString("IDS_Hardware");
                label_UpdateProduct.Text = Resource.GetString("IDS_Product");
                label_UpdateSize.Text = Resource.GetString("IDS_SizeBytes");
                button_Update.Text = Resource.GetString("IDS_Update");
            }
            catch { }
        }
        public override string GetTabText()
        {
            return Resource.GetString("IDS_FirmwareUpdate");
        }

        /// <summary>
        /// The message flag records that a file was chosen while an adapter existed. The finally
        /// block runs on every path, including the early return and cancel, so the display is
        /// always refreshed afterwards.
        /// </summary>
        private void button_Browse_Click(object sender, EventArgs e)
        {
            bool message = false;
            try
            {
                OpenFileDialog openFirmwareDialog = new OpenFileDialog();
                openFirmwareDialog.Title = Resource.GetString("IDS_UpdateFile_Open");
                openFirmwareDialog.Filter = Resource.GetString("IDS_Filter_FirmwareUpdate");
                openFirmwareDialog.DefaultExt = "ofw";
                // Opens in the folder used last; that folder is only updated after OK is pressed
                // with an adapter present.
                openFirmwareDialog.InitialDirectory = directoryOfwUpdate;
  
                // Cancel, or a unit without an adapter, skips reading the file and leaves the
                // remembered folder unchanged.
                if (openFirmwareDialog.ShowDialog() == DialogResult.OK && daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.adapter != null)
                {
                    message = true;
                    directoryOfwUpdate = System.IO.Path.GetDirectoryName(openFirmwareDialog.FileName);
                    try
                    {
                        // The adapter reads the file and judges it against the unit's product and
                        // hardware IDs, cast to the Firmware enums. fileUpdate and the filename
                        // box change only when this returns true.
                        if (daliUnitFirmwareUpdate.adapter.FirmwareUpdateFileRead(openFirmwareDialog.FileName, (DaliCommunication.Adapter.Firmware.Product)daliUnitFirmwareUpdate.daliUnitProperties.productId.Wert,
                            (DaliCommunication.Adapter.Firmware.Hardware)daliUnitFirmwareUpdate.daliUnitProperties.hardwareId.Wert))
                        {
                            fileUpdate = openFirmwareDialog.FileName;
                            textBox_UpdateFilename.Text = openFirmwareDialog.FileName;
                        }
                        else
                        {
                            string message1 = openFirmwareDialog.FileName + " " + Resource.GetString("IDS_E_NotValidUpdateFile");
                            textOutControl_Update.TextOut(message1);
                        }
                    }
                    catch
                    {
                        // A thrown exception while reading gets the same rejection text as a false
                        // result.
                        string message1 = openFirmwareDialog.FileName + " " + Resource.GetString("IDS_E_NotValidUpdateFile");
                        textOutControl_Update.TextOut(message1);
                    }
                }
                return;
            }
            catch
            { return; }
            finally
            {
                RefreshUpdateData();
                // The adapter is dereferenced here only when message is true, which requires it to
                // have existed at selection. The downgrade question is asked whenever a file was
                // chosen, whether or not the read succeeded.
                if (message && daliUnitFirmwareUpdate.adapter.IsFirmwareDownGrade())
                {
                    MessageBox.Show("This will be a firmware downgrade!");    
                }
            }
        }

        /// <summary>
        /// May be called from any thread; from a worker thread it blocks in Invoke until the UI
        /// thread has finished the refresh.
        /// </summary>
        public void RefreshUpdateData()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    TypeDlgFirmwareUpdateData denewWerte = new TypeDlgFirmwareUpdateData(DlgRefreshUpdateData);
                    this.Invoke(denewWerte, null);
                }
                catch { }
            }
            else
            {
                DlgRefreshUpdateData();
            }
        }
        private delegate void TypeDlgFirmwareUpdateData();
        /// <summary>
        /// showFilename follows file validity alone. showupdateData also requires, when the unit is
        /// online, valid IDs on the unit that match the file. done requires the adapter to be idle
        /// and no update started from this page.
        /// </summary>
        private void DlgRefreshUpdateData()
        {
            try
            {
                bool showupdateData = false;
                bool showFilename = false;
                bool done = false;
                // checkHardware is never changed, so the match test runs whenever the unit is
                // online.
                bool checkHardware = true;
                if (daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.adapter != null)
                {
                    if (daliUnitFirmwareUpdate.adapter.FirmwareUpdateFileIsValid())
                    {
                        showupdateData = true;
                        showFilename = true;
                        textBox_UpdateVersion.Text = daliUnitFirmwareUpdate.adapter.FirmwareUpdateVersion;
                        textBox_UpdateDate.Text = daliUnitFirmwareUpdate.adapter.FirmwareUpdateDate;
                        textBox_UpdateHardware.Text = DaliCommunication.Adapter.Firmware.GetNameHW(daliUnitFirmwareUpdate.adapter.FirmwareUpdateHW);
                        textBox_UpdateProduct.Text = DaliCommunication.Adapter.Firmware.GetNameProduct(daliUnitFirmwareUpdate.adapter.FirmwareUpdateProduct);
                        textBox_UpdateSize.Text = daliUnitFirmwareUpdate.adapter.FirmwareUpdateSize.ToString() ;
                        // When the unit is offline the comparison is skipped, so a valid file
                        // shows the Update button without any hardware check.
                        if (checkHardware && daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.IsOnline())
                        {
                            if (!daliUnitFirmwareUpdate.daliUnitProperties.hardwareId.Valid
                                || !daliUnitFirmwareUpdate.daliUnitProperties.productId.Valid)
                            {
                                showupdateData = false;
                            }
                            else if((int)daliUnitFirmwareUpdate.adapter.FirmwareUpdateHW != daliUnitFirmwareUpdate.daliUnitProperties.hardwareId.Wert
                                || (int)daliUnitFirmwareUpdate.adapter.FirmwareUpdateProduct != daliUnitFirmwareUpdate.daliUnitProperties.productId.Wert)
                            {
                                showupdateData = false;
                            }
                            if (!showupdateData)
                            {
                                // Refresh runs after every browse and every update step, so this
                                // text is appended again on each refresh that finds a mismatch.
                                textOutControl_Update.TextOut(Resource.GetString("IDS_FirmwareWrongHardware"));
                            }
                        }
                    }
                    // Example: send mode None and firmwareUpdateToDo true enable both buttons.
                    // After the Update click sets firmwareUpdateToDo to false, nothing in this
                    // class sets it back, so both buttons stay disabled even after Finished.
                    done = daliUnitFirmwareUpdate.adapter.FirmwareUpdateSendMode == DaliCommunication.Adapter.Firmware.UpdaterSendMode.None;
                    done &= firmwareUpdateToDo;
                    
                    // Without a unit or an adapter none of this runs, and the controls keep their
                    // designer visibility.
                    textOutControl_Update.Visible = true;
                    Label_UpdateVersion.Visible = showFilename;
                    textBox_UpdateVersion.Visible = showFilename;
                    label_UpdateDate.Visible = showFilename;
                    textBox_UpdateDate.Visible = showFilename;
                    label_UpdateHardware.Visible = showFilename;
                    textBox_UpdateHardware.Visible = showFilename;
                    label_UpdateProduct.Visible = showFilename;
                    textBox_UpdateProduct.Visible = showFilename;
                    label_UpdateSize.Visible = showFilename;
                    textBox_UpdateSize.Visible = showFilename;
                    button_UpdateBrowse.Visible = true;
                    button_UpdateBrowse.Enabled = done;
                    button_Update.Visible = showupdateData; 
                    button_Update.Enabled = done;
                    progressBar_Update.Visible = showupdateData;
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs on the UI thread for each step the adapter reports, then refreshes the page. An
        /// exception in any case skips that refresh.
        /// </summary>
        public void DlgUpdateWriteInvoke(DaliCommunication.Adapter.Adapter_Base.UpdateStep parUpdateStep, int parData, string parTxt)
        {
            try
            {
                switch (parUpdateStep)
                {
                    // Each OK in the password dialog restarts the update with the entered password
                    // and the same callback. The count rises only on OK and is never reset here,
                    // so after three accepted attempts on this page instance the dialog is no
                    // longer shown and an error is reported instead.
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.PasswordRequired:
                        PasswordForm passwordForm = new PasswordForm();
                        passwordForm.PwdMode = PasswordForm.TypePwMode.Enter;
                        if (passwordRetryCount < 3 && passwordForm.ShowDialog(this) == DialogResult.OK)
                        {
                            controllerPassword = passwordForm.Password;
                            passwordRetryCount++;
                            daliUnitFirmwareUpdate.adapter.FirmwareUpdateStart(new DaliCommunication.Adapter.Adapter_Base.UpdateWrite(DlgUpdateWrite), controllerPassword, false);
                        }
                        else
                        {
                            // Routed through DlgUpdateWrite, which on the UI thread calls this
                            // method again, so the Error case's text and spy restore run, along
                            // with a nested refresh.
                            DlgUpdateWrite(DaliCommunication.Adapter.Adapter_Base.UpdateStep.Error, 0, Resource.GetString("IDS_PasswordControllerInvalid"));
                        }

                        break;
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.Text:
                        textOutControl_Update.TextOut(parTxt);
                        break;
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.StopController:
                        textOutControl_Update.TextOut(Resource.GetString("IDS_ControllerStop"));
                        break;
                    // The Count steps set Maximum and the Step steps assign Value directly, with
                    // no range check. ProgressBar throws for a value outside Minimum..Maximum; the
                    // outer catch absorbs it, and that step's refresh is then skipped.
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.ResetCount:
                        textOutControl_Update.TextOut(Resource.GetString("IDS_ResetDevice"));
                        progressBar_Update.Maximum = parData;
                        break;
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.SendCount:
                        progressBar_Update.Maximum = parData;
                        break;
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.ResetStep:
                        progressBar_Update.Value = parData;
                        break;
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.SendStep:
                        progressBar_Update.Value = parData;
                        break;
                    // Restores the spy value backed up at Start, so a failed update leaves the
                    // unit's spy setting as it was before.
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.Error:
                        textOutControl_Update.TextOut(Resource.GetString("IDS_Error") + ": " + parTxt);
                        SetSpy(false);
                        break;
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.Checksum:
                        textOutControl_Update.TextOut(Resource.GetString("IDS_CompareChecksum"));
                        break;
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.SwitchOffDaliPort:
                        textOutControl_Update.TextOut(Resource.GetString("IDS_SwitchedOffDaliPorts"));
                        break;
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.ChecksumOK:
                        textOutControl_Update.TextOut(Resource.GetString("IDS_ChecksumOk"));
                        textOutControl_Update.TextOut(Resource.GetString("IDS_StartUpdate"));
                        textOutControl_Update.TextOut(Resource.GetString("IDS_DoNotUnplug"));
                        break;
                    // Backs up the spy value and captures GTIN and serial before the update runs,
                    // because Finished and Error use them after the device has been changed.
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.Start:
                        SetSpy(true);
                        if (daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.daliUnitProperties != null)
                        {
                            GTIN = daliUnitFirmwareUpdate.daliUnitProperties.gtin.Text;
                            serial = daliUnitFirmwareUpdate.daliUnitProperties.serialNumber.Text;
                        }
                        textOutControl_Update.Clear();
                        progressBar_Update.Value = 0;
                        break;
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.StartSendFirmware:
                        textOutControl_Update.TextOut(Resource.GetString("IDS_SendFirmwareToDevice"));
                        break;
                    // The order is: restore spy, close the adapter, then optionally record the
                    // update with the GTIN and serial captured at Start and the DirectoryOfwu
                    // folder.
                    case DaliCommunication.Adapter.Adapter_Base.UpdateStep.Finished:
                        SetSpy(false);
                        GoOffline();

                        if (daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.adapter != null && writeUpdateInfo)
                        {
                            daliUnitFirmwareUpdate.adapter.FirmwareControllerUpdated(DirectoryOfwu, GTIN, serial);
                        }
                        textOutControl_Update.TextOut(Resource.GetString("IDS_FirmwareUpdateFinished"));
                        // Adds the power-cycle and restart instructions only for the adapter named
                        // "Adapter_USB".
                        if (daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.adapter != null && daliUnitFirmwareUpdate.adapter.XmlName == "Adapter_USB")
                        {
                            textOutControl_Update.TextOut("");
                            textOutControl_Update.TextOut(Resource.GetString("IDS_SwitchOffDevice"));
                            textOutControl_Update.TextOut(Resource.GetString("IDS_RestartSoftware"));
                        }
                        try
                        {
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "End firmware update", "");
                        }
                        catch { }
                        break;
                }

                RefreshUpdateData();
            }
            catch { }
        }

        /// <summary>
        /// true copies the unit's current spy value into spyMode; false writes spyMode back to the
        /// unit. Both require the unit's spy value to be valid, and a restore without an earlier
        /// backup writes whatever spyMode has held since it was constructed.
        /// </summary>
        private void SetSpy(bool parBeforeBackup)
        {
            try
            {
                if (daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.daliUnitProperties != null && daliUnitFirmwareUpdate.daliUnitProperties.spy.Valid)
                {
                    if (parBeforeBackup)
                    {
                        spyMode.ValidWert = daliUnitFirmwareUpdate.daliUnitProperties.spy.Wert;
                    }
                    else
                    {
                        daliUnitFirmwareUpdate.daliUnitProperties.spy.ValidWert = spyMode.Wert;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Closes the adapter connection only if the unit reports online; any exception, including
        /// one from a missing unit, is swallowed.
        /// </summary>
        private void GoOffline()
        {
            try
            {
                if (daliUnitFirmwareUpdate.IsOnline())
                {
                    daliUnitFirmwareUpdate.adapter.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// After the user confirms, the handler logs the start and clears firmwareUpdateToDo before
        /// starting, so refreshes triggered by the callbacks keep both buttons disabled. The
        /// password comes from the ControllerPassword setter or from the last prompt.
        /// </summary>
        private void button_Update_Click(object sender, EventArgs e)
        {
            try
            {
                string message = Resource.GetString("IDS_FirmwareUpdateWarning");
                if (MessageBox.Show(this, message, Resource.GetString("IDS_Warning"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (daliUnitFirmwareUpdate != null && daliUnitFirmwareUpdate.adapter != null)
                    {
                        try
                        {
                            // For example, hardware name "X", serial "123", current version "2"
                            // and update version "3" give "X  Serial(123): 2 -> v3.0.0".
                            string Str = string.Format("{0}  Serial({1}): {2} -> v{3}.0.0",
                                DaliCommunication.Adapter.Firmware.GetNameHW(daliUnitFirmwareUpdate.adapter.FirmwareUpdateHW),
                                daliUnitFirmwareUpdate.daliUnitProperties.serialNumber.Text, daliUnitFirmwareUpdate.daliUnitProperties.Version,
                                daliUnitFirmwareUpdate.adapter.FirmwareUpdateVersion);
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start firmware update", Str);
                        }
                        catch { }

                        firmwareUpdateToDo = false;
                        daliUnitFirmwareUpdate.adapter.FirmwareUpdateStart(new DaliCommunication.Adapter.Adapter_Base.UpdateWrite(DlgUpdateWrite), controllerPassword, false);
                    }
                }
            }
            catch { }
        }
        private delegate void TypeSetProgressBar(int value);
        /// <summary>
        /// Marshals to the progress bar's thread. Invoke failures are not caught here, unlike in
        /// SetProgressBarMaximum.
        /// </summary>
        public void SetProgressBar(int value)
        {
            if (progressBar_Update.InvokeRequired)
            {
                TypeSetProgressBar denewWerte = new TypeSetProgressBar(DlgSetProgressBar);
                progressBar_Update.Invoke(denewWerte, new object[] { value });
            }
            else
            {
                DlgSetProgressBar(value);
            }
        }
        /// <summary>
        /// Values above Maximum are ignored. With Maximum 100, 80 is set and 120 is dropped. A
        /// negative value throws inside ProgressBar, and the exception is swallowed.
        /// </summary>
        private void DlgSetProgressBar(int value)
        {
            try
            {
                if (value <= progressBar_Update.Maximum)
                {
                    progressBar_Update.Value = value;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same marshalling as SetProgressBar, with exceptions caught. Lowering Maximum below the
        /// current Value also pulls Value down, as ProgressBar does on its own.
        /// </summary>
        public void SetProgressBarMaximum(int value)
        {
            try
            {
                if (progressBar_Update.InvokeRequired)
                {
                    TypeSetProgressBar denewWerte = new TypeSetProgressBar(DlgSetProgressBarMaximum);
                    progressBar_Update.Invoke(denewWerte, new object[] { value });
                }
                else
                {
                    DlgSetProgressBarMaximum(value);
                }
            }
            catch { }
        }
        private void DlgSetProgressBarMaximum(int value)
        {
            try
            {
                progressBar_Update.Maximum = value;
            }
            catch { }
        }
        /// <summary>
        /// Has the same parameter list as the adapter's UpdateWrite callback, so a step can be
        /// forwarded to DlgUpdateWriteInvoke through Invoke unchanged.
        /// </summary>
        public delegate void UpdateWriteHandler(DaliCommunication.Adapter.Adapter_Base.UpdateStep parUpdateStep, int parData, string parTxt);

        /// <summary>
        /// This is the callback given to FirmwareUpdateStart, and the adapter may call it from its
        /// own thread. Invoke blocks that thread until the step is handled, so the adapter waits
        /// while the password dialog is open.
        /// </summary>
        public void DlgUpdateWrite(DaliCommunication.Adapter.Adapter_Base.UpdateStep parUpdateStep, int parData, string parTxt)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateWriteHandler CallDialog = new UpdateWriteHandler(DlgUpdateWriteInvoke);
                    this.Invoke(CallDialog, new object[] { parUpdateStep, parData, parTxt });
                }
                else
                {
                    DlgUpdateWriteInvoke(parUpdateStep, parData, parTxt);
                }
            }
            catch { }
        }
    }
}
