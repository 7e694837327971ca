/*
 * Forms the core of the main form. The constructor connects resources and sets up the application
 * container, the settings path, the languages and the tool windows. MainForm_Load applies saved
 * settings and opens a start project, and MainForm_FormClosing saves settings and shuts the shared
 * services down. Settings are read twice: once in the constructor without panel layouts, because
 * AddPanels has not yet registered windows or the layout deserializer, and again in Load with
 * layouts. A timer pumps broadcast messages, and an access-level change refreshes panels and menus
 * through the static twManager.
 */
using System;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

using WeifenLuo.WinFormsUI.Docking;

using DaliApplication;
using DaliCommunication;
using Spy.Panels;
using DaliApplication.Panels;
using DaliApplication.Controls;

using Forms = System.Windows.Forms;



namespace DaliProfessional_v2
{
   public partial class MainForm : Form
   {
      #region declaration of variables

      /// <summary>
      /// Set at the end of AddPanels and passed to dockPanel.LoadFromXml, so layouts can only be
      /// read after AddPanels has run.
      /// </summary>
      private DeserializeDockContent m_deserializeDockContent;

      /// <summary>
      /// Routes toolbar state changes to DlgApplicationStateChange; MainForm_Load triggers the
      /// first update.
      /// </summary>
      private ApplicationStateHelper applicationStateHelper;
      /// <summary>
      /// Recent-files drop-down created in the constructor; it is persisted through the
      /// RecentFileList settings item.
      /// </summary>
      private Common.MenuUtilLastRecentIcon menuUtilLastRecentIcon;
      /// <summary>
      /// Kept as a field because DlgGenerateZipDiagnose reads its OnlineSpyFile path.
      /// </summary>
      private Panel_Spy panelSpy;

      /// <summary>
      /// Created in MainForm_Load and hosted in the status control, so it is null until then.
      /// </summary>
      private DeviceCheck_Manager_Control deviceCheck_Manager_Control;

      /// <summary>
      /// Full path of the encrypted settings file, built in the constructor, e.g.
      /// &lt;Documents&gt;\SYROVIO\&lt;ProductName&gt;\settings.osrxml.
      /// </summary>
      private string fileNameSettings = "";

      #endregion

      #region Xml declaration

      // main group
      public const string XML_DemoDataSettings = "DemoDataSettings";   // groupname for settings
      public const string XML_DemoDataDockPanel = "DemoDataDockPanel"; // groupname for dock panel
      /// <summary>
      /// Set as the Password on both the settings writer and the settings reader.
      /// </summary>
      public const string T_KeyDemoData_Settings = "NothingToDo #230364";

      // elements
      public const string XML_Language = "Language"; // Language

      #endregion

      #region panel ids

      /// <summary>
      /// Ids under which the three terminal panels are registered; the menu handlers, MenuUpdate
      /// and MenuInitDefault use these same constants.
      /// </summary>
      public const string conIdGearTerminal = "conIdGearTerminal";
      public const string conIdInputv0Terminal = "conIdInputv0Terminal";
      public const string conIdInputv2Terminal = "conIdInputv2Terminal";

      #endregion
      /// <summary>
      /// Static, so every MainForm instance shares one tool-window registry.
      /// </summary>
      public static ToolWindowManager twManager = new ToolWindowManager();       // manager for toolwindows (also dock windows)

      /// <summary>
      /// Carries window size and position between the form and the settings file.
      /// </summary>
      public Common.FormUtil formUtil = new Common.FormUtil();       // support windows size und location
      private Common.LanguageSelectorGui languageSelection = new Common.LanguageSelectorGui(); // selection of language


      #region constructor

      public MainForm()
      {
         // Resource tables are connected before InitializeComponent and before any GetString call.
         Common.Forms.SplashScreen.SetLabel("Loading languages...");
         Common.Resource.Connect("", "DaliProfessional_v2.Resource.Dali_Text", "ResText");
         Common.Resource.Connect("", "Packages.LibraryFragments.Source.NewLibrary.Resource.LibrarySyrovio", "LibrarySyrovio");

         Common.Forms.SplashScreen.SetLabel("Initializing...");

         InitializeComponent();

         Common.ImageKeyProviderProfessional.Create();

         DaliItemDescriptionCenter.InitClass();

         // initialize broadcast messaging
         Common.BroadcastMessageCenter.Init();

         //initialize the application-center
         AppApplicationCenter.applicationContainer.Init();
         Common.BroadcastMessageCenter.StoreLastSelectionType = "selectAppApplication";

         applicationStateHelper = new ApplicationStateHelper();
         // State changes for toolsMainTop go to DlgApplicationStateChange.
         applicationStateHelper.HandlingSetStateHandler(toolsMainTop, DlgApplicationStateChange);

         applicationStatus.Static = true;
         applicationStatus.AutoClean = true;
         // Overrides the Designer values: non-error messages clear after 10 seconds and duplicate
         // messages are no longer filtered.
         applicationStatus.NoneErrorDisplayTimeSeconds = 10;
         applicationStatus.FilterForDoubleMessages = false;

         // Builds <Documents>\SYROVIO\<ProductName>, the folder that holds settings.osrxml.
         string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
         path += Path.DirectorySeparatorChar;
         path += "SYROVIO";
         path += Path.DirectorySeparatorChar;
         path += Forms.Application.ProductName;

         // Creates the folder when it is missing, so SaveSettings can write there on close.
         if (!Directory.Exists(path))
         {
            Directory.CreateDirectory(path);
         }

         fileNameSettings = path;
         fileNameSettings += Path.DirectorySeparatorChar;
         fileNameSettings += "settings.osrxml";

         // set languages which are supported
         languageSelection.AddLanguage(Common.Languages.Language.English);
         languageSelection.AddLanguage(Common.Languages.Language.German);

         // the new MainMenuRoutine
         menuUtilLastRecentIcon = new Common.MenuUtilLastRecentIcon(toolStripButton_LastResentFiles, DlgOpenLastResentFileClick, 15);

         // load settings
         try
         {
            // The true argument skips panel layouts because no panels exist yet. If loading fails
            // and the OS UI language's two-letter code is supported, CurrentLanguage is taken from
            // ResourceManager.Language.
            if (!LoadSettings(fileNameSettings, Common.XmlMode.Crypt, true))
            {
               // if load not successful set language to operation system
               if (languageSelection.Contains(System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName))
               {
                  languageSelection.CurrentLanguage = Common.ResourceManager.Language;
               }
            }
            // Pushes the chosen language into the resource manager, so later GetString calls use
            // it; LanguageSelected in this file only logs a restart notice.
            Common.ResourceManager.Language = languageSelection.CurrentLanguage;
         }
         catch
         {
         }

         // The listed feature flags are OR-ed together and stored below as the option's valid
         // value.
         DaliApplication.TypeUserFeatureLevel userFeatureLevel = TypeUserFeatureLevel.TunableWhite |
                                                                 TypeUserFeatureLevel.Rgb |
                                                                 TypeUserFeatureLevel.Lan |
                                                                 TypeUserFeatureLevel.Knx |
                                                                 TypeUserFeatureLevel.Rtc |
                                                                 TypeUserFeatureLevel.Sequenzer |
                                                                 TypeUserFeatureLevel.Divider |
                                                                 TypeUserFeatureLevel.LeadingLevel |
                                                                 TypeUserFeatureLevel.ControlEvents |
                                                                 TypeUserFeatureLevel.Lan_Panel |
                                                                 TypeUserFeatureLevel.Lan_Connect |
                                                                 TypeUserFeatureLevel.Swarm;

         // Set level to export
         Common.GlobalAccessValue.Access = Common.AccessRight.ExpertIII;
         Common.Options.PropOptionData.userFeatureLevel.ValidWert = (uint)userFeatureLevel;

         // LoadSettings above already copied the saved access right into GlobalAccessValue, but
         // the ExpertIII assignment replaced it. Panels are therefore registered under ExpertIII
         // until MainForm_Load reads the settings again.
         AddPanels();

         // Names the log file once panels and settings are in place; the splash screen closes
         // last.
         Common.ProtocolCenter.AutoSetLogfileName();
         Common.Forms.SplashScreen.CloseForm();
      }

      #endregion

      /// <summary>
      /// Localizes the tooltips and texts, and loads the full settings with layouts when the file
      /// exists. It then shows the core panels, starts an empty project and subscribes to
      /// broadcasts. Last, it opens a command-line file or, if the option is set, the last recent
      /// project.
      /// </summary>
      private void MainForm_Load(object sender, System.EventArgs e)
      {
         // True only when no settings file exists; MenuInitDefault then applies the Designer
         // defaults after the panels are shown.
         bool loadDefaultSettings = false;

         // Start timer for broadcastmessages
         timerMessages.Enabled = true;

         // Create tool tips for the toolbar buttons
         toolStripButton_New.ToolTipText = Common.Resource.GetString("IDS_M_ProjectNew");
         toolStripButton_Open.ToolTipText = Common.Resource.GetString("IDS_M_ProjectOpen");
         toolStripButton_LastResentFiles.ToolTipText = Common.Resource.GetString("IDS_M_ProjectResent");
         toolStripButton_LoadConfigFromController.ToolTipText = Common.Resource.GetString("IDS_M_ProjectDownload");
         toolStripButton_Save.ToolTipText = Common.Resource.GetString("IDS_M_ProjectSave");
         toolStripButton_SaveAs.ToolTipText = Common.Resource.GetString("IDS_M_ProjectSaveAs");
         toolStripButton_OpenAsTemplate.ToolTipText = Common.Resource.GetString("IDS_M_OpenAsTemplate");
         toolStripButton_Search.ToolTipText = Common.Resource.GetString("IDS_M_SearchDevices");
         toolStripButton_Connect.ToolTipText = Common.Resource.GetString("IDS_M_Connect");
         toolStripButton_Disconnect.ToolTipText = Common.Resource.GetString("IDS_M_Disconnect");
         toolStripButton_UploadToController.ToolTipText = Common.Resource.GetString("IDS_M_Upload");
         toolStripButton_CompareConfiguration.ToolTipText = Common.Resource.GetString("IDS_CheckConfiguration");

         toolStripButton_Tools.ToolTipText = Common.Resource.GetString("IDS_M_Tools");
         toolStripButton_Sub_ReplaceControler.Text = Common.Resource.GetString("IDS_M_ReplaceDaliUnit");
         toolStripButton_Sub_ReplaceControler.ToolTipText = Common.Resource.GetString("IDS_M_ReplaceDaliUnit");
         toolStripButton_Sub_PlugPlayMode.Text = Common.Resource.GetString("IDS_M_PlugPlayMode");
         toolStripButton_Sub_PlugPlayMode.ToolTipText = Common.Resource.GetString("IDS_M_PlugPlayMode");
         toolStripButton_Sub_DisableBattery.Text = Common.Resource.GetString("IDS_M_DisableBattery");
         toolStripButton_Sub_DisableBattery.ToolTipText = Common.Resource.GetString("IDS_M_DisableBattery");
         toolStripButton_Sub_FirmwareUpdate.Text = Common.Resource.GetString("IDS_FirmwareUpdate");
         toolStripButton_Sub_FirmwareUpdate.ToolTipText = Common.Resource.GetString("IDS_FirmwareUpdate");
         toolStripButton_Sub_CleanUpProject.Text = Common.Resource.GetString("IDS_M_CleanUpProject");
         toolStripButton_Sub_CleanUpProject.ToolTipText = Common.Resource.GetString("IDS_M_CleanUpProject");
         toolStripButton_Sub_CheckCommunication.Text = Common.Resource.GetString("IDS_M_CheckCommunication");
         toolStripButton_Sub_CheckCommunication.ToolTipText = Common.Resource.GetString("IDS_M_CheckCommunication");
         toolStripButton_Sub_CheckDaliCommunication.Text = Common.Resource.GetString("IDS_M_CheckDaliCommunication");
         toolStripButton_Sub_CheckDaliCommunication.ToolTipText = Common.Resource.GetString("IDS_M_CheckDaliCommunication");
         toolStripButton_Sub_Settings.Text = Common.Resource.GetString("IDS_M_Settings");
         toolStripButton_Sub_Settings.ToolTipText = Common.Resource.GetString("IDS_M_Settings");

         // These items are hidden whatever the access level; neither MenuUpdate nor
         // TooStripeVisible sets their Visible.
         toolStripMenuItem_KnxMonitor.Visible = false;
         toolStripMenuItem_UdpMonitor.Visible = false;
         toolStripMenuItem_Tester3.Visible = false;
         toolStripButton_CompareConfiguration.Visible = false;

         toolStripButton_PasswordSet.ToolTipText = Common.Resource.GetString("IDS_M_PasswordSet");
         toolStripButton_PasswordLan.ToolTipText = Common.Resource.GetString("IDS_M_PasswordLan");
         toolStripButton_Clock.ToolTipText = Common.Resource.GetString("IDS_M_ClockSet");

         toolStripMenuItem_Report.Text = Common.Resource.GetString("IDS_Panel_Report");
         toolStripMenuItem_Report.ToolTipText = Common.Resource.GetString("IDS_Panel_Report");
         toolStripMenuItem_Scene.Text = Common.Resource.GetString("IDS_LP_Scenes");
         toolStripMenuItem_Scene.ToolTipText = Common.Resource.GetString("IDS_LP_Scenes");
         toolStripMenuItem_ZonePresentation.Text = Common.Resource.GetString("IDS_LP_Region");
         toolStripMenuItem_ZonePresentation.ToolTipText = Common.Resource.GetString("IDS_LP_Region");
         toolStripMenuItem_Statistic.Text = Common.Resource.GetString("IDS_LP_Statistic");
         toolStripMenuItem_Statistic.ToolTipText = Common.Resource.GetString("IDS_LP_Statistic");

         toolStripButton_PanelsSet.ToolTipText = Common.Resource.GetString("IDS_M_PanelSet");
         toolStripButton_ResetPanelLayout.ToolTipText = Common.Resource.GetString("IDS_M_PanelReset");
         toolStripButton_Language.ToolTipText = Common.Resource.GetString("IDS_M_Language");
         toolStripButton_About.ToolTipText = Common.Resource.GetString("IDS_M_About");

         applicationStatus.Picture = Common.Resource.GetBitmap("Syrovio17", "LibrarySyrovio");


         // Created here so that DlgApplicationStateChange can hand it the application from the
         // first UpdateState onward.
         deviceCheck_Manager_Control = new DeviceCheck_Manager_Control();
         applicationStatus.AddUserControl(deviceCheck_Manager_Control);

         // load settings
         if (File.Exists(fileNameSettings))
         {
            try
            {
               // formUtil is filled from the form before the load and written back after it, so
               // the size and position read by LoadSettingFile reach the window.
               formUtil.SetByForm(this);
               // This second read includes panel layouts and sets GlobalAccessValue from the saved
               // option again.
               LoadSettings(fileNameSettings, Common.XmlMode.Crypt, false);
               formUtil.SetToForm(this);

               // Panels and menus follow the access right just loaded; on any exception the rest
               // of the block is skipped.
               twManager.ShowPanels(Common.GlobalAccessValue.Access);
               twManager.SetCurrentAccessLevel(Common.GlobalAccessValue.Access);

               MenuUpdate();
               TooStripeVisible();
            }
            catch
            {
            }
         }
         else
         {
            // Without a settings file, panels and menus keep their constructor and Designer state
            // until MenuInitDefault runs below.
            loadDefaultSettings = true;
         }

         // language menü
         languageSelection.ButtonSetMenu(toolStripButton_Language, languageSelection.CurrentLanguage, LanguageSelected);

         // Called in both branches without an access argument.
         twManager.ShowPanels();

         // init visibility of Panels
         SetPanalVisible(true, "ApplicationTree");

         // Fires DlgApplicationStateChange so the toolbar's Enabled states are set before any
         // project is loaded.
         applicationStateHelper.UpdateState();
         // Starts with a new project; it passes false, while the New button passes true.
         AppApplicationCenter.applicationContainer.HandlingNew(false);

         if (loadDefaultSettings)
         {
            MenuInitDefault();
         }

         // Both ids are registered in AddPanels; the same two panels are shown again after each
         // access change.
         twManager.GetPanelById("ActionMapping").Show();
         twManager.GetPanelById("ApplicationProperties").Show();

         // receive messages
         Common.BroadcastMessageCenter.ReceiveEventHandler += new EventHandler(DlgReceiveBroadcastMessage);

         bool fileOpend = false;

         // A command-line file wins. Otherwise the last recent file opens only when
         // AutoOpenLastFile is set and the name contains ".osrdpc2".
         if (!String.IsNullOrEmpty(Program.paramFileName))
         {
            DlgOpenLastResentFileClick(Program.paramFileName);
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Open argument file: " + Program.paramFileName);
            fileOpend = true;
         }

         if (!fileOpend)
         {
            if (Common.Options.GetOptionBool("AutoOpenLastFile"))
            {
               string fileName = menuUtilLastRecentIcon.GetLastResentFile();

               if (!String.IsNullOrEmpty(fileName) && fileName.Contains(".osrdpc2"))
               {
                  DlgOpenLastResentFileClick(fileName);
                  Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Open last file: " + fileName);
               }
            }
         }
      }

      /// <summary>
      /// If HandlingClose refuses, closing is cancelled and the method returns before any service
      /// is terminated. Otherwise tool windows are told the application is closing and settings are
      /// saved encrypted. An exception in the try is swallowed without cancelling, so the terminate
      /// calls still run.
      /// </summary>
      private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         // Save the parameters
         try
         {
            string fileName = String.Empty;
            bool closeApplication = AppApplicationCenter.applicationContainer.HandlingClose(out fileName);
            // The closed project's name enters the recent list before SaveSettings, so it is
            // stored with the settings.
            menuUtilLastRecentIcon.AddText(fileName);

            if (!closeApplication)
            {
               e.Cancel = true;
               return;
            }
            else
            {
               // Runs before SaveSettings, which also writes the dock layout.
               twManager.ApplicationIsClosing();

               // save settings
               formUtil.SetByForm(this);
               SaveSettings(fileNameSettings, Common.XmlMode.Crypt);
            }
         }
         catch
         {
         }
         // Shutdown order is the status control, then DALI system functions, the broadcast center,
         // and logging last.
         applicationStatus.Terminate();
         Common.DaliSystemFunction.Terminate();
         Common.BroadcastMessageCenter.Terminate();
         Common.ProtocolCenter.Terminate();
      }

      #region Broadcastmessage
      /// <summary>
      /// Runs on the UI thread at each timer interval and lets ChangeMessageCenter process pending
      /// changes.
      /// </summary>
      private void timerMessages_Tick(object sender, System.EventArgs e)
      {
         Common.ChangeMessageCenter.Action();
      }

      /// <summary>
      /// The sender is the message itself, and other senders are ignored. InvokeHelper receives
      /// this form and DlgBroadcastMessageInvoke to carry out the handling.
      /// </summary>
      public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
      {
         Common.BroadcastMessage message = (sender as Common.BroadcastMessage);
         if (message != null)
         {
            message.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
         }
      }

      public void DlgBroadcastMessageInvoke(Common.BroadcastMessage message, EventArgs e)
      {
         String type = message.Type;

         // Only access-level changes are handled: panels are shown and set for the new access, the
         // two core panels are shown again, and menu and toolbar visibility are recomputed.
         if (type == "globalAccessValueChange")
         {
            twManager.ShowPanels(Common.GlobalAccessValue.Access);
            twManager.SetCurrentAccessLevel(Common.GlobalAccessValue.Access);

            twManager.GetPanelById("ActionMapping").Show();
            twManager.GetPanelById("ApplicationProperties").Show();
            MenuUpdate();
            TooStripeVisible();
         }
      }
      #endregion

      #region Panels

      /// <summary>
      /// Registers every tool window with twManager under the id used by menus and saved layouts;
      /// dockPanel must be set first because the panels dock into it.
      /// </summary>
      private void AddPanels()
      {
         twManager.SetPanel(dockPanel);

         twManager.AddPanel(new Panel_AppTree(), "ApplicationTree", DockState.DockLeft, true);
         twManager.AddPanel(new Panel_AppViewBoxDeviceLocations(), "DeviceTitelLocation", DockState.Document, true);
         twManager.AddPanel(new Panel_AppViewBoxActionMapping(), "ActionMapping", DockState.Document, true);
         twManager.AddPanel(new Panel_AppDeviceCheck(), "ApplicationDeviceCheck", DockState.DockRight, true);
         twManager.AddPanel(new Panel_AppProperties(), "ApplicationProperties", DockState.DockRight, true);
         twManager.AddPanel(new Panel_AppScenes(), "Scene", DockState.Document, true);
         twManager.AddPanel(new Panel_AppReportHtml(), "Report", DockState.Document, true);

         panelSpy = new Panel_Spy();
         String panelNameSpy = "Spy";
         // Spy and the terminals pass Service as the required access and the current access as
         // their level; the terminals pass false where Spy passes true.
         twManager.AddPanel(panelSpy, "Spy", panelNameSpy, DockState.DockBottom, true, Common.AccessRight.Service, Common.GlobalAccessValue.Access, 0);

         twManager.AddPanel(new DaliControlGear.Panels.Panel_ControlGearTerminal(), conIdGearTerminal, "Control Gear Terminal", DockState.Document, false, Common.AccessRight.Service, Common.GlobalAccessValue.Access, 0);
         twManager.AddPanel(new DaliInputDevice.Panels.Panel_InputDeviceTerminal_v0(), conIdInputv0Terminal, "Input Device v0 Terminal (Button)", DockState.Document, false, Common.AccessRight.Service, Common.GlobalAccessValue.Access, 0);
         twManager.AddPanel(new DaliInputDevice.Panels.Panel_InputDeviceTerminal_v2(), conIdInputv2Terminal, "Input Device v2 Terminal (Sensor)", DockState.Document, false, Common.AccessRight.Service, Common.GlobalAccessValue.Access, 0);


         twManager.AddPanel(new Panel_AppStatistic(), "Statistic", DockState.DockBottom, true);
         // DockPanelSuite calls this deserializer to map persisted layout strings back to
         // registered panels, so it is created only after every AddPanel call.
         m_deserializeDockContent = new DeserializeDockContent(twManager.GetContentFromPersistString);
      }
      #endregion

      #region Language

      /// <summary>
      /// New language is selected.
      /// </summary>
      /// <param name="parLanguageEntry">Description text</param>
      private void LanguageSelected(Common.LanguageEntry parLanguageEntry)
      {
         // Only logs the restart notice for a language change; exceptions are ignored.
         try
         {
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.ALL, Common.Resource.GetString("IDS_RestartSoftwareLanguage"), "");
         }
         catch
         {
         }
      }


      #endregion
   }
}
