/*
 * Main window of a WinForms desktop tool for lighting-controller projects. It hosts DockPanel tool
 * windows and a toolbar, and most buttons pass their action to the shared project container
 * AppApplicationCenter.applicationContainer. The constructor registers resources, builds the
 * settings path in the user's Personal folder and reads only the language from the encrypted
 * settings file, then registers the panels. MainForm_Load then reads the settings file a second
 * time, this time with the dock layout, and opens a new project followed by the command-line file
 * or the last recent one. DlgApplicationStateChange keeps the buttons in step with the active
 * project and its online state, and broadcast messages redraw the panels when the access level
 * changes. On close, the container may cancel; otherwise the settings are saved and the shared
 * services are shut down.
 */
namespace DaliProfessional_v3
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Common;
    using Common.Forms;
    using static Common.Languages;
    using DaliApplication;
    using DaliApplication.Controls;
    using DaliApplication.Forms;
    using DaliCommunication;
    using DaliCommunication.Forms;
    using WeifenLuo.WinFormsUI.Docking;
    using DaliControlDevice.Panels;
    using DaliControlGear.Panels;
    using DaliInputDevice.Panels;
    using CytaVik.Professional.Forms;
    using CloudEmma;
    using Common.Controls;
    using DaliApplication.Panels;
    using CytaVik.Professional;
    using Bralatix;
    using Spy.Panels;
    using VirtualWiring;
    using static Common.ZipFileEntry;
    using ProtocolCenter = Common.ProtocolCenter;

    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public class MainForm : Form
    {
        #region Variables ...

        /// <summary>
        /// Section names in the settings file. SaveSettings and LoadSettings register items under
        /// the same names, so renaming one side stops that section from being read back.
        /// </summary>
        public const string XML_DemoDataSettings = "DemoDataSettings";
        public const string XML_DemoDataDockPanel = "DemoDataDockPanel";
        /// <summary>
        /// Both the settings writer and the settings reader get this value as their password, so
        /// files written in crypt mode can only be read back while both sides use the same
        /// constant.
        /// </summary>
        public const string T_KeyDemoData_Settings = "<settings-file-password>";
        /// <summary>
        /// Attribute name for the UI language. SaveSettingFile writes it and LoadSettingFile reads
        /// it, inside the DemoDataSettings section.
        /// </summary>
        public const string XML_Language = "Language";

        /// <summary>
        /// Full path of settings.osrxml. The constructor builds it, then MainForm_Load,
        /// MainForm_FormClosing and the diagnose zip builder use it.
        /// </summary>
        private string fileNameSettings = string.Empty;

        /// <summary>
        /// Static, so every panel registration, show/hide call and access-level query in this form
        /// goes through this one manager. AddPanels must have filled it before any GetPanelById
        /// lookup returns a panel.
        /// </summary>
        public static ToolWindowManager twManager = new ToolWindowManager();
        /// <summary>
        /// Callback the DockPanel uses to map persisted layout strings back to registered panels.
        /// AddPanels assigns it at its end, so a layout can only be restored after AddPanels has
        /// run.
        /// </summary>
        DeserializeDockContent m_deserializeDockContent;

        /// <summary>
        /// Holds the window geometry. SetByForm copies it from the form, SetToForm applies it to
        /// the form, and the settings section stores it as XML.
        /// </summary>
        public FormUtil formUtil = new FormUtil();

        /// <summary>
        /// Created in the constructor and bound to the main toolbar. Its state callback is
        /// DlgApplicationStateChange.
        /// </summary>
        private ApplicationStateHelper applicationStateHelper;

        /// <summary>
        /// Recent-files drop-down. Open, save, save-as and close add entries to it, and it is
        /// persisted under RecentFileList.
        /// </summary>
        private MenuUtilLastRecentIcon menuUtilLastRecentIcon;
        /// <summary>
        /// Shared global list of recent IP addresses. The constructor seeds it with two fixed
        /// entries before the settings load, and it is persisted under RecentIpAddressList.
        /// </summary>
        private LastRecentIpAddresses lastRecentIpAddresses;
        /// <summary>
        /// Kept as a field because DlgGenerateZipDiagnose reads the folder of its online spy file.
        /// </summary>
        private Panel_Spy panelSpy;
        /// <summary>
        /// Stays null until MainForm_Load creates it, which is why DlgApplicationStateChange checks
        /// it for null before passing the active application and unit to it.
        /// </summary>
        private DeviceCheck_Manager_Control deviceCheck_Manager_Control;
        /// <summary>
        /// Language picker. Its CurrentLanguage is set from the settings file or the UI culture,
        /// then given to ResourceManager.Language in the constructor.
        /// </summary>
        private LanguageSelectorGui languageSelection = new LanguageSelectorGui();

        #endregion

        #region Constructor

        public MainForm()
        {
            // The splash screen is updated as startup goes on and is closed at the end of the
            // constructor.
            SplashScreen.SetLabel("Loading languages...");

            // The resource sets must be connected before InitializeComponent and before any
            // Resource.GetString or GetBitmap call, because the tooltips and the status picture
            // set in MainForm_Load are looked up through them.
            Resource.Connect("", "DaliProfessional_v3.Resource.Dali_Text", "ResText");
            Resource.Connect("", "Submodules.dalipro_LibraryDaliUnit_WinForm.Resource.LibrarySyrovio", "LibrarySyrovio");
            SplashScreen.SetLabel("Initializing...");
            // Creates every designer control. Anything below that touches toolsMainTop,
            // applicationStatus or dockPanel depends on this call having run.
            InitializeComponent();
            ImageKeyProviderProfessional.Create();

            // Sets up the central services before the state helper, the panels and the project
            // container use them.
            DaliItemDescriptionCenter.InitClass();
            BroadcastMessageCenter.Init();
            AppApplicationCenter.applicationContainer.Init();

            // This type string is the same one that DlgBroadcastMessageInvoke answers by
            // refreshing the toolbar state.
            BroadcastMessageCenter.StoreLastSelectionType = "selectAppApplication";

            // The two addresses are added on each start, before LoadSettings reads the saved list
            // into the same object.
            lastRecentIpAddresses = LastRecentIpAddressesCenter.GlobalLastRecentIpAddresses;
            lastRecentIpAddresses.AddItem("192.168.178.100");
            lastRecentIpAddresses.AddItem("192.168.8.1");

            // The helper calls DlgApplicationStateChange with the active application, the title
            // text and the online and cloud flags, and that method sets the toolbar item states
            // from them.
            this.applicationStateHelper = new ApplicationStateHelper();
            this.applicationStateHelper.HandlingSetStateHandler(toolsMainTop, this.DlgApplicationStateChange);

            // Runtime status-bar settings. FilterForDoubleMessages = false overrides the true
            // value set in the designer.
            this.applicationStatus.Static = true;
            this.applicationStatus.AutoClean = true;
            this.applicationStatus.NoneErrorDisplayTimeSeconds = 10;
            this.applicationStatus.FilterForDoubleMessages = false;

            string settingsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            settingsPath = settingsPath + Path.DirectorySeparatorChar.ToString();

            settingsPath += "CALVARIX";
            settingsPath = settingsPath + Path.DirectorySeparatorChar.ToString();

            settingsPath += Application.ProductName;

            // Directory.CreateDirectory also creates any missing parent folders, so one call is
            // enough for both levels.
            if (!Directory.Exists(settingsPath))
            {
                Directory.CreateDirectory(settingsPath);
            }

            // The settings file is <settings folder>\settings.osrxml. The same path is used for
            // loading at startup and for saving on close.
            this.fileNameSettings = settingsPath;
            this.fileNameSettings = this.fileNameSettings + Path.DirectorySeparatorChar.ToString();

            this.fileNameSettings += "settings.osrxml";

            // The order of AddLanguage calls sets the order of the language menu. The Contains
            // check below compares against this set by two-letter culture code.
            this.languageSelection.AddLanguage(Language.English);
            this.languageSelection.AddLanguage(Language.German);
            this.languageSelection.AddLanguage(Language.French);
            this.languageSelection.AddLanguage(Language.Spanish);
            this.languageSelection.AddLanguage(Language.Italian);
            this.languageSelection.AddLanguage(Language.Dutch);
            this.languageSelection.AddLanguage(Language.Chinese);

            // The recent-files menu calls DlgOpenLastResentFileClick for a chosen file and
            // DlgOpenUploadFolderClick for its upload-folder entry.
            this.menuUtilLastRecentIcon = new MenuUtilLastRecentIcon(this.toolStripButton_LastResentFiles, this.DlgOpenLastResentFileClick, 15, true, this.DlgOpenUploadFolderClick);

            // MainForm_Load checks for the file again, so whether any settings file exists after
            // this step decides between restoring settings and using default panels.
            if (!File.Exists(this.fileNameSettings))
            {
                // Kopiert die syrovio settings.xml in den Einstellungsordner
                PathUtil.CopySyrovioSettings(settingsPath);
            }

            // First pass with parOnlySettings = true, which skips the dock layout because
            // AddPanels has not run yet and no panel could be matched. A false result means no
            // readable settings, and the start language is then picked below.
            try
            {
                // 'startLanguage' gesetzt wenn keine Settings Datei vorhanden wurde, $this.fileNameSettings'
                bool startLanguage = !this.LoadSettings(this.fileNameSettings, XmlMode.Crypt, true);

                // Only used when no settings were read. For example, a UI culture of "de" is among
                // the seven added languages, so CurrentLanguage is set to
                // ResourceManager.Language. An unsupported culture leaves the picker's own
                // default.
                if (startLanguage && this.languageSelection.Contains(System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName))
                {
                    this.languageSelection.CurrentLanguage = ResourceManager.Language;
                }

                // From here on, resource strings use the chosen language. A later change in the
                // menu is only saved and takes effect at the next start.
                ResourceManager.Language = this.languageSelection.CurrentLanguage;
            }
            catch
            {
            }

            // Union of feature flags, stored below as a uint in the option's ValidWert.
            TypeUserFeatureLevel type = TypeUserFeatureLevel.TunableWhite | TypeUserFeatureLevel.Rgb | TypeUserFeatureLevel.Lan | TypeUserFeatureLevel.Knx | TypeUserFeatureLevel.Rtc | TypeUserFeatureLevel.Sequenzer | TypeUserFeatureLevel.Divider | TypeUserFeatureLevel.LeadingLevel | TypeUserFeatureLevel.ControlEvents | TypeUserFeatureLevel.Lan_Panel |
               TypeUserFeatureLevel.Lan_Connect | TypeUserFeatureLevel.Swarm;

            Options.PropOptionData.userFeatureLevel.ValidWert = (uint)type;

            // Panels must be registered after the language is set and before MainForm_Load
            // restores the saved dock layout into them.
            this.AddPanels();

            // The splash screen closes only after the panels exist, so the form shows up fully
            // built.
            SplashScreen.CloseForm();
        }

        /// <summary>
        /// Startup steps that need the created window. Set localized texts, read the full settings
        /// (layout included), show the panels allowed by the access level, open a new project, then
        /// open a file given on the command line or the last recent file.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Becomes true only when no settings file exists, so MenuInitDefault then sets the
            // panel visibility from the menu check states.
            bool useDefaultPanels = false;

            // The designer sets a 10 ms interval. Each tick runs ChangeMessageCenter.Action on the
            // UI thread.
            this.timerMessages.Enabled = true;

            // Hidden at start. DlgApplicationStateChange shows LogSettings again only for an IoT
            // board when Experimental access is held.
            this.toolStripButton_SubSub_LogSettings.Visible = false;
            this.toolStripButton_Sub_PrepareController.Visible = false;

            // Tooltips and texts come from the resource sets connected in the constructor, so they
            // follow the language set there.
            this.toolStripButton_New.ToolTipText = Resource.GetString("IDS_M_ProjectNew");
            this.toolStripButton_Open.ToolTipText = Resource.GetString("IDS_M_ProjectOpen");
            this.toolStripButton_LastResentFiles.ToolTipText = Resource.GetString("IDS_M_ProjectResent");
            this.toolStripButton_LoadConfigFromController.ToolTipText = Resource.GetString("IDS_M_ProjectDownload");
            this.toolStripButton_Save.ToolTipText = Resource.GetString("IDS_M_ProjectSave");
            this.toolStripButton_SaveAs.ToolTipText = Resource.GetString("IDS_M_ProjectSaveAs");
            this.toolStripButton_OpenAsTemplate.ToolTipText = Resource.GetString("IDS_M_OpenAsTemplate");

            this.toolStripButton_Search.ToolTipText = Resource.GetString("IDS_M_SearchDevices");
            this.toolStripButton_Connect.ToolTipText = Resource.GetString("IDS_M_Connect");
            this.toolStripButton_Disconnect.ToolTipText = Resource.GetString("IDS_M_Disconnect");
            this.toolStripButton_UploadToController.ToolTipText = Resource.GetString("IDS_M_Upload");
            this.toolStripButton_CompareConfiguration.ToolTipText = Resource.GetString("IDS_CheckConfiguration");
            this.toolStripButton_VirtualWiring.Text = Resource.GetString("IDS_L_VirtualWiring");
            this.toolStripButton_VirtualWiring.ToolTipText = Resource.GetString("IDS_L_VirtualWiring");
            this.toolStripButton_Tools.ToolTipText = Resource.GetString("IDS_M_Tools");

            this.toolStripButton_Sub_ReplaceControler.Text = Resource.GetString("IDS_M_ReplaceDaliUnit");
            this.toolStripButton_Sub_ReplaceControler.ToolTipText = Resource.GetString("IDS_M_ReplaceDaliUnit");
            this.toolStripButton_Sub_PlugPlayMode.Text = Resource.GetString("IDS_M_PlugPlayMode");
            this.toolStripButton_Sub_PlugPlayMode.ToolTipText = Resource.GetString("IDS_M_PlugPlayMode");
            this.toolStripButton_Sub_DisableBattery.Text = Resource.GetString("IDS_M_DisableBattery");
            this.toolStripButton_Sub_DisableBattery.ToolTipText = Resource.GetString("IDS_M_DisableBattery");
            this.toolStripButton_Sub_FirmwareUpdate.Text = Resource.GetString("IDS_FirmwareUpdate");
            this.toolStripButton_Sub_FirmwareUpdate.ToolTipText = Resource.GetString("IDS_FirmwareUpdate");
            this.toolStripButton_Sub_SimulateUpload.Text = Resource.GetString("IDS_L_CheckConfiguration");
            this.toolStripButton_Sub_SimulateUpload.ToolTipText = Resource.GetString("IDS_L_CheckConfiguration");
            this.toolStripButton_Sub_CleanUpProject.Text = Resource.GetString("IDS_M_CleanUpProject");
            this.toolStripButton_Sub_CleanUpProject.ToolTipText = Resource.GetString("IDS_M_CleanUpProject");
            this.toolStripButton_Sub_CheckCommunication.Text = Resource.GetString("IDS_M_CheckCommunication");
            this.toolStripButton_Sub_CheckCommunication.ToolTipText = Resource.GetString("IDS_M_CheckCommunication");
            this.toolStripButton_Sub_CheckDaliCommunication.Text = Resource.GetString("IDS_M_CheckDaliCommunication");
            this.toolStripButton_Sub_CheckDaliCommunication.ToolTipText = Resource.GetString("IDS_M_CheckDaliCommunication");
            this.toolStripButton_Sub_DaliDeviceError.Text = Resource.GetString("IDS_L_DaliDeviceError");
            this.toolStripButton_Sub_DaliDeviceError.ToolTipText = Resource.GetString("IDS_L_DaliDeviceError");
            this.toolStripButton_Sub_Settings.Text = Resource.GetString("IDS_M_Settings");
            this.toolStripButton_Sub_Settings.ToolTipText = Resource.GetString("IDS_M_Settings");
            this.toolStripButton_SubSub_LogSettings.Text = Resource.GetString("IDS_L_LogSettings");
            this.toolStripButton_SubSub_LogSettings.ToolTipText = Resource.GetString("IDS_L_LogSettings");
            this.toolStripButton_SubSub_LogFileDownload.Text = Resource.GetString("IDS_L_FileDownload");
            this.toolStripButton_SubSub_LogFileDownload.ToolTipText = Resource.GetString("IDS_L_FileDownload");
            this.toolStripButton_SubSub_FwRestart.Text = Resource.GetString("IDS_L_DeviceRestart");
            this.toolStripButton_SubSub_FwRestart.ToolTipText = Resource.GetString("IDS_L_DeviceRestart");
            // The compare button stays hidden, although DlgApplicationStateChange still switches
            // its Enabled state.
            this.toolStripButton_CompareConfiguration.Visible = false;

            this.toolStripButton_PasswordSet.ToolTipText = Resource.GetString("IDS_M_PasswordSet");
            this.toolStripButton_PasswordLan.ToolTipText = Resource.GetString("IDS_M_PasswordLan");
            this.toolStripButton_Clock.ToolTipText = Resource.GetString("IDS_M_ClockSet");

            this.toolStripMenuItem_Report.Text = Resource.GetString("IDS_Panel_Report");
            this.toolStripMenuItem_Report.ToolTipText = Resource.GetString("IDS_Panel_Report");
            this.toolStripMenuItem_Scene.Text = Resource.GetString("IDS_LP_Scenes");
            this.toolStripMenuItem_Scene.ToolTipText = Resource.GetString("IDS_LP_Scenes");
            this.toolStripMenuItem_ZonePresentation.Text = Resource.GetString("IDS_LP_Region");
            this.toolStripMenuItem_ZonePresentation.ToolTipText = Resource.GetString("IDS_LP_Region");
            this.toolStripMenuItem_Statistic.Text = Resource.GetString("IDS_LP_Statistic");
            this.toolStripMenuItem_Statistic.ToolTipText = Resource.GetString("IDS_LP_Statistic");

            this.toolStripButton_PanelsSet.ToolTipText = Resource.GetString("IDS_M_PanelSet");
            this.toolStripButton_ResetPanelLayout.ToolTipText = Resource.GetString("IDS_M_PanelReset");
            this.toolStripButton_Language.ToolTipText = Resource.GetString("IDS_M_Language");
            this.toolStripButton_About.ToolTipText = Resource.GetString("IDS_M_About");

            // Logo picture for the status area, taken from the second connected resource set.
            this.applicationStatus.Picture = Resource.GetBitmap("Calvarix", "LibrarySyrovio");

            // Created here, so DlgApplicationStateChange calls made before this point skip the
            // device-check update because of its null check.
            this.deviceCheck_Manager_Control = new DeviceCheck_Manager_Control();
            this.applicationStatus.AddUserControl(this.deviceCheck_Manager_Control);

            // A settings file exists, either saved earlier or copied by the constructor.
            if (File.Exists(this.fileNameSettings))
            {
                try
                {
                    // The current geometry is captured first, LoadSettings may overwrite it from
                    // the file, and SetToForm then applies the result to the window.
                    this.formUtil.SetByForm(this);
                    // Second, full read that includes the dock layout. It ORs the stored access
                    // right into GlobalAccessValue.Access again, which adds nothing after the
                    // first pass.
                    this.LoadSettings(this.fileNameSettings, XmlMode.Crypt, false);
                    this.formUtil.SetToForm(this);

                    // Shows only the panels the merged access level allows and records that level
                    // in the manager.
                    twManager.ShowPanels(GlobalAccessValue.Access);
                    twManager.SetCurrentAccessLevel(GlobalAccessValue.Access);

                    // Brings menu visibility and check marks in line with the restored layout and
                    // access level.
                    this.MenuUpdate();
                    this.TooStripeVisible();
                }
                catch
                {
                }
            }
            else
            {
                // No settings file, so the layout stays at registration defaults and
                // MenuInitDefault runs after the project is created.
                useDefaultPanels = true;
            }

            // Fills the language drop-down and marks the current language. A choice goes to
            // LanguageSelected.
            this.languageSelection.ButtonSetMenu(this.toolStripButton_Language, this.languageSelection.CurrentLanguage, this.LanguageSelected);

            // Shows panels with no access argument, after the access-filtered call above when
            // settings were loaded.
            twManager.ShowPanels();

            // The application tree is forced visible whatever the restored layout holds.
            this.SetPanalVisible(true, "ApplicationTree");

            // Triggers the state callback, so the toolbar enable states are set before any project
            // is open.
            this.applicationStateHelper.UpdateState();

            // Option value 0 creates the startup project with the second HandlingNew argument
            // true; any other value passes false. The New button uses (true, true, false).
            if (Options.GetOptionByte("defaultProjectType") == 0)
            {
                AppApplicationCenter.applicationContainer.HandlingNew(false, true, false);
            }
            else
            {
                AppApplicationCenter.applicationContainer.HandlingNew(false, false, false);
            }

            // Runs after HandlingNew so the default panel visibility is applied to the new
            // project's panels.
            if (useDefaultPanels)
            {
                this.MenuInitDefault();
            }

            // These two panels are shown on each start, even if the saved layout had them hidden.
            twManager.GetPanelById("ActionMapping").Show();
            twManager.GetPanelById("ApplicationProperties").Show();

            // Subscribed only after setup, so broadcasts sent during startup do not reach
            // DlgReceiveBroadcastMessage.
            BroadcastMessageCenter.ReceiveEventHandler += this.DlgReceiveBroadcastMessage;

            // Makes sure a command-line file wins over auto-opening the last recent file.
            bool fileOpenHandling = false;

            // A file path passed on the command line is opened and logged, and its names are added
            // to the recent list.
            if (!string.IsNullOrEmpty(Program.paramFileName))
            {
                this.DlgOpenLastResentFileClick(Program.paramFileName);
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Open argument file: " + Program.paramFileName);
                fileOpenHandling = true;
            }

            if (!fileOpenHandling)
            {
                // Auto-open runs only when the option is on and no argument file was given.
                if (Options.GetOptionBool("AutoOpenLastFile"))
                {
                    string fileOpen = this.menuUtilLastRecentIcon.GetLastResentFile();
                    // Contains, not EndsWith, so any name containing ".osrdpc2" passes, for
                    // example one ending in ".osrdpc2u". An empty recent list skips the open.
                    if (!string.IsNullOrEmpty(fileOpen) && fileOpen.Contains(".osrdpc2"))
                    {
                        this.DlgOpenLastResentFileClick(fileOpen);
                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Open last file: " + fileOpen);
                    }
                }
            }
        }

        #endregion

        #region Public and private Methode ...

        /// <summary>
        /// Asks the project container first. If it cancels, the handler returns at once, so no
        /// settings are saved and no service is terminated. Otherwise the layout and settings are
        /// saved, then the global services are shut down.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string newFile = string.Empty;

                // The container handles unsaved changes and reports through newFile the name of
                // any file it wrote. A false result cancels closing.
                bool moveOn = AppApplicationCenter.applicationContainer.HandlingClose(ref newFile);

                // Runs before the moveOn check, so a file saved during a cancelled close still
                // appears in the recent list.
                this.menuUtilLastRecentIcon.AddText(newFile);

                // Setting e.Cancel keeps the window open. The return also skips the Terminate
                // calls below, so the services stay running.
                if (!moveOn)
                {
                    e.Cancel = true;
                    return;
                }

                // Tells the panels that the application is closing before the dock layout is
                // written out.
                twManager.ApplicationIsClosing();

                // Takes the final window geometry before saving, so SaveSettingFile writes the
                // size the user left.
                this.formUtil.SetByForm(this);
                this.SaveSettings(this.fileNameSettings, XmlMode.Crypt);
            }
            catch
            {
            }

            // The services shut down even when saving threw, because the catch above swallows the
            // error. The order is status control, DALI functions, broadcast centre, then the
            // logbook.
            this.applicationStatus.Terminate();
            DaliSystemFunction.Terminate();
            BroadcastMessageCenter.Terminate();
            Common.ProtocolCenter.Terminate();
        }

        // Eigentlich keine Methode, wird durch Global-Event-BroadcastMessageCenter aufgerufen
        public void DlgReceiveBroadcastMessage(object sender, System.EventArgs e)
        {
            // The broadcast centre passes the message object as sender. Any other sender type is
            // ignored.
            BroadcastMessage message = sender as Common.BroadcastMessage;

            if (message != null)
            {
                // Passes the message on to DlgBroadcastMessageInvoke through the message's
                // InvokeHelper, with this form as the target control.
                message.InvokeHelper(this, this.DlgBroadcastMessageInvoke, e);
            }
        }

        // Eigentlich keine Methode, wird durch DlgReceiveBroadcastMessage aufgerufen
        public void DlgBroadcastMessageInvoke(Common.BroadcastMessage message, System.EventArgs e)
        {
            // Only two message types are handled here; any other type does nothing.
            string type = message.Type;

            // Repeats the post-settings steps of MainForm_Load for the new access level. It
            // re-filters the panels, shows the two fixed panels and refreshes menus and tool items
            // that depend on access.
            if (type == "globalAccessValueChange")
            {
                twManager.ShowPanels(GlobalAccessValue.Access);
                twManager.SetCurrentAccessLevel(GlobalAccessValue.Access);
                twManager.GetPanelById("ActionMapping").Show();
                twManager.GetPanelById("ApplicationProperties").Show();

                this.MenuUpdate();
                this.TooStripeVisible();
            }
            else if (type == "selectAppApplication")
            {
                // Selecting another project recalculates the toolbar state through the helper,
                // which calls DlgApplicationStateChange.
                this.applicationStateHelper.UpdateState();
            }
        }

        /// <summary>
        /// Registers each tool window under a string ID. These IDs must match the ones used in
        /// GetPanelById calls, in MenuUpdate, in MenuInitDefault and in any saved layout that
        /// GetContentFromPersistString resolves.
        /// </summary>
        private void AddPanels()
        {
            // The manager must know the DockPanel before any AddPanel call places a window in it.
            twManager.SetPanel(this.dockPanel);

            // Short overload: ID, dock position and a true flag.
            twManager.AddPanel(new Panel_AppTree(), "ApplicationTree", DockState.DockLeft, true);
            twManager.AddPanel(new Panel_AppViewBoxDeviceLocations(), "DeviceTitelLocation", DockState.Document, true);
            twManager.AddPanel(new Panel_AppViewBoxActionMapping(), "ActionMapping", DockState.Document, true);
            twManager.AddPanel(new Panel_AppDeviceCheck(), "ApplicationDeviceCheck", DockState.DockRight, true);
            twManager.AddPanel(new Panel_AppProperties(), "ApplicationProperties", DockState.DockRight, true);
            twManager.AddPanel(new Panel_AppScenes(), "Scene", DockState.Document, true);
            twManager.AddPanel(new Panel_AppReportHtml(), "Report", DockState.Document, true);

            // The spy panel is also kept in a field for the diagnose zip.
            this.panelSpy = new Panel_Spy();
            twManager.AddPanel(this.panelSpy, "Spy", DockState.DockBottom, true);

            // The longer overload tags each terminal with AccessRight.Service and the current
            // access value. MenuUpdate shows a terminal's menu item only while its rmc.isValid()
            // holds, and the false flag differs from the short overload.
            twManager.AddPanel(new Panel_ControlGearTerminal(), "Control Gear Terminal", "Control Gear Terminal", DockState.Document, false, AccessRight.Service, GlobalAccessValue.Access, 0);
            twManager.AddPanel(new Panel_ControlGearEd2Terminal(), "Control Gear Ed2 Terminal", "Control Gear Ed2 Terminal", DockState.Document, false, AccessRight.Service, GlobalAccessValue.Access, 0);

            twManager.AddPanel(new Panel_InputDeviceTerminal_v0(), "Input Device v0 Terminal", "Input Device v0 Terminal", DockState.Document, false, AccessRight.Service, GlobalAccessValue.Access, 0);
            twManager.AddPanel(new Panel_ControlDeviceTerminal(), "Input Device Ed2 Terminal", "Input Device Ed2 Terminal", DockState.Document, false, AccessRight.Service, GlobalAccessValue.Access, 0);

            // The statistic panel docks at the bottom with the spy panel.
            twManager.AddPanel(new Panel_AppStatistic(), "Statistic", DockState.DockBottom, true);

            // Assigned last, so every panel is registered before a saved layout can be mapped back
            // to them.
            this.m_deserializeDockContent = new DeserializeDockContent(twManager.GetContentFromPersistString);
        }

        private void timerMessages_Tick(object sender, System.EventArgs e)
        {
            // Runs queued change notifications on the UI thread, once per timer tick.
            ChangeMessageCenter.Action();
        }

        // Special changes handling done bei selection
        private void LanguageSelected(Common.LanguageEntry parLanguageEntry)
        {
            // Only logs that a restart is needed. The new CurrentLanguage is written by
            // SaveSettingFile when the form closes, read back by the next constructor, and only
            // then set as ResourceManager.Language.
            try
            {
                // The first entry goes to the display as a resource key; the second goes to the
                // log file as plain text.
                Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, "IDS_RestartSoftwareLanguage", string.Empty);
                Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Restart the program to use the selected language", string.Empty);
            }
            catch
            {
            }
        }

        #endregion

        #region Persistente Daten lesen/schreiben

        /// <summary>
        /// Save main settings.
        /// </summary>
        /// <param name="fileName">Add the settings to this file.</param>
        public void SaveSettings(string fileName, XmlMode parMode)
        {
            // Writes six sections into one file in crypt mode. Any failure is logged as an error
            // and not rethrown, so closing and the diagnose zip go on.
            try
            {
                // Each item names a callback that writes its own section. The reader in
                // LoadSettings registers the same section names.
                XmlFileSyrovioWrite fileWriter = new XmlFileSyrovioWrite();

                // Mode and password must be set before WriteFile.
                fileWriter.Mode = parMode;
                fileWriter.Password = T_KeyDemoData_Settings;

                // The last argument is 1 for each section on both the write and the read side.
                fileWriter.AddItem(new XmlFileItemWrite(this.SaveSettingFile, null, XML_DemoDataSettings, 1));
                fileWriter.AddItem(new XmlFileItemWrite(this.SaveSettingsDockPanel, null, XML_DemoDataDockPanel, 1));

                // The recent lists and the options are saved the same way on each save, whatever
                // the mode.
                fileWriter.AddItem(new XmlFileItemWrite(this.SaveLastRecentFile, null, "RecentFileList", 1));
                fileWriter.AddItem(new XmlFileItemWrite(this.SaveLastRecentIpAddresses, null, "RecentIpAddressList", 1));
                fileWriter.AddItem(new XmlFileItemWrite(this.SaveOptions, null, "Options", 1));
                fileWriter.AddItem(new XmlFileItemWrite(this.SaveApplicationOptions, null, "ApplicationOptions", 1));

                // Also used by DlgGenerateZipDiagnose to write a temporary copy, so the target
                // file is not always the settings file.
                fileWriter.WriteFile(fileName);
            }
            catch (Exception ex)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, ex.ToString());
            }
        }

        /// <summary>
        /// Writes the DockPanel layout as XML into the open writer. LoadSettingsDockPanel finds it
        /// again by its DockPanel element.
        /// </summary>
        public void SaveSettingsDockPanel(XmlWriter writer, XmlFileItemWrite parInfo)
        {
            if (this.dockPanel != null)
            {
                this.dockPanel.SaveAsXml(writer.Xml);
            }
        }

        /// <summary>
        /// Writes the window geometry and the current language as attributes. Any exception is
        /// swallowed, so the section may be incomplete but the file is still written.
        /// </summary>
        public void SaveSettingFile(XmlWriter writer, XmlFileItemWrite parInfo)
        {
            try
            {
                this.formUtil.WriteWindowSizeXML(writer.Xml);
                // This attribute is what LanguageSelected relies on: a language chosen at runtime
                // only takes effect through this saved value.
                writer.Xml.WriteAttributeString(XML_Language, this.languageSelection.CurrentLanguage);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Null check, since the field is only set partway through the constructor.
        /// </summary>
        public void SaveLastRecentFile(XmlWriter writer, XmlFileItemWrite parInfo)
        {
            if (this.menuUtilLastRecentIcon != null)
            {
                this.menuUtilLastRecentIcon.WriteXml(writer);
            }
        }

        /// <summary>
        /// Writes the shared recent-IP list, including the two addresses added on each start.
        /// </summary>
        public void SaveLastRecentIpAddresses(XmlWriter writer, XmlFileItemWrite parInfo)
        {
            if (this.lastRecentIpAddresses != null)
            {
                this.lastRecentIpAddresses.WriteXml(writer);
            }
        }

        /// <summary>
        /// Copies the current access level into the option first, then gives the data a fixed list
        /// of option names before WriteXml.
        /// </summary>
        public void SaveOptions(XmlWriter writer, XmlFileItemWrite parInfo)
        {
            OptionData data = Options.PropOptionData;

            if (data != null)
            {
                // Variabel wird ggf. von außen gesetzted, deswegen vorher wieder in den entsprechenden Wert speichern.
                data.userAccessRight.ValidWert = (uint)GlobalAccessValue.Access;

                // The load side passes no such list. LoadOptions hands the whole section to
                // ReadXml.
                StringContainer xmlItemList = new StringContainer();
                xmlItemList.Add("useLan");
                xmlItemList.Add("backgroundLight");
                xmlItemList.Add("showOnlyEditDevies");
                xmlItemList.Add("blinkBackground");
                xmlItemList.Add("userAccessRight");
                xmlItemList.Add("startWithOne");
                xmlItemList.Add("SimplifyTestFunction");
                xmlItemList.Add("AutoOpenLastFile");
                xmlItemList.Add("KnxDeviceAutoGeneration");
                xmlItemList.Add("defaultProjectType");
                xmlItemList.Add("twilightSensorInterval");
                xmlItemList.Add("notOnlyRest");
                xmlItemList.Add("overwriteDaliData");
                xmlItemList.Add("defaultUserName");
                xmlItemList.Add("defaultPassword");
                xmlItemList.Add("defaultMobileUserName");
                xmlItemList.Add("defaultMobilePassword");

                // The list must be set before WriteXml, which follows straight after on the same
                // data object.
                data.SetXmlItemList(xmlItemList);

                data.WriteXml(writer);
            }
        }

        /// <summary>
        /// No null check, unlike the other save callbacks. AppApplicationCenter.ApplicationOptions
        /// must exist when settings are saved.
        /// </summary>
        public void SaveApplicationOptions(XmlWriter writer, XmlFileItemWrite parInfo)
        {
            AppApplicationCenter.ApplicationOptions.WriteXml(writer);
        }

        /// <summary>
        /// Load main settings.
        /// </summary>
        /// <param name="fileName">Add the settings to this file.</param>
        public bool LoadSettings(string fileName, XmlMode parFileMode, bool parOnlySettings)
        {
            // Stays false unless the read succeeds and reports the flag checked below. The
            // constructor reads false as "no usable settings".
            bool retVal = false;

            try
            {
                // A fresh reader on each call, so the first and second pass never share state.
                XmlFileSyrovioRead fileReader = new XmlFileSyrovioRead();

                // The general section is read in both passes, so the language and geometry are
                // known before AddPanels.
                fileReader.AddItem(new XmlFileItemRead(this.LoadSettingFile, null, XML_DemoDataSettings, 1));

                // The dock layout is read only in the full pass, because the deserialize callback
                // is set in AddPanels.
                if (!parOnlySettings)
                {
                    fileReader.AddItem(new XmlFileItemRead(this.LoadSettingsDockPanel, null, XML_DemoDataDockPanel, 1));
                }

                // The recent lists and the options are read in both passes, so MainForm_Load reads
                // them again into the same objects.
                fileReader.AddItem(new XmlFileItemRead(this.LoadLastRecentFile, null, "RecentFileList", 1));
                fileReader.AddItem(new XmlFileItemRead(this.LoadLastRecentIpAddresses, null, "RecentIpAddressList", 1));
                fileReader.AddItem(new XmlFileItemRead(this.LoadOptions, null, "Options", 1));
                fileReader.AddItem(new XmlFileItemRead(this.LoadApplicationOptions, null, "ApplicationOptions", 1));

                // Same password and mode as used by SaveSettings. Both are set before ReadFile.
                fileReader.Password = T_KeyDemoData_Settings;
                fileReader.Mode = parFileMode;

                // Calls each registered callback as its section is found in the file.
                fileReader.ReadFile(fileName);

                // Success means the reader's State carries the MirolorXmlFile flag. A file that
                // opens but lacks this flag still returns false, and the constructor then falls
                // back to matching the UI culture.
                if ((fileReader.State & XmlFileSyrovioRead.ReadState.MirolorXmlFile) == XmlFileSyrovioRead.ReadState.MirolorXmlFile)
                {
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception makes the result false and is logged, so a damaged file counts the
                // same as a missing one in the constructor.
                retVal = false;
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Loading settings error", ex.ToString());
            }

            // Variabel wird ggf. von außen gesetzted, deswegen erst nach dem einlesen den Wert zusammenfassen.
            OptionData data = Options.PropOptionData;

            // Runs whether or not the read succeeded, using whatever the option data holds.
            if (data != null)
            {
                // Adds rights and never removes them. If Access holds right A and the file value
                // holds right B, the result holds A and B. A right missing from the file is not
                // cleared.
                GlobalAccessValue.Access |= (AccessRight)data.userAccessRight.Wert;
            }

            // true only when the reader flag was present, false on a missing, unreadable or
            // unflagged file.
            return retVal;
        }

        /// <summary>
        /// Reads XML nodes until the stream ends or the reader reports the end of this section. On
        /// a DockPanel element it restores the layout through the deserialize callback.
        /// </summary>
        public void LoadSettingsDockPanel(XmlReader reader, XmlFileItemRead parItemRead)
        {
            // The loop stops when Read returns false or isItemEnd becomes true, whichever comes
            // first.
            bool end = false;

            try
            {
                // A null item means nothing is read and the layout stays at its registration
                // defaults.
                if (parItemRead != null)
                {
                    while (!end)
                    {
                        // Read returning false marks the end of the stream, which ends the loop
                        // before the node is looked at.
                        end = !reader.Xml.Read();
                        if (!end)
                        {
                            try
                            {
                                // Only element nodes are checked, so text and end tags are skipped
                                // without side effects.
                                if (reader.Xml.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (reader.Xml.Name == "DockPanel" && this.dockPanel != null)
                                    {
                                        // Restores panel positions. Each persisted entry is mapped
                                        // to a registered panel by m_deserializeDockContent.
                                        this.dockPanel.LoadFromXml(reader.Xml, this.m_deserializeDockContent);
                                    }
                                }

                                // Runs after the element check, so the DockPanel element is
                                // handled before the section end is checked.
                                end |= reader.isItemEnd();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the window geometry into formUtil and the language into the picker. The
        /// constructor applies the language; MainForm_Load applies the geometry through SetToForm.
        /// </summary>
        public void LoadSettingFile(XmlReader reader, XmlFileItemRead parItemRead)
        {
            try
            {
                if (parItemRead != null)
                {
                    // Only stores the values in formUtil. The window changes when SetToForm runs.
                    this.formUtil.ReadWindowSizeXML(reader.Xml);

                    // The current language is passed as the default, so a file without the
                    // Language attribute keeps the language the picker already has.
                    string check = this.languageSelection.CurrentLanguage;
                    reader.Xml.ReadAttrString(XML_Language, ref check, check);
                    this.languageSelection.CurrentLanguage = check;
                }
            }
            catch (Exception ex)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, ex.ToString());
            }
        }

        /// <summary>
        /// Null check as on the save side. In the constructor pass the menu already exists, because
        /// it is created before the first LoadSettings.
        /// </summary>
        public void LoadLastRecentFile(XmlReader reader, XmlFileItemRead parItemRead)
        {
            if (this.menuUtilLastRecentIcon != null)
            {
                this.menuUtilLastRecentIcon.ReadXml(reader);
            }
        }

        /// <summary>
        /// Reads the saved addresses into the same list that the constructor seeded.
        /// </summary>
        public void LoadLastRecentIpAddresses(XmlReader reader, XmlFileItemRead parItemRead)
        {
            if (this.lastRecentIpAddresses != null)
            {
                this.lastRecentIpAddresses.ReadXml(reader);
            }
        }

        /// <summary>
        /// Reads the whole options section. The access right read here is merged into
        /// GlobalAccessValue.Access at the end of LoadSettings.
        /// </summary>
        public void LoadOptions(XmlReader reader, XmlFileItemRead parItemRead)
        {
            OptionData data = Options.PropOptionData;

            if (data != null)
            {
                data.ReadXml(reader, parItemRead);
            }
        }

        /// <summary>
        /// No null check, so ApplicationOptions must exist before settings are loaded.
        /// </summary>
        public void LoadApplicationOptions(XmlReader reader, XmlFileItemRead parItemRead)
        {
            AppApplicationCenter.ApplicationOptions.ReadXml(reader, parItemRead);
        }

        #endregion

        #region Hilfsfunktionen

        /// <summary>
        /// Sets the window title and the enabled or visible state of toolbar items. It uses the
        /// active application (null when none), whether it is online, and whether its unit is an
        /// IoT board. It also gives the device-check control the current application and unit.
        /// </summary>
        private void DlgApplicationStateChange(AppApplication application, string parText, bool parOnline, bool parCloudConnection)
        {
            // The window title comes from the helper's text.
            this.Text = parText;

            // Upload is allowed online, and also with an IoT board even when parOnline is false.
            // For example, IotBoard true and parOnline false still enable Upload.
            bool connectionForUpload = parOnline;

            if (application != null && application.daliUnit != null && application.daliUnit.IotBoard)
            {
                connectionForUpload = true;
            }

            // Applied before the IoT branch below, which does not touch this button again.
            this.toolStripButton_UploadToController.Enabled = connectionForUpload;
            // Compare needs a valid stored configuration, a non-IoT unit and an online connection.
            // A null application always disables it.
            if (application != null && application.bralatixData.configurationValid.Wert && !application.daliUnit.IotBoard)
            {
                this.toolStripButton_CompareConfiguration.Enabled = parOnline;
            }
            else
            {
                this.toolStripButton_CompareConfiguration.Enabled = false;
            }

            // These tools follow the online flag. The IoT branch below may then override
            // PrepareController.
            this.toolStripButton_Sub_PlugPlayMode.Enabled = parOnline;
            this.toolStripButton_Sub_PrepareController.Enabled = parOnline;
            this.toolStripButton_Sub_CheckCommunication.Enabled = parOnline;
            this.toolStripButton_Sub_ChangeMacAddress.Enabled = parOnline;
            this.toolStripButton_Sub_RepairTorverexGateway.Enabled = parOnline;

            // The LAN password is enabled only online for a non-IoT unit whose adapter is named
            // Adapter_USB. Any other adapter, or a missing unit or adapter, disables it.
            if (application != null && application.daliUnit != null && application.daliUnit.adapter != null && application.daliUnit.adapter.XmlName == "Adapter_USB" && !application.daliUnit.IotBoard)
            {
                this.toolStripButton_PasswordLan.Enabled = parOnline;
            }
            else
            {
                this.toolStripButton_PasswordLan.Enabled = false;
            }

            // The IoT branch turns off firmware update, re-upload and configuration password, and
            // enables the IoT submenu only while online. The non-IoT branch does the reverse.
            if (application != null && application.daliUnit != null && application.daliUnit.IotBoard)
            {
                // Overrides the online-based PrepareController value set a few lines above.
                this.toolStripButton_Sub_FirmwareUpdate.Enabled = false;
                this.toolStripButton_Sub_PrepareController.Enabled = false;

                this.toolStripButton_Sub_DaliProIoT.Enabled = parOnline;
                this.toolStripButton_PasswordSet.Enabled = false;

                // Log settings appear only for an IoT board when Experimental access is held.
                if (GlobalAccessValue.CheckAccess(AccessRight.Experimental))
                {
                    this.toolStripButton_SubSub_LogSettings.Visible = true;
                }
                else
                {
                    this.toolStripButton_SubSub_LogSettings.Visible = false;
                }
            }
            else
            {
                // A null application or unit also takes this branch, so these items then follow
                // parOnline.
                this.toolStripButton_Sub_FirmwareUpdate.Enabled = parOnline;
                this.toolStripButton_Sub_PrepareController.Enabled = parOnline;

                this.toolStripButton_Sub_DaliProIoT.Enabled = false;
                this.toolStripButton_PasswordSet.Enabled = parOnline;
                this.toolStripButton_SubSub_LogSettings.Visible = false;
            }
            // Stays false for IoT boards and for a missing application or unit. The clock button
            // is then disabled.
            bool rtcSupport = false;

            // IOT-Device RTC-Update via MQTT
            // Bei der Erkennung von IOT-Devices ist die Info darüber noch nicht bekannt, daher muss das hier gesetzt werden.
            if (application != null && application.daliUnit != null && !application.daliUnit.IotBoard)
            {
                // Example: non-IoT, online and RtcSupported true enable the clock. Going offline
                // disables it.
                rtcSupport = parOnline && application.daliUnit.RtcSupported;
            }

            // Tied to rtcSupport alone, so it is disabled whenever the unit is offline.
            this.toolStripButton_Clock.Enabled = rtcSupport;

            // Without Service access the battery item keeps its earlier Enabled state.
            // TooStripeVisible hides it anyway in that case.
            if (GlobalAccessValue.CheckAccess(AccessRight.Service))
            {
                this.toolStripButton_Sub_DisableBattery.Enabled = rtcSupport;
            }

            // Disconnect is the mirror of parOnline.
            this.toolStripButton_Disconnect.Enabled = parOnline;

            // Connect is enabled offline unless the project is template-only. With no application
            // it follows !parOnline.
            if (application == null || !application.onlyTemplate.Wert)
            {
                this.toolStripButton_Connect.Enabled = !parOnline;
            }
            else
            {
                this.toolStripButton_Connect.Enabled = false;
            }

            // Search and replace-controller depend only on the template flag, not on the online
            // state.
            if (application == null || !application.onlyTemplate.Wert)
            {
                this.toolStripButton_Search.Enabled = true;
                this.toolStripButton_Sub_ReplaceControler.Enabled = true;
            }
            else
            {
                this.toolStripButton_Search.Enabled = false;
                this.toolStripButton_Sub_ReplaceControler.Enabled = false;
            }

            // Null until MainForm_Load creates it. Before that, state changes do not reach the
            // device check.
            if (this.deviceCheck_Manager_Control != null)
            {
                // Passes null for the unit when there is no application, so the control never
                // keeps a stale unit.
                this.deviceCheck_Manager_Control.SetApplication(application);

                if (application != null)
                {
                    this.deviceCheck_Manager_Control.SetDaliUnit(application.daliUnit);
                }
                else
                {
                    this.deviceCheck_Manager_Control.SetDaliUnit(null);
                }
            }

            // Device errors can be viewed whenever a unit exists, online or not.
            if (application != null && application.daliUnit != null)
            {
                this.toolStripButton_Sub_DaliDeviceError.Enabled = true;
            }
            else
            {
                this.toolStripButton_Sub_DaliDeviceError.Enabled = false;
            }

            // The interconnection item is shown only when the unit reports InterconnectionMonitor
            // support.
            if (application != null && application.daliUnit != null && application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.InterconnectionMonitor))
            {
                this.toolStripButton_SubSub_InterconnectionState.Visible = true;
            }
            else
            {
                this.toolStripButton_SubSub_InterconnectionState.Visible = false;
            }
        }

        /// <summary>
        /// Sets visibility by access level. Service access shows the battery and DALI test items;
        /// Experimental access with a Con4 project shows the password, MAC-address and
        /// gateway-repair items. It is called from Load and on access changes, not when the project
        /// changes.
        /// </summary>
        private void TooStripeVisible()
        {
            bool visible = false;
            // One flag serves both items of the first group.
            if (GlobalAccessValue.CheckAccess(AccessRight.Service))
            {
                visible = true;
            }

            this.toolStripButton_Sub_DisableBattery.Visible = visible;
            this.toolStripButton_SubSub_DaliTest.Visible = visible;

            // Checked at call time only. Switching to a project of another type does not call this
            // method, so these items keep the state from the last call.
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            // For example, with Experimental access and a Con4 project, the three items below are
            // shown. Without Experimental, or with no project, they are hidden.
            if (GlobalAccessValue.CheckAccess(AccessRight.Experimental) && application != null && application.DaliProType == TypeFilterDaliPro.Con4)
            {
                visible = true;
            }
            else
            {
                visible = false;
            }

            // Visibility only. DlgApplicationStateChange sets Enabled on the same items.
            this.toolStripButton_PasswordSet.Visible = visible;
            this.toolStripButton_Sub_ChangeMacAddress.Visible = visible;
            this.toolStripButton_Sub_RepairTorverexGateway.Visible = visible;
        }

        /// <summary>
        /// Opens the chosen file through the container. HandlingOpen returns the names to remember
        /// or null, and a null result leaves the recent list unchanged.
        /// </summary>
        private void DlgOpenLastResentFileClick(string parFileName)
        {
            // Also used for the command-line file and for auto-opening the last file at startup.
            string[] fileNames = AppApplicationCenter.applicationContainer.HandlingOpen(parFileName);

            if (fileNames != null)
            {
                for (int i = 0; i < fileNames.Length; i++)
                {
                    this.menuUtilLastRecentIcon.AddText(fileNames[i]);
                }
            }
        }

        /// <summary>
        /// The string argument is not used; the container's second HandlingOpen flag is what
        /// differs from the Open button.
        /// </summary>
        private void DlgOpenUploadFolderClick(string parDummy)
        {
            // Same null-or-names handling as the other open paths.
            string[] fileNames = AppApplicationCenter.applicationContainer.HandlingOpen(false, true);

            if (fileNames != null)
            {
                for (int i = 0; i < fileNames.Length; i++)
                {
                    this.menuUtilLastRecentIcon.AddText(fileNames[i]);
                }
            }
        }

        #endregion

        #region Evenets Menu
        /// <summary>
        /// The first argument is true here but false in MainForm_Load's startup call.
        /// </summary>
        private void toolStripButton_New_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingNew(true, true, false);
        }

        /// <summary>
        /// The open dialog may return several names, and each one is added to the recent list.
        /// </summary>
        private void toolStripButton_Open_Click(object sender, System.EventArgs e)
        {
            string[] fileNames = AppApplicationCenter.applicationContainer.HandlingOpen(false, false);

            if (fileNames != null)
            {
                for (int i = 0; i < fileNames.Length; i++)
                {
                    this.menuUtilLastRecentIcon.AddText(fileNames[i]);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first. Cancel does nothing, and names opened this way are not
        /// added to the recent list.
        /// </summary>
        private void toolStripButton_OpenAsTemplate_Click(object sender, System.EventArgs e)
        {
            // Opens with the first HandlingOpen flag set, which the normal Open button leaves
            // false.
            if (MessageBox.Show(Resource.GetString("IDS_I_OpenTemplate"), string.Empty, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                AppApplicationCenter.applicationContainer.HandlingOpen(true, false);
            }
        }

        /// <summary>
        /// Loads the configuration from the connected device through the container.
        /// </summary>
        private void toolStripButton_LoadConfigFromController_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingOpenFromDevice();
        }

        /// <summary>
        /// The name returned by HandlingSave goes straight into the recent list.
        /// </summary>
        private void toolStripButton_Save_Click(object sender, System.EventArgs e)
        {
            string fileName = AppApplicationCenter.applicationContainer.HandlingSave();
            this.menuUtilLastRecentIcon.AddText(fileName);
        }

        /// <summary>
        /// Same as Save, with the name returned by HandlingSaveAs.
        /// </summary>
        private void toolStripButton_SaveAs_Click(object sender, System.EventArgs e)
        {
            string fileName = AppApplicationCenter.applicationContainer.HandlingSaveAs();
            this.menuUtilLastRecentIcon.AddText(fileName);
        }

        /// <summary>
        /// Enabled by DlgApplicationStateChange only when the project is not template-only.
        /// </summary>
        private void toolStripButton_Search_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingSearch();
        }

        private void toolStripButton_Connect_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingConnect();
        }

        private void toolStripButton_Disconnect_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingDisconnect();
        }

        private void toolStripButton_UploadToController_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingUpload();
        }

        private void toolStripButton_CompareConfiguration_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingCompare();
        }

        /// <summary>
        /// Any exception from the wiring dialog is swallowed, so the click just has no effect.
        /// </summary>
        private void toolStripButton_VirtualWiring_Click(object sender, System.EventArgs e)
        {
            try
            {
                VirtualWiringManager.OpenDialog(this);
            }
            catch
            {
            }
        }

        private void toolStripButton_PasswordSet_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingPasswordSet();
        }

        private void toolStripButton_PasswordLan_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingLanPasswordSet();
        }

        private void toolStripButton_Clock_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingClockChange();
        }

        /// <summary>
        /// Only sets the manager's flag and logs that a restart is needed. The message tells the
        /// user the default layout returns after a restart.
        /// </summary>
        private void toolStripButton_ResetPanelLayout_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before the messages, so the request stays in place even if
                // logging throws.
                twManager.RestoreDefaultLayout = true;
                Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_RestartSoftwareRestoreLayout"));
                Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Reset Layout");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the About dialog pages, passing the active unit or null. Any exception is
        /// swallowed and no dialog appears.
        /// </summary>
        private void toolStripButton_About_Click(object sender, EventArgs e)
        {
            try
            {
                // Stays null without a project or unit. The unit page and the IoT feature page
                // both receive this value.
                DaliUnit_BaseExtended dali = null;
                if (AppApplicationCenter.applicationContainer != null)
                {
                    AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

                    if (application != null && application.daliUnit != null)
                    {
                        dali = application.daliUnit;
                    }
                }

                // Pages appear in the order they are added.
                AboutForm aboutForm = new AboutForm();

                // UseShortFirmwareVersion is set before the page is added.
                AboutPage_AboutDaliUnit aboutPageDaliUnit = new AboutPage_AboutDaliUnit();
                aboutPageDaliUnit.DaliUnitAboutDaliUnit = dali;
                aboutPageDaliUnit.UseShortFirmwareVersion = true;
                aboutForm.AddPage(aboutPageDaliUnit);

                // The diagnose page is built by MakeDiagnoseAboutPage, which attaches
                // DlgGenerateZipDiagnose to it.
                AboutPage_Diagnose aboutPageDiagnose = this.MakeDiagnoseAboutPage();
                aboutForm.AddPage(aboutPageDiagnose);
                AboutPage_Privacy aboutPagePrivacy = new AboutPage_Privacy();
                aboutForm.AddPage(aboutPagePrivacy);
                AboutPage_EULA aboutPageEULA = new AboutPage_EULA();
                aboutForm.AddPage(aboutPageEULA);
                AboutPage_LicenseOss aboutPageLOss = new AboutPage_LicenseOss();
                aboutForm.AddPage(aboutPageLOss);

                AboutPage_Release aboutPageRelease = new AboutPage_Release();
                aboutForm.AddPage(aboutPageRelease);

                // The IoT feature page gets the unit and the Direkt connection mode.
                AboutPage_DeviceFeatureIot aboutPageDfeatureIot = new AboutPage_DeviceFeatureIot();
                aboutPageDfeatureIot.SetData(dali, AboutPage_DeviceFeatureIot.TypeConnectionMode.Direkt);
                aboutForm.AddPage(aboutPageDfeatureIot);

                AboutPage_ServiceMode aboutPageService = new AboutPage_ServiceMode();
                aboutForm.AddPage(aboutPageService);

                // Modal with this form as owner, so the main window is blocked until the dialog
                // closes.
                aboutForm.ShowDialog(this);
            }
            catch
            {
            }
        }

        private void toolStripButton_Sub_ReplaceControler_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingReplaceDaliUnit();
        }

        private void toolStripButton_Sub_PlugPlayMode_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingResetToPlugPlay();
        }

        /// <summary>
        /// Uses the container's current unit. The menu item is only visible and enabled under the
        /// Service and RTC conditions set elsewhere.
        /// </summary>
        private void toolStripButton_Sub_DisableBattery_Click(object sender, System.EventArgs e)
        {
            RtcClockData.DisableBattery(AppApplicationCenter.applicationContainer.ActualDalilUnit);
        }

        /// <summary>
        /// Enabled only online and for non-IoT units.
        /// </summary>
        private void toolStripButton_Sub_FirmwareUpdate_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.FirmwareUpdate();
        }

        private void toolStripButton_Sub_SimulateUpload_Click(object sender, EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingSimulateUpload();
        }

        private void toolStripButton_Sub_PrepareController_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingUploadOnlyBinaryConfiguration();
        }

        private void toolStripButton_Sub_CleanUpProject_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.HandlingCleanUpProject();
        }

        private void toolStripButton_Sub_CheckCommunication_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.CheckCommunication();
        }

        private void toolStripButton_Sub_CheckDaliCommunication_Click(object sender, System.EventArgs e)
        {
            AppApplicationCenter.applicationContainer.CheckDaliCommunication();
        }

        /// <summary>
        /// Checks that the container holds at least one project before asking for the active one.
        /// </summary>
        private void toolStripButton_Sub_ChangeMacAddress_Click(object sender, System.EventArgs e)
        {
            // Both checks must pass; otherwise the click does nothing.
            if (AppApplicationCenter.applicationContainer.Count > 0)
            {
                AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

                if (application != null)
                {
                    // Reads the DaliUnit property here, where other handlers use the daliUnit
                    // field.
                    DaliUnit_Base dli = application.DaliUnit;

                    RepearSerialNumberForm repireSnForm = new RepearSerialNumberForm();
                    repireSnForm.SetData(dli);
                    repireSnForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same guard pattern as the MAC-address handler, but the form gets the whole application.
        /// </summary>
        private void toolStripButton_Sub_RepairTorverexGateway_Click(object sender, EventArgs e)
        {
            if (AppApplicationCenter.applicationContainer.Count > 0)
            {
                AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

                if (application != null)
                {
                    RepearEcuGatewayForm repireGwForm = new RepearEcuGatewayForm();
                    repireGwForm.SetData(application);
                    repireGwForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the device error dialog for the active unit, and does nothing without a project or
        /// unit.
        /// </summary>
        private void toolStripButton_Sub_DaliDeviceError_Click(object sender, EventArgs e)
        {
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            if (application != null && application.daliUnit != null)
            {
                DeviceErrorContainerForm f = new DeviceErrorContainerForm();
                f.SetData(application.daliUnit);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the options dialog with no owner. Its values are saved with the settings on close.
        /// </summary>
        private void toolStripButton_Sub_Settings_Click(object sender, EventArgs e)
        {
            OptionForm f = new OptionForm();
            f.ShowDialog();
        }

        /// <summary>
        /// Looks up the unit's element named RestDeviceAdapter. If the element is missing or of
        /// another type, or CheckConnection returns false, nothing happens and no message is shown.
        /// </summary>
        private void toolStripButton_SubSub_RemoteAccess_Click(object sender, EventArgs e)
        {
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            if (application != null && application.daliUnit != null && application.daliUnit != null)
            {
                // The as cast gives null for any other element type, and the null check below then
                // stops the handler.
                RestDeviceAdapter adapter = application.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;

                if (adapter != null)
                {
                    // The connection is checked before the dialog opens, so a dialog never opens
                    // on an unreachable adapter.
                    if (adapter.CheckConnection())
                    {
                        IotRemoteAccessForm remoteAccess = new IotRemoteAccessForm();
                        remoteAccess.SetData(adapter);
                        remoteAccess.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Same adapter lookup and connection check as the remote-access handler, then the cloud
        /// configuration dialog opens.
        /// </summary>
        private void toolStripButton_SubSub_MqttSettings_Click(object sender, EventArgs e)
        {
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            if (application != null && application.daliUnit != null && application.daliUnit != null)
            {
                RestDeviceAdapter adapter = application.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;

                if (adapter != null)
                {
                    if (adapter.CheckConnection())
                    {
                        IotCloudConfig config = new IotCloudConfig();
                        config.SetData(adapter);
                        config.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Same adapter lookup and connection check, then the REST interface dialog opens.
        /// </summary>
        private void toolStripButton_SubSub_RestInterface_Click(object sender, EventArgs e)
        {
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            if (application != null && application.daliUnit != null && application.daliUnit != null)
            {
                RestDeviceAdapter adapter = application.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;

                if (adapter != null)
                {
                    if (adapter.CheckConnection())
                    {
                        IotRestInterfaceForm restInterfaceForm = new IotRestInterfaceForm();
                        restInterfaceForm.SetData(adapter);
                        restInterfaceForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Opens only for an IoT board. The next four handlers follow the same pattern.
        /// </summary>
        private void toolStripButton_SubSub_LogSettings_Click(object sender, EventArgs e)
        {
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            // A null application or unit, or a non-IoT unit, makes the click do nothing.
            if (application != null && application.daliUnit != null && application.daliUnit.IotBoard)
            {
                LogSettingsForm f = new LogSettingsForm();
                // The as cast gives the form null when the unit is not a DaliUnit_Professional_2P.
                f.SetData(application.daliUnit as DaliUnit_Professional_2P);

                f.ShowDialog();
            }
        }

        /// <summary>
        /// IoT-only, same pattern; opens the log file download dialog.
        /// </summary>
        private void toolStripButton_SubSub_LogFileDownload_Click(object sender, EventArgs e)
        {
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            if (application != null && application.daliUnit != null && application.daliUnit.IotBoard)
            {
                FileDownloadForm f = new FileDownloadForm();
                f.SetData(application.daliUnit as DaliUnit_Professional_2P);

                f.ShowDialog();
            }
        }

        /// <summary>
        /// IoT-only, same pattern; opens the device restart dialog.
        /// </summary>
        private void toolStripButton_SubSub_FwRestart_Click(object sender, EventArgs e)
        {
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            if (application != null && application.daliUnit != null && application.daliUnit.IotBoard)
            {
                DeviceRestartForm f = new DeviceRestartForm();
                f.SetData(application.daliUnit as DaliUnit_Professional_2P);

                f.ShowDialog();
            }
        }

        /// <summary>
        /// IoT-only, same pattern. Its menu visibility is set by TooStripeVisible under Service
        /// access.
        /// </summary>
        private void toolStripButton_SubSub_DaliTest_Click(object sender, EventArgs e)
        {
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            if (application != null && application.daliUnit != null && application.daliUnit.IotBoard)
            {
                DaliTestForm f = new DaliTestForm();
                f.SetData(application.daliUnit as DaliUnit_Professional_2P);

                f.ShowDialog();
            }
        }

        /// <summary>
        /// IoT-only, same pattern. DlgApplicationStateChange shows the item only when the unit
        /// supports interconnection monitoring.
        /// </summary>
        private void toolStripButton_SubSub_InterconnectionState_Click(object sender, EventArgs e)
        {
            AppApplication application = AppApplicationCenter.applicationContainer.GetActualApplication();

            if (application != null && application.daliUnit != null && application.daliUnit.IotBoard)
            {
                InterconnectionTestForm f = new InterconnectionTestForm();
                f.SetData(application.daliUnit as DaliUnit_Professional_2P);

                f.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the panel visibility from the menu check states
        /// </summary>
        private void MenuInitDefault()
        {
            // Called only from MainForm_Load when no settings file exists, before any MenuUpdate.
            // The designer sets no Checked value on these items, so each call asks SetPanalVisible
            // to hide its panel, and the panels start hidden until ticked in the panels drop-down.
            this.SetPanalVisible(this.toolStripMenuItem_Report.Checked, "Report");
            this.SetPanalVisible(this.toolStripMenuItem_Report.Checked, "Scene");
            this.SetPanalVisible(this.toolStripMenuItem_Report.Checked, "DeviceTitelLocation");
            this.SetPanalVisible(this.toolStripMenuItem_Spy.Checked, "Spy");
            this.SetPanalVisible(this.toolStripMenuItem_Statistic.Checked, "Statistic");

            this.SetPanalVisible(this.toolStripMenuItem_ControlGearTerminal.Checked, "Control Gear Terminal");
            this.SetPanalVisible(this.toolStripMenuItem_ControlGearEd2Terminal.Checked, "Control Gear Ed2 Terminal");
            this.SetPanalVisible(this.toolStripMenuItem_InputDevicev0Terminal.Checked, "Input Device v0 Terminal");
            this.SetPanalVisible(this.toolStripMenuItem_InputDeviceEd2Terminal.Checked, "Input Device Ed2 Terminal");
        }

        /// <summary>
        /// Get panel access right and update menu points
        /// </summary>
        private void MenuUpdate()
        {
            // First pass: the five access-gated panels' menu items are shown only while the panel
            // exists and its rmc.isValid() holds. The other panels' items keep their designer
            // visibility.
            if (this.IsPanelAccessLevelValid("Spy"))
            {
                this.toolStripMenuItem_Spy.Visible = true;
            }
            else
            {
                this.toolStripMenuItem_Spy.Visible = false;
            }

            if (this.IsPanelAccessLevelValid("Control Gear Terminal"))
            {
                this.toolStripMenuItem_ControlGearTerminal.Visible = true;
            }
            else
            {
                this.toolStripMenuItem_ControlGearTerminal.Visible = false;
            }

            if (this.IsPanelAccessLevelValid("Control Gear Ed2 Terminal"))
            {
                this.toolStripMenuItem_ControlGearEd2Terminal.Visible = true;
            }
            else
            {
                this.toolStripMenuItem_ControlGearEd2Terminal.Visible = false;
            }

            if (this.IsPanelAccessLevelValid("Input Device v0 Terminal"))
            {
                this.toolStripMenuItem_InputDevicev0Terminal.Visible = true;
            }
            else
            {
                this.toolStripMenuItem_InputDevicev0Terminal.Visible = false;
            }

            if (this.IsPanelAccessLevelValid("Input Device Ed2 Terminal"))
            {
                this.toolStripMenuItem_InputDeviceEd2Terminal.Visible = true;
            }
            else
            {
                this.toolStripMenuItem_InputDeviceEd2Terminal.Visible = false;
            }

            // Second pass: each check mark is set from whether the panel is currently shown, so
            // menu and layout match after a load or access change.
            if (this.IsPanalVisible("Report"))
            {
                this.toolStripMenuItem_Report.Checked = true;
            }
            else
            {
                this.toolStripMenuItem_Report.Checked = false;
            }

            if (this.IsPanalVisible("Scene"))
            {
                this.toolStripMenuItem_Scene.Checked = true;
            }
            else
            {
                this.toolStripMenuItem_Scene.Checked = false;
            }

            if (this.IsPanalVisible("DeviceTitelLocation"))
            {
                this.toolStripMenuItem_ZonePresentation.Checked = true;
            }
            else
            {
                this.toolStripMenuItem_ZonePresentation.Checked = false;
            }

            if (this.IsPanalVisible("Spy"))
            {
                this.toolStripMenuItem_Spy.Checked = true;
            }
            else
            {
                this.toolStripMenuItem_Spy.Checked = false;
            }

            if (this.IsPanalVisible("Statistic"))
            {
                this.toolStripMenuItem_Statistic.Checked = true;
            }
            else
            {
                this.toolStripMenuItem_Statistic.Checked = false;
            }

            if (this.IsPanalVisible("Control Gear Terminal"))
            {
                this.toolStripMenuItem_ControlGearTerminal.Checked = true;
            }
            else
            {
                this.toolStripMenuItem_ControlGearTerminal.Checked = false;
            }

            if (this.IsPanalVisible("Control Gear Ed2 Terminal"))
            {
                this.toolStripMenuItem_ControlGearEd2Terminal.Checked = true;
            }
            else
            {
                this.toolStripMenuItem_ControlGearEd2Terminal.Checked = false;
            }

            if (this.IsPanalVisible("Input Device v0 Terminal"))
            {
                this.toolStripMenuItem_InputDevicev0Terminal.Checked = true;
            }
            else
            {
                this.toolStripMenuItem_InputDevicev0Terminal.Checked = false;
            }

            if (this.IsPanalVisible("Input Device Ed2 Terminal"))
            {
                this.toolStripMenuItem_InputDeviceEd2Terminal.Checked = true;
            }
            else
            {
                this.toolStripMenuItem_InputDeviceEd2Terminal.Checked = false;
            }
        }

        /// <summary>
        /// Panel visible on/off
        /// </summary>
        private void ToolStripMenuItem_Report_Click(object sender, EventArgs e)
        {
            // Each panel menu item sends itself as sender and its panel ID to TogglePanel.
            this.TogglePanel(sender, "Report");
        }

        private void toolStripMenuItem_Scene_Click(object sender, EventArgs e)
        {
            this.TogglePanel(sender, "Scene");
        }

        private void toolStripMenuItem_ZonePresentation_Click(object sender, EventArgs e)
        {
            this.TogglePanel(sender, "DeviceTitelLocation");
        }

        private void ToolStripMenuItem_Spy_Click(object sender, EventArgs e)
        {
            this.TogglePanel(sender, "Spy");
        }

        private void ToolStripMenuItem_Statistic_Click(object sender, EventArgs e)
        {
            this.TogglePanel(sender, "Statistic");
        }

        private void toolStripMenuItem_ControlGearTerminal_Click(object sender, EventArgs e)
        {
            this.TogglePanel(sender, "Control Gear Terminal");
        }

        private void toolStripMenuItem_ControlGearEd2Terminal_Click(object sender, EventArgs e)
        {
            this.TogglePanel(sender, "Control Gear Ed2 Terminal");
        }

        private void toolStripMenuItem_InputDevicev0Terminal_Click(object sender, EventArgs e)
        {
            this.TogglePanel(sender, "Input Device v0 Terminal");
        }

        private void toolStripMenuItem_InputDeviceEd2Terminal_Click(object sender, EventArgs e)
        {
            this.TogglePanel(sender, "Input Device Ed2 Terminal");
        }

        /// <summary>
        /// Flips the clicked item's check mark, then makes the panel match it. A sender that is not
        /// a ToolStripMenuItem changes nothing.
        /// </summary>
        private void TogglePanel(object sender, string panelName)
        {
            ToolStripMenuItem menu = sender as ToolStripMenuItem;

            if (menu != null)
            {
                menu.Checked = !menu.Checked;
                this.SetPanalVisible(menu.Checked, panelName);
            }
        }

        /// <summary>
        /// Shows or hides a panel only when its current state differs from the one requested. An
        /// unknown ID is a no-op.
        /// </summary>
        private void SetPanalVisible(bool visible, string panelName)
        {
            // Stays false for an unknown panel, but only the branch below uses it.
            bool hidden = false;
            ToolWindow panel = twManager.GetPanelById(panelName);

            if (panel != null)
            {
                hidden = panel.IsHidden;
                // visible == hidden means the panel is in the wrong state. For example, visible
                // true and IsHidden true calls Show; visible true and IsHidden false does nothing.
                if (visible == hidden)
                {
                    if (visible)
                    {
                        twManager.GetPanelById(panelName).Show();
                    }
                    else
                    {
                        twManager.GetPanelById(panelName).Hide();
                    }
                }
            }
        }

        /// <summary>
        /// A missing panel counts as not visible, so its menu item is unchecked in MenuUpdate.
        /// </summary>
        private bool IsPanalVisible(string panelName)
        {
            ToolWindow panel = twManager.GetPanelById(panelName);

            // Visible means registered and not hidden.
            return (panel != null && !panel.IsHidden) ? true : false;
        }

        /// <summary>
        /// A missing panel counts as not permitted, so its menu item is hidden in MenuUpdate.
        /// </summary>
        private bool IsPanelAccessLevelValid(string panelName)
        {
            ToolWindow panel = twManager.GetPanelById(panelName);

            // The access check is done by the panel's rmc object, set when the panel is registered
            // in AddPanels.
            return (panel != null && panel.rmc.isValid()) ? true : false;
        }

        /// <summary>
        /// Menu
        /// </summary>
        private void connectUsbToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void connectLanToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void recentFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Attaches DlgGenerateZipDiagnose to the diagnose page, which calls it with the zip to
        /// fill.
        /// </summary>
        private Common.Controls.AboutPage_Diagnose MakeDiagnoseAboutPage()
        {
            Common.Controls.AboutPage_Diagnose aboutPageDiagnose = new Common.Controls.AboutPage_Diagnose();
            // The page stores the delegate. Nothing is collected until the page calls it.
            aboutPageDiagnose.dlgGenerateZipDiagnose = this.DlgGenerateZipDiagnose;

            return aboutPageDiagnose;
        }

        /// <summary>
        /// Fills the diagnose zip with log, upload, spy and broken-update files, both the stored
        /// and a freshly saved settings file, a unit info text and the current project file. Each
        /// of the last three groups has its own try, so one failure only leaves that group out.
        /// </summary>
        private void DlgGenerateZipDiagnose(Common.ZipFiles zipDiagnose)
        {
            string fileName = string.Empty;
            string outSubFolder = string.Empty;
            // Set together with the entry types before any AddFile call, so every entry below uses
            // them.
            zipDiagnose.ConvertFileName = true;

            // Damit auch UserData hinzugefügt werden zusätzlich "| EntryType.ProjectFile" als Parameter.
            zipDiagnose.FileTypesToAdd = EntryType.Normal | EntryType.ProjectFile | EntryType.SystemInfo;

            // Wildcard patterns gather every matching file from each folder into its own subfolder
            // of the zip.
            zipDiagnose.AddFile(Path.Combine(ProtocolCenter.LogFilePath, "*.csv"), "log", false, true);
            zipDiagnose.AddFile(Path.Combine(BralatixDataUpload.GetUploadFolder(), "*.osrdpc2u"), "upload", false, true);
            // Reads the spy panel's file path, so AddPanels must have set panelSpy before the
            // diagnose page is used.
            zipDiagnose.AddFile(Path.Combine(this.panelSpy.OnlineSpyFile.FilePath, "*.spy"), "spy", false, true);

            //// Brocken update files
            string fWupDataBrocken = AppApplicationCenter.GetBrockenFilePath();

            // The broken-update folder is added only when it exists.
            if (Directory.Exists(fWupDataBrocken))
            {
                zipDiagnose.AddFile(Path.Combine(fWupDataBrocken, "*.osrdpc2u"), "brocken", false, true);
            }

            // Settings
            try
            {
                // The stored file and a current copy both go into the settings subfolder.
                outSubFolder = "settings";

                // The settings file as it is on disk, saved at the last close.
                zipDiagnose.AddFile(this.fileNameSettings, outSubFolder, false, false);

                // create secure settings file for support (Mantis #723)
                fileName = Path.Combine(Path.GetTempPath(), "Settings.activ.xml");
                // Writes the in-memory settings to a temp file with the same crypt mode and
                // password as the real settings file, so the zip also holds the state of the
                // running session.
                this.SaveSettings(fileName, XmlMode.Crypt);

                // The two temp files are added with true as the third argument, where the settings
                // file on disk passes false.
                zipDiagnose.AddFile(fileName, outSubFolder, true, false);
            }
            catch
            {
            }

            // DaliUnit
            try
            {
                // Skipped when there is no current unit. Otherwise its diagnostic text is written
                // to a temp file and added under info.
                DaliUnit_BaseExtended dali = AppApplicationCenter.applicationContainer.ActualDalilUnit;

                if (dali != null)
                {
                    fileName = Path.Combine(Path.GetTempPath(), "DaliUnitInfo.txt");
                    // The unit writes its own diagnostic text to the temp path.
                    dali.WriteDiagnosticFile(fileName);

                    outSubFolder = "info";
                    zipDiagnose.AddFile(fileName, outSubFolder, true, false);
                }
            }
            catch
            {
            }

            // Professional configuration file
            try
            {
                outSubFolder = "professional";

                // The project file is added only when the active project has a file name.
                fileName = AppApplicationCenter.applicationContainer.GetActualApplicationFileName();

                // An unsaved project without a file name is left out of the zip.
                if (fileName != string.Empty)
                {
                    // The project is saved before it is added, so the zip holds its current state.
                    AppApplicationCenter.applicationContainer.HandlingSave();
                    zipDiagnose.AddFile(fileName, outSubFolder, false, false, EntryType.ProjectFile);
                }
            }
            catch
            {
            }
        }
        #endregion

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer container. The message timer is created with it, and Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip mnusMainTop;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem connectUsbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem menuSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuUpload2Controller;
        private System.Windows.Forms.ToolStripMenuItem mergeprojectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createprojectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemView;
        private System.Windows.Forms.ToolStripSeparator menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItemToolBar;
        private System.Windows.Forms.ToolStripMenuItem menuItemStatusBar;
        private System.Windows.Forms.ToolStripSeparator menuItem2;
        private System.Windows.Forms.ToolStripMenuItem resetPanelLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAboutApp;
        /// <summary>
        /// Passed to the state helper in the constructor. Its Flow layout wraps buttons onto
        /// further rows when the window is narrow.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolsMainTop;
        private System.Windows.Forms.ToolStripButton toolStripButton_Open;
        private System.Windows.Forms.ToolStripButton toolStripButton_Save;
        private System.Windows.Forms.ToolStripButton toolStripButton_New;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton_LoadConfigFromController;
        private System.Windows.Forms.ToolStripButton toolStripButton_Clock;
        private System.Windows.Forms.ToolStripButton toolStripButton_Connect;
        private System.Windows.Forms.ToolStripButton toolStripButton_Disconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton_PasswordSet;
        private System.Windows.Forms.ToolStripButton toolStripButton_PasswordLan;
        private System.Windows.Forms.ToolStripButton toolStripButton_UploadToController;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_ClearAssignment;
        private System.Windows.Forms.ToolStripButton toolStripButton_ResetPanelLayout;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton_PanelsSet;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton_Language;
        private System.Windows.Forms.ToolStripButton toolStripButton_About;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Master;
        private System.Windows.Forms.StatusStrip sbMainBottom;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripProgressBar pb_Status;
        /// <summary>
        /// Drives ChangeMessageCenter.Action on each tick. MainForm_Load enables it, and the
        /// designer sets a 10 ms interval.
        /// </summary>
        private System.Windows.Forms.Timer timerMessages;
        private System.Windows.Forms.ToolStripMenuItem connectLanToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Status area in the first table row. The constructor changes some of its designer
        /// settings at runtime.
        /// </summary>
        private Common.Controls.StatusControl applicationStatus;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Host of all tool windows. AddPanels hands it to the manager, and its layout is saved and
        /// restored as XML.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Report;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Spy;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton_LastResentFiles;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Statistic;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Scene;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton_Tools;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_PlugPlayMode;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_DisableBattery;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_FirmwareUpdate;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_ReplaceControler;
        private System.Windows.Forms.ToolStripButton toolStripButton_OpenAsTemplate;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_PrepareController;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_CleanUpProject;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ControlGearTerminal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_InputDevicev0Terminal;
        /// <summary>
        /// Hidden test button; its click handler does nothing.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ZonePresentation;
        private System.Windows.Forms.ToolStripButton toolStripButton_CompareConfiguration;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_Settings;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_CheckCommunication;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_CheckDaliCommunication;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_ChangeMacAddress;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_RepairTorverexGateway;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ControlGearEd2Terminal;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_SimulateUpload;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_DaliDeviceError;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_Sub_DaliProIoT;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_SubSub_LogSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_SubSub_LogFileDownload;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_SubSub_FwRestart;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_SubSub_DaliTest;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_SubSub_InterconnectionState;
        private System.Windows.Forms.ToolStripButton toolStripButton_VirtualWiring;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_SubSub_RemoteAccess;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_SubSub_MqttSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_InputDeviceEd2Terminal;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_SubSub_RestInterface;

        /// <summary>
        /// Disposes the designer container (and with it the timer) only on explicit disposal, then
        /// lets the base form dispose its controls.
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
        /// Builds the layout: a hidden menu strip, a flow toolbar, a status strip at the bottom,
        /// and a one-column table. The table holds the status control in an auto-sized first row
        /// and the DockPanel in a second row that fills the rest. It also connects each click
        /// handler and the form's Load and FormClosing events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient8 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient9 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.mnusMainTop = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.connectUsbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectLanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpload2Controller = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeprojectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createprojectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.resetPanelLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAboutApp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMainTop = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Open = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_LastResentFiles = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton_LoadConfigFromController = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_OpenAsTemplate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Search = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Connect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Disconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Tools = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton_Sub_ReplaceControler = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_PlugPlayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_DisableBattery = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_FirmwareUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_SimulateUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_PrepareController = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_CleanUpProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_CheckCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_CheckDaliCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_ChangeMacAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_RepairTorverexGateway = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_DaliDeviceError = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_DaliProIoT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_SubSub_RemoteAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_SubSub_MqttSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_SubSub_RestInterface = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_SubSub_LogSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_SubSub_LogFileDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_SubSub_FwRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_SubSub_DaliTest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_SubSub_InterconnectionState = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_UploadToController = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CompareConfiguration = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_VirtualWiring = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_PasswordSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PasswordLan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PanelsSet = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem_Report = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Scene = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ZonePresentation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Statistic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Spy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ControlGearTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ControlGearEd2Terminal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_InputDevicev0Terminal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_InputDeviceEd2Terminal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Clock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_ResetPanelLayout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Language = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton_About = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator_ClearAssignment = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator_Master = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.sbMainBottom = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pb_Status = new System.Windows.Forms.ToolStripProgressBar();
            this.timerMessages = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.applicationStatus = new Common.Controls.StatusControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnusMainTop.SuspendLayout();
            this.toolsMainTop.SuspendLayout();
            this.sbMainBottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // mnusMainTop
            //
            this.mnusMainTop.BackColor = System.Drawing.Color.Transparent;
            this.mnusMainTop.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnusMainTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.menuSettings,
            this.menuItemView,
            this.helpToolStripMenuItem});
            this.mnusMainTop.Location = new System.Drawing.Point(0, 0);
            this.mnusMainTop.Name = "mnusMainTop";
            this.mnusMainTop.Size = new System.Drawing.Size(1028, 24);
            this.mnusMainTop.TabIndex = 5;
            this.mnusMainTop.Text = "menuStrip1";
            this.mnusMainTop.Visible = false;
            //
            // mnuFile
            //
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectUsbToolStripMenuItem,
            this.connectLanToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.toolStripSeparator5,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.newToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator3,
            this.recentFilesToolStripMenuItem,
            this.toolStripSeparator7,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.ShortcutKeys = System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt;
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "File";
            //
            // connectUsbToolStripMenuItem
            //
            this.connectUsbToolStripMenuItem.Name = "connectUsbToolStripMenuItem";
            this.connectUsbToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.connectUsbToolStripMenuItem.Text = "Connect USB";
            this.connectUsbToolStripMenuItem.Click += new System.EventHandler(this.connectUsbToolStripMenuItem_Click);
            //
            // connectLanToolStripMenuItem
            //
            this.connectLanToolStripMenuItem.Name = "connectLanToolStripMenuItem";
            this.connectLanToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.connectLanToolStripMenuItem.Text = "Connect LAN";
            this.connectLanToolStripMenuItem.Click += new System.EventHandler(this.connectLanToolStripMenuItem_Click);
            //
            // disconnectToolStripMenuItem
            //
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(142, 6);
            //
            // openToolStripMenuItem
            //
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.openToolStripMenuItem.Text = "Open ";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            //
            // saveToolStripMenuItem
            //
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            //
            // saveAsToolStripMenuItem
            //
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.saveAsToolStripMenuItem.Text = "Save as";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            //
            // newToolStripMenuItem
            //
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.newToolStripMenuItem.Text = "New Project";
            this.newToolStripMenuItem.ToolTipText = "New project";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            //
            // closeToolStripMenuItem
            //
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.closeToolStripMenuItem.Text = "Close Project";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(142, 6);
            //
            // recentFilesToolStripMenuItem
            //
            this.recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            this.recentFilesToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.recentFilesToolStripMenuItem.Text = "Recent files";
            this.recentFilesToolStripMenuItem.Click += new System.EventHandler(this.recentFilesToolStripMenuItem_Click);
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(142, 6);
            //
            // mnuExit
            //
            this.mnuExit.Image = ((System.Drawing.Image)(resources.GetObject("mnuExit.Image")));
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
            this.mnuExit.Size = new System.Drawing.Size(145, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.ToolTipText = "Exit application";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            //
            // menuSettings
            //
            this.menuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUpload2Controller,
            this.mergeprojectToolStripMenuItem,
            this.createprojectToolStripMenuItem});
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt;
            this.menuSettings.Size = new System.Drawing.Size(61, 20);
            this.menuSettings.Text = "&Settings";
            //
            // mnuUpload2Controller
            //
            this.mnuUpload2Controller.Name = "mnuUpload2Controller";
            this.mnuUpload2Controller.Size = new System.Drawing.Size(291, 22);
            this.mnuUpload2Controller.Text = "Upload to SYROVIO professional";
            //
            // mergeprojectToolStripMenuItem
            //
            this.mergeprojectToolStripMenuItem.Name = "mergeprojectToolStripMenuItem";
            this.mergeprojectToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.mergeprojectToolStripMenuItem.Text = "Merge project with DALI installation";
            this.mergeprojectToolStripMenuItem.ToolTipText = "Merge project with DALI installation";
            //
            // createprojectToolStripMenuItem
            //
            this.createprojectToolStripMenuItem.Name = "createprojectToolStripMenuItem";
            this.createprojectToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.createprojectToolStripMenuItem.Text = "Create new project from DALI installation";
            //
            // menuItemView
            //
            this.menuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.menuItemToolBar,
            this.menuItemStatusBar,
            this.menuItem2,
            this.resetPanelLayoutToolStripMenuItem});
            this.menuItemView.MergeIndex = 1;
            this.menuItemView.Name = "menuItemView";
            this.menuItemView.Size = new System.Drawing.Size(44, 20);
            this.menuItemView.Text = "&View";
            this.menuItemView.Visible = false;
            //
            // menuItem1
            //
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(170, 6);
            //
            // menuItemToolBar
            //
            this.menuItemToolBar.Checked = true;
            this.menuItemToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemToolBar.Name = "menuItemToolBar";
            this.menuItemToolBar.Size = new System.Drawing.Size(173, 22);
            this.menuItemToolBar.Text = "Tool &Bar";
            //
            // menuItemStatusBar
            //
            this.menuItemStatusBar.Checked = true;
            this.menuItemStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemStatusBar.Name = "menuItemStatusBar";
            this.menuItemStatusBar.Size = new System.Drawing.Size(173, 22);
            this.menuItemStatusBar.Text = "Status B&ar";
            //
            // menuItem2
            //
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.Size = new System.Drawing.Size(170, 6);
            //
            // resetPanelLayoutToolStripMenuItem
            //
            this.resetPanelLayoutToolStripMenuItem.Name = "resetPanelLayoutToolStripMenuItem";
            this.resetPanelLayoutToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.resetPanelLayoutToolStripMenuItem.Text = "Reset Panel Layout";
            this.resetPanelLayoutToolStripMenuItem.Visible = false;
            //
            // helpToolStripMenuItem
            //
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAboutApp});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            //
            // mnuAboutApp
            //
            this.mnuAboutApp.Image = ((System.Drawing.Image)(resources.GetObject("mnuAboutApp.Image")));
            this.mnuAboutApp.Name = "mnuAboutApp";
            this.mnuAboutApp.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
            this.mnuAboutApp.Size = new System.Drawing.Size(233, 22);
            this.mnuAboutApp.Text = "About the application";
            this.mnuAboutApp.ToolTipText = "About the application";
            //
            // toolsMainTop
            //
            this.toolsMainTop.BackColor = System.Drawing.Color.Transparent;
            this.toolsMainTop.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolsMainTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_New,
            this.toolStripButton_Open,
            this.toolStripButton_LastResentFiles,
            this.toolStripButton_LoadConfigFromController,
            this.toolStripButton_OpenAsTemplate,
            this.toolStripSeparator2,
            this.toolStripButton_Save,
            this.toolStripButton_SaveAs,
            this.toolStripSeparator9,
            this.toolStripButton_Search,
            this.toolStripButton_Connect,
            this.toolStripButton_Disconnect,
            this.toolStripButton_Tools,
            this.toolStripButton_UploadToController,
            this.toolStripButton_CompareConfiguration,
            this.toolStripButton_VirtualWiring,
            this.toolStripSeparator12,
            this.toolStripButton_PasswordSet,
            this.toolStripButton_PasswordLan,
            this.toolStripButton_PanelsSet,
            this.toolStripButton_Clock,
            this.toolStripSeparator11,
            this.toolStripButton_ResetPanelLayout,
            this.toolStripSeparator6,
            this.toolStripButton_Language,
            this.toolStripButton_About,
            this.toolStripSeparator8,
            this.toolStripSeparator1,
            this.toolStripSeparator4,
            this.toolStripSeparator_ClearAssignment,
            this.toolStripSeparator_Master,
            this.toolStripButton1});
            this.toolsMainTop.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolsMainTop.Location = new System.Drawing.Point(0, 0);
            this.toolsMainTop.Name = "toolsMainTop";
            this.toolsMainTop.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolsMainTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolsMainTop.Size = new System.Drawing.Size(1028, 27);
            this.toolsMainTop.TabIndex = 6;
            this.toolsMainTop.Text = "toolStrip1";
            //
            // toolStripButton_New
            //
            this.toolStripButton_New.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_New.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_New.Image")));
            this.toolStripButton_New.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_New.Name = "toolStripButton_New";
            this.toolStripButton_New.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_New.Text = "New";
            this.toolStripButton_New.ToolTipText = "New project";
            this.toolStripButton_New.Click += new System.EventHandler(this.toolStripButton_New_Click);
            //
            // toolStripButton_Open
            //
            this.toolStripButton_Open.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Open.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Open.Image")));
            this.toolStripButton_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Open.Name = "toolStripButton_Open";
            this.toolStripButton_Open.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_Open.Text = "Open";
            this.toolStripButton_Open.ToolTipText = "Open";
            this.toolStripButton_Open.Click += new System.EventHandler(this.toolStripButton_Open_Click);
            //
            // toolStripButton_LastResentFiles
            //
            this.toolStripButton_LastResentFiles.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_LastResentFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_LastResentFiles.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_LastResentFiles.Image")));
            this.toolStripButton_LastResentFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LastResentFiles.Name = "toolStripButton_LastResentFiles";
            this.toolStripButton_LastResentFiles.Size = new System.Drawing.Size(33, 24);
            this.toolStripButton_LastResentFiles.Text = "button_PanelsSet";
            //
            // toolStripButton_LoadConfigFromController
            //
            this.toolStripButton_LoadConfigFromController.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_LoadConfigFromController.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_LoadConfigFromController.Image")));
            this.toolStripButton_LoadConfigFromController.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LoadConfigFromController.Name = "toolStripButton_LoadConfigFromController";
            this.toolStripButton_LoadConfigFromController.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_LoadConfigFromController.Text = "Load from controller";
            this.toolStripButton_LoadConfigFromController.Click += new System.EventHandler(this.toolStripButton_LoadConfigFromController_Click);
            //
            // toolStripButton_OpenAsTemplate
            //
            this.toolStripButton_OpenAsTemplate.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_OpenAsTemplate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_OpenAsTemplate.Enabled = false;
            this.toolStripButton_OpenAsTemplate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_OpenAsTemplate.Image")));
            this.toolStripButton_OpenAsTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_OpenAsTemplate.Name = "toolStripButton_OpenAsTemplate";
            this.toolStripButton_OpenAsTemplate.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_OpenAsTemplate.Text = "Open As Template";
            this.toolStripButton_OpenAsTemplate.ToolTipText = "Projekt File als Template öffnen.";
            this.toolStripButton_OpenAsTemplate.Visible = false;
            this.toolStripButton_OpenAsTemplate.Click += new System.EventHandler(this.toolStripButton_OpenAsTemplate_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            //
            // toolStripButton_Save
            //
            this.toolStripButton_Save.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Save.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Save.Image")));
            this.toolStripButton_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Save.Name = "toolStripButton_Save";
            this.toolStripButton_Save.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_Save.Text = "Save";
            this.toolStripButton_Save.ToolTipText = "Save";
            this.toolStripButton_Save.Click += new System.EventHandler(this.toolStripButton_Save_Click);
            //
            // toolStripButton_SaveAs
            //
            this.toolStripButton_SaveAs.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_SaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_SaveAs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SaveAs.Image")));
            this.toolStripButton_SaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SaveAs.Name = "toolStripButton_SaveAs";
            this.toolStripButton_SaveAs.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_SaveAs.Text = "Save As";
            this.toolStripButton_SaveAs.ToolTipText = "Save";
            this.toolStripButton_SaveAs.Click += new System.EventHandler(this.toolStripButton_SaveAs_Click);
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 23);
            //
            // toolStripButton_Search
            //
            this.toolStripButton_Search.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Search.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Search.Image")));
            this.toolStripButton_Search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Search.Name = "toolStripButton_Search";
            this.toolStripButton_Search.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_Search.Text = "Create new project from DALI installation";
            this.toolStripButton_Search.ToolTipText = "Search devices";
            this.toolStripButton_Search.Click += new System.EventHandler(this.toolStripButton_Search_Click);
            //
            // toolStripButton_Connect
            //
            this.toolStripButton_Connect.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Connect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Connect.Image")));
            this.toolStripButton_Connect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Connect.Name = "toolStripButton_Connect";
            this.toolStripButton_Connect.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_Connect.Text = "Connect";
            this.toolStripButton_Connect.Click += new System.EventHandler(this.toolStripButton_Connect_Click);
            //
            // toolStripButton_Disconnect
            //
            this.toolStripButton_Disconnect.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Disconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Disconnect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Disconnect.Image")));
            this.toolStripButton_Disconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Disconnect.Name = "toolStripButton_Disconnect";
            this.toolStripButton_Disconnect.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_Disconnect.Text = "Disconnect";
            this.toolStripButton_Disconnect.Click += new System.EventHandler(this.toolStripButton_Disconnect_Click);
            //
            // toolStripButton_Tools
            //
            this.toolStripButton_Tools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Sub_ReplaceControler,
            this.toolStripButton_Sub_PlugPlayMode,
            this.toolStripButton_Sub_DisableBattery,
            this.toolStripButton_Sub_FirmwareUpdate,
            this.toolStripButton_Sub_SimulateUpload,
            this.toolStripButton_Sub_PrepareController,
            this.toolStripButton_Sub_CleanUpProject,
            this.toolStripButton_Sub_CheckCommunication,
            this.toolStripButton_Sub_CheckDaliCommunication,
            this.toolStripButton_Sub_ChangeMacAddress,
            this.toolStripButton_Sub_RepairTorverexGateway,
            this.toolStripButton_Sub_DaliDeviceError,
            this.toolStripButton_Sub_Settings,
            this.toolStripButton_Sub_DaliProIoT});
            this.toolStripButton_Tools.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Tools.Image")));
            this.toolStripButton_Tools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Tools.Name = "toolStripButton_Tools";
            this.toolStripButton_Tools.Size = new System.Drawing.Size(33, 24);
            //
            // toolStripButton_Sub_ReplaceControler
            //
            this.toolStripButton_Sub_ReplaceControler.Name = "toolStripButton_Sub_ReplaceControler";
            this.toolStripButton_Sub_ReplaceControler.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_ReplaceControler.Text = "Replace controler";
            this.toolStripButton_Sub_ReplaceControler.Click += new System.EventHandler(this.toolStripButton_Sub_ReplaceControler_Click);
            //
            // toolStripButton_Sub_PlugPlayMode
            //
            this.toolStripButton_Sub_PlugPlayMode.Name = "toolStripButton_Sub_PlugPlayMode";
            this.toolStripButton_Sub_PlugPlayMode.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_PlugPlayMode.Text = "Reset to Plug&&Play Mode";
            this.toolStripButton_Sub_PlugPlayMode.Click += new System.EventHandler(this.toolStripButton_Sub_PlugPlayMode_Click);
            //
            // toolStripButton_Sub_DisableBattery
            //
            this.toolStripButton_Sub_DisableBattery.Name = "toolStripButton_Sub_DisableBattery";
            this.toolStripButton_Sub_DisableBattery.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_DisableBattery.Text = "Disable real time clock battery";
            this.toolStripButton_Sub_DisableBattery.Visible = false;
            this.toolStripButton_Sub_DisableBattery.Click += new System.EventHandler(this.toolStripButton_Sub_DisableBattery_Click);
            //
            // toolStripButton_Sub_FirmwareUpdate
            //
            this.toolStripButton_Sub_FirmwareUpdate.Enabled = false;
            this.toolStripButton_Sub_FirmwareUpdate.Name = "toolStripButton_Sub_FirmwareUpdate";
            this.toolStripButton_Sub_FirmwareUpdate.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_FirmwareUpdate.Text = "Firmware Update";
            this.toolStripButton_Sub_FirmwareUpdate.Click += new System.EventHandler(this.toolStripButton_Sub_FirmwareUpdate_Click);
            //
            // toolStripButton_Sub_SimulateUpload
            //
            this.toolStripButton_Sub_SimulateUpload.Name = "toolStripButton_Sub_SimulateUpload";
            this.toolStripButton_Sub_SimulateUpload.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_SimulateUpload.Text = "Simulate Upload";
            this.toolStripButton_Sub_SimulateUpload.Click += new System.EventHandler(this.toolStripButton_Sub_SimulateUpload_Click);
            //
            // toolStripButton_Sub_PrepareController
            //
            this.toolStripButton_Sub_PrepareController.Name = "toolStripButton_Sub_PrepareController";
            this.toolStripButton_Sub_PrepareController.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_PrepareController.Text = "Re-upload controller configuration";
            this.toolStripButton_Sub_PrepareController.Visible = false;
            this.toolStripButton_Sub_PrepareController.Click += new System.EventHandler(this.toolStripButton_Sub_PrepareController_Click);
            //
            // toolStripButton_Sub_CleanUpProject
            //
            this.toolStripButton_Sub_CleanUpProject.Name = "toolStripButton_Sub_CleanUpProject";
            this.toolStripButton_Sub_CleanUpProject.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_CleanUpProject.Text = "Clean up Project";
            this.toolStripButton_Sub_CleanUpProject.Click += new System.EventHandler(this.toolStripButton_Sub_CleanUpProject_Click);
            //
            // toolStripButton_Sub_CheckCommunication
            //
            this.toolStripButton_Sub_CheckCommunication.Name = "toolStripButton_Sub_CheckCommunication";
            this.toolStripButton_Sub_CheckCommunication.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_CheckCommunication.Text = "Check Communication";
            this.toolStripButton_Sub_CheckCommunication.Click += new System.EventHandler(this.toolStripButton_Sub_CheckCommunication_Click);
            //
            // toolStripButton_Sub_CheckDaliCommunication
            //
            this.toolStripButton_Sub_CheckDaliCommunication.Name = "toolStripButton_Sub_CheckDaliCommunication";
            this.toolStripButton_Sub_CheckDaliCommunication.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_CheckDaliCommunication.Text = "Check DALI Communication";
            this.toolStripButton_Sub_CheckDaliCommunication.Click += new System.EventHandler(this.toolStripButton_Sub_CheckDaliCommunication_Click);
            //
            // toolStripButton_Sub_ChangeMacAddress
            //
            this.toolStripButton_Sub_ChangeMacAddress.Name = "toolStripButton_Sub_ChangeMacAddress";
            this.toolStripButton_Sub_ChangeMacAddress.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_ChangeMacAddress.Text = "Change MAC-Address";
            this.toolStripButton_Sub_ChangeMacAddress.Visible = false;
            this.toolStripButton_Sub_ChangeMacAddress.Click += new System.EventHandler(this.toolStripButton_Sub_ChangeMacAddress_Click);
            //
            // toolStripButton_Sub_RepairTorverexGateway
            //
            this.toolStripButton_Sub_RepairTorverexGateway.Name = "toolStripButton_Sub_RepairTorverexGateway";
            this.toolStripButton_Sub_RepairTorverexGateway.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_RepairTorverexGateway.Text = "Repair e:cue Gateway";
            this.toolStripButton_Sub_RepairTorverexGateway.Click += new System.EventHandler(this.toolStripButton_Sub_RepairTorverexGateway_Click);
            //
            // toolStripButton_Sub_DaliDeviceError
            //
            this.toolStripButton_Sub_DaliDeviceError.Name = "toolStripButton_Sub_DaliDeviceError";
            this.toolStripButton_Sub_DaliDeviceError.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_DaliDeviceError.Text = "DALI Device Error";
            this.toolStripButton_Sub_DaliDeviceError.Click += new System.EventHandler(this.toolStripButton_Sub_DaliDeviceError_Click);
            //
            // toolStripButton_Sub_Settings
            //
            this.toolStripButton_Sub_Settings.Name = "toolStripButton_Sub_Settings";
            this.toolStripButton_Sub_Settings.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_Settings.Text = "Settings";
            this.toolStripButton_Sub_Settings.Click += new System.EventHandler(this.toolStripButton_Sub_Settings_Click);
            //
            // toolStripButton_Sub_DaliProIoT
            //
            this.toolStripButton_Sub_DaliProIoT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_SubSub_RemoteAccess,
            this.toolStripButton_SubSub_MqttSettings,
            this.toolStripButton_SubSub_RestInterface,
            this.toolStripButton_SubSub_LogSettings,
            this.toolStripButton_SubSub_LogFileDownload,
            this.toolStripButton_SubSub_FwRestart,
            this.toolStripButton_SubSub_DaliTest,
            this.toolStripButton_SubSub_InterconnectionState});
            this.toolStripButton_Sub_DaliProIoT.Enabled = false;
            this.toolStripButton_Sub_DaliProIoT.Name = "toolStripButton_Sub_DaliProIoT";
            this.toolStripButton_Sub_DaliProIoT.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_DaliProIoT.Text = "DALI PRO IoT";
            //
            // toolStripButton_SubSub_RemoteAccess
            //
            this.toolStripButton_SubSub_RemoteAccess.Name = "toolStripButton_SubSub_RemoteAccess";
            this.toolStripButton_SubSub_RemoteAccess.Size = new System.Drawing.Size(191, 22);
            this.toolStripButton_SubSub_RemoteAccess.Text = "Remote Access";
            this.toolStripButton_SubSub_RemoteAccess.Click += new System.EventHandler(this.toolStripButton_SubSub_RemoteAccess_Click);
            //
            // toolStripButton_SubSub_MqttSettings
            //
            this.toolStripButton_SubSub_MqttSettings.Name = "toolStripButton_SubSub_MqttSettings";
            this.toolStripButton_SubSub_MqttSettings.Size = new System.Drawing.Size(191, 22);
            this.toolStripButton_SubSub_MqttSettings.Text = "MQTT Settings";
            this.toolStripButton_SubSub_MqttSettings.Click += new System.EventHandler(this.toolStripButton_SubSub_MqttSettings_Click);
            //
            // toolStripButton_SubSub_RestInterface
            //
            this.toolStripButton_SubSub_RestInterface.Name = "toolStripButton_SubSub_RestInterface";
            this.toolStripButton_SubSub_RestInterface.Size = new System.Drawing.Size(191, 22);
            this.toolStripButton_SubSub_RestInterface.Text = "REST Interface";
            this.toolStripButton_SubSub_RestInterface.Click += new System.EventHandler(this.toolStripButton_SubSub_RestInterface_Click);
            //
            // toolStripButton_SubSub_LogSettings
            //
            this.toolStripButton_SubSub_LogSettings.Name = "toolStripButton_SubSub_LogSettings";
            this.toolStripButton_SubSub_LogSettings.Size = new System.Drawing.Size(191, 22);
            this.toolStripButton_SubSub_LogSettings.Text = "Log Settings";
            this.toolStripButton_SubSub_LogSettings.Visible = false;
            this.toolStripButton_SubSub_LogSettings.Click += new System.EventHandler(this.toolStripButton_SubSub_LogSettings_Click);
            //
            // toolStripButton_SubSub_LogFileDownload
            //
            this.toolStripButton_SubSub_LogFileDownload.Name = "toolStripButton_SubSub_LogFileDownload";
            this.toolStripButton_SubSub_LogFileDownload.Size = new System.Drawing.Size(191, 22);
            this.toolStripButton_SubSub_LogFileDownload.Text = "Log File Download";
            this.toolStripButton_SubSub_LogFileDownload.Click += new System.EventHandler(this.toolStripButton_SubSub_LogFileDownload_Click);
            //
            // toolStripButton_SubSub_FwRestart
            //
            this.toolStripButton_SubSub_FwRestart.Name = "toolStripButton_SubSub_FwRestart";
            this.toolStripButton_SubSub_FwRestart.Size = new System.Drawing.Size(191, 22);
            this.toolStripButton_SubSub_FwRestart.Text = "Device Restart";
            this.toolStripButton_SubSub_FwRestart.Click += new System.EventHandler(this.toolStripButton_SubSub_FwRestart_Click);
            //
            // toolStripButton_SubSub_DaliTest
            //
            this.toolStripButton_SubSub_DaliTest.Name = "toolStripButton_SubSub_DaliTest";
            this.toolStripButton_SubSub_DaliTest.Size = new System.Drawing.Size(191, 22);
            this.toolStripButton_SubSub_DaliTest.Text = "Application Controller";
            this.toolStripButton_SubSub_DaliTest.Click += new System.EventHandler(this.toolStripButton_SubSub_DaliTest_Click);
            //
            // toolStripButton_SubSub_InterconnectionState
            //
            this.toolStripButton_SubSub_InterconnectionState.Name = "toolStripButton_SubSub_InterconnectionState";
            this.toolStripButton_SubSub_InterconnectionState.Size = new System.Drawing.Size(191, 22);
            this.toolStripButton_SubSub_InterconnectionState.Text = "Inteconnection State";
            this.toolStripButton_SubSub_InterconnectionState.Visible = false;
            this.toolStripButton_SubSub_InterconnectionState.Click += new System.EventHandler(this.toolStripButton_SubSub_InterconnectionState_Click);
            //
            // toolStripButton_UploadToController
            //
            this.toolStripButton_UploadToController.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_UploadToController.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_UploadToController.Enabled = false;
            this.toolStripButton_UploadToController.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_UploadToController.Image")));
            this.toolStripButton_UploadToController.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_UploadToController.Name = "toolStripButton_UploadToController";
            this.toolStripButton_UploadToController.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_UploadToController.Text = "Upload to SYROVIO Professional";
            this.toolStripButton_UploadToController.Click += new System.EventHandler(this.toolStripButton_UploadToController_Click);
            //
            // toolStripButton_CompareConfiguration
            //
            this.toolStripButton_CompareConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_CompareConfiguration.Enabled = false;
            this.toolStripButton_CompareConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_CompareConfiguration.Image")));
            this.toolStripButton_CompareConfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_CompareConfiguration.Name = "toolStripButton_CompareConfiguration";
            this.toolStripButton_CompareConfiguration.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_CompareConfiguration.Text = "Check configuration";
            this.toolStripButton_CompareConfiguration.Click += new System.EventHandler(this.toolStripButton_CompareConfiguration_Click);
            //
            // toolStripButton_VirtualWiring
            //
            this.toolStripButton_VirtualWiring.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_VirtualWiring.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_VirtualWiring.Image")));
            this.toolStripButton_VirtualWiring.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_VirtualWiring.Name = "toolStripButton_VirtualWiring";
            this.toolStripButton_VirtualWiring.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_VirtualWiring.Text = "Virtual Wiring";
            this.toolStripButton_VirtualWiring.Click += new System.EventHandler(this.toolStripButton_VirtualWiring_Click);
            //
            // toolStripSeparator12
            //
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 23);
            //
            // toolStripButton_PasswordSet
            //
            this.toolStripButton_PasswordSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PasswordSet.Enabled = false;
            this.toolStripButton_PasswordSet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_PasswordSet.Image")));
            this.toolStripButton_PasswordSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_PasswordSet.Name = "toolStripButton_PasswordSet";
            this.toolStripButton_PasswordSet.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_PasswordSet.Text = "Configuration Password Change";
            this.toolStripButton_PasswordSet.Visible = false;
            this.toolStripButton_PasswordSet.Click += new System.EventHandler(this.toolStripButton_PasswordSet_Click);
            //
            // toolStripButton_PasswordLan
            //
            this.toolStripButton_PasswordLan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PasswordLan.Enabled = false;
            this.toolStripButton_PasswordLan.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_PasswordLan.Image")));
            this.toolStripButton_PasswordLan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_PasswordLan.Name = "toolStripButton_PasswordLan";
            this.toolStripButton_PasswordLan.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_PasswordLan.Text = "Lan Password Change";
            this.toolStripButton_PasswordLan.Click += new System.EventHandler(this.toolStripButton_PasswordLan_Click);
            //
            // toolStripButton_PanelsSet
            //
            this.toolStripButton_PanelsSet.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_PanelsSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PanelsSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Report,
            this.toolStripMenuItem_Scene,
            this.toolStripMenuItem_ZonePresentation,
            this.toolStripMenuItem1,
            this.toolStripMenuItem_Statistic,
            this.toolStripMenuItem_Spy,
            this.toolStripMenuItem_ControlGearTerminal,
            this.toolStripMenuItem_ControlGearEd2Terminal,
            this.toolStripMenuItem_InputDevicev0Terminal,
            this.toolStripMenuItem_InputDeviceEd2Terminal});
            this.toolStripButton_PanelsSet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_PanelsSet.Image")));
            this.toolStripButton_PanelsSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_PanelsSet.Name = "toolStripButton_PanelsSet";
            this.toolStripButton_PanelsSet.Size = new System.Drawing.Size(33, 24);
            this.toolStripButton_PanelsSet.Text = "button_PanelsSet";
            //
            // toolStripMenuItem_Report
            //
            this.toolStripMenuItem_Report.Name = "toolStripMenuItem_Report";
            this.toolStripMenuItem_Report.Size = new System.Drawing.Size(233, 22);
            this.toolStripMenuItem_Report.Text = "Report";
            this.toolStripMenuItem_Report.Click += new System.EventHandler(this.ToolStripMenuItem_Report_Click);
            //
            // toolStripMenuItem_Scene
            //
            this.toolStripMenuItem_Scene.Name = "toolStripMenuItem_Scene";
            this.toolStripMenuItem_Scene.Size = new System.Drawing.Size(233, 22);
            this.toolStripMenuItem_Scene.Text = "Light Scene";
            this.toolStripMenuItem_Scene.Click += new System.EventHandler(this.toolStripMenuItem_Scene_Click);
            //
            // toolStripMenuItem_ZonePresentation
            //
            this.toolStripMenuItem_ZonePresentation.Name = "toolStripMenuItem_ZonePresentation";
            this.toolStripMenuItem_ZonePresentation.Size = new System.Drawing.Size(233, 22);
            this.toolStripMenuItem_ZonePresentation.Text = "Zones presentation";
            this.toolStripMenuItem_ZonePresentation.Click += new System.EventHandler(this.toolStripMenuItem_ZonePresentation_Click);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(230, 6);
            //
            // toolStripMenuItem_Statistic
            //
            this.toolStripMenuItem_Statistic.Name = "toolStripMenuItem_Statistic";
            this.toolStripMenuItem_Statistic.Size = new System.Drawing.Size(233, 22);
            this.toolStripMenuItem_Statistic.Text = "Statistic";
            this.toolStripMenuItem_Statistic.Click += new System.EventHandler(this.ToolStripMenuItem_Statistic_Click);
            //
            // toolStripMenuItem_Spy
            //
            this.toolStripMenuItem_Spy.Name = "toolStripMenuItem_Spy";
            this.toolStripMenuItem_Spy.Size = new System.Drawing.Size(233, 22);
            this.toolStripMenuItem_Spy.Text = "Spy";
            this.toolStripMenuItem_Spy.Click += new System.EventHandler(this.ToolStripMenuItem_Spy_Click);
            //
            // toolStripMenuItem_ControlGearTerminal
            //
            this.toolStripMenuItem_ControlGearTerminal.Name = "toolStripMenuItem_ControlGearTerminal";
            this.toolStripMenuItem_ControlGearTerminal.Size = new System.Drawing.Size(233, 22);
            this.toolStripMenuItem_ControlGearTerminal.Text = "Control Gear Terminal";
            this.toolStripMenuItem_ControlGearTerminal.Visible = false;
            this.toolStripMenuItem_ControlGearTerminal.Click += new System.EventHandler(this.toolStripMenuItem_ControlGearTerminal_Click);
            //
            // toolStripMenuItem_ControlGearEd2Terminal
            //
            this.toolStripMenuItem_ControlGearEd2Terminal.Name = "toolStripMenuItem_ControlGearEd2Terminal";
            this.toolStripMenuItem_ControlGearEd2Terminal.Size = new System.Drawing.Size(233, 22);
            this.toolStripMenuItem_ControlGearEd2Terminal.Text = "Control Gear Ed2 Terminal";
            this.toolStripMenuItem_ControlGearEd2Terminal.Visible = false;
            this.toolStripMenuItem_ControlGearEd2Terminal.Click += new System.EventHandler(this.toolStripMenuItem_ControlGearEd2Terminal_Click);
            //
            // toolStripMenuItem_InputDevicev0Terminal
            //
            this.toolStripMenuItem_InputDevicev0Terminal.Name = "toolStripMenuItem_InputDevicev0Terminal";
            this.toolStripMenuItem_InputDevicev0Terminal.Size = new System.Drawing.Size(233, 22);
            this.toolStripMenuItem_InputDevicev0Terminal.Text = "Input Device v0 Terminal";
            this.toolStripMenuItem_InputDevicev0Terminal.Visible = false;
            this.toolStripMenuItem_InputDevicev0Terminal.Click += new System.EventHandler(this.toolStripMenuItem_InputDevicev0Terminal_Click);
            //
            // toolStripMenuItem_InputDeviceEd2Terminal
            //
            this.toolStripMenuItem_InputDeviceEd2Terminal.Name = "toolStripMenuItem_InputDeviceEd2Terminal";
            this.toolStripMenuItem_InputDeviceEd2Terminal.Size = new System.Drawing.Size(233, 22);
            this.toolStripMenuItem_InputDeviceEd2Terminal.Text = "Input Device DALI 2 - Terminal";
            this.toolStripMenuItem_InputDeviceEd2Terminal.Visible = false;
            this.toolStripMenuItem_InputDeviceEd2Terminal.Click += new System.EventHandler(this.toolStripMenuItem_InputDeviceEd2Terminal_Click);
            //
            // toolStripButton_Clock
            //
            this.toolStripButton_Clock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Clock.Enabled = false;
            this.toolStripButton_Clock.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Clock.Image")));
            this.toolStripButton_Clock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Clock.Name = "toolStripButton_Clock";
            this.toolStripButton_Clock.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_Clock.Text = "toolStripButton2";
            this.toolStripButton_Clock.Click += new System.EventHandler(this.toolStripButton_Clock_Click);
            //
            // toolStripSeparator11
            //
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 23);
            //
            // toolStripButton_ResetPanelLayout
            //
            this.toolStripButton_ResetPanelLayout.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_ResetPanelLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ResetPanelLayout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ResetPanelLayout.Image")));
            this.toolStripButton_ResetPanelLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ResetPanelLayout.Name = "toolStripButton_ResetPanelLayout";
            this.toolStripButton_ResetPanelLayout.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_ResetPanelLayout.Text = "Reset panel layout";
            this.toolStripButton_ResetPanelLayout.Click += new System.EventHandler(this.toolStripButton_ResetPanelLayout_Click);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 23);
            //
            // toolStripButton_Language
            //
            this.toolStripButton_Language.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Language.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Language.Image")));
            this.toolStripButton_Language.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Language.Name = "toolStripButton_Language";
            this.toolStripButton_Language.Size = new System.Drawing.Size(33, 24);
            this.toolStripButton_Language.Text = "Language";
            //
            // toolStripButton_About
            //
            this.toolStripButton_About.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_About.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_About.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_About.Image")));
            this.toolStripButton_About.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_About.Name = "toolStripButton_About";
            this.toolStripButton_About.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_About.Text = "toolStripButton1";
            this.toolStripButton_About.ToolTipText = "About the application";
            this.toolStripButton_About.Click += new System.EventHandler(this.toolStripButton_About_Click);
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 23);
            this.toolStripSeparator8.Visible = false;
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            this.toolStripSeparator1.Visible = false;
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
            this.toolStripSeparator4.Visible = false;
            //
            // toolStripSeparator_ClearAssignment
            //
            this.toolStripSeparator_ClearAssignment.Name = "toolStripSeparator_ClearAssignment";
            this.toolStripSeparator_ClearAssignment.Size = new System.Drawing.Size(6, 23);
            this.toolStripSeparator_ClearAssignment.Visible = false;
            //
            // toolStripSeparator_Master
            //
            this.toolStripSeparator_Master.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator_Master.Name = "toolStripSeparator_Master";
            this.toolStripSeparator_Master.Size = new System.Drawing.Size(6, 23);
            this.toolStripSeparator_Master.Visible = false;
            //
            // toolStripButton1
            //
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton1.Text = "toolStripButton_Test";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            //
            // sbMainBottom
            //
            this.sbMainBottom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.sbMainBottom.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.sbMainBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.pb_Status});
            this.sbMainBottom.Location = new System.Drawing.Point(0, 719);
            this.sbMainBottom.Name = "sbMainBottom";
            this.sbMainBottom.Size = new System.Drawing.Size(1028, 22);
            this.sbMainBottom.TabIndex = 7;
            this.sbMainBottom.Text = "statusStrip1";
            //
            // lblStatus
            //
            this.lblStatus.AutoSize = false;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.lblStatus.Size = new System.Drawing.Size(500, 17);
            this.lblStatus.Text = "toolStripStatusLabel1";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Visible = false;
            //
            // pb_Status
            //
            this.pb_Status.Name = "pb_Status";
            this.pb_Status.Size = new System.Drawing.Size(200, 16);
            this.pb_Status.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pb_Status.Visible = false;
            //
            // timerMessages
            //
            this.timerMessages.Interval = 10;
            this.timerMessages.Tick += new System.EventHandler(this.timerMessages_Tick);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.applicationStatus, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 27);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1028, 692);
            this.tableLayoutPanel1.TabIndex = 8;
            //
            // applicationStatus
            //
            this.applicationStatus.AutoClean = true;
            this.applicationStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.applicationStatus.ColorAdditionalTxt = System.Drawing.Color.Black;
            this.applicationStatus.ColorErrorTxt = System.Drawing.Color.Red;
            this.applicationStatus.ColorFatalTxt = System.Drawing.Color.Black;
            this.applicationStatus.ColorStatusTxt = System.Drawing.Color.CornflowerBlue;
            this.applicationStatus.ColorWarningTxt = System.Drawing.Color.Orange;
            this.applicationStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applicationStatus.FilterForDoubleMessages = true;
            this.applicationStatus.Location = new System.Drawing.Point(3, 3);
            this.applicationStatus.Name = "applicationStatus";
            this.applicationStatus.Size = new System.Drawing.Size(1022, 48);
            this.applicationStatus.Static = true;
            this.applicationStatus.TabIndex = 0;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.dockPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1022, 632);
            this.panel1.TabIndex = 1;
            //
            // dockPanel
            //
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.BackColor = System.Drawing.Color.Transparent;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBackColor = System.Drawing.Color.White;
            this.dockPanel.DockBottomPortion = 150D;
            this.dockPanel.DockLeftPortion = 200D;
            this.dockPanel.DockRightPortion = 200D;
            this.dockPanel.DockTopPortion = 150D;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.MinimumFloatWindowSize = new System.Drawing.Size(100, 100);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.RestoreLayout = false;
            this.dockPanel.RightToLeftLayout = true;
            this.dockPanel.Size = new System.Drawing.Size(1022, 632);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabInactiveCaptionGradient = tabGradient3;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient4.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient4.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient4.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient4;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            tabGradient5.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient5.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient5.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient5.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient5;
            tabGradient6.EndColor = System.Drawing.SystemColors.Control;
            tabGradient6.StartColor = System.Drawing.SystemColors.Control;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.SystemColors.Control;
            tabGradient7.StartColor = System.Drawing.SystemColors.Control;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabInactiveCaptionGradient = tabGradient7;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient8.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient8.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient8.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient8.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient8;
            tabGradient9.EndColor = System.Drawing.Color.Transparent;
            tabGradient9.StartColor = System.Drawing.Color.Transparent;
            tabGradient9.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient9;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Skin = dockPanelSkin1;
            this.dockPanel.TabIndex = 0;
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem2.Text = "Report";
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(115, 6);
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem3.Text = "Spy";
            //
            // MainForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1028, 741);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.sbMainBottom);
            this.Controls.Add(this.toolsMainTop);
            this.Controls.Add(this.mnusMainTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SYROVIO Dali Professional v3";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mnusMainTop.ResumeLayout(false);
            this.mnusMainTop.PerformLayout();
            this.toolsMainTop.ResumeLayout(false);
            this.toolsMainTop.PerformLayout();
            this.sbMainBottom.ResumeLayout(false);
            this.sbMainBottom.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
