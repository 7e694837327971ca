/*
 * Runs a dialog that updates a connected unit's firmware through its adapter, either from the
 * version tied to this tool or from a firmware file the user picks. The caller passes the unit and
 * a mode flag with SetData before the form loads. Load then reads the unit's product and hardware
 * ids, fills the text area, and enables Start only when the unit is online. StartUpdate gives the
 * adapter DlgUpdateWrite as its progress callback, and that callback drives the progress bar and
 * turns Close back on at Finished or Error. The Enable and Progress helpers use Invoke to move
 * each control change onto the UI thread when it is called from another thread.
 */
using System;
using System.Windows.Forms;

namespace CytaVik.Professional.Forms
{
    using DaliCommunication.Adapter;
    using static DaliCommunication.Adapter.Firmware;

    public partial class FirmwareUpdateForm : Form
    {
        /// <summary>
        /// Firmware version which is supported by this application
        /// </summary>
        private const byte conVersionMajor = 3;
        /// <summary>
        /// Together with conVersionMajor this forms the version text shown to the user: the two
        /// bytes are concatenated around a dot, so 3 and 86 print as "3.86".
        /// </summary>
        private const byte conVersionMinor = 86;

        /// <summary>
        /// Null until SetData is called; Load and StartUpdate both check it for null and IsOnline
        /// before they use it.
        /// </summary>
        private DaliCommunication.DaliUnit_Base daliUnit; 
        /// <summary>
        /// Set only by the file-load click: true after the adapter accepted the chosen file, false
        /// after it rejected one. It decides whether Start is enabled while the file source is
        /// selected.
        /// </summary>
        private bool flagFirmwareFileValid;

        /// <summary>
        /// Copied from SetData. When it is false, Load hides the two source radio buttons and the
        /// load-file button, which leaves only the resource source that the designer checks by
        /// default.
        /// </summary>
        private bool flagExtended;

        /// <summary>
        /// Read from the online unit in Load and passed to every FirmwareUpdateFileRead call.
        /// </summary>
        private DaliCommunication.Adapter.Firmware.Product productId;

        /// <summary>
        /// Replaced in Load by the online unit's own hardware id; passed to FirmwareUpdateFileRead
        /// together with productId.
        /// </summary>
        private DaliCommunication.Adapter.Firmware.Hardware hardwareId = DaliCommunication.Adapter.Firmware.Hardware.Professional_4_Ports_512MB_RTC;

        public FirmwareUpdateForm()
        {
            InitializeComponent();
        }

        private void FirmwareUpdateForm_Load(object sender, EventArgs e)
        {
            // Reads flagExtended here, so SetData must run before the form is shown or the reduced
            // layout is used.
            bool flagNew = flagExtended;

            radioButton_SourceFile.Text = Common.Resource.GetString("IDS_L_NoFileLoad");

            checkBox_LightOn.Text = Common.Resource.GetString("IDS_L_AfterUpdateLightOn");
            btn_LoadFirmwareFile.Text = Common.Resource.GetString("IDS_B_LoadFirmwareFile");
            btn_StartUpdate.Text = Common.Resource.GetString("IDS_B_StartUpdate");
            btn_Close.Text = Common.Resource.GetString("IDS_B_Close");
            // The localized label plus the built-in version, for example "… 3.86 (…)" with the
            // current constants.
            string txt = Common.Resource.GetString("IDS_FWVersion") + " " + conVersionMajor + "." + conVersionMinor + " (" + Common.Resource.GetString("IDS_L_IncludeInTool") + ")";
            radioButton_SourceResource.Text = txt;

            radioButton_SourceResource.Visible = flagNew;
            radioButton_SourceFile.Visible = flagNew;
            btn_LoadFirmwareFile.Visible = flagNew;
            // In the reduced mode the text area grows upward into the freed space. A height of 218
            // from y=12 ends at y=230, the same bottom edge as the designer's 144 from y=86, just
            // above the progress bar at y=238.
            if(flagNew == false)
            {
                textOutControl.Size = new System.Drawing.Size(659, 218);
                textOutControl.Location = new System.Drawing.Point(16, 12);
            }

            if ( (daliUnit != null)
              && (daliUnit.IsOnline() == true))
            {
                // Both ids come from the unit's properties through Wert and are cast to the
                // adapter's enums.
                productId = (Product)daliUnit.daliUnitProperties.productId.Wert;
                hardwareId = (DaliCommunication.Adapter.Firmware.Hardware)daliUnit.daliUnitProperties.hardwareId.Wert;

                txt = string.Format(Common.Resource.GetString("IDS_L_UpdatePresentVersion"), daliUnit.daliUnitProperties.VersionShort);
                textOutControl.TextOut(txt);

                txt = string.Format(Common.Resource.GetString("IDS_L_UpdateToVersion"), conVersionMajor + "." + conVersionMinor);
                textOutControl.TextOut(txt);

                txt = Common.Resource.GetString("IDS_L_PressStart");
                textOutControl.TextOut(txt);

                // Start is enabled at once because the resource radio button starts checked.
                EnableStartUpdateButton(true);
            }
            else
            {
                txt = Common.Resource.GetString("IDS_L_UpdateNoDevice");
                textOutControl.TextOut(txt);

                // With no unit or an offline unit every input is disabled, so neither source can
                // be picked and only Close stays usable.
                btn_StartUpdate.Enabled = false;
                btn_LoadFirmwareFile.Enabled = false;
                radioButton_SourceResource.Enabled = false;
                radioButton_SourceFile.Enabled = false;
                checkBox_LightOn.Enabled = false;
            }
        }

        private void FirmwareUpdateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Must be called before the form is shown, because Load reads both values. The extended
        /// unit is stored in the base-typed field.
        /// </summary>
        public void SetData(DaliCommunication.DaliUnit_BaseExtended parDaliUnit, bool parFlagExtended)
        {
            this.daliUnit = parDaliUnit;

            this.flagExtended = parFlagExtended;
        }

        /// <summary>
        /// Both radio buttons are wired to this handler, so a switch raises it once for the button
        /// that clears and once for the one that sets. Both calls read the current state and reach
        /// the same result: the resource source always allows Start, and the file source allows it
        /// only after a valid load.
        /// </summary>
        private void radioButton_Source_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_SourceResource.Checked == true)
            {
                EnableStartUpdateButton(true);
            }
            else
            {
                EnableStartUpdateButton(flagFirmwareFileValid);
            }
        }

        /// <summary>
        /// Applies the same rule as the radio handler. The file-load click calls it so that Start
        /// is refreshed even when Checked did not change and no CheckedChanged was raised.
        /// </summary>
        private void UpdateSelection()
        {
            if (radioButton_SourceResource.Checked == true)
            {
                EnableStartUpdateButton(true);
            }
            else
            {
                EnableStartUpdateButton(flagFirmwareFileValid);
            }
        }

        private void StartUpdate()
        {
            // Becomes true only once FirmwareUpdateStart has actually been called, and it chooses
            // between locking the dialog and reporting failure.
            bool fileOk = false;
            string txt;

            if ( (daliUnit != null)
              && (daliUnit.IsOnline() == true))
            {
                textOutControl.TextOut("");
                txt = Common.Resource.GetString("IDS_L_UpdateInProgress") + ": " + Common.Resource.GetString("IDS_DoNotUnplug");
                textOutControl.TextOut(txt);

                // Sent before it is known whether the update can start; the failure path below
                // sends the matching stop message, and a started update sends it on Finished or Error.
                Common.BroadcastMessageCenter.Send(null, "firmwareUpdateDaliUnitStart");

                if (radioButton_SourceResource.Checked == true)
                {
                    txt = string.Format(Common.Resource.GetString("IDS_L_UpdateToVersion"), conVersionMajor + "." + conVersionMinor);
                    textOutControl.TextOut(txt);

                    byte[] firmwareFile = null; // the bundled image is not in the repo: only a picked .ofw file updates

                    // The resource path reads its image through the four-argument call with an
                    // empty file name, and it starts only if that read returns true.
                    if(daliUnit.adapter.FirmwareUpdateFileRead(String.Empty, firmwareFile, productId, hardwareId) == true)
                    {
                        // DlgUpdateWrite becomes the adapter's progress callback, and the light-on
                        // choice is taken as it stands at the moment of starting.
                        daliUnit.adapter.FirmwareUpdateStart(DlgUpdateWrite, String.Empty, checkBox_LightOn.Checked);
                        fileOk = true;
                    }
                }
                else
                if (flagFirmwareFileValid == true)
                {
                    // The file was already read and accepted by the load click, so this path
                    // starts directly and shows the version the adapter took from that file.
                    txt = string.Format(Common.Resource.GetString("IDS_L_UpdateToVersion"), daliUnit.adapter.FirmwareUpdateVersion);
                    textOutControl.TextOut(txt);

                    daliUnit.adapter.FirmwareUpdateStart(DlgUpdateWrite, String.Empty, checkBox_LightOn.Checked);
                    fileOk = true;
                }
            }

            if(fileOk == true)
            {
                // Once the update has started, every input including Close is locked. Only the
                // Finished or Error step in DlgUpdateWriteInvoke enables Close again.
                EnableStartUpdateButton(false);
                EnableCloseButton(false);

                btn_LoadFirmwareFile.Enabled = false;
                radioButton_SourceResource.Enabled = false;
                radioButton_SourceFile.Enabled = false;
                checkBox_LightOn.Enabled = false;
            }
            else
            {
                // Reached when the unit is missing or offline, when the resource read fails, or
                // when the file source is selected without a valid file.
                txt = Common.Resource.GetString("IDS_L_UpdateNotPossible");
                textOutControl.TextOut(txt);
                txt = Common.Resource.GetString("IDS_L_PressCloseExit");
                textOutControl.TextOut(txt);

                EnableCloseButton(true);

                Common.BroadcastMessageCenter.Send(null, "firmwareUpdateDaliUnitStop");
            }
        }

        public delegate void UpdateWriteHandler(Adapter_Base.UpdateStep parUpdateStep, int parData, string parTxt);

        /// <summary>
        /// The adapter reports progress here. Invoke blocks the reporting thread until the UI
        /// thread has run DlgUpdateWriteInvoke. Any exception is caught and dropped, so none
        /// reaches the adapter.
        /// </summary>
        public void DlgUpdateWrite(Adapter_Base.UpdateStep parUpdateStep, int parData, string parTxt)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    var d = new UpdateWriteHandler(DlgUpdateWriteInvoke);
                    this.Invoke(d, new object[] { parUpdateStep, parData, parTxt });
                }
                else
                {
                    DlgUpdateWriteInvoke(parUpdateStep, parData, parTxt);
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread. A Count step sets the bar's maximum and the matching Step sets
        /// its value: SendCount with 200 and then SendStep with 50 shows the bar a quarter full.
        /// flagVisible stays false for Finished, Error and any other step, so the closing
        /// ProgressVisible call hides the bar then.
        /// </summary>
        public void DlgUpdateWriteInvoke(Adapter_Base.UpdateStep parUpdateStep, int parData, string parTxt)
        {
            bool flagVisible = false;
            string txt;

            switch (parUpdateStep)
            {
                case Adapter_Base.UpdateStep.SendCount:
                    txt = Common.Resource.GetString("IDS_L_UpdateTransfer");
                    textOutControl.TextOut(txt);

                    ProgressSetMax(parData);
                    flagVisible = true;
                    break;

                case Adapter_Base.UpdateStep.SendStep:
                    // Set directly, because this method already runs on the UI thread.
                    progressBar.Value = parData;
                    flagVisible = true;
                    break;

                case Adapter_Base.UpdateStep.ResetCount:
                    txt = Common.Resource.GetString("IDS_L_UpdateInstall");
                    textOutControl.TextOut(txt);

                    ProgressSetMax(parData);
                    flagVisible = true;
                    break;

                case Adapter_Base.UpdateStep.ResetStep:
                    progressBar.Value = parData;
                    flagVisible = true;
                    break;

                case Adapter_Base.UpdateStep.Finished:
                    textOutControl.TextOut("");
                    txt = Common.Resource.GetString("IDS_L_PressCloseExit");
                    textOutControl.TextOut(txt);

                    // Finished is the only step that calls daliUnit.Close; it and Error send the
                    // stop message.
                    daliUnit.Close();
                    Common.BroadcastMessageCenter.Send(null, "firmwareUpdateDaliUnitStop");

                    EnableCloseButton(true);
                    break;

                case Adapter_Base.UpdateStep.Error:
                    textOutControl.TextOut("");
                    txt = Common.Resource.GetString("IDS_Error") + ": " + parTxt;
                    textOutControl.TextOut(txt);

                    Common.BroadcastMessageCenter.Send(null, "firmwareUpdateDaliUnitStop");

                    EnableCloseButton(true);
                    break;
            }

            ProgressVisible(flagVisible);
        }

        private void btn_LoadFirmwareFile_Click(object sender, EventArgs e)
        {
            try
            {
                // This label is kept for the file radio button when the chosen file is rejected;
                // on success it is replaced by the version read from the file.
                string txt = "No file load";

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = Common.Resource.GetString("IDS_UpdateFile_Open");
                dlg.Filter = Common.Resource.GetString("IDS_Filter_FirmwareUpdate");
                dlg.DefaultExt = "ofw";

                // Cancelling the dialog leaves the flag, the selection and the label unchanged.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (daliUnit.adapter.FirmwareUpdateFileRead(dlg.FileName, productId, hardwareId) == true)
                    {
                        txt = "Firmware Version " + daliUnit.adapter.FirmwareUpdateVersion;
                        textOutControl.TextOut("Load firmware file version " + daliUnit.adapter.FirmwareUpdateVersion);

                        flagFirmwareFileValid = true;
                        // Checking the file source raises CheckedChanged. The later
                        // UpdateSelection call covers the case where it was already checked.
                        radioButton_SourceFile.Checked = true;
                    }
                    else
                    {
                        textOutControl.TextOut("No valid firmware file load");
                        flagFirmwareFileValid = false;
                        // A rejected file falls back to the resource source, which keeps Start
                        // enabled.
                        radioButton_SourceResource.Checked = true;
                    }

                    radioButton_SourceFile.Text = txt;

                    UpdateSelection();
                }
            }
            catch { }
        }

        private void btn_StartUpdate_Click(object sender, EventArgs e)
        {
            StartUpdate();
        }

        delegate void TypeDlgEnableButton(bool parEnable);
        /// <summary>
        /// Invoke runs the delegate on the UI thread and waits for it to finish, so a caller on an
        /// adapter thread sees the change applied when the call returns.
        /// </summary>
        private void EnableStartUpdateButton(bool parEnable)
        {
            if (this.InvokeRequired == true)
            {
                var d = new TypeDlgEnableButton(DlgEnableStartUpdateButton);
                this.Invoke(d, new object[] { parEnable });
            }
            else
            {
                DlgEnableStartUpdateButton(parEnable);
            }
        }

        private void DlgEnableStartUpdateButton(bool parEnable)
        {
            btn_StartUpdate.Enabled = parEnable;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uses the same marshaling as EnableStartUpdateButton. StartUpdate disables Close, and the
        /// Finished and Error steps enable it again.
        /// </summary>
        private void EnableCloseButton(bool parEnable)
        {
            if (this.InvokeRequired == true)
            {
                var d = new TypeDlgEnableButton(DlgEnableCloseButton);
                this.Invoke(d, new object[] { parEnable });
            }
            else
            {
                DlgEnableCloseButton(parEnable);
            }
        }

        private void DlgEnableCloseButton(bool parEnable)
        {
            btn_Close.Enabled = parEnable;
        }

        delegate void TypeDlgVisible(bool parVisible);
        /// <summary>
        /// Shows or hides the bar from any thread. DlgUpdateWriteInvoke calls it after every step.
        /// </summary>
        private void ProgressVisible(bool parVisible)
        {
            if (this.InvokeRequired == true)
            {
                var d = new TypeDlgVisible(DlgProgressVisible);
                this.Invoke(d, new object[] { parVisible });
            }
            else
            {
                DlgProgressVisible(parVisible);
            }
        }

        private void DlgProgressVisible(bool parVisible)
        {
            progressBar.Visible = parVisible;
        }

        delegate void TypeDlgSetValue(int parValue);
        /// <summary>
        /// The maximum must be set before any step values arrive, because ProgressBar throws
        /// ArgumentOutOfRangeException for a Value above Maximum.
        /// </summary>
        private void ProgressSetMax(int parValue)
        {
            if (this.InvokeRequired == true)
            {
                var d = new TypeDlgSetValue(DlgProgressSetMax);
                this.Invoke(d, new object[] { parValue });
            }
            else
            {
                DlgProgressSetMax(parValue);
            }
        }

        private void DlgProgressSetMax(int parValue)
        {
            progressBar.Maximum = parValue;
        }

        /// <summary>
        /// Sets the bar's value from any thread, using the same marshaling as ProgressSetMax.
        /// </summary>
        private void ProgressSetValue(int parValue)
        {
            if (this.InvokeRequired == true)
            {
                var d = new TypeDlgSetValue(DlgProgressSetValue);
                this.Invoke(d, new object[] { parValue });
            }
            else
            {
                DlgProgressSetValue(parValue);
            }
        }

        private void DlgProgressSetValue(int parValue)
        {
            progressBar.Value = parValue;
        }
    }
}
