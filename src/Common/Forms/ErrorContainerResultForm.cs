/*
 * Shows the items of an error container as an HTML report in a fixed tool window. SetData stores
 * the container and a column flag before the form is shown. The Load handler then sets the window
 * title and button text, builds a report section tree with one table row per non-null item,
 * converts it to HTML and loads it into the embedded browser. When the flag is set, port and
 * address columns are added to the header and to every row.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Common.Forms
{
    public partial class ErrorContainerResultForm : Form
    {
        /// <summary>
        /// Set only through SetData; ShowResult reads it without a null check, so it must be set
        /// before the form loads.
        /// </summary>
        private ErrorContainer errorContainer;
        /// <summary>
        /// When true, each row gets two extra centred columns, which makes five columns instead of
        /// three; the header follows the same flag so the columns line up.
        /// </summary>
        private bool flagDaliDeviceInfos;

        public ErrorContainerResultForm()
        {
            InitializeComponent();
        }

        private void ErrorContainerResultForm_Load(object sender, EventArgs e)
        {
            // A container title overrides the localized default, but only when it is non-empty.
            if (errorContainer != null && ! string.IsNullOrEmpty(errorContainer.FormTitle))
            {
                Text = errorContainer.FormTitle;
            }
            else
            {
                Text = Resource.GetString("IDS_L_ErrorReport");
            }
            btn_Ok.Text = Resource.GetString("IDS_OK");
            // Runs last so the report is built from whatever SetData stored before Show or
            // ShowDialog.
            ShowResult();
        }

        /// <summary>
        /// Call before the form is shown; calling it later does not rebuild the report, because
        /// ShowResult runs only from the Load handler.
        /// </summary>
        public void SetData(ErrorContainer parErrorContainer, bool parFlagDaliDeviceInfos)
        {
            errorContainer = parErrorContainer;
            flagDaliDeviceInfos = parFlagDaliDeviceInfos;
        }

        private void ShowResult()
        {
            ReportSection reportContent = null;
            ReportSection reportResult = null;
            ReportSection reportErrors = null;
            ReportSectionRow reportRow = null;

            reportContent = new ReportSection();

            // The outer section only carries the heading; the heading wording depends on the
            // container's FlagResults.
            reportResult = new ReportSection(ReportSection.SectionStyle.none, false);
            if (errorContainer.FlagResults)
            {
                reportResult.Title = Resource.GetString("IDS_L_ResultErrorAndWarnings");
            }
            else
            {
                reportResult.Title = Resource.GetString("IDS_L_ErrorAndWarnings");
            }
            reportResult.TableOfContents = false;
            reportContent.AddSubSection(reportResult);

            // Null items are skipped, so an empty container, or one holding only nulls, produces
            // just the heading with no table.
            for (int i = 0; i < errorContainer.Count; i++)
            {
                ErrorItem item = errorContainer.GetItem(i);

                if (item != null)
                {
                    // The table and its header row are created lazily on the first non-null item,
                    // so a header never appears without at least one data row.
                    if (reportErrors == null)
                    {
                        reportErrors = new ReportSection(ReportSection.SectionStyle.Table, true);
                        reportErrors.Title = string.Empty;
                        reportErrors.TableOfContents = true;
                        reportResult.AddSubSection(reportErrors);
                        
                        //Header
                        reportRow = new ReportSectionRow();
                        reportRow.AddText(Resource.GetString("IDS_Type"), true);
                        reportRow.AddText(Resource.GetString("IDS_L_Device"), true);

                        if (flagDaliDeviceInfos)
                        {
                            reportRow.AddText(Resource.GetString("IDS_Port"), true);
                            reportRow.AddText(Resource.GetString("IDS_Address"), true);
                        }
                        
                        reportRow.AddText(Resource.GetString("IDS_Comment"), true);
                        reportErrors.AddRow(reportRow);
                    }

                    reportRow = new ReportSectionRow();
                    //ERROR INFO
                    switch (item.errorClass)
                    {
                        case ErrorItem.TypeErrorClass.Info:
                            reportRow.AddText(Resource.GetString("IDS_Information"));
                            break;
                        case ErrorItem.TypeErrorClass.Warning:
                            reportRow.AddText(Resource.GetString("IDS_Warning"));
                            break;
                        case ErrorItem.TypeErrorClass.Error:
                            reportRow.AddText(Resource.GetString("IDS_Error"));
                            break;
                    }

                    //NAME
                    string devName = string.Empty;
                    // sourceText is only a fallback for items without a source object.
                    if (item.source != null)
                    {
                        // An empty full title is replaced by the source's own string form, and
                        // sourceText is then not used.
                        devName = item.source.TitelFull.Text;
                        if (string.IsNullOrEmpty(devName))
                        {
                            devName = item.source.ToString();
                        }
                    }
                    else if (! string.IsNullOrEmpty(item.sourceText))
                    {
                        devName = item.sourceText;
                    }
                    reportRow.AddText(devName);

                    if (flagDaliDeviceInfos)
                    {
                        string portString = string.Empty;
                        string shortAddressString = string.Empty;

                        // Without a source object both cells stay empty, but they are still added
                        // so the row keeps its column count.
                        if (item.source != null)
                        {
                            StringObject so = item.source.GetDataItemStringObject("port");
                            // A data item that is missing or not valid leaves its cell empty.
                            if (so != null && so.IsValid)
                            {
                                portString = so.Text;
                            }

                            so = item.source.GetDataItemStringObject("shortAddress");
                            if (so != null && so.IsValid)
                            {
                                shortAddressString = so.Text;
                            }
                        }
                        reportRow.AddText(portString, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        reportRow.AddText(shortAddressString, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    }

                    //ERROR TEXT
                    if (! string.IsNullOrEmpty(item.textTranslate))
                    {
                        reportRow.AddText(item.textTranslate);
                    }
                    else
                    {
                        reportRow.AddText(item.textEng);
                    }
                    reportErrors.AddRow(reportRow);
                }
            }

            // reportContent is assigned just above, so this branch runs whenever the method gets
            // this far.
            if (reportContent != null)
            {
                ReportGeneratorHTML reportHtmlConverter = new ReportGeneratorHTML();
                string html = reportHtmlConverter.GenerateHTML(reportContent);
                SetHtml(html);
            }
        }

        private void SetHtml(string parHtml)
        {
            try
            {
                // When called off the UI thread, the call is marshalled back through Invoke, which
                // blocks until SetHtmlDlg has run.
                if (webBrowser.InvokeRequired)
                {
                    TypeDlgString d = new TypeDlgString(SetHtmlDlg);
                    this.Invoke(d, new object[] { parHtml });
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

        private delegate void TypeDlgString(string parText);

        /// <summary>
        /// Setting DocumentText replaces the browser content with the given HTML string.
        /// </summary>
        private void SetHtmlDlg(string parHtml)
        {
            webBrowser.DocumentText = parHtml;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
