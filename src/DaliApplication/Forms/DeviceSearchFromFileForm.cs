/*
 * Loads a saved controller status file into an application object and, depending on the chosen
 * option, either closes at once so the caller can open the project, or renders an HTML summary of
 * the devices found into the embedded browser. The caller must call SetData before the form loads,
 * because Load copies the stored path into the file label and StartImport reads from it. Clicking
 * Start runs StartImport, which clears the Temp folder and reads the file through the shared
 * application container. For the two report options, StartImport then calls ShowResult to build
 * and display the report and EnableOkButtonAndGoOn to swap the buttons and check for search
 * errors. Every step after the read uses the shared application field, which is null until a read
 * succeeds.
 */
using DaliCommunication;
using DaliControlDevice;
using DaliControlGear;
using DaliInputDevice;
using Common;
using Common.Controls;
using System;
using System.IO;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;

namespace DaliApplication.Forms
{
 public partial class DeviceSearchFromFileForm : Form
 {
  #region private
  /// <summary>
  /// Declared but never assigned in this class; all device data is reached through
  /// application.daliUnit instead.
  /// </summary>
  private DaliUnit_BaseExtended daliUnit;
  /// <summary>
  /// Result of the last ReadCloudDataFile call; ShowResult, the input counters and the Close
  /// handlers all dereference it, so they must run only after a successful read.
  /// </summary>
  private AppApplication application;
  /// <summary>
  /// Path supplied by SetData; shown in the file label on load and checked for existence before
  /// import.
  /// </summary>
  private string inputFile;
  /// <summary>
  /// Within this class, only btn_OpenPreselectConfig_Click sets this to true; it stays false on
  /// every other path.
  /// </summary>
  private bool flagPresetConfig;

  /// <summary>
  /// Signature used by SetProgressTitle to marshal a label update onto the UI thread.
  /// </summary>
  private delegate void TypeDlgString(string parText);
  #endregion

  #region public

  /// <summary>
  /// Read by the caller after the dialog closes to learn whether the preselect-configuration path
  /// was taken.
  /// </summary>
  public bool FlagPresetConfig { get { return flagPresetConfig; } }
  #endregion

  public DeviceSearchFromFileForm()
  {
   InitializeComponent();
  }

  /// <summary>
  /// Localizes all captions, hides the report panel and the Close button, and leaves only the Open
  /// button active so the user first picks an option.
  /// </summary>
  private void DeviceSearchFromFileForm_Load(object sender, EventArgs e)
  {
   Text = "Open from controller status file";

   btn_Cancel.Text = Resource.GetString("IDS_B_Cancel");
   btn_Close.Text = Resource.GetString("IDS_B_Close");
   btn_StartSearch.Text = Resource.GetString("IDS_Open");
   btn_Close.Visible = false;
   radioButton_ProjectAndImport.Text = Resource.GetString("IDS_L_ProjectAndSearch");
   radioButton_OnlyProject.Text = Resource.GetString("IDS_L_OnlyProject");
   radioButton_NewProject.Text = Resource.GetString("IDS_NewProject");
   label_InputFile.Text = Resource.GetString("IDS_File");

   // The progress bar has no cancel action here, since the import runs synchronously on the UI
   // thread.
   progressControl.HideCancelButton = true;                                                                              // no cancel possible
   SetProgressTitle(string.Empty);

   // Kept hidden until SetHtmlDlg has a report to show.
   panel_Center.Visible = false;

   // Records the container's current state before any file is read.
   AppApplicationCenter.applicationContainer.StoreActualState();

   SetProgressTitle(string.Empty);

   btn_StartSearch.Visible = true;
   btn_StartSearch.Focus();
   // Shows whatever SetData stored; if SetData was not called, the label is left empty.
   label_FileName.Text = inputFile;
   btn_StartSearch.Enabled = true;
  }

  private void DeviceSearchFromFileForm_FormClosed(object sender, FormClosedEventArgs e)
  {
  }

  /// <summary>
  /// Stores the path only; nothing is read until StartImport runs.
  /// </summary>
  public void SetData(string parFileName)
  {
   inputFile = parFileName;
  }

  private void btn_StartSearch_Click(object sender, EventArgs e)
  {
   StartImport();
  }

  /// <summary>
  /// Performs the import for whichever option is checked; radio buttons sharing one group box are
  /// mutually exclusive, so only one of the three branches runs.
  /// </summary>
  private void StartImport()
  {
   // Hidden first so the import cannot be started a second time.
   btn_StartSearch.Visible = false;
   btn_StartSearch.Enabled = false;

   // Stops before touching the Temp folder when the path is missing or null, since File.Exists
   // returns false for both.
   if (!File.Exists(inputFile))
   {
    MessageBox.Show("Input file not existing");
    return;
   }

   // Builds the Temp folder under the application base path and creates it if it does not exist.
   string tempPath = Common.PathUtil.GetBasePath();

   tempPath = Path.Combine(tempPath, "Temp");

   if (!Directory.Exists(tempPath))
   {
    Directory.CreateDirectory(tempPath);
   }

   // Deletes only the files directly inside Temp, not subfolders; any failure, such as a locked
   // file, is swallowed so the import still proceeds.
   try
   {
    DirectoryInfo dirInfo = new DirectoryInfo(tempPath);

    foreach (FileInfo fi in dirInfo.GetFiles())
    {
     fi.Delete();
    }
   }
   catch { }
   // Locks the option choice once an import has begun.
   groupBox_Option.Enabled = false;

   AppApplicationContainer applicationContainer = AppApplicationCenter.applicationContainer;

   // Project with last search: reads with flags (true, false, true), then shows the report and
   // button state; a null result or one without a daliUnit stops here with a message.
   if (radioButton_ProjectAndImport.Checked)
   {
    application = applicationContainer.ReadCloudDataFile(tempPath, inputFile, true, false, true);

    if ((application == null) || (application.daliUnit == null))
    {
     MessageBox.Show("Import not possible. Please try to repeat DALI device search.");

     return;
    }

    ShowResult();

    EnableOkButtonAndGoOn();
   }
   // preselection and frist configuration
   if (radioButton_OnlyProject.Checked)
   {
    // Project only: reads with flags (false, false, true) and remembers the source path on the
    // result before closing.
    application = applicationContainer.ReadCloudDataFile(tempPath, inputFile, false, false, true);

    if ((application != null) && (application.daliUnit != null))
     application.openFromOsrsdFileName = inputFile;
    else
    {
     MessageBox.Show("Import not possible.");

     return;
    }

    // open Project and start first configuration
    DialogResult = DialogResult.OK;
    // Closes with OK right away, without a report, so the caller opens the project.
    Close();
   }
   // New project: reads with flags (true, true, true) and then follows the same report path as the
   // first option.
   if (radioButton_NewProject.Checked)
   {
    application = applicationContainer.ReadCloudDataFile(tempPath, inputFile, true, true, true);

    if ((application == null) || (application.daliUnit == null))
    {
     MessageBox.Show("Import not possible. Please try to repeat DALI device search.");

     return;
    }

    ShowResult();

    EnableOkButtonAndGoOn();
   }
  }

  /// <summary>
  /// Builds a nested ReportSection tree (overview, gear, couplers, inputs), turns it into HTML and
  /// shows it in the browser.
  /// </summary>
  private void ShowResult()                                                                                           // end search and show result
  {
   int deviceCouper;
   string html = String.Empty;
   ReportSection section_Main = null;
   ReportSection section_SubMain = null;
   ReportSectionRow sectionRow = null;
   ReportSection section = null;
   // When set, both the gear table header and each gear row get an extra emergency-light column,
   // keeping the column counts aligned.
   bool flagEmergecyLight = false;

   if ((application != null) && (application.daliUnit != null) && application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EmergencyLight))
   {
    flagEmergecyLight = true;
   }

   // Marks the device read as finished on the statistics element, when the application has one.
   AppStatisticContainer appStatisticContainer = application.GetElementByXmlName("AppStatisticContainer") as AppStatisticContainer;

   if (appStatisticContainer != null)
   {
    appStatisticContainer.ReadDaliDeviceFinish();
   }

   // Gear statistics come from the control gear container; both input-device and control-device
   // statistics are computed from the same device title container.
   DaliCommunication.DeviceDataStatisticContainer statisticContainer_Gear = DaliControlGear.DeviceDataStatistic_Gear.CalculateStatistic(application.daliUnit.controlGearContainer, true);
   DaliCommunication.DeviceDataStatisticContainer statisticContainer_InputDevice = DaliInputDevice.DeviceDataStatistic_InputDevice.CalculateStatistic(application.daliUnit.deviceTitelContainer, true);
   DaliCommunication.DeviceDataStatisticContainer statisticContainer_ControlDevice = DaliControlDevice.DeviceDataStatistic_ControlDevice.CalculateStatistic(application.daliUnit.deviceTitelContainer, true);

   // section is still null here, so the whole report is built on every call.
   if (section == null)
   {
    section_Main = new ReportSection();

    section_SubMain = new ReportSection(ReportSection.SectionStyle.none, false);  // container without section title,
    section_SubMain.Title = Resource.GetString("IDS_L_Overview");
    section_SubMain.TableOfContents = false;

    section_Main.AddSubSection(section_SubMain);

    section = new ReportSection(ReportSection.SectionStyle.Table, true);
    section.Title = string.Empty;
    section.TableOfContents = true;
    section_SubMain.AddSubSection(section);

    sectionRow = new ReportSectionRow();
    sectionRow.AddText(Resource.GetString("IDS_L_DeviceClass"), true);
    sectionRow.AddText(Resource.GetString("IDS_Amount"), true);

    section.AddRow(sectionRow);

    sectionRow = new ReportSectionRow();
    sectionRow.AddText(Resource.GetString("IDS_Ballast"));
    sectionRow.AddText(statisticContainer_Gear.TotalQuantity().ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

    section.AddRow(sectionRow);

    sectionRow = new ReportSectionRow();
    sectionRow.AddText(Resource.GetString("IDS_Coupler"));
    sectionRow.AddText(statisticContainer_InputDevice.TotalQuantity().ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

    section.AddRow(sectionRow);

    sectionRow = new ReportSectionRow();
    sectionRow.AddText(Resource.GetString("IDS_Inputs"));
    // Sums physical coupler inputs over plug-and-play types 1 to 5; for example, 2 of type 1 and 3
    // of type 3 give 5.
    deviceCouper = 0;
    deviceCouper += GetCouplerInputTypeCount(1);      // count input, function index 1
    deviceCouper += GetCouplerInputTypeCount(2);      // count input, function index 2
    deviceCouper += GetCouplerInputTypeCount(3);      // count input, function index 3
    deviceCouper += GetCouplerInputTypeCount(4);      // count input, function index 4
    deviceCouper += GetCouplerInputTypeCount(5);      // count input, function index 5
    sectionRow.AddText(deviceCouper.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

    section.AddRow(sectionRow);

    sectionRow = new ReportSectionRow();
    sectionRow.AddText(Resource.GetString("IDS_V_CouplerModeIec") + " - " + Resource.GetString("IDS_Coupler"));
    sectionRow.AddText(statisticContainer_ControlDevice.TotalQuantity().ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

    section.AddRow(sectionRow);

    sectionRow = new ReportSectionRow();
    sectionRow.AddText(Resource.GetString("IDS_V_CouplerModeIec") + " - " + Resource.GetString("IDS_Inputs"));
    // Logical inputs are summed only for device types 1, 3 and 4, the same types that feed rows of
    // the input table below.
    deviceCouper = 0;
    deviceCouper += GetControlDeviceInputTypeCount(1);
    deviceCouper += GetControlDeviceInputTypeCount(3);
    deviceCouper += GetControlDeviceInputTypeCount(4);
    sectionRow.AddText(deviceCouper.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

    section.AddRow(sectionRow);

    // table gear
    section_SubMain = new ReportSection(ReportSection.SectionStyle.none, false);  // container without section title, 
    section_SubMain.Title = Resource.GetString("IDS_Ballast");
    section_SubMain.TableOfContents = false;

    section_Main.AddSubSection(section_SubMain);

    // With no gear statistics, a single "gear not existing" row replaces the table.
    if ((statisticContainer_Gear != null) && (statisticContainer_Gear.Count > 0))
    {
     section = new ReportSection(ReportSection.SectionStyle.Table, true);
     section.Title = string.Empty;
     section.TableOfContents = true;
     section_SubMain.AddSubSection(section);

     sectionRow = new ReportSectionRow();
     sectionRow.AddText(Resource.GetString("IDS_Amount"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_DaliVersion"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_Gtin"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_FirmwareVersion"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_GtinText"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_DaliData"), true);
     // Header cell for the emergency-light column; the same flag adds the matching cell in each
     // row.
     if (flagEmergecyLight) sectionRow.AddText(Resource.GetString("Emergency Light"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_Comment"), true);

     section.AddRow(sectionRow);

     // One row per distinct statistic item, where Count is how many devices share that entry.
     for (int i = 0; i < statisticContainer_Gear.Count; i++)
     {
      DeviceDataStatisticItem statisticItem_Gear = statisticContainer_Gear.GetItemByIndex(i);

      sectionRow = new ReportSectionRow();
      sectionRow.AddText(statisticItem_Gear.Count.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
      sectionRow.AddText(statisticItem_Gear.DaliVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
      sectionRow.AddText(statisticItem_Gear.Gtin);
      sectionRow.AddText(statisticItem_Gear.FirmwareVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
      sectionRow.AddText(statisticItem_Gear.Title);

      // An "X" marks items that carry DALI data; otherwise an empty cell keeps the column aligned.
      if (statisticItem_Gear.DaliData == true)
       sectionRow.AddText("X", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
      else
       sectionRow.AddText(string.Empty);


      if (flagEmergecyLight)
      {
       if (statisticItem_Gear.EmergencyLight == true)
        sectionRow.AddText("X", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
       else
        sectionRow.AddText(string.Empty);
      }

      // Comment column: valid items and those without GTIN support get an empty cell, while
      // missing data or an invalid GTIN shows the no-device-info text.
      switch (statisticItem_Gear.State)
      {
       case TypeDeviceDataState.NoGtinSupport:
       case TypeDeviceDataState.Valid:
        sectionRow.AddText(string.Empty);
        break;

       case TypeDeviceDataState.MissingData:
       case TypeDeviceDataState.InvalidGtin:
        sectionRow.AddText(Resource.GetString("IDS_I_NoDeviceInfo"));
        break;
      }
      section.AddRow(sectionRow);
     }
    }
    else
    {
     ReportSectionRow row = new ReportSectionRow();
     row.AddText(Resource.GetString("IDS_I_GearNotExisiting"));
     section_SubMain.AddRow(row);
    }

    // table coupler
    section_SubMain = new ReportSection(ReportSection.SectionStyle.none, false);  // container without section title,
    section_SubMain.Title = Resource.GetString("IDS_Coupler");
    section_SubMain.TableOfContents = false;

    section_Main.AddSubSection(section_SubMain);

    // The coupler table and input table are built when either statistic has items; otherwise one
    // "coupler not existing" row is shown.
    if (((statisticContainer_InputDevice != null) && (statisticContainer_InputDevice.Count > 0)) ||
        ((statisticContainer_ControlDevice != null) && (statisticContainer_ControlDevice.Count > 0)))
    {
     section = new ReportSection(ReportSection.SectionStyle.Table, false);
     section.Title = string.Empty;
     section.TableOfContents = true;
     section_SubMain.AddSubSection(section);

     sectionRow = new ReportSectionRow();
     sectionRow.AddText(Resource.GetString("IDS_Amount"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_Gtin"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_FirmwareVersion"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_GtinText"), true);

     section.AddRow(sectionRow);

     // Both coupler loops add only items in the Valid state, so the table can have fewer rows than
     // there are statistic items.
     for (int i = 0; i < statisticContainer_InputDevice.Count; i++)
     {
      DeviceDataStatisticItem statisticItem_InputDevice = statisticContainer_InputDevice.GetItemByIndex(i);

      if (statisticItem_InputDevice.State == TypeDeviceDataState.Valid)
      {
       sectionRow = new ReportSectionRow();
       sectionRow.AddText(statisticItem_InputDevice.Count.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
       sectionRow.AddText(statisticItem_InputDevice.Gtin);
       sectionRow.AddText(statisticItem_InputDevice.FirmwareVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
       sectionRow.AddText(statisticItem_InputDevice.Title);

       section.AddRow(sectionRow);
      }
     }
     for (int i = 0; i < statisticContainer_ControlDevice.Count; i++)
     {
      DeviceDataStatisticItem statisticItem_ControlDevice = statisticContainer_ControlDevice.GetItemByIndex(i);

      if (statisticItem_ControlDevice.State == TypeDeviceDataState.Valid)
      {
       sectionRow = new ReportSectionRow();
       sectionRow.AddText(statisticItem_ControlDevice.Count.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
       sectionRow.AddText(statisticItem_ControlDevice.Gtin);
       sectionRow.AddText(statisticItem_ControlDevice.FirmwareVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
       sectionRow.AddText(statisticItem_ControlDevice.Title);

       section.AddRow(sectionRow);
      }
     }
     // table input
     section_SubMain = new ReportSection(ReportSection.SectionStyle.Table, false);
     section_SubMain.Title = Resource.GetString("IDS_Inputs");
     section_SubMain.TableOfContents = false;

     section_Main.AddSubSection(section_SubMain);

     section = new ReportSection(ReportSection.SectionStyle.Table, true);
     section.Title = string.Empty;
     section.TableOfContents = true;
     section_SubMain.AddSubSection(section);

     sectionRow = new ReportSectionRow();
     sectionRow.AddText(Resource.GetString("IDS_Amount"), true);
     sectionRow.AddText(Resource.GetString("IDS_P_PlugPlayType"), true);

     section.AddRow(sectionRow);

     // Each input row merges a coupler plug-and-play type with a control-device type: 1 with 1 for
     // buttons, 2 with 3 for movement, 3 with 4 for light sensors; for example, 2 coupler buttons
     // and 3 control-device buttons give a row of 5.
     deviceCouper = GetCouplerInputTypeCount(1);
     deviceCouper += GetControlDeviceInputTypeCount(1);
     // Rows with a zero total are left out.
     if (deviceCouper > 0)
     {
      sectionRow = new ReportSectionRow();
      sectionRow.AddText(deviceCouper.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
      sectionRow.AddText(Resource.GetString("IDS_Button"));

      section.AddRow(sectionRow);
     }

     deviceCouper = GetCouplerInputTypeCount(2);
     deviceCouper += GetControlDeviceInputTypeCount(3);
     if (deviceCouper > 0)
     {
      sectionRow = new ReportSectionRow();
      sectionRow.AddText(deviceCouper.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
      sectionRow.AddText(Resource.GetString("IDS_L_InputMovement"));

      section.AddRow(sectionRow);
     }
     deviceCouper = GetCouplerInputTypeCount(3);
     deviceCouper += GetControlDeviceInputTypeCount(4);
     if (deviceCouper > 0)
     {
      sectionRow = new ReportSectionRow();
      sectionRow.AddText(deviceCouper.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
      sectionRow.AddText(Resource.GetString("IDS_Lightsensor"));

      section.AddRow(sectionRow);
     }
     // Encoders come from coupler type 4 alone; type 5, though counted in the overview, has no row
     // here.
     deviceCouper = GetCouplerInputTypeCount(4);
     if (deviceCouper > 0)
     {
      sectionRow = new ReportSectionRow();
      sectionRow.AddText(deviceCouper.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
      sectionRow.AddText(Resource.GetString("IDS_Encoders"));

      section.AddRow(sectionRow);
     }
    }
    else
    {
     ReportSectionRow sectionRow2 = new ReportSectionRow();
     sectionRow2.AddText(Resource.GetString("IDS_I_CouplerNotExisiting"));
     section_SubMain.AddRow(sectionRow2);
    }

    // Generates the HTML from the finished tree and hands it to SetHtml.
    if (section_Main != null)
    {
     ReportGeneratorHTML generatorHTML = new ReportGeneratorHTML();

     html = generatorHTML.GenerateHTML(section_Main);

     SetHtml(html);
    }
   }

  }

  /// <summary>
  /// Marks the preselect path, cleans up the imported data and closes with OK.
  /// </summary>
  private void btn_OpenPreselectConfig_Click(object sender, EventArgs e)
  {
   flagPresetConfig = true;

   application.CleanUpImportShortEd2SerialNumber();

   DialogResult = DialogResult.OK;
   Close();
  }

  private void ErrorAndEnableOkButtonAndGoOn()
  {
   EnableOkButtonAndGoOn();
  }
  private delegate void TypeDlgEnableOkButtonAndGoOn();

  /// <summary>
  /// Skipped when the dialog is already cancelled; otherwise runs DlgEnableOkButtonAndGoOn on the
  /// UI thread, calling Invoke when on a worker thread.
  /// </summary>
  private void EnableOkButtonAndGoOn()
  {
   if (DialogResult != DialogResult.Cancel)
   {
    if (this.InvokeRequired)
    {
     TypeDlgEnableOkButtonAndGoOn d = new TypeDlgEnableOkButtonAndGoOn(DlgEnableOkButtonAndGoOn);

     this.Invoke(d);
    }
    else
     DlgEnableOkButtonAndGoOn();
   }
  }

  /// <summary>
  /// Swaps Cancel for Close, stops the progress display, then looks for a device-search error
  /// container to report.
  /// </summary>
  private void DlgEnableOkButtonAndGoOn()
  {
   btn_Close.Visible = true;
   btn_Cancel.Visible = false;

   progressControl.Progress = null;
   progressControl.StopShowDefaultActivity();

   DisableCancelButton();

   // Rechecked because the dialog result may have changed before this ran.
   if (DialogResult != DialogResult.Cancel)
   {
    int errorContainerNum = 0;

    // Walks the error containers by index until GetElementByXmlName returns null; only the first
    // one of type "DeviceSearch" is examined.
    while (true)
    {
     DeviceErrorContainer deviceErrorContainer = application.daliUnit.GetElementByXmlName("DeviceErrorContainer", errorContainerNum) as DeviceErrorContainer;

     if (deviceErrorContainer == null)
     {
      break;
     }

     if (deviceErrorContainer.errorContainerType == "DeviceSearch")
     {
      // With no errors by this check the loop ends; otherwise the result dialog opens in the
      // browser and the method returns.
      if (!deviceErrorContainer.CheckExistError(true, true, 15))
       break;

      deviceErrorContainer.OpenResultDialog(webBrowser, this);
      return;
     }

     errorContainerNum++;
    }
   }
  }

  /// <summary>
  /// Stops the progress display, then closes with Cancel, which EnableOkButtonAndGoOn and
  /// SetProgressTitle check to skip their work.
  /// </summary>
  private void btn_Cancel_Click(object sender, EventArgs e)
  {
   progressControl.Progress = null;                                                                              // no progress control
   progressControl.StopShowDefaultActivity();
   DialogResult = DialogResult.Cancel;
   Close();
  }

  private delegate void TypeDlgDisableCancelButton();

  /// <summary>
  /// Disables Cancel directly on the UI thread, or through Invoke from another thread.
  /// </summary>
  private void DisableCancelButton()
  {
   if (this.InvokeRequired)
   {
    TypeDlgDisableCancelButton d = new TypeDlgDisableCancelButton(DlgDisableCancelButton);

    this.Invoke(d);
   }
   else
   {
    btn_Cancel.Enabled = false;
   }
  }

  private void DlgDisableCancelButton()
  {
   btn_Cancel.Enabled = false;
  }

  /// <summary>
  /// Cleans up the imported data before returning OK, so application must be non-null here.
  /// </summary>
  private void btn_Close_Click(object sender, EventArgs e)
  {
   application.CleanUpImportShortEd2SerialNumber();
   DialogResult = DialogResult.OK;
   Close();
  }

  #region private

  /// <summary>
  /// Counts input channels whose plug-and-play type is valid and equals the argument; null entries
  /// and invalid types are skipped, so an empty container gives 0.
  /// </summary>
  public int GetCouplerInputTypeCount(byte parPlugPlayType)                         // physical Input only
  {
   int count = 0;

   for (int i = 0; i < application.daliUnit.inputChannelContainer.Count; i++)
   {
    InputChannel inputChannel = application.daliUnit.inputChannelContainer.GetElement(i) as InputChannel;

    if ((inputChannel != null) && (inputChannel.plugPlayType.Valid) && (inputChannel.plugPlayType.Wert == parPlugPlayType))
    {
     count++;
    }
   }
   return count;
  }

  /// <summary>
  /// Counts control instances whose device type is valid and equals the argument; returns 0 when
  /// none match.
  /// </summary>
  public int GetControlDeviceInputTypeCount(byte parDeviceType)                      // logic Input only
  {
   int count = 0;

   for (int i = 0; i < application.daliUnit.controlInstanceContainer.Count; i++)
   {
    ControlInstance controlInstance = application.daliUnit.controlInstanceContainer.GetElement(i) as ControlInstance;

    if ((controlInstance != null) && (controlInstance.deviceType.Valid) && (controlInstance.deviceType.Wert == parDeviceType))
    {
     count++;
    }
   }
   return count;
  }

  /// <summary>
  /// Updates the progress label on the UI thread and swallows any exception from the update.
  /// </summary>
  private void SetProgressTitle(string parText)
  {
   // Once cancelled, the label is no longer updated.
   if (DialogResult == DialogResult.Cancel)
   {
    return;
   }
   try
   {
    if (label_ProgressTitle.InvokeRequired)
    {
     TypeDlgString d = new TypeDlgString(TypeDlgStringDlg);

     this.Invoke(d, new object[] { parText });
    }
    else
     TypeDlgStringDlg(parText);
   }
   catch { }
  }

  private void TypeDlgStringDlg(string parText)
  {
   label_ProgressTitle.Text = parText;
  }

  delegate void TypeDlgStringCallback(string parHtml);

  /// <summary>
  /// Marshals to the UI thread when needed; errors while setting the document are swallowed.
  /// </summary>
  private void SetHtml(string parHtml)
  {
   try
   {
    if (webBrowser.InvokeRequired)
    {
     TypeDlgStringCallback d = new TypeDlgStringCallback(SetHtmlDlg);

     this.Invoke(d, new object[] { parHtml });
    }
    else
     SetHtmlDlg(parHtml);
   }
   catch { }
  }

  /// <summary>
  /// Shows the center panel, hidden since Load, before loading the HTML, so the report becomes
  /// visible.
  /// </summary>
  private void SetHtmlDlg(string parHtml)                                           // must be separated 
  {
   panel_Center.Visible = true;

   webBrowser.DocumentText = parHtml;
  }

  private delegate void TypeDlgCloseDialog(string parText);

  /// <summary>
  /// Closes the form on the UI thread, invoking through the browser control when off-thread;
  /// parText is passed along but not used when closing.
  /// </summary>
  private void CloseDialog(string parText)
  {
   try
   {
    if (webBrowser.InvokeRequired)
    {
     TypeDlgCloseDialog d = new TypeDlgCloseDialog(CloseDialogDlg);

     webBrowser.Invoke(d, new object[] { parText });
    }
    else
     CloseDialogDlg(parText);
   }
   catch { }
  }

  /// <summary>
  /// Any exception raised while closing is swallowed.
  /// </summary>
  private void CloseDialogDlg(string parText)
  {
   try
   {
    Close();
   }
   catch { }
  }

  #endregion
 }
}
