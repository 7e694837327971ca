/*
 * Checks a configuration and uploads it to the unit, all from the event handlers of one dialog.
 * SetData must run before the form is shown, because Load uses its application to check the
 * devices, then generate, compile and build the binary, and Start is enabled only when all of that
 * passes. Start runs a callback chain: stop, then StartUpload, then DlgSendAllResult, then
 * ReadAndStart, then DlgReadAndStart, and every failure ends in Finish(false). The callbacks may
 * arrive off the UI thread, so Finish and SetProgressTitle marshal themselves back onto it.
 */
using System;
using System.Windows.Forms;
using Common;
using DaliCommunication;
using Bralatix;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Upload dialog for units that are not 2P: the configuration is generated and compiled when
    /// the form opens, Start stops the running configuration, sends the binary with progress, and
    /// reads and starts it again.
    /// </summary>
    public partial class MakeForm : Form
    {
        /// <summary>
        /// Used with Invoke so that Finish and SetProgressTitle can call themselves again on the UI
        /// thread.
        /// </summary>
        private delegate void TypeDlgString(string parText);
        private delegate void TypeDlgFinish(bool parOk);

        private AppApplication application;
        /// <summary>
        /// Skips the device presence check, and is passed on to bralatixData.onlyReplace and to
        /// StartUpload.
        /// </summary>
        private bool flagOnlyReplace;
        /// <summary>
        /// A new instance is made on each Start and is marked finished in Finish.
        /// </summary>
        private Progress progress;
        /// <summary>
        /// Created lazily at the first stop result and then kept, so ReadAndStart runs on the same
        /// instance that sent the data.
        /// </summary>
        private BralatixDataUpload bralatixDataUpload;

        public MakeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The project is saved first; false (and no dialog) when it is not saved.
        /// </summary>
        public bool SetData(AppApplication parApplication, bool parOnlyReplace)
        {
            application = parApplication;
            flagOnlyReplace = parOnlyReplace;
            // Because of the short-circuit, HandlingSave runs only when the application and its
            // unit exist, and a null result counts as not saved.
            return application != null && application.daliUnit != null && application.HandlingSave(true) != null;
        }

        private void MakeForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_Upload");
            btn_Start.Text = Resource.GetString("IDS_Upload");
            btn_Ok.Text = Resource.GetString("IDS_B_Close");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
            progressControl.HideCancelButton = true;
            // The report panel stays hidden unless CheckConfiguration produces at least one table.
            panel_Center.Visible = false;
            if (application != null)
            {
                CheckConfiguration();
            }
        }

        private void MakeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            progressControl.SetTimeOutTrigger(null);
        }

        /// <summary>
        /// Generate, compile and binary in one go; Start is enabled only when all three pass. The
        /// problems found are shown as a table.
        /// </summary>
        private void CheckConfiguration()
        {
            ErrorContainer errorContainer = new ErrorContainer();
            bool flagOk = false;
            string textStatus;
            // This must be set before Generate and Compile so that both work in replace-only mode.
            application.bralatixData.onlyReplace = flagOnlyReplace;
            // As in the configuration check (MakeSimulateForm): a used device that is not on the bus
            // (virtual, without a preselected port) stops the upload before the project is generated.
            ReportSection section = new ReportSection();
            // The three stages run as a chain, and each one runs only if the one before it passed.
            // For example, if Generate fails, Compile and ToBinary are skipped, the status becomes
            // IDS_E_CancelMake and Start stays disabled. The errors collected so far are still
            // listed below.
            if (!flagOnlyReplace && !CheckDevicePresent(section))
            {
                textStatus = Resource.GetString("IDS_I_DoCheckDevice");
            }
            else if (!application.Generate(errorContainer, true, null, false))
            {
                textStatus = Resource.GetString("IDS_E_CancelMake");
            }
            else if (!application.bralatixData.Compile(application.daliUnit.daliUnitProperties, errorContainer))
            {
                textStatus = Resource.GetString("IDS_E_CancelCompile");
            }
            else
            {
                application.bralatixData.ToBinary(application.daliUnit);
                textStatus = Resource.GetString("IDS_I_ConnectionOkStartUpload");
                flagOk = true;
            }
            SetProgressTitle(textStatus);
            SetLed(flagOk);
            btn_Start.Enabled = flagOk;
            // The error table is built whichever stage stopped the chain, and also when every
            // stage passed but the container still holds entries.
            if (errorContainer.daten != null && errorContainer.daten.Count > 0)
            {
                ReportSection subSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                subSection.Title = Resource.GetString("IDS_L_ProblemConfig");
                section.AddSubSection(subSection);
                ReportSectionRow row = new ReportSectionRow();
                row.AddText(Resource.GetString("IDS_Type"), true);
                row.AddText(Resource.GetString("IDS_Description"), true);
                row.AddText(Resource.GetString("IDS_Zone"), true);
                subSection.AddRow(row);
                foreach (ErrorItem errorItem in errorContainer.daten)
                {
                    row = new ReportSectionRow();
                    row.AddText(errorItem.errorClass.ToString());
                    row.AddText(errorItem.GetErrorText());
                    row.AddText(errorItem.room ?? string.Empty);
                    subSection.AddRow(row);
                    // Each entry is also written to the log file with its English text.
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Build project error", errorItem.textEng);
                }
            }
            // The device tables added by CheckDevicePresent count as well, so a blocked device
            // alone also shows the panel.
            if (section.SubSectionList.Count > 0)
            {
                panel_Center.Visible = true;
                webBrowser.DocumentText = new ReportGeneratorHTML().GenerateHTML(section);
            }
        }

        /// <summary>
        /// Lists activated gear and couplers that are virtual and have no preselected (or broadcast)
        /// port, one table each; false when there is any.
        /// </summary>
        private bool CheckDevicePresent(ReportSection parSection)
        {
            ReportSection gears = NewDeviceTable("IDS_L_RroblemGear");
            ReportSection couplers = NewDeviceTable("IDS_L_RroblemCoupler");
            foreach (AppOutput output in application.outputContainer)
            {
                AppOutput_BLGear gear = output as AppOutput_BLGear;
                // A port value of 255 counts as no port. Only AppOutput_BLGear can be preset, so
                // other outputs never are. For example, a valid preselect port of 255 with an
                // invalid broadcast port is not preset, and the gear is listed.
                bool preset = gear != null && ((gear.broadcastPort.Valid && gear.broadcastPort.Wert < 255) || (gear.preselectPort.Valid && gear.preselectPort.Wert != 255));
                if (output.IsExternDevice && output.activated.Wert && output.IsVirtual && !preset)
                {
                    DeviceTitel dt = output.ConnectDeviceTitel;
                    // The row reads Missing when the connected device title has both a valid short
                    // address and a valid port. Otherwise, including when the title is null, it
                    // reads Virtual.
                    AddDeviceRow(gears, output.Titel.Text, dt != null && dt.shortAddress.Valid && dt.port.Valid, output.IsUsed);
                }
            }
            foreach (AppInput input in application.inputContainer)
            {
                // Inputs may have no preselectPort at all, so null counts as not preset.
                bool preset = input.preselectPort != null && input.preselectPort.Valid && input.preselectPort.Wert != 255;
                if (input.IsExternDevice && input.activated.Wert && input.IsVirtual && !preset)
                {
                    // The null-conditional makes an input with no device title read Virtual, not
                    // Missing.
                    DeviceTitel coupler = input.ConnectDeviceTitel?.PropInputCoupler;
                    AddDeviceRow(couplers, input.TitelFull.Text, coupler != null && coupler.shortAddress.Valid && coupler.port.Valid, input.IsUsed);
                }
            }
            // The header row is always present, so a table is added only when it has more than one
            // row.
            if (gears.RowList.Count > 1) parSection.AddSubSection(gears);
            if (couplers.RowList.Count > 1) parSection.AddSubSection(couplers);
            // The section is fresh from CheckConfiguration, so any subsection here is a device
            // table, and any subsection blocks the upload.
            return parSection.SubSectionList.Count == 0;
        }

        private static ReportSection NewDeviceTable(string parTitleId)
        {
            ReportSection table = new ReportSection(ReportSection.SectionStyle.Table, true);
            table.Title = Resource.GetString(parTitleId);
            ReportSectionRow row = new ReportSectionRow();
            row.AddText(Resource.GetString("IDS_Title"), true);
            row.AddText(Resource.GetString("IDS_L_Rroblem"), true);
            row.AddText(Resource.GetString("IDS_L_Used"), true);
            table.AddRow(row);
            return table;
        }

        private static void AddDeviceRow(ReportSection parTable, string parTitle, bool parMissing, bool parUsed)
        {
            ReportSectionRow row = new ReportSectionRow();
            row.AddText(parTitle);
            row.AddText(Resource.GetString(parMissing ? "IDS_L_Missing" : "IDS_L_Virtual"));
            row.AddText(parUsed ? "X" : "");
            parTable.AddRow(row);
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled for the whole chain. Only Finish enables Cancel again,
            // and the progress control's own cancel button was hidden at Load.
            btn_Start.Enabled = false;
            btn_Cancel.Enabled = false;
            progress = new Progress();
            progressControl.Progress = progress;
            progressControl.Visible = true;
            progressControl.StartShowDefaultActivity();
            SetProgressTitle(Resource.GetString("IDS_Upload"));
            // The running configuration is stopped first, when the bus has line voltage.
            if (application.daliUnit.daliUnitProperties.lineVoltage.Wert)
            {
                application.daliUnit.ApplicationStop(true, null, DlgStopResult);
            }
            else
            {
                DlgStopResult(TypeResult.Ok, null);
            }
        }

        private void DlgStopResult(TypeResult parTypeResult, object parTag)
        {
            if (bralatixDataUpload == null)
            {
                bralatixDataUpload = new BralatixDataUpload();
            }
            // If the stop failed, the short-circuit keeps the upload from starting. A false from
            // StartUpload means no callback will follow, so Finish has to be called here, or the
            // dialog would stay with every button disabled.
            if (parTypeResult != TypeResult.Ok
                || !bralatixDataUpload.StartUpload(application, null, progress, flagOnlyReplace, false, DlgSendAllResult, null))
            {
                Finish(false);
            }
        }

        private void DlgSendAllResult(bool ok, ErrorContainer parErrorContainer, object parTag)
        {
            if (ok)
            {
                bralatixDataUpload.ReadAndStart(DlgReadAndStart);
            }
            else
            {
                Finish(false);
            }
        }

        /// <summary>
        /// Only the flag is used. The error kind and the container are ignored.
        /// </summary>
        private void DlgReadAndStart(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
            Finish(ok);
        }

        /// <summary>
        /// Runs on the UI thread. A successful upload stamps the project's upload date into its
        /// file.
        /// </summary>
        private void Finish(bool parOk)
        {
            // Invoke blocks the calling thread until Finish has run on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new TypeDlgFinish(Finish), parOk);
                return;
            }
            if (progress != null) progress.Finished();
            progressControl.StopShowDefaultActivity();
            // The unit is read before the branch because both log lines use its serial number.
            DaliUnit_BaseExtended unit = application.daliUnit;
            if (parOk)
            {
                // Without a valid file name, nothing is written and the upload still counts as
                // successful.
                if (application.fileName.Valid)
                {
                    application.WriteXmlFile(application.fileName.Text, true);
                }
                SetProgressTitle(Resource.GetString("IDS_I_Finish"));
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Upload to Device, GTIN: " + unit.daliUnitProperties.gtin.Text + ", Serial " + unit.daliUnitProperties.serialNumber.Text);
            }
            else
            {
                SetProgressTitle(Resource.GetString("IDS_UploadCanceled"));
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Upload canceled, Serial " + unit.daliUnitProperties.serialNumber.Text);
            }
            SetLed(parOk);
            // Start is hidden after any result, so each dialog allows one upload. Ok takes its
            // place and carries OK or Cancel, which btn_Ok_Click copies to the form.
            btn_Start.Visible = false;
            btn_Ok.Visible = true;
            btn_Ok.DialogResult = parOk ? DialogResult.OK : DialogResult.Cancel;
            btn_Cancel.Enabled = true;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = btn_Ok.DialogResult;
            Close();
        }

        private void SetLed(bool parOk)
        {
            pictureBox.Image = Resource.GetBitmap(parOk ? "Ledgreen16" : "Ledred16", "LibrarySyrovio");
            pictureBox.Visible = true;
        }

        private void SetProgressTitle(string parText)
        {
            // The check is made on the label itself, because Finish and the handlers call this on
            // the UI thread while the other callers may not.
            if (label_ProgressTitle.InvokeRequired)
            {
                Invoke(new TypeDlgString(SetProgressTitle), parText);
                return;
            }
            label_ProgressTitle.Text = parText;
        }
    }
}
