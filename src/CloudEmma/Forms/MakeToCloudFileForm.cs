/*
 * Builds an output file from the loaded application's configuration and shows check and usage
 * reports while doing so. A caller passes the application through SetData before the form loads.
 * Load then removes the cloud tab and runs CheckConfiguration, which checks the firmware and the
 * configuration through the remote upload helper, sets the status LEDs and shows an HTML report in
 * the web browser. The user chooses an .osrud target, and btn_Start_Click builds the project files
 * in dataFolder, zips them into resultFile and swaps Start for Close. The helpers that change
 * controls marshal onto the UI thread with Invoke, so the build steps may report from another
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using DaliApplication;
using Common;
using Common.Controls;

namespace CloudEmma.Forms
{
  public partial class MakeToCloudFileForm : Form
  {
    /// <summary>
    /// Set only by SetData. Load, FormClosed, the start handler and ShowResult all read it without
    /// further checks except where shown.
    /// </summary>
    private AppApplication application = null;

    private Progress progress = null;
    /// <summary>
    /// Created on first use by CheckConfiguration. While it is null the check has never run, and
    /// btn_Start_Click does nothing.
    /// </summary>
    private Bralatix.BralatixDataUploadRemote bralatixDataUploadRemote = null;
    /// <summary>
    /// ShowResult reads this. Only items of class Error are shown, and at most one message per
    /// source.
    /// </summary>
    private ErrorContainer errorContainer = new ErrorContainer(true);

    /// <summary>
    /// Load uses its initial false to hide panel_Center. SetHtmlDlg sets it once a report is
    /// displayed.
    /// </summary>
    private bool flagCenterPageVisible = false;
    /// <summary>
    /// When true, FormClosed broadcasts "suspendStop" with the index counter.
    /// </summary>
    private bool flagSendSuspend = false;
    private bool flagDummyDaliUart = false;

    /// <summary>
    /// Working folder for the generated project files. CheckConfiguration clears it, and the check,
    /// build and zip steps all receive it.
    /// </summary>
    private string dataFolder = string.Empty;
    /// <summary>
    /// Target path of the output file. It stays empty until a save dialog returns OK, and the start
    /// handler asks for a path only while it is empty.
    /// </summary>
    private string resultFile = string.Empty;
    private bool flagDeviceExist = false;

    public MakeToCloudFileForm()
    {
      InitializeComponent();
    }

    private void MakeToCloudFileForm_Load(object sender, EventArgs e)
    {
      // Resource strings replace the placeholder texts set by the designer.
      this.Text = Resource.GetString("IDS_L_UploadCloud");
      btn_Cancel.Text = Resource.GetString("IDS_Cancel");
      btn_Ok.Text = Resource.GetString("IDS_B_Close");
      btn_Start.Text = Resource.GetString("IDS_Upload");
      btn_CloudConnect.Text = Resource.GetString("IDS_L_CloudLogin");

      this.progressControl.HideCancelButton = true;

      panel_Center.Visible = this.flagCenterPageVisible;
      this.AutoSize = false;    // Mono sizes an auto-sized tool window from its docked panels to a few pixels

      // Output goes to Documents\CALVARIX\<product name>\Data, and each check clears it.
      dataFolder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "CALVARIX");
      dataFolder = Path.Combine(dataFolder, Application.ProductName);
      dataFolder = Path.Combine(dataFolder, "Data");

      // With the cloud tab gone, tabPage_File is the selected tab, so the start handler always
      // takes the file path branch.
      this.tabControl_Connection.Controls.Remove(this.tabPage_Cloud);
      this.tabPage_File.Show();    // Mono leaves the page that moves into the selected place hidden

      this.label_OutputFolderLabel.Visible = true;
      this.label_OutputFile.Visible = true;
      this.btn_SelectFolder.Visible = true;
      // UpdateStartButton at the end of Load overwrites this text. The text stays only when the
      // check fails and Load returns early.
      this.btn_Start.Text = "Generate Files";

      // The check runs only if SetData was called before the form first loads. Without it
      // bralatixDataUploadRemote stays null and btn_Start_Click returns at once.
      if (application != null)
      {
        // Clears the title label on both tabs before the check writes its result.
        SetProgressTitle("");
        if (!CheckConfiguration())
        {
          // Returning here skips UpdateStartButton, which would otherwise re-enable Start on the
          // file tab.
          btn_Start.Enabled = false;
          return;
        }
      }

      this.UpdateStartButton();
    }

    private void MakeToCloudFileForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (flagSendSuspend)
      {
        // Tells broadcast listeners to end the suspend that this flag records.
        Common.BroadcastMessageCenter.Send(this, "suspendStop", ChangeMessage.IndexCounter);
      }
      progressControl.SetTimeOutTrigger(null);

      // Destroys the DALI unit and clears the reference, so the application holds no unit after
      // the form closes.
      if (flagDummyDaliUart)
      {
        application.daliUnit.Destroy();
        application.daliUnit = null;
      }
    }

    /// <summary>
    /// A null argument changes nothing. A non-null one is stored and enables Start. The return
    /// value is false on every path.
    /// </summary>
    public bool SetData(DaliApplication.AppApplication parApplication)
    {
      if (parApplication != null)
      {
        application = parApplication;
        btn_Start.Enabled = true;
      }
      return false;
    }

    private void btn_SelectFolder_Click(object sender, EventArgs e)
    {
      try
      {
        SaveFileDialog dlgSave = new SaveFileDialog();
        dlgSave.Title = "Save output file";
        dlgSave.Filter = "osrsd (*.osrsd;*.osrud)|*.osrsd;*.osrud";
        dlgSave.DefaultExt = "osrsd";
        // The dialog starts from the previous choice if there is one. Otherwise it proposes
        // "<project name or noname>_<timestamp>", formatted as yyyy_MM_dd-HH_mm_ss.
        if (!string.IsNullOrEmpty(resultFile))
        {
          dlgSave.FileName = resultFile;
        }
        else
        {
          // A default name is proposed only when a DALI unit exists. Otherwise the dialog opens
          // with no file name.
          if (application != null && application.daliUnit != null)
          {
            string fileNameOnly = "noname";
            if (application != null && application.fileName.Valid)
            {
              fileNameOnly = Path.GetFileNameWithoutExtension(application.fileName.Text);
            }
            string fileExtension = fileNameOnly + "_{0}";
            dlgSave.FileName = string.Format(fileExtension, DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"));
          }
        }
        if (dlgSave.ShowDialog() == DialogResult.OK)
        {
          resultFile = dlgSave.FileName;
          // The comparison ignores case. Any extension other than .osrud is replaced, so
          // "D:\out\Hall.osrsd" becomes "D:\out\Hall.osrud", while "Hall.OSRUD" is kept.
          if (string.Compare(Path.GetExtension(resultFile), ".osrud", true) != 0)
          {
            string applicationFile = Path.GetFileNameWithoutExtension(resultFile);
            string applicationPath = Path.GetDirectoryName(resultFile);
            resultFile = Path.Combine(applicationPath, applicationFile);
            resultFile += ".osrud";
          }

          label_OutputFile.Text = resultFile;

          // Start is enabled whenever a non-empty path was chosen, even if the check failed
          // earlier.
          if (resultFile.Length > 0)
          {
            btn_Start.Enabled = true;
          }
          else
          {
            btn_Start.Enabled = false;
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Marks the dialog result as OK before closing, so the caller sees success.
    /// </summary>
    private void btn_Ok_Click(object sender, EventArgs e)
    {
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

    private delegate void TypeDlgEnableOkButton();
    /// <summary>
    /// Called from the build flow. When the caller is off the UI thread, Invoke runs the update
    /// synchronously on the UI thread.
    /// </summary>
    private void EnableOkButton()
    {
      if (this.InvokeRequired)
      {
        TypeDlgEnableOkButton del = new TypeDlgEnableOkButton(DlgEnableOkButton);
        this.Invoke(del, new object[] { });
      }
      else
      {
        DlgEnableOkButton();
      }
    }
    /// <summary>
    /// Switches the bottom bar to its finished state: progress activity stops, Close appears and
    /// Start is hidden.
    /// </summary>
    private void DlgEnableOkButton()
    {
      this.progressControl.StopShowDefaultActivity();
      btn_Ok.Enabled = true;
      btn_Ok.Visible = true;
      btn_Start.Visible = false;
    }

    private delegate void TypeDlgStringFlags(string parText, bool flagCloud, bool flagFile);
    /// <summary>
    /// Writes the same text to the title labels on both tabs.
    /// </summary>
    private void SetProgressTitle(string parText)
    {
      SetProgressTitle(parText, true, true);
    }

    /// <summary>
    /// The flags choose which tab's label is updated. InvokeRequired is tested on the cloud label,
    /// and all exceptions are swallowed, so a title update never throws into the caller.
    /// </summary>
    private void SetProgressTitle(string parText, bool flagCloud, bool flagFile)
    {
      try
      {
        if (label_ProgressTitle.InvokeRequired)
        {
          TypeDlgStringFlags del = new TypeDlgStringFlags(TypeDlgStringDlg);
          this.Invoke(del, new object[] { parText, flagCloud, flagFile });
        }
        else
        {
          TypeDlgStringDlg(parText, flagCloud, flagFile);
        }
      }
      catch
      {
      }
    }
    private void TypeDlgStringDlg(string parText, bool flagCloud, bool flagFile)
    {
      if (flagCloud)
      {
        this.label_ProgressTitle.Text = parText;
      }
      if (flagFile)
      {
        this.label_ProgressTitle_2.Text = parText;
      }
    }

    private delegate void TypeDlgString(string parText);
    /// <summary>
    /// Marshals the report HTML onto the UI thread, swallowing any exception.
    /// </summary>
    private void SetHtml(string parHtml)
    {
      try
      {
        if (this.webBrowser.InvokeRequired)
        {
          TypeDlgString del = new TypeDlgString(SetHtmlDlg);
          this.Invoke(del, new object[] { parHtml });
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
    /// <summary>
    /// Showing a report also reveals the centre panel that Load hid.
    /// </summary>
    private void SetHtmlDlg(string parHtml)
    {
      this.panel_Center.Visible = true;
      this.flagCenterPageVisible = true;
      this.webBrowser.DocumentText = parHtml;
    }
    /// <summary>
    /// Marshals through the web browser's Invoke. Both this layer and CloseDialogDlg swallow
    /// exceptions.
    /// </summary>
    private void CloseDialog(string parText)
    {
      try
      {
        if (this.webBrowser.InvokeRequired)
        {
          TypeDlgString del = new TypeDlgString(CloseDialogDlg);
          this.webBrowser.Invoke(del, new object[] { parText });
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
        this.Close();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Order matters. The upload folder is cleared first so files from an earlier check do not
    /// remain. The firmware check then runs before the configuration check. Returns the
    /// configuration check's result and leaves the buttons, LEDs and report in a matching state.
    /// </summary>
    private bool CheckConfiguration()
    {
      if (bralatixDataUploadRemote == null)
      {
        bralatixDataUploadRemote = new Bralatix.BralatixDataUploadRemote();
      }

      bralatixDataUploadRemote.DeleteUploadFolder(dataFolder);

      string resultText = string.Empty;
      ReportSection reportSection = null;
      this.SetProgressTitle("");
      if (!bralatixDataUploadRemote.CheckFirmwareVersion(this.application, ref resultText))
      {
        this.SetProgressTitle(resultText);
        this.btn_Start.Visible = false;
        this.btn_Ok.Visible = false;
        this.btn_Cancel.Visible = true;
        this.btn_SelectFolder.Enabled = false;
        return false;
      }

      // Fills reportSection and resultText through ref parameters. The text becomes the progress
      // title whatever the outcome.
      bool flagBack = bralatixDataUploadRemote.Check(this.application, dataFolder, ref reportSection, ref resultText);
      this.SetProgressTitle(resultText);

      this.btn_Cancel.Visible = true;
      this.btn_Start.Visible = true;

      // On success the file tab shows green and the cloud tab shows green or yellow depending on
      // flagDeviceExist. On failure both show red, and connect and file selection are disabled.
      if (flagBack == true)
      {
        if (this.flagDeviceExist)
        {
          this.pictureBox.Image = Resource.GetBitmap("Ledgreen16", "LibrarySyrovio");
        }
        else
        {
          this.pictureBox.Image = Resource.GetBitmap("Ledyellow16", "LibrarySyrovio");
        }
        this.pictureBox.Visible = true;

        this.pictureBox_2.Image = Resource.GetBitmap("Ledgreen16", "LibrarySyrovio");
        this.pictureBox_2.Visible = true;

        this.btn_CloudConnect.Enabled = true;
        this.btn_SelectFolder.Enabled = true;
      }
      else
      {
        this.pictureBox.Image = Resource.GetBitmap("Ledred16", "LibrarySyrovio");
        this.pictureBox.Visible = true;

        this.pictureBox_2.Image = Resource.GetBitmap("Ledred16", "LibrarySyrovio");
        this.pictureBox_2.Visible = true;

        this.btn_CloudConnect.Enabled = false;
        this.btn_SelectFolder.Enabled = false;
      }

      // A report is shown only if the check produced a section.
      if (reportSection != null)
      {
        ReportGeneratorHTML reportGenerator = new ReportGeneratorHTML();
        string html = reportGenerator.GenerateHTML(reportSection);
        SetHtml(html);
      }

      return flagBack;
    }


    private delegate void TypeDlgUpdateStartButton();
    private void UpdateStartButton()
    {
      if (this.InvokeRequired)
      {
        TypeDlgUpdateStartButton del = new TypeDlgUpdateStartButton(DlgUpdateStartButton);
        this.Invoke(del, new object[] { });
      }
      else
      {
        DlgUpdateStartButton();
      }
    }
    /// <summary>
    /// On the cloud tab only the text changes and Enabled is left as it was. On the file tab Start
    /// is always enabled, because the start handler asks for a path if none is set.
    /// </summary>
    private void DlgUpdateStartButton()
    {
      if (this.tabControl_Connection.SelectedTab == this.tabPage_Cloud)
      {
        this.btn_Start.Text = "Upload over Cloud";
      }
      else
      {
        this.btn_Start.Text = "Generate File";
        this.btn_Start.Enabled = true;
      }
    }


    /// <summary>
    /// Runs the file branch, then the shared build, zip and archive steps.
    /// </summary>
    private void btn_Start_Click(object sender, EventArgs e)
    {
      if (bralatixDataUploadRemote == null)
      {
        return;
      }
      if (this.tabControl_Connection.SelectedTab == this.tabPage_File)
      {
        try
        {
          // Asks for a path only when none was chosen before. The proposed name is "Upload_" plus
          // the DALI unit's serial number.
          if (resultFile == null || resultFile.Length == 0)
          {
            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.Title = "Save output file";
            dlgSave.Filter = "osrud (*.osrud)|*.osrud";
            dlgSave.DefaultExt = "osrud";
            if (!string.IsNullOrEmpty(resultFile))
            {
              dlgSave.FileName = resultFile;
            }
            else
            {
              if (application != null && application.daliUnit != null)
              {
                dlgSave.FileName = "Upload_" + application.daliUnit.DaliUnitSerialNumber.Text;
              }
            }
            // If the dialog is cancelled, resultFile stays empty and the else below returns before
            // any control is disabled.
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
              resultFile = dlgSave.FileName;
              label_OutputFile.Text = resultFile;
            }
          }
          if (resultFile != null && resultFile.Length > 0)
          {
            // Same extension normalisation as btn_SelectFolder_Click, so a typed "out.zip" becomes
            // "out.osrud".
            if (string.Compare(Path.GetExtension(resultFile), ".osrud", true) != 0)
            {
              string applicationFile = Path.GetFileNameWithoutExtension(resultFile);
              string applicationPath = Path.GetDirectoryName(resultFile);
              resultFile = Path.Combine(applicationPath, applicationFile);
              resultFile += ".osrud";
            }
            if (resultFile.Length == 0)
            {
              return;
            }
          }
          else
          {
            return;
          }
        }
        catch
        {
        }
      }

      // These controls are disabled before the build. Only a failed zip step shows Cancel again. A
      // success shows the Close button instead.
      btn_Start.Enabled = false;
      btn_Cancel.Visible = false;
      btn_CloudConnect.Enabled = false;
      // The build writes the project files into dataFolder. A false result reports a generation
      // error and shows Cancel again.
      if (bralatixDataUploadRemote.MakeProjectFiles(application, dataFolder, true))
      {
        try
        {
          SetProgressTitle("Make Output File");
          // zipFile is a copy passed by ref, so any path the zip step writes back stays local and
          // resultFile keeps the chosen path.
          string zipFile = resultFile;

          bralatixDataUploadRemote.MakeZipOfProjectFiles(dataFolder, ref zipFile);

          SetProgressTitle("Finish");
          EnableOkButton();

          // The resource usage report appears only for users with the ExpertI access right.
          if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
          {
            ShowResult();
          }
        }
        catch (Exception ex)
        {
          // A build or zip exception becomes the title text. The early return skips
          // StoreConfigurationArchive.
          SetProgressTitle(ex.Message);
          btn_Cancel.Visible = true;
          return;
        }
        // Runs only when the steps above did not throw.
        bralatixDataUploadRemote.StoreConfigurationArchive(application);
      }
      else
      {
        this.SetProgressTitle(Resource.GetString("IDS_E_DataGeneration"));
        btn_Cancel.Visible = true;
      }
    }


    private void btn_CloudConnect_Click(object sender, EventArgs e)
    {
    }

    private void tabControl_Connection_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Keeps the Start text in step with the selected tab.
      this.UpdateStartButton();
    }

    /// <summary>
    /// Builds a nested report: an outer section holds the resource section, which holds a table
    /// with a header row followed by one row per measure.
    /// </summary>
    private void ShowResult()
    {
      ReportSection section = null;

      ReportSection sectionResources = null;
      ReportSection sectionUsage = null;
      ReportSectionRow row = null;

      section = new ReportSection();
      sectionResources = new ReportSection(ReportSection.SectionStyle.none, false);
      sectionResources.Title = Resource.GetString("IDS_L_ResourceUsing");
      sectionResources.TableOfContents = false;
      section.AddSubSection(sectionResources);

      sectionUsage = new ReportSection(ReportSection.SectionStyle.Table, true);
      sectionUsage.Title = string.Empty;
      sectionUsage.TableOfContents = true;
      sectionResources.AddSubSection(sectionUsage);

      row = new ReportSectionRow();
      row.AddText(Resource.GetString("IDS_Property"), true);
      row.AddText(Resource.GetString("IDS_Usage"), true);

      sectionUsage.AddRow(row);

      row = new ReportSectionRow();
      row.AddText(Resource.GetString("IDS_L_ConfigurationMemory"));
      // Configuration memory is the byte length of the stream as a share of 131072 bytes, rounded
      // to one decimal. For example, 32768 bytes gives 25 and 1000 bytes gives 0.8.
      UInt32 value = (UInt32)application.bralatixData.stream.Length;
      UInt32 capacityMax = 131072u;
      double y = Math.Round((value * 100.0) / capacityMax, 1);
      row.AddText(y.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
      sectionUsage.AddRow(row);

      // The compiler rows appear only when a BralatixData element with statistics exists. The
      // project file row is added only when its value is above zero.
      Bralatix.BralatixData bralatixData = application.GetElementByXmlName("BralatixData") as Bralatix.BralatixData;
      if (bralatixData != null)
      {
        Bralatix.CompilerStatistics compilerStatistics = bralatixData.compilerStatistics;

        if (compilerStatistics != null)
        {
          if (compilerStatistics.storedFileStatistic > 0)
          {
            row = new ReportSectionRow();
            row.AddText(Resource.GetString("IDS_L_ProjectFileMemory"));
            row.AddText(compilerStatistics.storedFileStatistic.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
            sectionUsage.AddRow(row);
          }
          row = new ReportSectionRow();
          row.AddText(Resource.GetString("IDS_L_EventListen"));
          row.AddText(compilerStatistics.eventListUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
          sectionUsage.AddRow(row);

          row = new ReportSectionRow();
          row.AddText(Resource.GetString("IDS_L_Steps"));
          row.AddText(compilerStatistics.stepUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
          sectionUsage.AddRow(row);

          row = new ReportSectionRow();
          row.AddText(Resource.GetString("IDS_L_VariableVolatile"));
          row.AddText(compilerStatistics.volatileVariableUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
          sectionUsage.AddRow(row);

          row = new ReportSectionRow();
          row.AddText(Resource.GetString("IDS_L_VariablePersistente"));
          row.AddText(compilerStatistics.persistentVariableUsing.ToString() + " %", false, ReportSectionRowEntry.TypeTableEntryAlignment.right);
          sectionUsage.AddRow(row);
        }
      }

      if (section != null)
      {
        ReportGeneratorHTML reportGenerator = new ReportGeneratorHTML();
        string html = reportGenerator.GenerateHTML(section);
        SetHtml(html);
      }

      // Collects Error items, skipping any source already listed, each with the same generic
      // device configuration message. The result dialog opens only if at least one remains.
      if (errorContainer != null && errorContainer.Count > 0)
      {
        ErrorContainer showContainer = new ErrorContainer();
        ElementContainer alreadyDone = new ElementContainer();

        for (int n = 0; n < errorContainer.Count; n++)
        {
          ErrorItem item = errorContainer.GetItem(n);
          if (item != null &&
            item.errorClass == ErrorItem.TypeErrorClass.Error &&
            !alreadyDone.Contains(item.source))
          {
            alreadyDone.Add(item.source);
            showContainer.AddError(Resource.GetString("IDS_E_DeviceConfiguration"), "Problems during device configuration", item.source);
          }
        }
        if (showContainer.Count > 0)
        {
          showContainer.OpenResultDialog(this, true);
        }
      }
    }

    private void btn_Test_Click(object sender, EventArgs e)
    {
      progress.SetStepNext(1);
    }
  }
}
