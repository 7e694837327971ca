/*
 * Checks an application's configuration against its DALI unit, shows the result as an HTML report,
 * and on Start generates, transfers and remotely uploads the project files, then archives them.
 * SetData must be called before the form is shown, because Load runs the check only when an
 * application is set. Start generates the files and begins the transfer. The transfer result
 * arrives in DlgFileTransferResult, which starts the remote upload, and that result arrives in
 * DlgRemoteUploadResult. The Set… and Enable… helpers use Invoke when called off the UI thread, so
 * these callbacks can update the controls. The upload helper, the shared Progress and the
 * application are kept in fields that all of these steps read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;
using Bralatix;
using CytaVik.Professional;

namespace DaliApplication.Forms
{
    public partial class MakeRemoteForm : Form
    {
        /// <summary>
        /// Set only by SetData. Load, the check and the Start handler all read it, and Load skips
        /// its setup entirely while it is null.
        /// </summary>
        private AppApplication application;
        private Progress progress; 
        /// <summary>
        /// Created on first use in CheckConfiguration. btn_Start_Click returns at once while it is
        /// null, so Start does nothing before a check has run.
        /// </summary>
        private BralatixDataUploadRemote bralatixDataUploadRemote;
        /// <summary>
        /// ShowResult reads this container and reduces its Error-class items to one message per
        /// distinct source.
        /// </summary>
        private ErrorContainer errorContainer = new ErrorContainer(true);
        /// <summary>
        /// Becomes true once a report has been put into the browser. Load copies it into
        /// panel_Center.Visible, so the centre panel stays hidden until there is something to show.
        /// </summary>
        private bool flagCenterPageVisible;
        /// <summary>
        /// When true, closing the form broadcasts "suspendStop".
        /// </summary>
        private bool flagSendSuspend;
        /// <summary>
        /// Marks that Load created application.daliUnit itself. Closing then destroys that unit and
        /// sets the field back to null, so the application is left as it came in.
        /// </summary>
        private bool flagDummyDaliUart;
        private DoubleStringContainer transferFileList = new DoubleStringContainer();
        /// <summary>
        /// Local working folder, built in Load as
        /// &lt;Personal&gt;\CALVARIX\&lt;ProductName&gt;\Data. The same path is passed to the
        /// check, to file generation, to the transfer and to zipping.
        /// </summary>
        private string dataFolder;
        /// <summary>
        /// Used twice: as the remote target folder for TransferProjetFiles, and as the
        /// errorContainerType that DlgRemoteUploadResult looks for among the unit's error
        /// containers.
        /// </summary>
        private const string conRemoteUploadFolder = "Upload";

         public MakeRemoteForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer starts Start, Cancel and Ok hidden. If no application was set, none of them
        /// become visible and no check runs.
        /// </summary>
        private void MakeRemoteForm_Load(object sender, EventArgs e)
        {
            this.Text = Resource.GetString("IDS_Upload");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
            btn_Ok.Text = Resource.GetString("IDS_B_Close");
            btn_Start.Text = Resource.GetString("IDS_Upload");
            progressControl.HideCancelButton = true;
            panel_Center.Visible = flagCenterPageVisible;
            
            // Environment.SpecialFolder.Personal is the user's documents folder. The two Combine
            // calls that follow append the product name and "Data".
            dataFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CALVARIX");
            dataFolder = System.IO.Path.Combine(dataFolder, Application.ProductName);
            dataFolder = System.IO.Path.Combine(dataFolder, "Data");

            if (application != null)
            {
                // Without a unit, a Professional_4P_4R unit object is created with fixed feature,
                // GTIN and major version values, so the checks below find unit properties to read.
                // FormClosed removes it again.
                if (application.daliUnit == null)
                {
                    flagDummyDaliUart = true;
                    application.daliUnit = new DaliUnit_Professional_4P_4R();
                    application.daliUnit.daliUnitProperties.feature.ValidWert = 1048579ul;
                    application.daliUnit.daliUnitProperties.gtin.ValidText = "4008321710871";
                    application.daliUnit.daliUnitProperties.versionMajor.ValidWert = 3;
                }
                 
                // Clears the title before CheckConfiguration writes its own result there.
                SetProgressTitle("");
                CheckConfiguration();
            }
        }

        /// <summary>
        /// Wired to FormClosed, so it runs on every way of closing: Ok, Cancel (through its
        /// DialogResult) or CloseDialogDlg.
        /// </summary>
        private void MakeSimulateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (flagSendSuspend)
            {
                BroadcastMessageCenter.Send(this, "suspendStop", ChangeMessage.IndexCounter);
            }

            // Detaches any timeout trigger from the progress control when the form goes away.
            progressControl.SetTimeOutTrigger(null);

            if (flagDummyDaliUart)
            {
                application.daliUnit.Destroy();
                application.daliUnit = null;
            }
        }

        /// <summary>
        /// Returns true only when the application is non-null and HandlingSave(true) returns
        /// non-null. Start is enabled before the save result is known, so it stays enabled even
        /// when false is returned. CheckConfiguration may disable it again later.
        /// </summary>
        public bool SetData(AppApplication application)
        {
            if (application != null)
            {
                this.application = application;

                btn_Start.Enabled = true;

                if (application.HandlingSave(true) != null)
                {
                    return true;
                }
            }

            return false;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private delegate void TypeDlgEnableOkButton();
        /// <summary>
        /// Called from the transfer and upload callbacks. It stops the activity display and swaps
        /// the hidden Start button for the close (Ok) button, which is the user's exit after a run.
        /// </summary>
        private void EnableOkButton()
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableOkButton dg = new TypeDlgEnableOkButton(DlgEnableOkButton);
                this.Invoke(dg);
            }
            else
            {
                DlgEnableOkButton();
            }
        }

        private void DlgEnableOkButton()
        {
            progressControl.StopShowDefaultActivity();
            btn_Ok.Enabled = true;
            btn_Ok.Visible = true;
            btn_Start.Visible = false;
        }

        private delegate void TypeDlgString(string parText);
        /// <summary>
        /// Invoke is called on the form, while InvokeRequired is tested on the label. Any exception
        /// is swallowed, for example from invoking on a form that has already closed, so a late
        /// callback cannot throw here.
        /// </summary>
        private void SetProgressTitle(string parText)
        {
            try
            {
                if (label_ProgressTitle.InvokeRequired)
                {
                    TypeDlgString dg = new TypeDlgString(TypeDlgStringDlg);
                    this.Invoke(dg, new object[1] { parText });
                }
                else
                {
                    TypeDlgStringDlg(parText);
                }
            }
            catch
            {
            }
        }

        private void TypeDlgStringDlg(string parText)
        {
            label_ProgressTitle.Text = parText;
        }


        /// <summary>
        /// Same marshalling pattern as SetProgressTitle. SetHtmlDlg also makes the centre panel
        /// visible and records that in flagCenterPageVisible.
        /// </summary>
        private void SetHtml(string parHtml)
        {
            try
            {
                if (webBrowser.InvokeRequired)
                {
                    TypeDlgString dg = new TypeDlgString(SetHtmlDlg);
                    this.Invoke(dg, new object[1] { parHtml });
                }
                else
                {
                    SetHtmlDlg(parHtml);
                }
            }
            catch
            {
            }
        }

        private void SetHtmlDlg(string parHtml)
        {
            panel_Center.Visible = true;
            flagCenterPageVisible = true;
            webBrowser.DocumentText = parHtml;
        }

        /// <summary>
        /// Marshals through the browser control. Exceptions from both the Invoke and Close are
        /// swallowed, so a second close attempt has no effect.
        /// </summary>
        private void CloseDialog(string parText)
        {
            try
            {
                if (webBrowser.InvokeRequired)
                {
                    TypeDlgString dg = new TypeDlgString(CloseDialogDlg);
                    webBrowser.Invoke(dg, new object[1] { parText });
                }
                else
                {
                    CloseDialogDlg(parText);
                }
            }
            catch
            {
            }
        }

        private void CloseDialogDlg(string parText)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Runs in a fixed order: clear the local upload folder, check the firmware version, run
        /// the full check, set the LED and buttons, then render the check report if one was
        /// produced.
        /// </summary>
        private void CheckConfiguration()
        {
            if (bralatixDataUploadRemote == null)
            {
                bralatixDataUploadRemote = new BralatixDataUploadRemote();
            }

            // Löschen des Upload-Ordners
            bralatixDataUploadRemote.DeleteUploadFolder(dataFolder);

            string errorText = string.Empty;
            Common.ReportSection section = null;

            SetProgressTitle("");

            // On a firmware mismatch only Cancel is shown. No LED is set, Start stays hidden, and
            // no report is built.
            if (!bralatixDataUploadRemote.CheckFirmwareVersion(application, ref errorText))
            {
                SetProgressTitle(errorText);
                btn_Start.Visible = false;
                btn_Ok.Visible = false;
                btn_Cancel.Visible = true;
                return;
            }


            // Check can fill errorText and section. errorText becomes the title whether the check
            // passed or failed.
            bool flagOk = bralatixDataUploadRemote.Check(application, dataFolder, ref section, ref errorText);

            SetProgressTitle(errorText);

            if (flagOk)
            {
                pictureBox.Image = Resource.GetBitmap("Ledgreen16", "LibrarySyrovio");
                pictureBox.Visible = true;
                btn_Start.Visible = true;
                btn_Cancel.Visible = true;
            }
            else
            {
                // A failed check shows Start but disables it. This overrides the enabling done in
                // SetData, so the user sees the action exists but cannot upload.
                pictureBox.Image = Resource.GetBitmap("Ledred16", "LibrarySyrovio");
                pictureBox.Visible = true;
                btn_Start.Visible = true;
                btn_Start.Enabled = false;
                btn_Cancel.Visible = true;
            }

            // When Check returns no section, no report is rendered and the centre panel keeps its
            // previous visibility.
            if (section != null)
            {
                ReportGeneratorHTML generator = new ReportGeneratorHTML();
                string html = generator.GenerateHTML(section);
                SetHtml(html);
            }
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            if (bralatixDataUploadRemote == null)
            {
                return;
            }

            // For the whole run Start stays disabled and Cancel hidden. Only the catch below, a
            // failed generation or EnableOkButton gives the user a way out again.
            btn_Start.Enabled = false;
            btn_Cancel.Visible = false;


            // Generates the project files into dataFolder. When generation fails, the else branch
            // shows Cancel again so the user can leave.
            if (bralatixDataUploadRemote.MakeProjectFiles(application, dataFolder, false))
            {
                // Created once and reused on later runs. DlgFileTransferResult clears it before
                // the remote upload starts.
                if (progress == null)
                {
                    progress = new Progress();
                    progressControl.Progress = progress;
                }

                progressControl.StartShowDefaultActivity();

                try
                {
                    // Versenden der IEL und BRALATIX-Daten
                    SetProgressTitle(Resource.GetString("IDS_I_StartDataTransfer"));
 
                    // The transfer outcome is reported through DlgFileTransferResult. A false
                    // return here only changes the title, and the saving and archiving steps below
                    // still run.
                    if (!bralatixDataUploadRemote.TransferProjetFiles(application, conRemoteUploadFolder, dataFolder, DlgFileTransferResult, progress, 0))
                    {
                        SetProgressTitle(Resource.GetString("IDS_E_DataTransfer"));
                    }
                }
                catch
                {
                    SetProgressTitle("Error starting data transfer");
                    btn_Cancel.Visible = true;
                    progressControl.StopShowDefaultActivity();
                    return;
                }


                // After the transfer has been started, writes the application to its own XML file,
                // but only when it has a valid file name.
                if (application != null && application.fileName.Valid)
                {
                    application.WriteXmlFile(application.fileName.Text, false, true, false, null);
                }

                // Speichern der Dali-Konfiguration und der BRALATIX-Datei im Archiv
                bralatixDataUploadRemote.StoreConfigurationArchive(application);

                string filePathName = string.Empty;
                // filePathName stays empty when no archive was produced. In that case neither copy
                // step runs.
                bralatixDataUploadRemote.MakeZipOfProjectFiles(dataFolder, ref filePathName);

                if (!string.IsNullOrEmpty(filePathName))
                {
                    // Speichern der tmz-Datei im Konfigurations-Archiv
                    bralatixDataUploadRemote.CopyToConfigurationArchive(application, filePathName);

                    // Speichern der tmz-Datei im Projekt-Archiv
                    bralatixDataUploadRemote.CopyToProjectFolder(application, filePathName);
                }




            }

            else
            {
                SetProgressTitle(Resource.GetString("IDS_E_DataGeneration"));
                btn_Cancel.Visible = true;
            }
        }



        /// <summary>
        /// Transfer callback. On success it clears the progress, retitles and starts the remote
        /// upload, whose result goes to DlgRemoteUploadResult. On failure it shows the red LED and
        /// an error title, then offers the close button. If the helper has become null, it only
        /// stops the activity display and offers no button.
        /// </summary>
        private void DlgFileTransferResult(bool parOk, byte parErrorId)
        {
            if (parOk)
            {
                if (bralatixDataUploadRemote == null)
                {
                    progressControl.StopShowDefaultActivity();
                    return;
                }

                progress.Clear();
                SetProgressTitle(Resource.GetString("IDS_Upload"));
                bralatixDataUploadRemote.StartRemoteUpload(application, progress, 0, DlgRemoteUploadResult);
            }
            else
            {
                SetRedLed();

                SetProgressTitle("Transfer of the data not possible. Data can not be stored inside of the device");
                progressControl.StopShowDefaultActivity();
                EnableOkButton();
            }
        }






        private delegate void TypeDlgSetRedLed();
        private delegate void TypeDlgRemoteUploadResult(bool parOk, bool parFlagExistErrorData, byte parErrorId);
        /// <summary>
        /// When called off the UI thread, it re-invokes itself there and returns. Everything after
        /// that check therefore runs on the UI thread.
        /// </summary>
        private void DlgRemoteUploadResult(bool parOk, bool parFlagExistErrorData, byte parErrorId)
        {
            if (this.InvokeRequired)
            {
                TypeDlgRemoteUploadResult dg = new TypeDlgRemoteUploadResult(DlgRemoteUploadResult);
                this.Invoke(dg, new object[3] { parOk, parFlagExistErrorData, parErrorId });
                return;
            }

            progress.Finished();
            progressControl.StopShowDefaultActivity();

            if (parOk)
            {
                SetProgressTitle(Resource.GetString("IDS_I_Finish"));
            }
            else
            {
                SetRedLed();
                // Example: if GetErrorIdText returns "X", the title becomes the IDS_UploadCanceled
                // text followed by " (X)". An empty or null text gives the IDS_UploadCanceled text
                // alone.
                string errorText =  DaliCommunication.DeviceManager.GetErrorIdText(parErrorId);

                if (!string.IsNullOrEmpty(errorText))
                {
                    errorText = Resource.GetString("IDS_UploadCanceled") + " (" + errorText + ")";
                }
                else
                {
                    errorText = Resource.GetString("IDS_UploadCanceled");
                }

                SetProgressTitle(errorText);
            }

            try
            {
                EnableOkButton();

                // The resource report is shown only to users with ExpertI access. Exceptions here
                // are swallowed, so the error-data step below still runs.
                if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
                {
                    ShowResult();
                }
            }
            catch
            {
            }


            // Walks the unit's DeviceErrorContainer elements by index until none is returned, and
            // stops at the first one whose type is "Upload". Example: index 0 has another type and
            // index 1 is "Upload" with 2 entries, so the dialog opens for index 1 and the loop
            // ends. An "Upload" container with 0 entries also ends the loop, without a dialog.
            if (parFlagExistErrorData)
            {
                for (int i = 0; ; i++)
                {
                    DeviceErrorContainer deviceErrorContainer = application.daliUnit.GetElementByXmlName("DeviceErrorContainer", i) as DeviceErrorContainer;
                    if (deviceErrorContainer == null)
                    {
                        break;
                    }

                    if (deviceErrorContainer.errorContainerType == conRemoteUploadFolder)
                    {
                        if (deviceErrorContainer.Count > 0)
                        {
                            deviceErrorContainer.OpenResultDialog(webBrowser, this); 
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Marshals the red LED onto the UI thread and swallows any exception. It is used by both
        /// failure paths.
        /// </summary>
        private void SetRedLed()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeDlgSetRedLed dg = new TypeDlgSetRedLed(DlgSetRedLed);
                    this.Invoke(dg);
                }
                else
                {
                    DlgSetRedLed();
                }
            }
            catch
            {
            }
        }

        private void DlgSetRedLed()
        {
            pictureBox.Image = Resource.GetBitmap("Ledred16", "LibrarySyrovio");
            pictureBox.Visible = true;
        }


        /// <summary>
        /// Builds a one-table report: a header row, configuration memory usage, then the compiler
        /// statistics when present. It replaces the browser content shown by CheckConfiguration,
        /// then opens a dialog listing distinct configuration errors.
        /// </summary>
        private void ShowResult()
        {
            ReportSection section = null;
            ReportSection subSection = null;
            ReportSection childSection = null;
            ReportSectionRow sectionRow = null;

            section = new ReportSection();

            //Table
            subSection = new ReportSection(ReportSection.SectionStyle.none, false);
            subSection.Title = Resource.GetString("IDS_L_ResourceUsing");
            subSection.TableOfContents = false;
            section.AddSubSection(subSection);

            childSection = new ReportSection(ReportSection.SectionStyle.Table, true);
            childSection.Title = string.Empty;
            childSection.TableOfContents = true;
            subSection.AddSubSection(childSection);

            sectionRow = new ReportSectionRow();
            sectionRow.AddText(Resource.GetString("IDS_Property"), true);
            sectionRow.AddText(Resource.GetString("IDS_Usage"), true);
            childSection.AddRow(sectionRow);

            // ConfigurationMemory
            sectionRow = new ReportSectionRow();
            sectionRow.AddText(Resource.GetString("IDS_L_ConfigurationMemory"));

            // Usage is the stream length against a fixed 131072-byte limit, rounded to one
            // decimal. Example: 65536 bytes gives 65536*100/131072 = 50 %, and 1000 bytes gives
            // 0.7629… rounded to 0.8 %.
            uint nrOfBytes = (uint)application.bralatixData.stream.Length;
            uint maxNrOfBytes = 131072;
            double usingInPercent = Math.Round((nrOfBytes * 100.0) / maxNrOfBytes, 1);
            sectionRow.AddText(usingInPercent.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
 
            childSection.AddRow(sectionRow);

 

            // This lookup is null-checked, unlike application.bralatixData above. Without
            // BralatixData or its statistics, only the configuration memory row appears.
            BralatixData bralatixData = application.GetElementByXmlName("BralatixData") as BralatixData;
            if (bralatixData != null)
            {
                CompilerStatistics compilerStatistics = bralatixData.compilerStatistics;
                if (compilerStatistics != null)
                {
                    // FileMemory
                    if (compilerStatistics.storedFileStatistic > 0)
                    {
                        sectionRow = new ReportSectionRow();
                        sectionRow.AddText(Resource.GetString("IDS_L_ProjectFileMemory"));
                        sectionRow.AddText(compilerStatistics.storedFileStatistic.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                        childSection.AddRow(sectionRow);
                    }

                    // EventListen
                    sectionRow = new ReportSectionRow();
                    sectionRow.AddText(Resource.GetString("IDS_L_EventListen"));
                    sectionRow.AddText(compilerStatistics.eventListUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    childSection.AddRow(sectionRow);

                    // Steps
                    sectionRow = new ReportSectionRow();
                    sectionRow.AddText(Resource.GetString("IDS_L_Steps"));
                    sectionRow.AddText(compilerStatistics.stepUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    childSection.AddRow(sectionRow);

                    // Variable Volatile
                    sectionRow = new ReportSectionRow();
                    sectionRow.AddText(Resource.GetString("IDS_L_VariableVolatile"));
                    sectionRow.AddText(compilerStatistics.volatileVariableUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    childSection.AddRow(sectionRow);

                    // Variable Persistente
                    sectionRow = new ReportSectionRow();
                    sectionRow.AddText(Resource.GetString("IDS_L_VariablePersistente"));
                    sectionRow.AddText(compilerStatistics.persistentVariableUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    childSection.AddRow(sectionRow);
                }
            }


            if (section != null)
            {
                ReportGeneratorHTML generator = new ReportGeneratorHTML();
                string html = generator.GenerateHTML(section);
                SetHtml(html);
            }



            // Keeps only Error-class items and adds one message per source. Example: errors from
            // sources A, A and B, plus a warning from C, give two messages, for A and B. The
            // dialog opens only when at least one message remains.
            if (errorContainer != null && errorContainer.Count > 0)
            {
                ErrorContainer uniqueErrorContainer = new ErrorContainer();
                ElementContainer uniqueElementContainer = new ElementContainer();
                for (int i = 0; i < errorContainer.Count; i++)
                {
                    ErrorItem errorItem = errorContainer.GetItem(i);

                    if (errorItem != null && errorItem.errorClass == ErrorItem.TypeErrorClass.Error)
                    {
                        // Filter double messages
                        if (!uniqueElementContainer.Contains( errorItem.source))
                        {
                            uniqueElementContainer.Add(errorItem.source);
                            uniqueErrorContainer.AddError(Resource.GetString("IDS_E_DeviceConfiguration"), "Problems during device configuration", errorItem.source);
                        }
                    }
                }

                if (uniqueErrorContainer.Count > 0)
                {
                    uniqueErrorContainer.OpenResultDialog(this, true);
                }
            }
        }

        /// <summary>
        /// Advances the shared progress by one step. It needs the Progress object that the first
        /// successful Start run creates.
        /// </summary>
        private void btn_Test_Click(object sender, EventArgs e)
        {
            progress.SetStepNext(1);
        }
    }
}
