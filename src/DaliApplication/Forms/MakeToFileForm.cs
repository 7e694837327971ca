/*
 * Shows a dialog that turns the application's device configuration into project data files, zips
 * them into one .osrud file that the user picks, and can then show a resource usage report. On
 * Load it builds the data folder path, puts in a placeholder DALI unit if the application has
 * none, and runs CheckConfiguration. That check asks BralatixDataUploadRemote to verify firmware
 * and configuration, then sets a green or red indicator and decides which buttons are usable.
 * SetData has to be called before the form is shown, or Load skips the check. Generating calls
 * MakeProjectFiles, then MakeResultFile, then StoreConfigurationArchive, in that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CytaVik.Professional;
using Common;
using Common.Controls;
using Bralatix;


namespace DaliApplication.Forms
{
    public class MakeToFileForm : System.Windows.Forms.Form 
    {
        /// <summary>
        /// These delegate types let the helper methods below run their UI updates through
        /// Control.Invoke when called off the UI thread. One takes a string; the other two take no
        /// arguments.
        /// </summary>
        private delegate void TypeDlgString(String parText);
        private delegate void TypeDlgEnableOkButton();
        private delegate void TypeDlgSetRedLed();


        AppApplication application;
        /// <summary>
        /// ShowResult reads this to collect the sources of error-class items.
        /// </summary>
        ErrorContainer errorContainer = new ErrorContainer(true);
        Progress progress;
        DoubleStringContainer transferFileList = new DoubleStringContainer();
        /// <summary>
        /// Created on demand in CheckConfiguration. btn_Start_Click does nothing while it is still
        /// null.
        /// </summary>
        private BralatixDataUploadRemote bralatixDataUploadRemote = null;
        /// <summary>
        /// Stays false until SetHtmlDlg shows the report panel. Load copies it into
        /// panel_Center.Visible.
        /// </summary>
        private bool flagCenterPageVisible = false;
        private bool flagSendSuspend = false;
        /// <summary>
        /// Set only when Load created the placeholder unit. FormClosed then destroys and clears
        /// only that unit, so a unit supplied by the caller is left alone.
        /// </summary>
        private bool flagDummyDaliUart = false;
        /// <summary>
        /// Built in Load. resultFile stays empty until the user chooses an output file.
        /// </summary>
        private string dataFolder = string.Empty;
        private string resultFile = string.Empty;
        /// <summary>
        /// Used only as the design-time text of the progress title label, which Load clears.
        /// </summary>
        private const string conRemoteUploadFolder = @"Upload";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Ok;
        private Common.Controls.ProgressControl progressControl;
        private System.Windows.Forms.Panel panel_Center;
        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_Cancel;
        private Common.Controls.LabelControl label_ProgressTitle;
        private System.Windows.Forms.Button btn_Test;
        private System.Windows.Forms.Button btn_SelectFolder;
        private System.Windows.Forms.Label label_OutputFolderLabel;
        private System.Windows.Forms.Label label_OutputFile;

        /// <summary>
        /// Only builds the controls. The application arrives later through SetData.
        /// </summary>
        public MakeToFileForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Runs when the form is first shown. It sets the texts, then prepares the state that
        /// CheckConfiguration relies on.
        /// </summary>
        private void MakeToFileForm_Load(object sender, EventArgs e)
        {
            this.Text = "Make upload data file";
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
            btn_Ok.Text = Resource.GetString("IDS_B_Close");
            btn_Start.Text = Resource.GetString("IDS_Upload");
            btn_Start.Text = "Generate Files";

            progressControl.HideCancelButton = true;
            // The report panel stays hidden until SetHtml puts content into it.
            panel_Center.Visible = flagCenterPageVisible;

            // The data folder is Documents\CALVARIX\<ProductName>\Data. The project files are
            // generated into it and then zipped from it.
            dataFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CALVARIX");
            dataFolder = System.IO.Path.Combine(dataFolder, Application.ProductName);
            dataFolder = System.IO.Path.Combine(dataFolder, "Data");
            // Without a prior SetData call nothing is checked, and the buttons keep their designer
            // state, where Start, Cancel and Close are all hidden.
            if (this.application != null)
            {
                // Gives the firmware and configuration checks a unit to read. The property values
                // set below are fixed inputs for that placeholder.
                if (this.application.daliUnit == null)
                {
                    flagDummyDaliUart = true;
                    this.application.daliUnit = new DaliUnit_Professional_4P_4R();
                    this.application.daliUnit.daliUnitProperties.feature.ValidWert = 1048579ul;
                    this.application.daliUnit.daliUnitProperties.gtin.ValidText = "4008321710871";
                    this.application.daliUnit.daliUnitProperties.versionMajor.ValidWert = 3;
                }
                // Clears the design-time label text before the check writes its own message.
                SetProgressTitle("");
                CheckConfiguration();
            }


        }




        /// <summary>
        /// Undoes what Load and the upload code set up. A suspend is ended only if one was flagged,
        /// the progress timeout trigger is cleared, and only the placeholder unit is destroyed.
        /// </summary>
        private void MakeToFileForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (flagSendSuspend) BroadcastMessageCenter.Send(this, "suspendStop", ChangeMessage.IndexCounter);

            progressControl.SetTimeOutTrigger(null);
            if (flagDummyDaliUart == true)
            {
                this.application.daliUnit.Destroy();
                this.application.daliUnit = null;
            }
        }

        /// <summary>
        /// Stores the application and reports whether HandlingSave(true) returned a non-null
        /// result. A null argument stores nothing and returns false. A non-null application is kept
        /// even when the method returns false. The Start enabling here is overridden when
        /// CheckConfiguration runs in Load.
        /// </summary>
        public bool SetData(AppApplication application)
        {
            if (application != null)
            {
                this.application = application;
                btn_Start.Enabled = true;
                if (application.HandlingSave(true) != null) return true;
            }
            return false;
        }

        /// <summary>
        /// Opens a save dialog filtered to .osrud and pre-filled with the last chosen path.
        /// Cancelling, or any exception, leaves resultFile and the button state unchanged.
        /// </summary>
        private void btn_SelectFolder_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "Save output file";
                dlg.Filter = "osrud (*.osrud)|*.osrud";
                dlg.DefaultExt = "osrud";
                dlg.FileName = resultFile;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    resultFile = dlg.FileName;
                    label_OutputFile.Text = resultFile;
                    // Start becomes usable only after a non-empty output path has been picked.
                    if (resultFile.Length > 0) btn_Start.Enabled = true;
                    else btn_Start.Enabled = false;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Closes the dialog with an OK result once generation has finished.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }



        /// <summary>
        /// Marshals to the UI thread. The return after Invoke stops DlgEnableOkButton from running
        /// a second time on the calling thread.
        /// </summary>
        private void EnableOkButton()
        {
            if (this.InvokeRequired) { TypeDlgEnableOkButton dlg = new TypeDlgEnableOkButton(DlgEnableOkButton); this.Invoke(dlg); return; }
            DlgEnableOkButton();
        }

        /// <summary>
        /// Swaps the Start button for the Close button and stops the progress activity display.
        /// </summary>
        private void DlgEnableOkButton()
        {
            progressControl.StopShowDefaultActivity();
            btn_Ok.Enabled = true;
            btn_Ok.Visible = true;
            btn_Start.Visible = false;

        }

        /// <summary>
        /// Thread-safe setter for the status line. Exceptions are swallowed, so a failed update
        /// never stops the caller.
        /// </summary>
        private void SetProgressTitle(string parText)
        {
            try
            {
                if (label_ProgressTitle.InvokeRequired) { TypeDlgString dlg = new TypeDlgString(TypeDlgStringDlg); this.Invoke(dlg, parText); }
                else TypeDlgStringDlg(parText);
            }
            catch { }
        }

        private void TypeDlgStringDlg(string parText)
        {
            label_ProgressTitle.Text = parText;
        }


        /// <summary>
        /// Thread-safe way to show report HTML. Any exception while marshalling is ignored.
        /// </summary>
        private void SetHtml(string parHtml)
        {
            try
            {
                if (webBrowser.InvokeRequired) { TypeDlgString dlg = new TypeDlgString(SetHtmlDlg); this.Invoke(dlg, parHtml); }
                else SetHtmlDlg(parHtml);
            }
            catch
            { }
        }

        /// <summary>
        /// Showing HTML also makes the center panel visible and records that in
        /// flagCenterPageVisible.
        /// </summary>
        private void SetHtmlDlg(string parHtml)
        {
            panel_Center.Visible = true;
            flagCenterPageVisible = true;
            webBrowser.DocumentText = parHtml;
        }

        /// <summary>
        /// Marshals Close through the browser control's thread. Exceptions there, and inside Close,
        /// are swallowed.
        /// </summary>
        private void CloseDialog(string parText)
        {
            try
            {
                if (webBrowser.InvokeRequired) { TypeDlgString dlg = new TypeDlgString(CloseDialogDlg); webBrowser.Invoke(dlg, parText); }
                else CloseDialogDlg(parText);
            }
            catch
            { };
        }

        private void CloseDialogDlg(string parText)
        {
            try
            {
                Close();
            }
            catch
            { }
        }



        /// <summary>
        /// Clears earlier output with DeleteUploadFolder, then runs two checks. If the firmware
        /// check fails, only Cancel stays usable. Otherwise Check picks a green or red indicator.
        /// Start is visible but disabled in both cases, and choosing an output file is allowed only
        /// when the check passed. Any error section returned by Check is shown as HTML either way.
        /// </summary>
        private void CheckConfiguration()
        {
            if (bralatixDataUploadRemote == null)
            {
                bralatixDataUploadRemote = new BralatixDataUploadRemote();
            }
            bralatixDataUploadRemote.DeleteUploadFolder(dataFolder);
            string exceptionMessage = string.Empty;
            ReportSection reportSectionError = null;
            SetProgressTitle(string.Empty);
            // On failure, exceptionMessage is filled by reference and becomes the status text.
            if (bralatixDataUploadRemote.CheckFirmwareVersion(application, ref exceptionMessage) == false)
            {
                SetProgressTitle(exceptionMessage);
                btn_Start.Visible = false;
                btn_Ok.Visible = false;
                btn_Cancel.Visible = true;
                btn_SelectFolder.Enabled = false;
                return;
            }
            // Check can return an error report section even when it reports ready. That section is
            // rendered below.
            bool flagReady = bralatixDataUploadRemote.Check(application, dataFolder, ref reportSectionError, ref exceptionMessage);
            SetProgressTitle(exceptionMessage);
            if (flagReady == true)
            {
                pictureBox.Image = Common.Resource.GetBitmap("Ledgreen16", "LibrarySyrovio");
                pictureBox.Visible = true;
                btn_Start.Visible = true;
                // Start stays disabled until btn_SelectFolder_Click gets a non-empty output path.
                btn_Start.Enabled = false;
                btn_Cancel.Visible = true;
                btn_SelectFolder.Enabled = true;
            }
            else
            {
                pictureBox.Image = Common.Resource.GetBitmap("Ledred16", "LibrarySyrovio");
                pictureBox.Visible = true;
                btn_Start.Visible = true;
                btn_Start.Enabled = false;
                btn_Cancel.Visible = true;
                btn_SelectFolder.Enabled = false;
            }
            if (reportSectionError != null)
            {
                ReportGeneratorHTML reportGeneratorHTML = new ReportGeneratorHTML();
                string html = reportGeneratorHTML.GenerateHTML(reportSectionError);
                SetHtml(html);
            }
        }


        /// <summary>
        /// Runs the generation sequence. Project files are written into dataFolder first, because
        /// MakeResultFile zips whatever that folder holds.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            if (bralatixDataUploadRemote == null) return;

            // While generating, Start is disabled and Cancel is hidden. EnableOkButton, reached
            // after the output file step, shows the Close button, and a failure shows Cancel again.
            btn_Start.Enabled = false;
            btn_Cancel.Visible = false;
            if (bralatixDataUploadRemote.MakeProjectFiles(application, dataFolder, true) == true)
            {
                try
                {
                    SetProgressTitle("Make Output File");
                    // A false result covers a missing data folder and a failed zip write. Cancel
                    // comes back so the user can leave.
                    if (MakeResultFile() == false)
                    {
                        SetProgressTitle(Resource.GetString("IDS_E_DataGeneration"));
                        btn_Cancel.Visible = true;
                        return;
                    }
                    SetProgressTitle("Finish");
                    EnableOkButton();
                    // The usage report is built only for users with ExpertI access.
                    if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI)) ShowResult();

                }
                catch
                {
                }
                // This runs after every successful MakeProjectFiles and output file, even when the
                // report threw, because the catch above swallows those exceptions.
                bralatixDataUploadRemote.StoreConfigurationArchive(application);
                return;
            }
            // Reached when MakeProjectFiles fails. No zip is attempted and no archive is stored.
            SetProgressTitle(Resource.GetString("IDS_E_DataGeneration"));
            btn_Cancel.Visible = true;
        }

        /// <summary>
        /// Returns false when dataFolder is missing or writing the zip fails. Failures while
        /// clearing Temp are swallowed and still return true.
        /// </summary>
        private bool MakeResultFile()
        {
            // Delete result file
            // Make new result file
            try
            {
                if (new DirectoryInfo(dataFolder).Exists== false) return false;  // If dataFolder does not exist, abandon execution

                // A Temp folder under the application base path is created if needed. Only its
                // top-level files are deleted; subfolders are kept.
                String tempFolder = PathUtil.GetBasePath();
                tempFolder = Path.Combine(tempFolder, "Temp");
                if (Directory.Exists(tempFolder) == false) Directory.CreateDirectory(tempFolder);  //  Otherwise, create a Temp folder

                // Clear Temp folder
                try
                {
                    DirectoryInfo tempDirectoryInfo = new DirectoryInfo(tempFolder);
                    foreach (FileInfo file in tempDirectoryInfo.GetFiles())
                    {
                        file.Delete();
                    }
                }
                catch
                {

                }
                try
                {
                    // ZipFile.CreateFromDirectory throws when the target file exists, so an old
                    // output is deleted first. An empty resultFile makes the call throw, and the
                    // method returns false.
                    if (File.Exists(resultFile)) File.Delete(resultFile);
                    // The archive holds the contents of dataFolder, without the folder itself as a
                    // top-level entry.
                    ZipFile.CreateFromDirectory(dataFolder, resultFile);
                }
                catch
                {
                    return false;
                }
            }
            catch
            {

            }

            return true;
        }




        /// <summary>
        /// Thread-safe switch of the indicator to the red LED image. Exceptions are ignored.
        /// </summary>
        private void SetRedLed()
        {
            try
            {
                if (this.InvokeRequired) { TypeDlgSetRedLed dlg = new TypeDlgSetRedLed(DlgSetRedLed); this.Invoke(dlg); }
                else DlgSetRedLed();
            }
            catch { }

        }

        private void DlgSetRedLed()
        {
            pictureBox.Image = Common.Resource.GetBitmap("Ledred16", "LibrarySyrovio");
            pictureBox.Visible = true;
        }

        #region ShowResult

        /// <summary>
        /// Builds a report tree: a root section, a titled usage section, and inside that a table
        /// with a Property/Usage header row. Each usage figure is a right-aligned row ending in "
        /// %". The result is rendered into the browser, followed by a summary dialog of device
        /// configuration errors.
        /// </summary>
        private void ShowResult()
        {
            ReportSection reportSection = null;
            ReportSection sectionUsage = null;
            ReportSection sectionPerformance = null;
            ReportSectionRow rowUsage = null;
            reportSection = new ReportSection();
            sectionUsage = new ReportSection(ReportSection.SectionStyle.none, false);
            sectionUsage.Title = Resource.GetString("IDS_L_ResourceUsing");
            sectionUsage.TableOfContents = false;
            reportSection.AddSubSection(sectionUsage);
            sectionPerformance = new ReportSection(ReportSection.SectionStyle.Table, true);
            sectionPerformance.Title = string.Empty;
            sectionPerformance.TableOfContents = true;
            sectionUsage.AddSubSection(sectionPerformance);
            rowUsage = new ReportSectionRow();
            rowUsage.AddText(Common.Resource.GetString("IDS_Property"), true);
            rowUsage.AddText(Common.Resource.GetString("IDS_Usage"), true);
            sectionPerformance.AddRow(rowUsage);

            
            rowUsage = new ReportSectionRow();
            rowUsage.AddText(Common.Resource.GetString("IDS_L_ConfigurationMemory"));
            // Configuration memory is measured against a fixed 128 KiB. For example, 45000 bytes
            // gives 45000*100/131072 = 34.33, shown as 34.3 %.
            UInt32 usingBytes = (UInt32)application.bralatixData.stream.Length;
            UInt32 capacityMax = 1024 * 128;
            double percent = Math.Round(usingBytes * 100.0 / capacityMax, 1);
            rowUsage.AddText(percent.ToString() + @" %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
            sectionPerformance.AddRow(rowUsage);

            // Compiler statistic rows are added only when a BralatixData element is found and its
            // statistics exist.
            BralatixData bralatixData = application.GetElementByXmlName("BralatixData") as BralatixData;
            if (bralatixData != null)
            {
                CompilerStatistics compilerStatistics = bralatixData.compilerStatistics;
                if (compilerStatistics != null)
                {
                    // The project file memory row is left out when its value is zero or less. The
                    // other four rows always appear.
                    if (compilerStatistics.storedFileStatistic > 0.0)
                    {
                        rowUsage = new ReportSectionRow();
                        rowUsage.AddText(Common.Resource.GetString("IDS_L_ProjectFileMemory"));
                        rowUsage.AddText(compilerStatistics.storedFileStatistic.ToString() + @" %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                        sectionPerformance.AddRow(rowUsage);
                    }
                    rowUsage = new ReportSectionRow();
                    rowUsage.AddText(Common.Resource.GetString("IDS_L_EventListen"));
                    rowUsage.AddText(compilerStatistics.eventListUsing.ToString() + @" %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    sectionPerformance.AddRow(rowUsage);


                    rowUsage = new ReportSectionRow();
                    rowUsage.AddText(Common.Resource.GetString("IDS_L_Steps"));
                    rowUsage.AddText(compilerStatistics.stepUsing.ToString() + @" %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    sectionPerformance.AddRow(rowUsage);


                    rowUsage = new ReportSectionRow();
                    rowUsage.AddText(Common.Resource.GetString("IDS_L_VariableVolatile"));
                    rowUsage.AddText(compilerStatistics.volatileVariableUsing.ToString() + @" %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    sectionPerformance.AddRow(rowUsage);

                    rowUsage = new ReportSectionRow();
                    rowUsage.AddText(Common.Resource.GetString("IDS_L_VariablePersistente"));
                    rowUsage.AddText(compilerStatistics.persistentVariableUsing.ToString() + @" %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
                    sectionPerformance.AddRow(rowUsage);

                }
            }


           if (reportSection != null)
            {
                ReportGeneratorHTML reportGeneratorHTML = new ReportGeneratorHTML();
                string html = reportGeneratorHTML.GenerateHTML(reportSection);
                SetHtml(html);
            }

            // Collects one entry per distinct source among items of the Error class, so a device
            // with several errors is listed once. Other classes are skipped, and the dialog opens
            // only if at least one source was found.
            if (errorContainer != null)
            {
                if (errorContainer.Count > 0)
                {

                    ErrorContainer errorContainerLuminaire = new ErrorContainer();
                    ElementContainer elementContainer = new ElementContainer();

                    for (Int32 i = 0; i < errorContainer.Count; i++)
                    {
                        ErrorItem errorItem = errorContainer.GetItem(i);
                        if (errorItem != null)
                        {
                            if (errorItem.errorClass == ErrorItem.TypeErrorClass.Error)
                            {
                                if (elementContainer.Contains(errorItem.source) == false)
                                {
                                    elementContainer.Add(errorItem.source);
                                    errorContainerLuminaire.AddError(Resource.GetString("IDS_E_DeviceConfiguration"), "Problems during device configuration", errorItem.source);
                                }
                            }
                        }
                    }
                    if (errorContainerLuminaire.Count > 0)
                    {
                        errorContainerLuminaire.OpenResultDialog(this, true);
                    }
                }
            }


        }


        #endregion ShowResult

        /// <summary>
        /// Handles the hidden Test button by moving the progress object on by one step.
        /// </summary>
        private void btn_Test_Click(object sender, EventArgs e)
        {
            this.progress.SetStepNext(1);
        }

        /// <summary>
        /// Standard designer disposal of the components container, then the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The controls start hidden, Start starts disabled, and the form has no
        /// control box. Cancel and Ok carry DialogResult values, so clicking them closes the modal
        /// dialog with that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.panel_Center = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.label_OutputFile = new System.Windows.Forms.Label();
            this.label_OutputFolderLabel = new System.Windows.Forms.Label();
            this.btn_SelectFolder = new System.Windows.Forms.Button();
            this.label_ProgressTitle = new Common.Controls.LabelControl();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.progressControl = new Common.Controls.ProgressControl();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.btn_Test = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Start = new System.Windows.Forms.Button();
            this.panel_Center.SuspendLayout();
            this.panel_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Ok.Location = new System.Drawing.Point(304, 43);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(201, 39);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "IDS_OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Visible = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Center
            // 
            this.panel_Center.AutoSize = true;
            this.panel_Center.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Center.BackColor = System.Drawing.Color.Transparent;
            this.panel_Center.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Center.Controls.Add(this.webBrowser);
            this.panel_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Center.Location = new System.Drawing.Point(0, 97);
            this.panel_Center.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Center.MinimumSize = new System.Drawing.Size(773, 369);
            this.panel_Center.Name = "panel_Center";
            this.panel_Center.Size = new System.Drawing.Size(776, 369);
            this.panel_Center.TabIndex = 25;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Margin = new System.Windows.Forms.Padding(4);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(774, 367);
            this.webBrowser.TabIndex = 2;
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.Transparent;
            this.panel_Top.Controls.Add(this.label_OutputFile);
            this.panel_Top.Controls.Add(this.label_OutputFolderLabel);
            this.panel_Top.Controls.Add(this.btn_SelectFolder);
            this.panel_Top.Controls.Add(this.label_ProgressTitle);
            this.panel_Top.Controls.Add(this.pictureBox);
            this.panel_Top.Controls.Add(this.progressControl);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(776, 97);
            this.panel_Top.TabIndex = 26;
            // 
            // label_OutputFile
            // 
            this.label_OutputFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_OutputFile.Location = new System.Drawing.Point(103, 41);
            this.label_OutputFile.Name = "label_OutputFile";
            this.label_OutputFile.Size = new System.Drawing.Size(560, 25);
            this.label_OutputFile.TabIndex = 30;
            this.label_OutputFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OutputFolderLabel
            // 
            this.label_OutputFolderLabel.Location = new System.Drawing.Point(13, 42);
            this.label_OutputFolderLabel.Name = "label_OutputFolderLabel";
            this.label_OutputFolderLabel.Size = new System.Drawing.Size(84, 23);
            this.label_OutputFolderLabel.TabIndex = 29;
            this.label_OutputFolderLabel.Text = "Output Folder:";
            this.label_OutputFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SelectFolder
            // 
            this.btn_SelectFolder.Location = new System.Drawing.Point(669, 38);
            this.btn_SelectFolder.Name = "btn_SelectFolder";
            this.btn_SelectFolder.Size = new System.Drawing.Size(70, 31);
            this.btn_SelectFolder.TabIndex = 28;
            this.btn_SelectFolder.Text = "File";
            this.btn_SelectFolder.UseVisualStyleBackColor = true;
            this.btn_SelectFolder.Click += new System.EventHandler(this.btn_SelectFolder_Click);
            // 
            // label_ProgressTitle
            // 
            this.label_ProgressTitle.AutoSize = true;
            this.label_ProgressTitle.BackColor = System.Drawing.Color.Transparent;
            this.label_ProgressTitle.Location = new System.Drawing.Point(44, 14);
            this.label_ProgressTitle.Name = "label_ProgressTitle";
            this.label_ProgressTitle.SaveBackColor = System.Drawing.Color.Transparent;
            this.label_ProgressTitle.SaveEnabled = true;
            this.label_ProgressTitle.Size = new System.Drawing.Size(53, 17);
            this.label_ProgressTitle.TabIndex = 26;
            this.label_ProgressTitle.Text = conRemoteUploadFolder;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(16, 11);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(21, 20);
            this.pictureBox.TabIndex = 25;
            this.pictureBox.TabStop = false;
            this.pictureBox.Visible = false;
            // 
            // progressControl
            // 
            this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(19, 44);
            this.progressControl.Margin = new System.Windows.Forms.Padding(4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(741, 25);
            this.progressControl.TabIndex = 24;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            this.progressControl.Visible = false;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_Test);
            this.panel_Bottom.Controls.Add(this.btn_Cancel);
            this.panel_Bottom.Controls.Add(this.btn_Start);
            this.panel_Bottom.Controls.Add(this.btn_Ok);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(0, 462);
            this.panel_Bottom.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(776, 97);
            this.panel_Bottom.TabIndex = 27;
            // 
            // btn_Test
            // 
            this.btn_Test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Test.Location = new System.Drawing.Point(225, 43);
            this.btn_Test.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.Size = new System.Drawing.Size(62, 39);
            this.btn_Test.TabIndex = 15;
            this.btn_Test.Text = "Test";
            this.btn_Test.UseVisualStyleBackColor = true;
            this.btn_Test.Visible = false;
            this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(568, 43);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(196, 39);
            this.btn_Cancel.TabIndex = 14;
            this.btn_Cancel.Text = "IDS_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Visible = false;
            // 
            // btn_Start
            // 
            this.btn_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Start.Enabled = false;
            this.btn_Start.Location = new System.Drawing.Point(16, 43);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(201, 39);
            this.btn_Start.TabIndex = 13;
            this.btn_Start.Text = "Übertragen";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Visible = false;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // MakeToFileForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(776, 559);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Center);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(794, 606);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(794, 40);
            this.Name = "MakeToFileForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload Configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MakeToFileForm_FormClosed);
            this.Load += new System.EventHandler(this.MakeToFileForm_Load);
            this.panel_Center.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
