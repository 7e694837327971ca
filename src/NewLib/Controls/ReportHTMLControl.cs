/*
 * Turns a report section supplied by the owner's delegate into HTML, shows it in the embedded
 * browser and keeps the same HTML for saving. Both report buttons go through ShowReport, each with
 * its own delegate. The last generated HTML string is the only state shared with SaveReport, so
 * saving before any report exists does nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;

namespace NewLib.Controls
{
    /// <summary>
    /// Report page: the owner fills a ReportSection through a delegate, the control writes it as
    /// HTML to DirectoryReport\FileReport (the temp folder when no directory is set) and shows it.
    /// A second button makes the DALI group and scene configuration report.
    /// </summary>
    public class ReportHTMLControl : UserControl
    {
        /// <summary>
        /// Returning null makes ShowReport stop without writing, showing or replacing anything.
        /// </summary>
        public delegate ReportSection ReportGenerateDelegate(out string fileName);

        public ReportGenerateDelegate DelegateReportGenerate;
        public ReportGenerateDelegate DelegateDaliSceneConfigGenerate;

        public string DirectoryReport { get; set; } = "";
        public string FileReport { get; set; } = "Report.html";

        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripButton buttonCreate = new ToolStripButton();
        private readonly ToolStripButton buttonSceneConfig = new ToolStripButton();
        private readonly ToolStripButton buttonSave = new ToolStripButton();
        private readonly WebBrowser webBrowser = new WebBrowser();
        /// <summary>
        /// Null until a report has been generated; SaveReport writes exactly this string, so a
        /// saved file always matches the last generated report.
        /// </summary>
        private string lastHtml;

        public ReportHTMLControl()
        {
            webBrowser.Dock = DockStyle.Fill;
            buttonCreate.Click += (s, e) => ShowReport(DelegateReportGenerate);
            buttonSceneConfig.Click += (s, e) => ShowReport(DelegateDaliSceneConfigGenerate);
            buttonSave.Click += (s, e) => SaveReport();
            // Hidden until the owner sets DaliSceneConfigVisible.
            buttonSceneConfig.Visible = false;
            toolStrip.Items.AddRange(new ToolStripItem[] { buttonCreate, buttonSceneConfig, buttonSave });
            // The browser is added before the tool strip so that docking places the strip at the
            // top first and the browser fills only the space left below it.
            Controls.Add(webBrowser);
            Controls.Add(toolStrip);
        }

        /// <summary>Button texts in the actual language.</summary>
        public void Init()
        {
            buttonCreate.Text = Resource.GetString(TxtId.IDS_ReportCreate);
            buttonSceneConfig.Text = "DALI group and scene configuration";
            buttonSave.Text = Resource.GetString(TxtId.IDS_ReportSave);
        }

        public bool DaliSceneConfigVisible
        {
            get { return buttonSceneConfig.Visible; }
            set { buttonSceneConfig.Visible = value; }
        }

        private void ShowReport(ReportGenerateDelegate parGenerate)
        {
            string fileName;
            // A null delegate and a null section are treated alike: the page and lastHtml stay as
            // they were.
            ReportSection section = parGenerate == null ? null : parGenerate(out fileName);
            if (section == null)
                return;
            lastHtml = new ReportGeneratorHTML().GenerateHTML(section);
            // Example: with DirectoryReport empty and FileReport "Report.html", the file is
            // written as Report.html in the temp folder, and each new report overwrites it.
            string directory = string.IsNullOrEmpty(DirectoryReport) ? Path.GetTempPath() : DirectoryReport;
            string path = Path.Combine(directory, FileReport);
            File.WriteAllText(path, lastHtml);
            // The browser loads the written file rather than the string, and new Uri throws on a
            // relative path, so DirectoryReport must be an absolute path.
            webBrowser.Navigate(new Uri(path));
        }

        private void SaveReport()
        {
            if (lastHtml == null)
                return;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "HTML (*.html)|*.html";
                // Suggests the configured file name; the dialog returns the full path the user
                // chose.
                dialog.FileName = FileReport;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    File.WriteAllText(dialog.FileName, lastHtml);
            }
        }
    }
}
