/*
 * A WinForms user control that collects AboutPage_Base pages and shows each one on its own tab
 * inside a tab control that fills the control. Callers register pages with AddPage, and the tabs
 * are built from that list in the Load handler, so pages must be added before the control loads to
 * appear. Terminate later walks the built tabs and calls Terminate on each hosted page. Every
 * public method and the constructor swallow exceptions, so a failure leaves the control partly set
 * up without any signal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace Common.Controls 
{
    public class AboutControl: UserControl {

        private IContainer components;
        private Label label_Error;
        private TabControl tabControl_Info;

        public List<AboutPage_Base> pageList = new List<AboutPage_Base>();

        public AboutControl() {
            try {
                InitializeComponent();

                try {
                    Resource.Connect("", "Library.Syrovio.Resource.LibrarySyrovio", "LibrarySyrovio");
                    // This empties the tab control before pages are added on Load. It shares a try
                    // block with Resource.Connect, so it is skipped if that call throws.
                    tabControl_Info.Controls.Clear();
                }
                catch {
                }
            }
            catch {
            }
        }

        public void AddPage(AboutPage_Base parPage) {
            try {
                // Duplicates are found by List.Contains, so the same page instance never gets two
                // tabs. Null is accepted here and skipped later when tabs are built.
                if (!pageList.Contains(parPage)) {
                    pageList.Add( parPage );
                }
            }
            catch {
            }
         }

        public AboutPage_Base GetPage(Type parPageType) {
            AboutPage_Base result = null;
            try {
                for (int i = 0; i < pageList.Count; i++) {
                    // The type must match exactly, so a subclass of parPageType is not found. The
                    // first match wins, and the result is null when nothing matches.
                    if (pageList[i].GetType() == parPageType) {
                        result = pageList[i];
                        break;
                    }
                }
            }
            catch {
            }
            return result;
        }
        
        private void ProfessionalInfoControl_Load(object sender, EventArgs e) {
            try {
                TabPage tabPage = null;
                foreach(AboutPage_Base aboutPage in pageList) {
                    if (aboutPage != null) {
                        tabPage = new TabPage();
                        aboutPage.Dock = DockStyle.Fill;
                        // Each page is given its hosting tab page and the shared tab control.
                        aboutPage.Page = tabPage; 
                        aboutPage.TabCtrl = tabControl_Info;
                        tabPage.Controls.Add(aboutPage);
                        tabPage.Text = aboutPage.GetTabText();
                        tabPage.UseVisualStyleBackColor = true;
                        tabControl_Info.Controls.Add(tabPage);
                    }
                }
            }
            catch {
            }
        }

        public void Terminate() {
            try {
                // This reaches only pages that the Load handler placed into tabs. A registered
                // page that was never loaded is not terminated.
                for (int tabCtrlIndex = 0; tabCtrlIndex < tabControl_Info.Controls.Count; tabCtrlIndex++) {
                    TabPage tabPage = (tabControl_Info.Controls[tabCtrlIndex] as TabPage);
                    if (tabPage != null) {
                        for (int tabPageIndex = 0; tabPageIndex < tabPage.Controls.Count; tabPageIndex++) {
                            AboutPage_Base aboutPage = (tabPage.Controls[tabPageIndex] as AboutPage_Base);
                            if (aboutPage != null) {

                                aboutPage.Terminate();

                            }
                        }
                    }
                }
            }
            catch {
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label_Error = new Label();
            this.tabControl_Info = new TabControl();
            this.SuspendLayout();

            // label_Error
            this.label_Error.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label_Error.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_Error.Location = new Point(0, 378);
            this.label_Error.Name = "label_Error";
            this.label_Error.Size = new Size(696, 20);
            this.label_Error.TabIndex = 0;
            this.label_Error.TextAlign = ContentAlignment.MiddleCenter;

            // tabControl_Info
            this.tabControl_Info.Dock = DockStyle.Fill;
            this.tabControl_Info.Location = new Point(0, 0);
            this.tabControl_Info.Name = "tabControl_Info";
            this.tabControl_Info.SelectedIndex = 0;
            this.tabControl_Info.Size = new Size(698, 399);
            this.tabControl_Info.TabIndex = 0;

            // AboutControl
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.tabControl_Info);
            this.Name = "AboutControl";
            this.Size = new Size(698, 399);
            this.Load += new EventHandler(this.ProfessionalInfoControl_Load);
            this.ResumeLayout(false);
        }
    }
}
