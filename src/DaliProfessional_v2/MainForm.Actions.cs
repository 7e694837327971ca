/*
 * Turns toolbar, tools-menu and panel-menu clicks on the main form into calls on
 * AppApplicationCenter.applicationContainer. It also keeps the Enabled, Visible and Checked states
 * of those items in line with the connection state, the access rights and the docked tool windows.
 * DlgApplicationStateChange is the callback registered with ApplicationStateHelper, and
 * TooStripeVisible and MenuUpdate run again after every access-level change. Panels are toggled
 * through twManager by string id, so each menu item's id must match one registered in AddPanels.
 * DlgGenerateZipDiagnose fills the diagnostic zip that the About dialog requests.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using Common;
using Common.Controls;
using Common.Forms;

using DaliApplication;
using DaliApplication.Forms;
using DaliCommunication;

namespace DaliProfessional_v2
{
   public partial class MainForm : System.Windows.Forms.Form
   {
      /// <summary>
      /// Callback from ApplicationStateHelper that receives the window title and whether a device
      /// is online. Most device actions simply follow parOnline. Compare also needs a valid
      /// configuration, LAN password needs the adapter named "Adapter_USB", and Clock needs RTC
      /// support. The application may be null when no project is loaded, so every use of it is
      /// guarded.
      /// </summary>
      private void DlgApplicationStateChange(AppApplication application, String parText, bool parOnline)
      {
         this.Text = parText;

         bool online = parOnline;
         toolStripButton_UploadToController.Enabled = online;

         // Compare needs both a connection and configurationValid; with no application it stays
         // disabled even when online.
         if ((application != null) && application.bralatixData.configurationValid.Wert)
         {
            toolStripButton_CompareConfiguration.Enabled = online;
         }
         else
         {
            toolStripButton_CompareConfiguration.Enabled = false;
         }

         toolStripButton_Sub_ReplaceControler.Enabled = online;
         toolStripButton_Sub_PlugPlayMode.Enabled = online;
         toolStripButton_Sub_FirmwareUpdate.Enabled = online;
         toolStripButton_Sub_PrepareController.Enabled = online;

         toolStripButton_Sub_CheckCommunication.Enabled = online;
         toolStripButton_Sub_CheckDaliCommunication.Enabled = online;
         toolStripButton_Sub_ChangeMacAddress.Enabled = online;
         toolStripButton_Sub_RepairTorverexGateway.Enabled = online;

         // Only an adapter whose XmlName is exactly "Adapter_USB" enables the LAN password button;
         // any other adapter, or a missing unit or adapter, disables it.
         if ((application != null) && (application.daliUnit != null) && (application.daliUnit.adapter != null) && (application.daliUnit.adapter.XmlName == "Adapter_USB"))
         {
            toolStripButton_PasswordLan.Enabled = online; 
         }
         else
         {
            toolStripButton_PasswordLan.Enabled = false;
         }
         toolStripButton_PasswordSet.Enabled = online; 
         // Example: online is true but RtcSupported is false, so rtcActive is false, which
         // disables Clock and, for Service users, DisableBattery.
         bool rtcActive = (online && (application != null) && (application.daliUnit != null) && application.daliUnit.RtcSupported);
         toolStripButton_Clock.Enabled = rtcActive;
         // Without Service access DisableBattery keeps whatever Enabled state it had;
         // TooStripeVisible hides it for such users.
         if (GlobalAccessValue.CheckAccess(AccessRight.Service))
         {
            toolStripButton_Sub_DisableBattery.Enabled = rtcActive;
         }

         toolStripButton_Disconnect.Enabled = online; 
         // Connect is the inverse of Disconnect, so one of the two is enabled in each state, while
         // Search stays enabled in both.
         toolStripButton_Connect.Enabled = !parOnline;
         toolStripButton_Search.Enabled = true;

         // The device check control is created in MainForm_Load, so this callback can find it
         // null. When it exists it receives the application and its unit, or null for both.
         if (deviceCheck_Manager_Control != null)
         {
            deviceCheck_Manager_Control.SetApplication(application);
            if (application != null)
            {
               deviceCheck_Manager_Control.SetDaliUnit(application.daliUnit);
            }
            else
            {
               deviceCheck_Manager_Control.SetDaliUnit(null);
            }
         }
      }

      /// <summary>
      /// Applies access-based visibility to toolbar and tools items. The flag is not reset between
      /// the first two checks, so OpenAsTemplate is visible with Service or ExpertI access; Service
      /// alone gives true for both groups. The last group depends on Experimental only.
      /// </summary>
      private void TooStripeVisible()
      {
         bool visible = false;

         if (GlobalAccessValue.CheckAccess(AccessRight.Service))
         {
            visible = true;
         }
         toolStripButton_Sub_ReplaceControler.Visible = visible;
         toolStripButton_Sub_DisableBattery.Visible = visible;
         toolStripButton_Sub_PrepareController.Visible = visible; 

         if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
         {
            visible = true;
         }
         toolStripButton_OpenAsTemplate.Visible = visible; 

         if (GlobalAccessValue.CheckAccess(AccessRight.Experimental))
         {
            visible = true;
         }
         else
         {
            visible = false;
         }
         toolStripButton_PasswordSet.Visible = visible;
         toolStripButton_Sub_ChangeMacAddress.Visible = visible;
         toolStripButton_Sub_RepairTorverexGateway.Visible = visible;
      }

      #region File

      /// <summary>
      /// Opens a file picked from the recent list or given on the command line. Every name the
      /// container reports as loaded goes back into the recent list, and a null result adds
      /// nothing.
      /// </summary>
      private void DlgOpenLastResentFileClick(string parFileName)
      {
         String[] loadedFileNames = AppApplicationCenter.applicationContainer.HandlingOpen(parFileName);

         if (loadedFileNames != null)
         {
            for (int i = 0; i < loadedFileNames.Length; i++)
            {
               menuUtilLastRecentIcon.AddText(loadedFileNames[i]);
            }
         }
      }

      private void toolStripButton_New_Click(object sender, EventArgs e)
      {
         // Passes true, while MainForm_Load starts its empty project with HandlingNew(false).
         AppApplicationCenter.applicationContainer.HandlingNew(true);
      }

      private void toolStripButton_Open_Click(object sender, EventArgs e)
      {
         String[] loadedFileNames = AppApplicationCenter.applicationContainer.HandlingOpen(false);

         if (loadedFileNames != null)
         {
            for (int i = 0; i < loadedFileNames.Length; i++)
            {
               menuUtilLastRecentIcon.AddText(loadedFileNames[i]);
            }
         }
      }

      private void toolStripButton_OpenAsTemplate_Click(object sender, EventArgs e)
      {
         // The template is opened only after the user confirms the localized IDS_I_OpenTemplate
         // prompt with OK. Unlike a normal open, the returned names are not added to the recent
         // list.
         if (MessageBox.Show(Resource.GetString("IDS_I_OpenTemplate"), String.Empty, MessageBoxButtons.OKCancel) == DialogResult.OK)
         {
            AppApplicationCenter.applicationContainer.HandlingOpen(true);
         }
      }

      private void toolStripButton_LoadConfigFromController_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingOpenFromDevice();
      }

      /// <summary>
      /// Whatever name HandlingSave returns is passed straight to the recent list; Save As below
      /// does the same.
      /// </summary>
      private void toolStripButton_Save_Click(object sender, EventArgs e)
      {
         String fileName = AppApplicationCenter.applicationContainer.HandlingSave();
         menuUtilLastRecentIcon.AddText(fileName);
      }

      private void toolStripButton_SaveAs_Click(object sender, EventArgs e)
      {
         String fileName = AppApplicationCenter.applicationContainer.HandlingSaveAs();
         menuUtilLastRecentIcon.AddText(fileName);
      }

      private void toolStripButton_Search_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingSearch();
      }

      private void toolStripButton_Connect_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingConnect();
      }

      private void toolStripButton_Disconnect_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingDisconnect();
      }

      private void toolStripButton_UploadToController_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingUpload();
      }

      private void toolStripButton_CompareConfiguration_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingCompare();
      }

      private void toolStripButton_PasswordSet_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingPasswordSet();
      }

      private void toolStripButton_PasswordLan_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingLanPasswordSet();
      }

      private void toolStripButton_Clock_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingClockChange();
      }

      /// <summary>
      /// Only sets RestoreDefaultLayout on twManager and logs a notice; the displayed
      /// IDS_RestartSoftwareRestoreLayout text is shown instead of changing the layout now. Any
      /// exception is ignored.
      /// </summary>
      private void toolStripButton_ResetPanelLayout_Click(object sender, EventArgs e)
      {
         try
         {
            twManager.RestoreDefaultLayout = true;
            ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_RestartSoftwareRestoreLayout"));
            ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Reset Layout");
         }
         catch
         {
         }
      }


      /// <summary>
      /// Builds the About dialog with pages for the DALI unit, diagnostics, EULA, OSS license,
      /// release and service mode. DaliUnit stays null when there is no container, no
      /// AppApplication at index 0 or no unit, and the page receives that null. Any exception
      /// silently drops the dialog.
      /// </summary>
      private void toolStripButton_About_Click(object sender, EventArgs e)
      {
         try
         {
            DaliCommunication.DaliUnit_BaseExtended DaliUnit = null;

            if (AppApplicationCenter.applicationContainer != null)
            {
               // Only element 0 is used; the as-cast gives null if that element is not an
               // AppApplication.
               AppApplication actualAppApplication = AppApplicationCenter.applicationContainer.GetElement(0) as AppApplication;
               if (actualAppApplication != null)
               {
                  if (actualAppApplication.daliUnit != null)
                  {
                     DaliUnit = actualAppApplication.daliUnit;
                  }
               }
            }

            Common.Forms.AboutForm aboutDlg = new Common.Forms.AboutForm();
            Common.Controls.AboutPage_AboutDaliUnit aboutPageDaliUnit = new Common.Controls.AboutPage_AboutDaliUnit();

            aboutPageDaliUnit.DaliUnitAboutDaliUnit = DaliUnit;
            aboutPageDaliUnit.UseShortFirmwareVersion = true;

            aboutDlg.AddPage(aboutPageDaliUnit);


            // Built through MakeDiagnoseAboutPage so that the page's zip request reaches
            // DlgGenerateZipDiagnose.
            AboutPage_Diagnose diagnose = MakeDiagnoseAboutPage();
            aboutDlg.AddPage(diagnose);

            Common.Controls.AboutPage_EULA eula = new Common.Controls.AboutPage_EULA();
            aboutDlg.AddPage(eula);

            Common.Controls.AboutPage_LicenseOss license = new Common.Controls.AboutPage_LicenseOss();
            aboutDlg.AddPage(license);

            Common.Controls.AboutPage_Release release = new Common.Controls.AboutPage_Release();
            aboutDlg.AddPage(release);

            Common.Controls.AboutPage_ServiceMode serviceMode = new Common.Controls.AboutPage_ServiceMode();
            aboutDlg.AddPage(serviceMode);

            aboutDlg.ShowDialog(this);
         }
         catch
         {
         }
      }


      private void toolStripButton_Sub_ReplaceControler_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingReplaceDaliUnit();
      }

      private void toolStripButton_Sub_PlugPlayMode_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingResetToPlugPlay();
      }

      private void toolStripButton_Sub_DisableBattery_Click(object sender, EventArgs e)
      {
         // Works on the container's ActualDalilUnit, not on element 0 as the two repair dialogs
         // below do.
         RtcClockData.DisableBattery(AppApplicationCenter.applicationContainer.ActualDalilUnit);
      }

      private void toolStripButton_Sub_FirmwareUpdate_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.FirmwareUpdate();
      }

      private void toolStripButton_Sub_PrepareController_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingUploadOnlyBinaryConfiguration();
      }

      private void toolStripButton_Sub_CleanUpProject_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.HandlingCleanUpProject();
      }

      private void toolStripButton_Sub_CheckCommunication_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.CheckCommunication();
      }

      private void toolStripButton_Sub_CheckDaliCommunication_Click(object sender, EventArgs e)
      {
         AppApplicationCenter.applicationContainer.CheckDaliCommunication();
      }


      /// <summary>
      /// Opens the serial-number dialog for the first application's unit. The Count check keeps
      /// GetElement(0) from running on an empty container, and a non-AppApplication element shows
      /// nothing.
      /// </summary>
      private void toolStripButton_Sub_ChangeMacAddress_Click(object sender, EventArgs e)
      {
         if (AppApplicationCenter.applicationContainer.Count > 0)
         {
            AppApplication application = AppApplicationCenter.applicationContainer.GetElement(0) as AppApplication;
            if (application != null)
            {
               DaliApplication.Forms.RepearSerialNumberForm changeDialog = new DaliApplication.Forms.RepearSerialNumberForm();
               DaliUnit_Base daliUnit = application.DaliUnit;
               changeDialog.SetData(daliUnit);
               changeDialog.ShowDialog();
            }
         }
      }

      /// <summary>
      /// Has the same guards as the MAC-address handler, but hands the whole application to the
      /// dialog instead of its unit.
      /// </summary>
      private void toolStripButton_Sub_RepairTorverexGateway_Click(object sender, EventArgs e)
      {
         if (AppApplicationCenter.applicationContainer.Count > 0)
         {
            AppApplication application = AppApplicationCenter.applicationContainer.GetElement(0) as AppApplication;
            if (application != null)
            {
               DaliApplication.Forms.RepearEcuGatewayForm changeDialog = new DaliApplication.Forms.RepearEcuGatewayForm();
               changeDialog.SetData(application);
               changeDialog.ShowDialog();
            }
         }
      }

      private void toolStripButton_Sub_Settings_Click(object sender, EventArgs e)
      {
         Common.Forms.OptionForm optionDialog = new Common.Forms.OptionForm();
         optionDialog.ShowDialog();
      }


      #endregion

      /// <summary>
      /// Runs only when no settings file existed at startup and applies the Designer's Checked
      /// values to the panels. Scene and DeviceTitelLocation follow Report's check mark, and
      /// UdpMonitor and the three terminals follow Spy's.
      /// </summary>
      private void MenuInitDefault()
      {
         // report
         SetPanalVisible(this.toolStripMenuItem_Report.Checked, "Report");
         SetPanalVisible(this.toolStripMenuItem_Report.Checked, "Scene");
         SetPanalVisible(this.toolStripMenuItem_Report.Checked, "DeviceTitelLocation");

         SetPanalVisible(this.toolStripMenuItem_Spy.Checked, "Spy");
         SetPanalVisible(this.toolStripMenuItem_Statistic.Checked, "Statistic");

         SetPanalVisible(this.toolStripMenuItem_Spy.Checked, conIdGearTerminal);
         SetPanalVisible(this.toolStripMenuItem_Spy.Checked, conIdInputv0Terminal);
         SetPanalVisible(this.toolStripMenuItem_Spy.Checked, conIdInputv2Terminal);

         SetPanalVisible(this.toolStripMenuItem_KnxMonitor.Checked, "KnxMonitor");
         SetPanalVisible(this.toolStripMenuItem_Spy.Checked, "UdpMonitor");

         SetPanalVisible(this.toolStripMenuItem_Tester3.Checked, "Tester3");
      }

      /// <summary>
      /// Syncs menu items with twManager. The Spy and terminal items are shown only when their
      /// panel passes the access check, and each item's check mark mirrors whether its panel is
      /// shown. A panel id unknown to twManager counts as neither allowed nor visible.
      /// </summary>
      private void MenuUpdate()
      {
         if (IsPanelAccessLevelValid("Spy"))
         {
            this.toolStripMenuItem_Spy.Visible = true;
         }
         else
         {
            this.toolStripMenuItem_Spy.Visible = false;
         }

         if (IsPanelAccessLevelValid(conIdGearTerminal))
         {
            this.toolStripMenuItem_ControlGearTerminal.Visible = true;
         }
         else
         {
            this.toolStripMenuItem_ControlGearTerminal.Visible = false;
         }

         if (IsPanelAccessLevelValid(conIdInputv0Terminal))
         {
            this.toolStripMenuItem_InputDevicev0Terminal.Visible = true;
         }
         else
         {
            this.toolStripMenuItem_InputDevicev0Terminal.Visible = false;
         }

         if (IsPanelAccessLevelValid(conIdInputv2Terminal))
         {
            this.toolStripMenuItem_InputDevicev2Terminal.Visible = true;
         }
         else
         {
            this.toolStripMenuItem_InputDevicev2Terminal.Visible = false;
         }


         {
            if (IsPanalVisible("Report"))
            {
               this.toolStripMenuItem_Report.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_Report.Checked = false;
            }

            if (IsPanalVisible("Scene"))
            {
               this.toolStripMenuItem_Scene.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_Scene.Checked = false;
            }

            if (IsPanalVisible("DeviceTitelLocation"))
            {
               this.toolStripMenuItem_ZonePresentation.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_ZonePresentation.Checked = false;
            }

            if (IsPanalVisible("Spy"))
            {
               this.toolStripMenuItem_Spy.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_Spy.Checked = false;
            }

            if (IsPanalVisible("Statistic"))
            {
               this.toolStripMenuItem_Statistic.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_Statistic.Checked = false;
            }

            if (IsPanalVisible("KnxMonitor"))
            {
               this.toolStripMenuItem_KnxMonitor.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_KnxMonitor.Checked = false;
            }

            if (IsPanalVisible("UdpMonitor"))
            {
               this.toolStripMenuItem_UdpMonitor.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_UdpMonitor.Checked = false;
            }

            if (IsPanalVisible("Tester3"))
            {
               this.toolStripMenuItem_Tester3.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_Tester3.Checked = false;
            }


            if (IsPanalVisible(conIdGearTerminal))
            {
               this.toolStripMenuItem_ControlGearTerminal.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_ControlGearTerminal.Checked = false;
            }

            if (IsPanalVisible(conIdInputv0Terminal))
            {
               this.toolStripMenuItem_InputDevicev0Terminal.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_InputDevicev0Terminal.Checked = false;
            }

            if (IsPanalVisible(conIdInputv2Terminal))
            {
               this.toolStripMenuItem_InputDevicev2Terminal.Checked = true;
            }
            else
            {
               this.toolStripMenuItem_InputDevicev2Terminal.Checked = false;
            }
         }
      }

      private void ToolStripMenuItem_Report_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, "Report");
      }

      private void toolStripMenuItem_Scene_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, "Scene");
      }

      private void toolStripMenuItem_ZonePresentation_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, "DeviceTitelLocation");
      }

      private void ToolStripMenuItem_Spy_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, "Spy");
      }

      private void ToolStripMenuItem_Statistic_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, "Statistic");
      }

      private void ToolStripMenuItem_KnxMonitor_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, "KnxMonitor");
      }

      private void toolStripMenuItem_UdpMonitor_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, "UdpMonitor");
      }

      private void toolStripMenuItem_Tester3_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, "Tester3");
      }


      private void toolStripMenuItem_ControlGearTerminal_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, conIdGearTerminal);
      }

      private void toolStripMenuItem_InputDevicev0Terminal_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, conIdInputv0Terminal);
      }

      private void toolStripMenuItem_InputDevicev2Terminal_Click(object sender, EventArgs e)
      {
         TogglePanel(sender, conIdInputv2Terminal);
      }


      /// <summary>
      /// Flips the clicked item's check mark first, then shows or hides the panel to match it; a
      /// sender that is not a ToolStripMenuItem is ignored.
      /// </summary>
      void TogglePanel(object sender, String panelName)
      {
         ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
         if (menuItem != null)
         {
            menuItem.Checked = !menuItem.Checked;
            SetPanalVisible(menuItem.Checked, panelName);
         }
      }


      /// <summary>
      /// Acts only when the panel's state differs from the request. visible true with IsHidden true
      /// calls Show, and visible false with IsHidden false calls Hide. Matching states and unknown
      /// ids do nothing.
      /// </summary>
      void SetPanalVisible(bool visible, String panelName)
      {
         bool actualVisibility = false;

         ToolWindow toolWindow = twManager.GetPanelById(panelName);
         if (toolWindow != null)
         {
            actualVisibility = toolWindow.IsHidden;

            if (visible == actualVisibility)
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
      /// Reports false for ids that twManager does not know.
      /// </summary>
      bool IsPanalVisible(String panelName)
      {
         bool visible = false;

         ToolWindow toolWindow = twManager.GetPanelById(panelName);
         if (toolWindow != null)
         {
            visible = !toolWindow.IsHidden;
         }

         return (visible);
      }

      /// <summary>
      /// Asks the panel's rmc for validity; an unknown id returns false, which hides the related
      /// item in MenuUpdate.
      /// </summary>
      bool IsPanelAccessLevelValid(String panelName)
      {
         bool valid = false;

         ToolWindow toolWindow = twManager.GetPanelById(panelName);
         if (toolWindow != null)
         {
            valid = toolWindow.rmc.isValid();
         }

         return (valid);
      }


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

      private void saveToolStripMenuItem_Click(object sender, EventArgs e)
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

      private void mnuExit_Click(object sender, EventArgs e)
      {

      }


      /// <summary>
      /// Creates the diagnose page and subscribes DlgGenerateZipDiagnose to its zip request.
      /// </summary>
      Common.Controls.AboutPage_Diagnose MakeDiagnoseAboutPage()
      {
         AboutPage_Diagnose aboutPageDiagnose = new AboutPage_Diagnose();
         aboutPageDiagnose.dlgGenerateZipDiagnose += DlgGenerateZipDiagnose;

         return (aboutPageDiagnose);
      }

      /// <summary>
      /// Fills the diagnostic zip. It adds logs, uploads, spy files and an optional broken-files
      /// folder by wildcard, then the settings file with a freshly written encrypted copy, then the
      /// unit's diagnostic text and the current project. Settings, unit info and project each sit
      /// in their own try, so a failure in one still lets the later ones be added.
      /// </summary>
      void DlgGenerateZipDiagnose(Common.ZipFiles zipDiagnose)
      {
         String fileName = String.Empty;
         String dirName = String.Empty;

         zipDiagnose.ConvertFileName = true;

         // Sets the entry types for the zip; the project entry below names ProjectFile explicitly
         // in its AddFile call.
         zipDiagnose.FileTypesToAdd = ZipFileEntry.EntryType.Normal | ZipFileEntry.EntryType.ProjectFile |ZipFileEntry.EntryType.SystemInfo;

         // Norma files
         zipDiagnose.AddFile(System.IO.Path.Combine(ProtocolCenter.LogFilePath, "*.csv"), "log", false, true);
         zipDiagnose.AddFile(System.IO.Path.Combine(Bralatix.BralatixDataUpload.GetUploadFolder(), "*.osrdpc2u"), "upload", false, true);
         zipDiagnose.AddFile(System.IO.Path.Combine(panelSpy.OnlineSpyFile.FilePath, "*.spy"), "spy", false, true);

         // Only this folder is checked for existence before its files are added.
         String brockenFileName2 = AppApplicationCenter.GetBrockenFilePath();
         if (System.IO.Directory.Exists(brockenFileName2))
         {
            zipDiagnose.AddFile(System.IO.Path.Combine(brockenFileName2, "*.osrdpc2u"), "brocken", false, true);
         }


         // settings
         try
         {
            dirName = "settings";
            zipDiagnose.AddFile(fileNameSettings, dirName, false, false);

            // Writes the live settings to the temp folder in the same crypt mode used on close, so
            // the zip holds both the stored file and the current state.
            fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Settings.activ.xml");
            SaveSettings(fileName, XmlMode.Crypt);
            zipDiagnose.AddFile(fileName, dirName, true, false);
         }
         catch { }

         // duali info file
         try
         {
            // Skipped when no unit is active; otherwise the info file is written to the temp
            // folder before being added.
            DaliUnit_BaseExtended daliUnit = AppApplicationCenter.applicationContainer.ActualDalilUnit;
            if (daliUnit != null)
            {
               fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DaliUnitInfo.txt");
               daliUnit.WriteDiagnosticFile(fileName);
               dirName = "info";
               zipDiagnose.AddFile(fileName, dirName, true, false);
            }
         }
         catch { }

         // project
         try
         {
            dirName = "professional";

            // An empty file name skips both the save and the project entry.
            fileName = AppApplicationCenter.applicationContainer.GetActualApplicationFileName();
            if (fileName != String.Empty)
            {
               // trys to save the actual project
               AppApplicationCenter.applicationContainer.HandlingSave();
               
               // Added after HandlingSave, so the zip gets the file as just saved.
               zipDiagnose.AddFile(fileName, dirName, false, false, ZipFileEntry.EntryType.ProjectFile);
            }
         }
         catch { }
      }

      /// <summary>
      /// Handler of the Designer-hidden test button; it calls RepearEcuGateway on element 0 when
      /// that element is an AppApplication.
      /// </summary>
      private void toolStripButton1_Click(object sender, EventArgs e)
      {
         AppApplication application = AppApplicationCenter.applicationContainer.GetElement(0) as AppApplication;
         if (application != null)
         {
            application.RepearEcuGateway();
         }

      }


   }
}
