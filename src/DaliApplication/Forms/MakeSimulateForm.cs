/*
 * Checks a project before upload, builds an HTML report of the problems it finds and, when the
 * checks pass, generates, compiles and converts the configuration to binary. The caller passes the
 * project in through SetData, and the Load handler then runs CheckConfiguration once, on the UI
 * thread. If the project has no DALI unit, Load attaches a placeholder unit for the run and
 * destroys it afterwards. CheckConfiguration gathers results into a ReportSection tree, renders it
 * to HTML in the web browser and sets a green or red status image. The Set/Close helpers marshal
 * through Invoke when they are called off the UI thread, and ShowResult builds a separate
 * resource-usage report from the compiled data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Common;
using DaliCommunication;
using Bralatix;

namespace DaliApplication.Forms
{
    public partial class MakeSimulateForm : Form
    {
        /// <summary>
        /// Project to check, set by SetData; Load checks nothing while this is null, and may give
        /// it a placeholder daliUnit for the duration of the check.
        /// </summary>
        private DaliApplication.AppApplication application = null;
        /// <summary>
        /// ShowResult reads compiler statistics from this object and adds its rows only when the
        /// field is non-null.
        /// </summary>
        private BralatixDataUpload bralatixDataUpload = null;
        /// <summary>
        /// Only ShowResult reads this form-level container; CheckConfiguration declares a local
        /// errorContainer that shadows it, so Generate and Compile report into that local one
        /// instead.
        /// </summary>
        private ErrorContainer errorContainer = new ErrorContainer(true);
        /// <summary>
        /// When true, CheckConfiguration skips the output and input device checks, and the value is
        /// copied into bralatixData.onlyReplace before Generate runs.
        /// </summary>
        private bool flagOnlyReplace = false;
        /// <summary>
        /// Initial visibility of the report panel on Load; SetHtmlDlg sets it to true once HTML has
        /// been loaded.
        /// </summary>
        private bool flagCenterPageVisible = false;
        /// <summary>
        /// FormClosed broadcasts "suspendStop" only while this is true.
        /// </summary>
        private bool flagSendSuspend = false;
        /// <summary>
        /// Set when Load had to attach a placeholder unit, so that the same Load call destroys it
        /// and sets daliUnit back to null after the check.
        /// </summary>
        private bool flagDummyDaliUart = false;

        /// <summary>
        /// Only builds the controls; SetData has to be called before the form is shown, because
        /// Load checks nothing without an application.
        /// </summary>
        public MakeSimulateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole check synchronously inside Load, so the dialog only appears once
        /// generation and compilation have finished.
        /// </summary>
        private void MakeSimulateForm_Load(object sender, EventArgs e)
        {
            // Resource texts replace the placeholder captions set in the designer.
            this.Text              = Resource.GetString("IDS_L_CheckConfiguration");
            btn_Ok.Text            = Resource.GetString("IDS_B_Close");
            progressControl.HideCancelButton = true;
            // Keeps the report area hidden until SetHtmlDlg has content to show.
            panel_Center.Visible = flagCenterPageVisible;

            if (application != null) {
                // CheckConfiguration reads daliUnit.DaliCurrent and daliUnitProperties, so a unit
                // has to be present while it runs.
                if (application.daliUnit == null)
                {
                    this.flagDummyDaliUart = true;
                    this.application.daliUnit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
                    // Fixed property values for the placeholder, used unchanged; they are what
                    // Compile receives as properties for this run.
                    this.application.daliUnit.daliUnitProperties.feature.ValidWert = 0x0010_0003;
                    this.application.daliUnit.daliUnitProperties.gtin.ValidText = "4008321710871";
                    this.application.daliUnit.daliUnitProperties.versionMajor.ValidWert = 3;
                }
                // Called on the UI thread, so SetProgressTitle and SetHtml take their direct
                // branch rather than Invoke.
                CheckConfiguration();
                if (flagDummyDaliUart)
                {
                    // Destroys the placeholder after ToBinary may have written to it, then sets
                    // the project back to having no unit, as it arrived.
                    this.application.daliUnit.Destroy();
                    this.application.daliUnit = null;
                }

            }
            // Enabled whatever the outcome, including when no application was set.
            btn_Ok.Enabled         = true;
        }

        /// <summary>
        /// Sends suspendStop only if flagSendSuspend is set, then passes null to SetTimeOutTrigger
        /// on the progress control.
        /// </summary>
        private void MakeSimulateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (flagSendSuspend) {
                BroadcastMessageCenter.Send(this, "suspendStop", ChangeMessage.IndexCounter);
            }
            progressControl.SetTimeOutTrigger(null);
        }

        /// <summary>
        /// A null argument is ignored and any earlier application is kept; the method returns false
        /// in every case.
        /// </summary>
        public bool SetData(AppApplication application)
        {
            if (application != null) {
                this.application = application;
            }

            return false;
        }

        /// <summary>
        /// Sets DialogResult in code as well as in the designer, then closes the form.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Invoke blocks the calling thread until DlgEnableOkButton has run on the UI thread.
        /// </summary>
        private void EnableOkButton()
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableOkButton d = new TypeDlgEnableOkButton(DlgEnableOkButton);
                this.Invoke(d);
            }
            else
            {
                DlgEnableOkButton();
            }
        }

        /// <summary>
        /// Stops the progress control's default activity display before showing and enabling the
        /// button.
        /// </summary>
        private void DlgEnableOkButton()
        {
            progressControl.StopShowDefaultActivity();
            btn_Ok.Enabled = true;
            btn_Ok.Visible = true;
        }

        /// <summary>
        /// Any exception from Invoke or from setting the label is swallowed, so a call after the
        /// form is closed has no effect.
        /// </summary>
        private void SetProgressTitle(string parText)
        {
            try {
                if (label_ProgressTitle.InvokeRequired)
                {
                    TypeDlgString d = new TypeDlgString(TypeDlgStringDlg);
                    this.Invoke(d, new object[] { parText });
                }
                else
                {
                    TypeDlgStringDlg(parText);
                }
            } catch {
            }

        }

        /// <summary>
        /// Target for SetProgressTitle's Invoke; it has to run on the UI thread.
        /// </summary>
        private void TypeDlgStringDlg(string parText)
        {
            label_ProgressTitle.Text = parText;
        }

        /// <summary>
        /// Same pattern as SetProgressTitle: marshals to the UI thread when needed and swallows
        /// failures.
        /// </summary>
        private void SetHtml(string parHtml)
        {
            try {
                if (webBrowser.InvokeRequired) {
                    TypeDlgString d = new TypeDlgString(SetHtmlDlg);
                    this.Invoke(d, new object[] { parHtml });
                } else {
                    SetHtmlDlg(parHtml);
                }
            } catch {
            }
        }

        /// <summary>
        /// Sets the panel and the flag together so the panel stays visible once a report exists;
        /// setting DocumentText makes the browser load the string as a page.
        /// </summary>
        private void SetHtmlDlg(string parHtml)
        {
            panel_Center.Visible = true;
            flagCenterPageVisible = true;
            webBrowser.DocumentText = parHtml;
        }

        /// <summary>
        /// Uses the browser control's Invoke rather than the form's; both belong to the same UI
        /// thread.
        /// </summary>
        private void CloseDialog(String parText)
        {
            try {
                if (webBrowser.InvokeRequired) {
                    TypeDlgString d = new TypeDlgString(CloseDialogDlg);
                    webBrowser.Invoke(d, new object[] { parText });
                }
                else
                {
                    CloseDialogDlg(parText);
                }
            } catch {
            }
        }

        /// <summary>
        /// Close failures are swallowed, for example if the form is already closing.
        /// </summary>
        private void CloseDialogDlg(String parText)
        {

            try {
                Close();
            } catch {
            }
        }

        /// <summary>
        /// Runs up to three stages: port currents, then virtual devices, then generate and compile,
        /// with the last stage reached only when the first two find nothing. Each problem lazily
        /// creates the shared section plus one table per stage, so an empty section means no
        /// report.
        /// </summary>
        private void CheckConfiguration()
        {
            // These two flags start true and each stage can clear them; flagConfigurationSend
            // becomes true only after a successful compile.
            bool flagDevicePresent = true;
            bool flagCurrentCorrect = true;
            bool flagConfigurationSend = false;
            bool flagCouplerConnected = false;
            String textStatus = String.Empty;

            ReportSection section = null;
            ReportSection subSection = null;
            ReportSectionRow row = null;

            // Clears the designer's "Upload" caption before any status text is set.
            SetProgressTitle("");

            bool experimental = false;
            // With experimental access the current check is skipped and flagCurrentCorrect stays
            // true.
            if (GlobalAccessValue.CheckAccess(AccessRight.Experimental)) {
                experimental = true;
            }

            if (!experimental) {
                // Looked up by XML name; if it is missing, the current check is skipped.
                AppStatisticContainer statisticContainer = application.GetElementByXmlName("AppStatisticContainer") as AppStatisticContainer;
                if (statisticContainer != null) {
                    // Checks four ports, indices 0 to 3, against the unit's DaliCurrent. Load
                    // makes sure a unit exists at this point.
                    for (byte i = 0; i < 4; i++) {
                        double valueCurrent = statisticContainer.GetCurrentPort(i);
                        // Example: a port reading 250 against a DaliCurrent of 200 adds a row
                        // showing "250 mA/200 mA". The suffix is fixed text and does not come from
                        // DaliCurrent.
                        if (valueCurrent > application.daliUnit.DaliCurrent) {
                            flagCurrentCorrect = false;

                            // Section generate
                            if (section == null) {
                                // Created only when the first problem appears, which is why the
                                // section being null at the end means nothing to report.
                                section = new ReportSection();
                            }
                            if (subSection == null) {
                                // The header row is added only with the table, so it appears once
                                // above all the port rows.
                                subSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                                subSection.Title = Resource.GetString("IDS_L_DaliCurrent");
                                subSection.TableOfContents = true;
                                section.AddSubSection(subSection);
                                // Row
                                row = new ReportSectionRow();
                                row.AddText(Resource.GetString("IDS_Port"), true);
                                row.AddText(Resource.GetString("IDS_L_Rroblem"), true);
                                row.AddText(Resource.GetString("IDS_Value"), true);
                                subSection.AddRow(row);
                            }
                            // Row
                            row = new ReportSectionRow();
                            row.AddText(DaliHelper.PortToString(i));
                            row.AddText(Resource.GetString("IDS_L_DaliCurrentToHigh"));
                            // valueCurrent
                            row.AddText(valueCurrent.ToString() + " mA/200 mA");
                            subSection.AddRow(row);
                        }
                    }
                    // Set back to null so the next stage starts its own table under a new title.
                    subSection = null;
                }
            }

            // Device checks run only when every port current is within limit and onlyReplace is
            // off.
            if (flagCurrentCorrect && !flagOnlyReplace) {
                for (int i = 0; i < application.outputContainer.Count; i++) {
                    AppOutput appOutput = application.outputContainer.GetElement(i) as AppOutput;
                    if (appOutput != null) {
                        bool existBroadCastPort = false; // Output-Termial
                        bool existPreSelectPort = false; // Output-Termial
                        AppOutput_BLGear appOutputBL = appOutput as AppOutput_BLGear;
                        if (appOutputBL != null) {
                            // A broadcast port counts as assigned only when it is valid and below
                            // 255; a preselect port counts when it is valid and not 255.
                            if (appOutputBL.broadcastPort.Valid && appOutputBL.broadcastPort.Wert < 255) { // 255 = vom System vergeben
                                existBroadCastPort = true;
                            }
                            if (appOutputBL.preselectPort.Valid && appOutputBL.preselectPort.Wert != 255) { // 255 = vom System vergeben
                                existPreSelectPort = true;
                            }
                        }

                        // Device is called, virtual (not present) and without used version of srelted application
                        // Example:   App-Call Presence, Presence (DAL-BE) used, but no comment activated version Presence (DAL-RT)
                        if (appOutput.IsExternDevice && appOutput.activated.Wert && appOutput.IsVirtual && (!existBroadCastPort && !existPreSelectPort)) {
                            // Reported only for an external, activated, virtual output that has
                            // neither port assigned.
                            flagDevicePresent = false;

                            // Section generate
                            if (section == null) {
                                section = new ReportSection();
                            }
                            if (subSection == null) {
                                subSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                                subSection.Title = Resource.GetString("IDS_L_RroblemGear");
                                subSection.TableOfContents = true;
                                section.AddSubSection(subSection);
                                // Row
                                row = new ReportSectionRow();
                                row.AddText(Resource.GetString("IDS_Title"), true);
                                row.AddText(Resource.GetString("IDS_L_Rroblem"), true);
                                row.AddText(Resource.GetString("IDS_L_Used"), true);
                                subSection.AddRow(row);
                            }
                            // Row
                            row = new ReportSectionRow();
                            row.AddText(appOutput.Titel.Text);
                            // "Missing" when the connected device title has a valid short address
                            // and port, otherwise "Virtual".
                            DeviceTitel dtOutput = appOutput.ConnectDeviceTitel;
                            if (dtOutput != null && dtOutput.shortAddress.Valid && dtOutput.port.Valid)
                            {
                                row.AddText(Resource.GetString("IDS_L_Missing"));
                            }
                            else
                            {
                                row.AddText(Resource.GetString("IDS_L_Virtual"));
                            }
                            // The third column marks with "X" outputs that are in use.
                            if (appOutput.IsUsed) {
                                row.AddText("X");
                            } else {
                                row.AddText("");
                            }
                            subSection.AddRow(row);
                        }
                    }
                }
                // Resets so that input problems get their own coupler table.
                subSection = null;

                for (int i = 0; i < application.inputContainer.Count; i++) {
                    AppInput appInput = application.inputContainer.GetElement(i) as AppInput;
                    if (appInput != null) {
                        bool existPreSelectPort = false; // Input-Coupler
                        // Unlike the output check, this one also allows preselectPort to be null.
                        if (appInput.preselectPort != null && appInput.preselectPort.Valid && appInput.preselectPort.Wert != 255) { // 255 = vom System vergeben
                            existPreSelectPort = true;
                        }

                        if (appInput.IsExternDevice && appInput.activated.Wert && appInput.IsVirtual && !existPreSelectPort) {
                            flagDevicePresent = false;
                            // Section generate
                            if (section == null) {
                                section = new ReportSection();
                            }
                            if (subSection == null) {
                                subSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                                subSection.Title = Resource.GetString("IDS_L_RroblemCoupler");
                                subSection.TableOfContents = true;
                                section.AddSubSection(subSection);
                                // Row
                                row = new ReportSectionRow();
                                row.AddText(Resource.GetString("IDS_Title"), true);
                                row.AddText(Resource.GetString("IDS_L_Rroblem"), true);
                                row.AddText(Resource.GetString("IDS_L_Used"), true);
                                subSection.AddRow(row);
                            }
                            // Row
                            row = new ReportSectionRow();
                            row.AddText(appInput.TitelFull.Text);
                            // Reset for each row, so each input is judged only by its own
                            // connected coupler.
                            flagCouplerConnected = false;
                            DeviceTitel dtTopInput = appInput.ConnectDeviceTitel;
                            if (dtTopInput != null) {
                                // The coupler is reached through the connected device title; the
                                // input counts as connected only if the coupler has a valid short
                                // address and port.
                                DeviceTitel dt = dtTopInput.PropInputCoupler;
                                if (dt != null && dt.shortAddress.Valid && dt.port.Valid)
                                {
                                    flagCouplerConnected = true;
                                }
                            }
                            if (flagCouplerConnected)
                            {
                                row.AddText(Resource.GetString("IDS_L_Missing"));
                            }
                            else
                            {
                                row.AddText(Resource.GetString("IDS_L_Virtual"));
                            }
                            if (appInput.IsUsed) {
                                row.AddText("X");
                            }
                            else
                            {
                                row.AddText("");
                            }
                            subSection.AddRow(row);
                        }
                    }
                }
            }

            // Info
            if (!flagCurrentCorrect || !flagDevicePresent) {
                // If both checks failed, the device message wins because it is assigned second.
                textStatus = null;
                if (!flagCurrentCorrect) {
                        textStatus = Resource.GetString("IDS_I_DoCheckCurrent");
                }
                if (!flagDevicePresent) {
                    textStatus = Resource.GetString("IDS_I_DoCheckDevice");
                }
                if (textStatus != null) {
                    SetProgressTitle(textStatus);
                }
            }
            else {
                // Local container for the generate and compile stage; the form-level field of the
                // same name is left untouched.
                ErrorContainer errorContainer = new ErrorContainer();
                DaliUnitProperties properties = null;
                if (application.daliUnit == null)
                {
                    // Without a unit, Compile receives properties built from fixed constant
                    // values.
                    properties = new DaliUnitProperties("4008321478948", 3, 72);
                }
                else
                {
                    properties = application.daliUnit.daliUnitProperties;
                }
                // Must be set before Generate and Compile read bralatixData.
                this.application.bralatixData.onlyReplace = this.flagOnlyReplace;

                // check on the selected DALI-unit of used IP address exist
                // Checks whether the selected DALI unit has its corresponding IP configuration (eth0 or eth1)
                // but the used software (ie ZTG-Editor) is set to standard configuration because there is no password for the LAN-port
                // Only if the app is to be transferred will a warning be displayed
                if ((application.daliUnit != null && !application.daliUnit.IotBoard) && application.ExistConfigurationToLan()) {
                    // Warns unless the unit has a LanPassword element whose lanPasswordExist is
                    // true.
                    bool flagWarning = true;
                    LanPassword lanPassword = application.daliUnit.GetElementByXmlName("LanPassword") as LanPassword;
                    if (lanPassword != null) {
                        if (lanPassword.lanPasswordExist.Wert) {
                            flagWarning = false;
                        }
                    }
                    if (flagWarning) {
                        // The two resource texts are joined with an HTML line break, since the
                        // warning ends up in the HTML report.
                        textStatus = Resource.GetString("IDS_E_NoLanPassword_1") + "<br>" + Resource.GetString("IDS_E_NoLanPassword_2");
                        errorContainer.AddWarning(textStatus, null);
                    }
                }

                // Stays null except for Iot2 projects, and is passed to Generate as it is.
                string pathIot = null;
                if (application.DaliProType == TypeFilterDaliPro.Iot2)
                {
                    // The path is the user's Documents folder, then a fixed subfolder, then the
                    // product name, then Data.
                    pathIot = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CALVARIX");
                    pathIot = System.IO.Path.Combine(pathIot, Application.ProductName);
                    pathIot = System.IO.Path.Combine(pathIot, "Data");

                    if (!System.IO.Directory.Exists(pathIot)) {
                        System.IO.Directory.CreateDirectory(pathIot);
                    }
                    // Deletes the folder's top-level files; subfolders and their contents are left
                    // in place.
                    System.IO.DirectoryInfo myDirectory = new System.IO.DirectoryInfo(pathIot);
                    // delete all files
                    foreach (System.IO.FileInfo fi in myDirectory.GetFiles()) { fi.Delete(); }
                }

                // Order matters: Generate, then Compile, then ToBinary. A failure at any step sets
                // its own status text and leaves flagConfigurationSend false.
                if (application.Generate(errorContainer, true, pathIot, false)) {
                    if (application.bralatixData.Compile(properties, errorContainer)) {
                        textStatus = Resource.GetString("IDS_I_ConnectionOkStartUpload");
                        SetProgressTitle(textStatus);

                        application.bralatixData.ToBinary(application.daliUnit);
                        flagConfigurationSend = true;

                    } else {
                        textStatus = Resource.GetString("IDS_E_CancelCompile");
                        SetProgressTitle(textStatus);
                    }
                } else {
                    textStatus = Resource.GetString("IDS_E_CancelMake");
                    SetProgressTitle(textStatus);
                }
                // Warnings such as the LAN one are listed here even after a successful compile.
                // subSection is always null at this point, because this branch runs only when no
                // earlier table was started.
                if (errorContainer.daten != null) {
                    // Section generate
                    if (section == null) {
                        section = new ReportSection();
                    }
                    if (subSection == null) {
                        subSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                        subSection.Title = Resource.GetString("IDS_L_ProblemConfig");
                        subSection.TableOfContents = true;
                        section.AddSubSection(subSection);
                        // Row
                        row = new ReportSectionRow();
                        row.AddText(Resource.GetString("IDS_Type"), true);
                        row.AddText(Resource.GetString("IDS_Description"), true);
                        row.AddText(Resource.GetString("IDS_Zone"), true);
                        row.AddText(Resource.GetString("Related function"), true);
                        row.AddText(Resource.GetString("IDS_L_RelatedDevices"), true);
                        subSection.AddRow(row);
                    }

                    // Each item becomes one five-column row and one INFO line written to the file
                    // logbook.
                    foreach (ErrorItem errorItem in errorContainer.daten) {
                        // fuer Logger
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        // Row
                        row = new ReportSectionRow();
                        row.AddText(errorItem.errorClass.ToString());
                        row.AddText(errorItem.GetErrorText());
                        // fuer Logger
                        sb.Append(errorItem.textEng);

                        // Empty cells keep every row at five columns to match the header.
                        if (String.IsNullOrEmpty(errorItem.room)) {
                            row.AddText(string.Empty);
                        } else {
                            row.AddText(errorItem.room);
                            // fuer Logger
                            sb.Append(" | Zone: "); sb.Append(errorItem.room);
                        }

                        if (errorItem.source == null) {
                            row.AddText(string.Empty);
                        } else {
                            // The function column takes the source element's "ViewBoxCategory"
                            // text; it is also reused as textStatus.
                            textStatus = errorItem.source.GetTextInfo("ViewBoxCategory");
                            row.AddText(textStatus);
                            // fuer Logger
                            sb.Append(" | Function: "); sb.Append(textStatus);
                        }
                        if (String.IsNullOrEmpty(errorItem.relatedDevice)) {
                            row.AddText(string.Empty);
                        } else {
                            row.AddText(errorItem.relatedDevice);
                            // fuer Logger
                            sb.Append(" | Related device: "); sb.Append(errorItem.relatedDevice);
                        }
                        subSection.AddRow(row);
                        // Logger
                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Build project error", sb.ToString());
                   }
                }
            }

            // Green when the binary was produced, red for any failed check or build; in both cases
            // the image is made visible.
            if (flagConfigurationSend) {
                pictureBox.Image = Resource.GetBitmap("Ledgreen16", "LibrarySyrovio");
                pictureBox.Visible = true;
            } else {
                pictureBox.Image = Resource.GetBitmap("Ledred16", "LibrarySyrovio");
                pictureBox.Visible = true;
            }

            // A fully clean run creates no section, so no HTML is set and the report panel stays
            // hidden.
            if (section != null) {
                // create report
                ReportGeneratorHTML generator = new ReportGeneratorHTML();
                String html = generator.GenerateHTML(section);
                SetHtml(html);
            }
        }

        /// <summary>
        /// Reads bralatixData.stream and configurationBinary, so it needs a completed compile and
        /// ToBinary.
        /// </summary>
        private void ShowResult()
        {
            ReportSection section = null;
            ReportSection subSection = null;
            ReportSection subSubSection = null;
            ReportSectionRow row = null;

            // Always created, so the check before the HTML generation below always passes.
            section = new ReportSection();

            // resource using
            subSection = new ReportSection(ReportSection.SectionStyle.none, false);
            subSection.Title = Resource.GetString("IDS_L_ResourceUsing");
            subSection.TableOfContents = false;
            section.AddSubSection(subSection);
            // table
            subSubSection = new ReportSection(ReportSection.SectionStyle.Table, true);
            subSubSection.Title = string.Empty;
            subSubSection.TableOfContents = true;
            subSection.AddSubSection(subSubSection);
            // table headline
            row = new ReportSectionRow();
            row.AddText(Resource.GetString("IDS_Property"), true);
            row.AddText(Resource.GetString("IDS_Usage"), true);
            subSubSection.AddRow(row);
            // table content

            // assambled file memoy
            row = new ReportSectionRow();
            row.AddText(Resource.GetString("IDS_L_ConfigurationMemory"));
            // Percentage of configuration memory used, from unsigned integers. Example: 455 used
            // of 1000 gives 45500 / 1000 = 45 in integer division, so Math.Round has nothing left
            // to round and the cell shows "45 %".
            UInt32 valueUsed = (UInt32)application.bralatixData.stream.Length;
            UInt32 valueDevice = application.bralatixData.configurationBinary.ConfigurationSize;
            double valueCalc = Math.Round(Convert.ToDouble((valueUsed * 100) / valueDevice), 1);
            row.AddText(valueCalc.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
            subSubSection.AddRow(row);

            // send component 1+2: Statistics fra reveived Compiler
            if (bralatixDataUpload != null) {
                CompilerStatistics compilerStatistics = bralatixDataUpload.PropCompilerStatistics;
                if (compilerStatistics != null) {
                    // stored file memory
                    if (compilerStatistics.storedFileStatistic > 0) {
                        row = new ReportSectionRow();
                        row.AddText(Resource.GetString("IDS_L_ProjectFileMemory"));
                        row.AddText(compilerStatistics.storedFileStatistic.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                        subSubSection.AddRow(row);
                    }
                    // event
                    row = new ReportSectionRow();
                    row.AddText(Resource.GetString("IDS_L_EventListen"));
                    row.AddText(compilerStatistics.eventListUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    subSubSection.AddRow(row);
                    // steps files memory
                    row = new ReportSectionRow();
                    row.AddText(Resource.GetString("IDS_L_Steps"));
                    row.AddText(compilerStatistics.stepUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    subSubSection.AddRow(row);
                    // variable volatile
                    row = new ReportSectionRow();
                    row.AddText(Resource.GetString("IDS_L_VariableVolatile"));
                    row.AddText(compilerStatistics.volatileVariableUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    subSubSection.AddRow(row);
                    // variable persitente
                    row = new ReportSectionRow();
                    row.AddText(Resource.GetString("IDS_L_VariablePersistente"));
                    row.AddText(compilerStatistics.persistentVariableUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    subSubSection.AddRow(row);
                }
            }

            if (section != null) {
                // create report
                ReportGeneratorHTML generator = new ReportGeneratorHTML();
                String html = generator.GenerateHTML(section);
                // Loading this report replaces any report already shown by CheckConfiguration.
                SetHtml(html);
            }

            // Reads the form-level container, not the local one that CheckConfiguration fills.
            if (errorContainer != null && errorContainer.Count > 0) {
                // devices
                ErrorContainer errorContainerTmp = new ErrorContainer();
                ElementContainer checkContainer = new ElementContainer();
                for (int i = 0; i < errorContainer.Count; i++) {
                    ErrorItem errorItem = errorContainer.GetItem(i);
                    // Only Error-class items count, one per distinct source, so a device with
                    // several errors gets a single generic entry.
                    if (errorItem != null && errorItem.errorClass == ErrorItem.TypeErrorClass.Error && !checkContainer.Contains(errorItem.source)) {
                        checkContainer.Add(errorItem.source);
                        errorContainerTmp.AddError(Resource.GetString("IDS_E_DeviceConfiguration"), "Problems during device configuration", errorItem.source);
                    }
                }
                if (errorContainerTmp.Count > 0) {
                    // Opens the result dialog with this form as owner, and only when at least one
                    // device was collected.
                    errorContainerTmp.OpenResultDialog(this, true);
                }
            }
        }

        /// <summary>
        /// Delegate types used with Invoke to run the UI helpers on the form's thread.
        /// </summary>
        private delegate void TypeDlgEnableOkButton();
        private delegate void TypeDlgString(string parText);
    }
}
