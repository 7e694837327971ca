using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DaliProfessional_v2
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Vom Designer erzeugter Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        private MenuStrip mnusMainTop;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem connectUsbToolStripMenuItem;
        private ToolStripMenuItem disconnectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem recentFilesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem menuSettings;
        private ToolStripMenuItem mnuUpload2Controller;
        private ToolStripMenuItem mergeprojectToolStripMenuItem;
        private ToolStripMenuItem createprojectToolStripMenuItem;
        private ToolStripMenuItem menuItemView;
        private ToolStripSeparator menuItem1;
        private ToolStripMenuItem menuItemToolBar;
        private ToolStripMenuItem menuItemStatusBar;
        private ToolStripSeparator menuItem2;
        private ToolStripMenuItem resetPanelLayoutToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem mnuAboutApp;
        private ToolStrip toolsMainTop;
        private ToolStripButton toolStripButton_Open;
        private ToolStripButton toolStripButton_Save;
        private ToolStripButton toolStripButton_New;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton_LoadConfigFromController;
        private ToolStripButton toolStripButton_Clock;
        private ToolStripButton toolStripButton_Connect;
        private ToolStripButton toolStripButton_Disconnect;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton_PasswordSet;
        private ToolStripButton toolStripButton_PasswordLan;
        private ToolStripButton toolStripButton_UploadToController;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_Search;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator_ClearAssignment;
        private ToolStripButton toolStripButton_ResetPanelLayout;
        private ToolStripDropDownButton toolStripButton_PanelsSet;
        private ToolStripDropDownButton toolStripButton_Language;
        private ToolStripButton toolStripButton_About;
        private ToolStripSeparator toolStripSeparator_Master;
        private StatusStrip sbMainBottom;
        private ToolStripStatusLabel lblStatus;
        private ToolStripProgressBar pb_Status;
        private Timer timerMessages;
        private ToolStripMenuItem connectLanToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private TableLayoutPanel tableLayoutPanel1;
        private Common.Controls.StatusControl applicationStatus;
        private Panel panel1;
        private DockPanel dockPanel;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton_SaveAs;
        private ToolStripMenuItem toolStripMenuItem_Report;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem_Spy;
        private ToolStripDropDownButton toolStripButton_LastResentFiles;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem_Statistic;
        private ToolStripMenuItem toolStripMenuItem_KnxMonitor;
        private ToolStripMenuItem toolStripMenuItem_UdpMonitor;
        private ToolStripMenuItem toolStripMenuItem_Tester3;
        private ToolStripMenuItem toolStripMenuItem_Scene;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripDropDownButton toolStripButton_Tools;
        private ToolStripMenuItem toolStripButton_Sub_PlugPlayMode;
        private ToolStripMenuItem toolStripButton_Sub_DisableBattery;
        private ToolStripMenuItem toolStripButton_Sub_FirmwareUpdate;
        private ToolStripMenuItem toolStripButton_Sub_ReplaceControler;
        private ToolStripButton toolStripButton_OpenAsTemplate;
        private ToolStripMenuItem toolStripButton_Sub_PrepareController;
        private ToolStripMenuItem toolStripButton_Sub_CleanUpProject;
        private ToolStripMenuItem toolStripMenuItem_ControlGearTerminal;
        private ToolStripMenuItem toolStripMenuItem_InputDevicev0Terminal;
        private ToolStripButton toolStripButton1;
        private ToolStripMenuItem toolStripMenuItem_ZonePresentation;
        private ToolStripButton toolStripButton_CompareConfiguration;
        private ToolStripMenuItem toolStripButton_Sub_Settings;
        private ToolStripMenuItem toolStripButton_Sub_CheckCommunication;
        private ToolStripMenuItem toolStripButton_Sub_CheckDaliCommunication;
        private ToolStripMenuItem toolStripButton_Sub_ChangeMacAddress;
        private ToolStripMenuItem toolStripButton_Sub_RepairTorverexGateway;
        private ToolStripMenuItem toolStripMenuItem_InputDevicev2Terminal;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient10 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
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
            this.toolStripButton_Sub_PrepareController = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_CleanUpProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_CheckCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_CheckDaliCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_ChangeMacAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_RepairTorverexGateway = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Sub_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_UploadToController = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CompareConfiguration = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_PasswordSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PasswordLan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Clock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PanelsSet = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem_Report = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Scene = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ZonePresentation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Statistic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Spy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_KnxMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_UdpMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Tester3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ControlGearTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_InputDevicev0Terminal = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStripMenuItem_InputDevicev2Terminal = new System.Windows.Forms.ToolStripMenuItem();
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
            this.mnuFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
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
            this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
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
            this.menuSettings.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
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
            this.helpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt)));
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // mnuAboutApp
            // 
            this.mnuAboutApp.Image = ((System.Drawing.Image)(resources.GetObject("mnuAboutApp.Image")));
            this.mnuAboutApp.Name = "mnuAboutApp";
            this.mnuAboutApp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.mnuAboutApp.Size = new System.Drawing.Size(233, 22);
            this.mnuAboutApp.Text = "About the application";
            this.mnuAboutApp.ToolTipText = "About the application";
            // 
            // toolsMainTop
            // 
            this.toolsMainTop.BackColor = System.Drawing.Color.Transparent;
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
            this.toolStripSeparator12,
            this.toolStripButton_PasswordSet,
            this.toolStripButton_PasswordLan,
            this.toolStripButton_Clock,
            this.toolStripButton_PanelsSet,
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
            this.toolsMainTop.Size = new System.Drawing.Size(1028, 23);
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
            this.toolStripButton_New.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_Open.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_LastResentFiles.Size = new System.Drawing.Size(29, 20);
            this.toolStripButton_LastResentFiles.Text = "button_PanelsSet";
            // 
            // toolStripButton_LoadConfigFromController
            // 
            this.toolStripButton_LoadConfigFromController.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_LoadConfigFromController.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_LoadConfigFromController.Image")));
            this.toolStripButton_LoadConfigFromController.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LoadConfigFromController.Name = "toolStripButton_LoadConfigFromController";
            this.toolStripButton_LoadConfigFromController.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton_LoadConfigFromController.Text = "Load from controller";
            this.toolStripButton_LoadConfigFromController.Click += new System.EventHandler(this.toolStripButton_LoadConfigFromController_Click);
            // 
            // toolStripButton_OpenAsTemplate
            // 
            this.toolStripButton_OpenAsTemplate.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_OpenAsTemplate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_OpenAsTemplate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_OpenAsTemplate.Image")));
            this.toolStripButton_OpenAsTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_OpenAsTemplate.Name = "toolStripButton_OpenAsTemplate";
            this.toolStripButton_OpenAsTemplate.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton_OpenAsTemplate.Text = "Open As Template";
            this.toolStripButton_OpenAsTemplate.ToolTipText = "Projekt File als Template öffnen.";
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
            this.toolStripButton_Save.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_SaveAs.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_Search.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_Connect.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_Disconnect.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_Sub_PrepareController,
            this.toolStripButton_Sub_CleanUpProject,
            this.toolStripButton_Sub_CheckCommunication,
            this.toolStripButton_Sub_CheckDaliCommunication,
            this.toolStripButton_Sub_ChangeMacAddress,
            this.toolStripButton_Sub_RepairTorverexGateway,
            this.toolStripButton_Sub_Settings});
            this.toolStripButton_Tools.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Tools.Image")));
            this.toolStripButton_Tools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Tools.Name = "toolStripButton_Tools";
            this.toolStripButton_Tools.Size = new System.Drawing.Size(29, 20);
            // 
            // toolStripButton_Sub_ReplaceControler
            // 
            this.toolStripButton_Sub_ReplaceControler.Name = "toolStripButton_Sub_ReplaceControler";
            this.toolStripButton_Sub_ReplaceControler.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_ReplaceControler.Text = "Replace controler";
            this.toolStripButton_Sub_ReplaceControler.Visible = false;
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
            this.toolStripButton_Sub_FirmwareUpdate.Name = "toolStripButton_Sub_FirmwareUpdate";
            this.toolStripButton_Sub_FirmwareUpdate.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_FirmwareUpdate.Text = "Firmware Update";
            this.toolStripButton_Sub_FirmwareUpdate.Click += new System.EventHandler(this.toolStripButton_Sub_FirmwareUpdate_Click);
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
            // toolStripButton_Sub_Settings
            // 
            this.toolStripButton_Sub_Settings.Name = "toolStripButton_Sub_Settings";
            this.toolStripButton_Sub_Settings.Size = new System.Drawing.Size(258, 22);
            this.toolStripButton_Sub_Settings.Text = "Settings";
            this.toolStripButton_Sub_Settings.Click += new System.EventHandler(this.toolStripButton_Sub_Settings_Click);
            // 
            // toolStripButton_UploadToController
            // 
            this.toolStripButton_UploadToController.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_UploadToController.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_UploadToController.Enabled = false;
            this.toolStripButton_UploadToController.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_UploadToController.Image")));
            this.toolStripButton_UploadToController.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_UploadToController.Name = "toolStripButton_UploadToController";
            this.toolStripButton_UploadToController.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_CompareConfiguration.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton_CompareConfiguration.Text = "Check configuration";
            this.toolStripButton_CompareConfiguration.Click += new System.EventHandler(this.toolStripButton_CompareConfiguration_Click);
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
            this.toolStripButton_PasswordSet.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_PasswordLan.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton_PasswordLan.Text = "Lan Password Change";
            this.toolStripButton_PasswordLan.Click += new System.EventHandler(this.toolStripButton_PasswordLan_Click);
            // 
            // toolStripButton_Clock
            // 
            this.toolStripButton_Clock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Clock.Enabled = false;
            this.toolStripButton_Clock.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Clock.Image")));
            this.toolStripButton_Clock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Clock.Name = "toolStripButton_Clock";
            this.toolStripButton_Clock.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton_Clock.Text = "toolStripButton2";
            this.toolStripButton_Clock.Click += new System.EventHandler(this.toolStripButton_Clock_Click);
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
            this.toolStripMenuItem_KnxMonitor,
            this.toolStripMenuItem_UdpMonitor,
            this.toolStripMenuItem_Tester3,
            this.toolStripMenuItem_ControlGearTerminal,
            this.toolStripMenuItem_InputDevicev0Terminal,
            this.toolStripMenuItem_InputDevicev2Terminal});
            this.toolStripButton_PanelsSet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_PanelsSet.Image")));
            this.toolStripButton_PanelsSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_PanelsSet.Name = "toolStripButton_PanelsSet";
            this.toolStripButton_PanelsSet.Size = new System.Drawing.Size(29, 20);
            this.toolStripButton_PanelsSet.Text = "button_PanelsSet";
            // 
            // toolStripMenuItem_Report
            // 
            this.toolStripMenuItem_Report.Name = "toolStripMenuItem_Report";
            this.toolStripMenuItem_Report.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_Report.Text = "Report";
            this.toolStripMenuItem_Report.Click += new System.EventHandler(this.ToolStripMenuItem_Report_Click);
            // 
            // toolStripMenuItem_Scene
            // 
            this.toolStripMenuItem_Scene.Name = "toolStripMenuItem_Scene";
            this.toolStripMenuItem_Scene.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_Scene.Text = "Light Scene";
            this.toolStripMenuItem_Scene.Click += new System.EventHandler(this.toolStripMenuItem_Scene_Click);
            // 
            // toolStripMenuItem_ZonePresentation
            // 
            this.toolStripMenuItem_ZonePresentation.Name = "toolStripMenuItem_ZonePresentation";
            this.toolStripMenuItem_ZonePresentation.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_ZonePresentation.Text = "Zones presentation";
            this.toolStripMenuItem_ZonePresentation.Click += new System.EventHandler(this.toolStripMenuItem_ZonePresentation_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(249, 6);
            // 
            // toolStripMenuItem_Statistic
            // 
            this.toolStripMenuItem_Statistic.Name = "toolStripMenuItem_Statistic";
            this.toolStripMenuItem_Statistic.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_Statistic.Text = "Statistic";
            this.toolStripMenuItem_Statistic.Click += new System.EventHandler(this.ToolStripMenuItem_Statistic_Click);
            // 
            // toolStripMenuItem_Spy
            // 
            this.toolStripMenuItem_Spy.Name = "toolStripMenuItem_Spy";
            this.toolStripMenuItem_Spy.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_Spy.Text = "Spy";
            this.toolStripMenuItem_Spy.Click += new System.EventHandler(this.ToolStripMenuItem_Spy_Click);
            // 
            // toolStripMenuItem_KnxMonitor
            // 
            this.toolStripMenuItem_KnxMonitor.Name = "toolStripMenuItem_KnxMonitor";
            this.toolStripMenuItem_KnxMonitor.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_KnxMonitor.Text = "KNX Monitor";
            this.toolStripMenuItem_KnxMonitor.Click += new System.EventHandler(this.ToolStripMenuItem_KnxMonitor_Click);
            // 
            // toolStripMenuItem_UdpMonitor
            // 
            this.toolStripMenuItem_UdpMonitor.Name = "toolStripMenuItem_UdpMonitor";
            this.toolStripMenuItem_UdpMonitor.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_UdpMonitor.Text = "UDP Monitor";
            this.toolStripMenuItem_UdpMonitor.Click += new System.EventHandler(this.toolStripMenuItem_UdpMonitor_Click);
            // 
            // toolStripMenuItem_Tester3
            // 
            this.toolStripMenuItem_Tester3.Name = "toolStripMenuItem_Tester3";
            this.toolStripMenuItem_Tester3.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_Tester3.Text = "Tester 3";
            this.toolStripMenuItem_Tester3.Click += new System.EventHandler(this.toolStripMenuItem_Tester3_Click);
            // 
            // toolStripMenuItem_ControlGearTerminal
            // 
            this.toolStripMenuItem_ControlGearTerminal.Name = "toolStripMenuItem_ControlGearTerminal";
            this.toolStripMenuItem_ControlGearTerminal.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_ControlGearTerminal.Text = "Control Gear Terminal";
            this.toolStripMenuItem_ControlGearTerminal.Visible = false;
            this.toolStripMenuItem_ControlGearTerminal.Click += new System.EventHandler(this.toolStripMenuItem_ControlGearTerminal_Click);
            // 
            // toolStripMenuItem_InputDevicev0Terminal
            // 
            this.toolStripMenuItem_InputDevicev0Terminal.Name = "toolStripMenuItem_InputDevicev0Terminal";
            this.toolStripMenuItem_InputDevicev0Terminal.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_InputDevicev0Terminal.Text = "Input Device v0 Terminal (Button)";
            this.toolStripMenuItem_InputDevicev0Terminal.Visible = false;
            this.toolStripMenuItem_InputDevicev0Terminal.Click += new System.EventHandler(this.toolStripMenuItem_InputDevicev0Terminal_Click);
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
            this.toolStripButton_ResetPanelLayout.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton_Language.Size = new System.Drawing.Size(29, 20);
            this.toolStripButton_Language.Text = "Language";
            // 
            // toolStripButton_About
            // 
            this.toolStripButton_About.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_About.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_About.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_About.Image")));
            this.toolStripButton_About.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_About.Name = "toolStripButton_About";
            this.toolStripButton_About.Size = new System.Drawing.Size(23, 20);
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
            this.toolStripButton1.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton1.Text = "toolStripButton_Test";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // sbMainBottom
            // 
            this.sbMainBottom.BackColor = System.Drawing.Color.WhiteSmoke;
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1028, 696);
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
            this.panel1.Size = new System.Drawing.Size(1022, 636);
            this.panel1.TabIndex = 1;
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.BackColor = System.Drawing.Color.Transparent;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBackColor = System.Drawing.Color.White;
            this.dockPanel.DockBottomPortion = 150;
            this.dockPanel.DockLeftPortion = 200;
            this.dockPanel.DockRightPortion = 200;
            this.dockPanel.DockTopPortion = 150;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.MinimumFloatWindowSize = new System.Drawing.Size(100, 100);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.RestoreLayout = false;
            this.dockPanel.RightToLeftLayout = true;
            this.dockPanel.Size = new System.Drawing.Size(1022, 636);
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
            // toolStripMenuItem_InputDevicev2Terminal
            // 
            this.toolStripMenuItem_InputDevicev2Terminal.Name = "toolStripMenuItem_InputDevicev2Terminal";
            this.toolStripMenuItem_InputDevicev2Terminal.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_InputDevicev2Terminal.Text = "Input Device v2 Terminal (Sensor)";
            this.toolStripMenuItem_InputDevicev2Terminal.Visible = false;
            this.toolStripMenuItem_InputDevicev2Terminal.Click += new System.EventHandler(this.toolStripMenuItem_InputDevicev2Terminal_Click);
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
            this.Text = "SYROVIO Dali Professional v2";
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
