using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Controls;
using Common.Forms;
using DaliApplication;
using DaliApplication.Forms;
using DaliProfessional_v3;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>The shell: main window start and close with its settings file, service-mode unlock.</summary>
    public class ShellTests : IDisposable
    {
        private readonly string savedLanguage = Common.ResourceManager.Language;
        private string settingsFolder;

        public void Dispose()
        {
            Common.ResourceManager.Language = this.savedLanguage;
            GlobalAccessValue.Access = AccessRight.None;
            Options.PropOptionData.userAccessRight.ValidWert = 0;
            ((ValidBool)Options.PropOptionData.GetParameterByName(OptionID.StartWithOne)).ValidWert = false;
            MainForm.twManager = new ToolWindowManager();
            // the closed windows' broadcast receivers (the program itself ends with them)
            typeof(BroadcastMessageCenter).GetField("ReceiveEventHandler", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            if (Directory.Exists(this.settingsFolder))
                Directory.Delete(this.settingsFolder, true);
        }

        // First start without a settings file (the project type is asked and answered with OK), the
        // panels are registered and placed; the service password makes the terminal panels
        // available; German and an option are chosen; closing writes the settings file, and the
        // next start reads language, option and layout back.
        [Fact]
        public void FirstStartShowsPanelsAndTheNextStartReadsBackWhatClosingWrote()
        {
            // Mono takes HOME once at start: the test run sets it (DaliProfessional.Tests.csproj).
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Assert.EndsWith("testhome", home);
            string settingsFolder = this.settingsFolder = Path.Combine(home, "CALVARIX");
            if (Directory.Exists(settingsFolder))
                Directory.Delete(settingsFolder, true);
            InitOnLoad.Initialise();
            GlobalAccessValue.Access = AccessRight.None;

            MainForm form = this.Start();
            try
            {
                Assert.False(MainForm.twManager.GetPanelById("ApplicationTree").IsHidden);
                Assert.False(MainForm.twManager.GetPanelById("ApplicationProperties").IsHidden);
                Assert.False(MainForm.twManager.GetPanelById("ActionMapping").IsHidden);
                Assert.True(MainForm.twManager.GetPanelById("Report").IsHidden, "Report");                  // optional, off at first start
                Assert.True(MainForm.twManager.GetPanelById("Control Gear Terminal").IsHidden, "terminal");   // service level only
                Assert.NotNull(AppApplicationCenter.applicationContainer.GetActualApplication());

                ToolStrip toolbar = (ToolStrip)form.Controls.Find("toolsMainTop", true)[0];
                ToolStripItemCollection panelsMenu = ((ToolStripDropDownButton)toolbar.Items["toolStripButton_PanelsSet"]).DropDownItems;
                Assert.False(panelsMenu["toolStripMenuItem_ControlGearTerminal"].Available);

                // Service mode unlock: the main window hears of it and offers the terminal panels.
                AboutPage_ServiceMode.Unlock(AccessRightConst.pw_Service);
                for (int i = 0; i < 100 && !panelsMenu["toolStripMenuItem_ControlGearTerminal"].Available; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(panelsMenu["toolStripMenuItem_InputDeviceEd2Terminal"].Available, "service panels");

                foreach (ToolStripItem item in ((ToolStripDropDownButton)toolbar.Items["toolStripButton_Language"]).DropDownItems)
                {
                    if (((LanguageEntry)item.Tag).Culture == Languages.T_Culture_German)
                        item.PerformClick();
                }
                // the language takes effect at the next start, which the status line says
                string notice = Resource.GetString("IDS_RestartSoftwareLanguage");
                Label status = (Label)form.Controls.Find("lbl_Status_Text1", true)[0];
                for (int i = 0; i < 100 && status.Text != notice; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal(notice, status.Text);
                panelsMenu["toolStripMenuItem_Report"].PerformClick();
                ((ValidBool)Options.PropOptionData.GetParameterByName(OptionID.StartWithOne)).ValidWert = true;
            }
            finally
            {
                form.Close();
                Application.DoEvents();
                form.Dispose();
            }
            Assert.Single(Directory.GetFiles(settingsFolder, "settings.osrxml", SearchOption.AllDirectories));

            ((ValidBool)Options.PropOptionData.GetParameterByName(OptionID.StartWithOne)).ValidWert = false;
            MainForm.twManager = new ToolWindowManager();
            form = this.Start();
            try
            {
                Assert.Equal(Languages.T_Culture_German, Common.ResourceManager.Language);
                Assert.True(Options.GetOptionBool(OptionID.StartWithOne), "option");
                Assert.False(MainForm.twManager.GetPanelById("Report").IsHidden);
            }
            finally
            {
                form.Close();
                Application.DoEvents();
                form.Dispose();
            }
        }

        // Status line as the main window sets it up (AutoClean): a fatal error stays until its OK is clicked,
        // also past the display timer's tick (it vanished there while OK still held back the later messages).
        [Fact]
        public void StatusLineKeepsAFatalErrorUntilItsOkIsClicked()
        {
            using (Form form = new Form())
            {
                StatusControl status = new StatusControl { AutoClean = true };
                form.Controls.Add(status);
                form.Show();
                try
                {
                    Label text = (Label)status.Controls.Find("lbl_Status_Text1", true)[0];
                    status.AddStatus(new ProtocolItem(LogbookTypes.RaiseCategory.FATAL, LogbookTypes.Logging.DISPLAY, "", "upload failed"));
                    string error = Resource.GetString("upload failed");
                    Assert.True(UploadTests.Pump(() => text.Text == error && text.ForeColor == System.Drawing.Color.Red, 10), "error shown");
                    UploadTests.Pump(() => false, 11);   // past the display timer's tick (10 s)
                    Assert.Equal(error, text.Text);
                    Assert.True(status.Controls.Find("button_OK", true)[0].Visible, "OK offered");
                }
                finally
                {
                    status.Terminate();
                }
            }
        }

        private MainForm Start()
        {
            MainForm form = new MainForm();
            // What a user does at the first start: OK on the project type question.
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is NewProjectForm)
                    {
                        ((NewProjectForm)open).AcceptButton.PerformClick();
                        break;
                    }
                }
            };
            answer.Start();
            form.Show();
            Application.DoEvents();
            answer.Dispose();
            return form;
        }

        // About: the Privacy, EULA and licence pages show the documents the build puts into the Doc
        // folder beside the program, under the names the program asks for (a page whose document
        // is missing removes its tab when first shown). The test host is not the program, so each
        // page is given its file as the program's own lookup names it.
        [Fact]
        public void AboutPagesShowTheirDocuments()
        {
            InitOnLoad.Initialise();
            // the program's texts and images, as MainForm connects them before any About page does
            Resource.Connect("", "DaliProfessional_v3.Resource.Dali_Text", "ResText");
            Resource.Connect("", "Submodules.dalipro_LibraryDaliUnit_WinForm.Resource.LibrarySyrovio", "LibrarySyrovio");
            string doc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Doc");
            AboutPage_Base[] pages =
            {
                new AboutPage_Privacy { PrivacyFile = Path.Combine(doc, "Calvarix Privacy Information English.rtf") },
                new AboutPage_EULA { EulaFile = Path.Combine(doc, Resource.GetString("IDS_EulaFileName")) },
                new AboutPage_LicenseOss { LicenseFile = Path.Combine(doc, Resource.GetString("IDS_OssFileName")) },
            };
            AboutForm about = new AboutForm();
            foreach (AboutPage_Base page in pages)
                about.AddPage(page);
            about.Show();
            try
            {
                TabControl tabs = (TabControl)about.Controls.Find("tabControl_Info", true)[0];
                foreach (AboutPage_Base page in pages)
                {
                    tabs.SelectedTab = page.Page;
                    Application.DoEvents();
                    Assert.True(tabs.TabPages.Contains(page.Page), page.GetType().Name);
                    Assert.NotEmpty(page.Controls[0].Controls.OfType<RichTextBox>().Single().Text.Trim());
                }
            }
            finally
            {
                about.Close();
                about.Dispose();
            }
        }

        // Service mode page: a password of AccessRightConst raises the access level that the
        // program's checks (GlobalAccessValue.CheckAccess) read; a wrong one changes nothing.
        [Theory]
        [InlineData(AccessRightConst.pw_Service, AccessRight.Service, true)]
        [InlineData(AccessRightConst.pw_ExpertIII, AccessRight.ExpertI, true)]   // expert levels include the lower ones
        [InlineData(AccessRightConst.pw_Service + " ", AccessRight.Service, false)]
        public void ServicePasswordRaisesTheAccessLevelAndAWrongOneIsRefused(string password, AccessRight checkedRight, bool granted)
        {
            GlobalAccessValue.Access = AccessRight.None;

            Assert.Equal(granted, AboutPage_ServiceMode.Unlock(password));
            Assert.Equal(granted, GlobalAccessValue.CheckAccess(checkedRight));
        }
    }
}
