/*
 * Runs a lamp failure check across four DALI ports and shows the outcome as an HTML report in the
 * embedded browser. After SetData supplies the application, the Load handler calls Scan. For each
 * port, Scan either queues a query whose replies set a per-port flag (ports configured for
 * broadcast) or adds the port to a bit mask for the control gear container's scan. The scan result
 * callback starts a 200 ms one-shot timer. The timer's thread-pool callback builds the report with
 * ShowResult and re-enables the buttons, so every control update goes through Invoke wrappers. The
 * all-lamps-on button records that light was changed, so closing the form calls GoOn.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace DaliApplication.Forms
{
    public partial class CheckLampFailureForm : Form
    {
        /// <summary>
        /// One flag per port index 0 to 3. DlgQueryLampFailure sets a flag when a matching reply
        /// arrives for that port, and each Scan clears all four first. ShowResult reads the flags
        /// to add broadcast rows.
        /// </summary>
        private bool[] lampFailureBroadcastPort = new bool[4];
        private AppApplication application;
        /// <summary>
        /// Obtained in SetData. It stays null when the application has no DALI unit; then the
        /// all-lamps-on click and the close-time call both do nothing.
        /// </summary>
        private DaliControlGear.ControlGearSearch controlGearSearch;
        /// <summary>
        /// Set once the all-lamps-on action has run, so FormClosed knows it has to call GoOn.
        /// </summary>
        private bool lightChanged;

        /// <summary>
        /// Created on the first scan that finds control gear and reused by later scans. It holds
        /// the single "status" item descriptor passed to the container scan.
        /// </summary>
        private Common.DataItemDiscriptorList gearScanList;
        /// <summary>
        /// One-shot timer that delays report building after a scan result. It is disposed and
        /// replaced on each result.
        /// </summary>
        private System.Threading.Timer delayTimer;

        /// <summary>
        /// Delegate types used to marshal button and text updates onto the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void TypeDlgEnableOkButton();
        private delegate void TypeDlgEnableScanAgainButton(bool parEnable);
        private delegate void TypeDlgString(string parText);

        public CheckLampFailureForm()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Replaces the designer's placeholder texts with resource strings, then starts the first
        /// scan at once. SetData therefore has to be called before the form is shown; otherwise
        /// Scan only reports that no device exists.
        /// </summary>
        private void CheckDeviceForm_Load(object sender, EventArgs e)
        {
            #region Update Appearance

            this.Text = Common.Resource.GetString("IDS_L_CheckLampFailure");
            btn_Ok.Text = Common.Resource.GetString("IDS_B_Close");
            btn_AllLampsOn.Text = Common.Resource.GetString("IDS_B_AllLampsOn");
            btn_ScanAgain.Text = Common.Resource.GetString("IDS_B_ScanAgain");

            #endregion

            Scan();
        }

        /// <summary>
        /// Switch off lamps.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckDeviceForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // GoOn is called only when the all-lamps-on click actually ran, which needs
            // controlGearSearch to have been available at click time.
            if (controlGearSearch != null && lightChanged == true)
            {
                controlGearSearch.GoOn();
            }
        }

        /// <summary>
        /// A null argument leaves the form's state untouched. An application without a DALI unit
        /// leaves controlGearSearch null.
        /// </summary>
        public void SetData(AppApplication parApplication)
        {
            if (parApplication != null)
            {
                application = parApplication;
                if (application.daliUnit != null)
                    controlGearSearch = application.daliUnit.GetControlGearSearch(false);
            }
        }
        #endregion

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// btn_Ok starts disabled in the designer and is enabled here once a scan ends or is
        /// abandoned. When called from the timer's thread-pool thread, it goes through Invoke,
        /// which blocks until the UI thread has applied the change.
        /// </summary>
        private void EnableOkButton()
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableOkButton new_DlgEnableOkButton = new TypeDlgEnableOkButton(DlgEnableOkButton);
                this.Invoke(new_DlgEnableOkButton);
            }
            else
            {
                btn_Ok.Enabled = true;
            }
        }

        private void DlgEnableOkButton()
        {
            btn_Ok.Enabled = true;
        }

        /// <summary>
        /// Exceptions are swallowed, so a failed Invoke, for instance after the form's handle is
        /// gone, leaves the title unchanged instead of propagating out of the timer callback.
        /// </summary>
        private void SetProgressTitle(String parText)
        {
            try
            {
                if (label_ProgressTitle.InvokeRequired)
                {
                    TypeDlgString new_DlgString = new TypeDlgString(TypeDlgStringDlg);
                    this.Invoke(new_DlgString, new object[] { parText });
                }
                else
                {
                    TypeDlgStringDlg(parText);
                }
            }
            catch
            {
            }
        }

        private void TypeDlgStringDlg(string parText)
        {
            label_ProgressTitle.Text = parText;
        }

        /// <summary>
        /// Uses the same marshalling and exception swallowing as SetProgressTitle.
        /// </summary>
        private void SetHtml(String parHtml)
        {
            try
            {
                if (webBrowser.InvokeRequired)
                {
                    TypeDlgString new_DlgString = new TypeDlgString(SetHtmlDlg);
                    this.Invoke(new_DlgString, new object[] { parHtml });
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

        private void SetHtmlDlg(string parHtml)
        {
            // Makes the report panel visible before loading the generated HTML into the browser.
            panel_Center.Visible = true;
            webBrowser.DocumentText = parHtml;
        }

        private void btn_ScanAgain_Click(object sender, EventArgs e)
        {
            Scan();
        }

        /// <summary>
        /// When there is no DALI unit or its voltage check fails, Scan only shows a message, logs
        /// it and enables OK. Otherwise it clears the per-port flags. Then, for each port, it
        /// either queues a query (broadcast-configured port) or sets the port's bit in the scan
        /// mask. Example: with ports A and C configured for broadcast, queries go to ports 0 and 2,
        /// and the mask becomes (1&lt;&lt;1)|(1&lt;&lt;3) = 10.
        /// </summary>
        private void Scan()
        {
            if (application != null && application.daliUnit != null)
            {
                if (application.daliUnit.IsDaliVoltageOk())
                {
                    bool layerBroadcastSent;
                    uint selectPortsToScan;

                    // Flags are cleared before new queries are queued, so results from an earlier
                    // scan don't produce report rows.
                    for (byte i = 0; i < 4; i++)
                    {
                        lampFailureBroadcastPort[i] = false;
                    }

                    layerBroadcastSent = false;
                    selectPortsToScan = 0;

                    #region check layer availability and port selection

                    // A port not configured for broadcast gets its bit in the mask so its
                    // individual gear is scanned. A broadcast port is queried instead and sets
                    // layerBroadcastSent.
                    if (!application.defaultParameter.broadcastEvgPort_A.Wert)
                    {
                        selectPortsToScan |= (1 << 0);
                    }
                    else
                    {
                        layerBroadcastSent = true;
                        SendPortQueryLampFailureSequnce(0);
                    }

                    if (!application.defaultParameter.broadcastEvgPort_B.Wert)
                    {
                        selectPortsToScan |= (1 << 1);
                    }
                    else
                    {
                        layerBroadcastSent = true;
                        SendPortQueryLampFailureSequnce(1);
                    }

                    if (!application.defaultParameter.broadcastEvgPort_C.Wert)
                    {
                        selectPortsToScan |= (1 << 2);
                    }
                    else
                    {
                        layerBroadcastSent = true;
                        SendPortQueryLampFailureSequnce(2);
                    }

                    if (!application.defaultParameter.broadcastEvgPort_D.Wert)
                    {
                        selectPortsToScan |= (1 << 3);
                    }
                    else
                    {
                        layerBroadcastSent = true;
                        SendPortQueryLampFailureSequnce(3);
                    }

                    #endregion

                    #region look for control gear

                    // With known gear, the container scan reports completion through
                    // DlgScanControlGearResult. Scan Again stays disabled until that result's
                    // timer fires.
                    if (application.daliUnit.controlGearContainer.Count > 0)
                    {
                        if (gearScanList == null)
                        {
                            this.gearScanList = new Common.DataItemDiscriptorList();
                            this.gearScanList.AddItem(new Common.DataItemDiscriptor("status"));
                            // The progress control is bound to the container's progress only once,
                            // at the same time the scan list is created.
                            progressControl.Progress = application.daliUnit.controlGearContainer.Progress;
                        }

                        EnableScanAgainButton(false);
                        SetProgressTitle(Common.Resource.GetString("IDS_I_SearchGear"));
                        application.daliUnit.controlGearContainer.ResetInvalidMissingReply();
                        application.daliUnit.controlGearContainer.Scan(selectPortsToScan, this.gearScanList, null, DlgScanControlGearResult);
                        Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Scan lamp failure - started.");
                    }
                    else
                    {
                        // With no gear and no broadcast query, there is nothing to report, so the
                        // form stops with a message. If a broadcast query was queued, the result
                        // path is entered directly so the broadcast flags can still produce a
                        // report.
                        if (layerBroadcastSent == false)
                        {
                            SetProgressTitle(Common.Resource.GetString("IDS_I_GearNotExisiting"));
                            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Scan lamp failure - no ballast.");
                            EnableOkButton();
                        }
                        else
                        {
                            DlgScanControlGearResult(true, null);
                        }
                    }

                    #endregion
                }
                else
                {
                    SetProgressTitle(Common.Resource.GetString("IDS_DALI_Voltage_No"));
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Scan lamp failure - no DALI voltage.");
                    EnableOkButton();
                }
            }
            else
            {
                SetProgressTitle(Common.Resource.GetString("IDS_L_NoDeviceExisting"));
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Scan lamp failure - no control device.");
                EnableOkButton();
            }
        }

        /// <summary>
        /// Queues one two-byte command on the port with index port, with replies delivered to
        /// DlgQueryLampFailure. When the unit or the port element is absent, nothing is sent and
        /// that port's flag stays false.
        /// </summary>
        private void SendPortQueryLampFailureSequnce(byte port)
        {
            if (application.DaliUnit != null)
            {
                DaliCommunication.DaliPort daliPort = (application.DaliUnit.daliPortContainer.GetElement(port)) as DaliCommunication.DaliPort;
                if (daliPort != null)
                {
                    DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence();

                    sequence.AddTwoByteCommand(0xFF, 0x92,
                        DlgQueryLampFailure);
                    daliPort.SendSequence(sequence);
                }
            }
        }

        /// <summary>
        /// Flags the port when the reply is a value or an invalid reply. Any other reply type, or a
        /// port index of 4 or more, leaves the flag as it was.
        /// </summary>
        public void DlgQueryLampFailure(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (port < 4)
            {
                if (replyType == Common.TypeReply.Value || replyType == Common.TypeReply.Invalid)
                {
                    this.lampFailureBroadcastPort[port] = true;
                    return;
                }
            }
        }

        /// <param name="tag">Not used.</param>
        public void DlgScanControlGearResult(bool ok, object tag)
        {
            // The ok flag is ignored. Any result disposes a pending timer and starts a new 200 ms
            // wait, so a repeated result restarts the delay before the report is built.
            if (this.delayTimer != null)
            {
                this.delayTimer.Dispose();
                this.delayTimer = null;
            }
            // A period of Timeout.Infinite makes the timer fire once, and its callback runs on a
            // thread-pool thread.
            this.delayTimer = new System.Threading.Timer(this.DlgDelayTimer, null, 200, Timeout.Infinite);
            return;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It disposes its own timer, then clears the title,
        /// re-enables Scan Again, builds the report and enables OK, with each UI change marshalled
        /// through Invoke.
        /// </summary>
        public void DlgDelayTimer(Object state)
        {
            if (this.delayTimer != null)
            {
                this.delayTimer.Dispose();
                this.delayTimer = null;
            }
            SetProgressTitle(String.Empty);
            EnableScanAgainButton(true);
            ShowResult();
            EnableOkButton();
            return;
        }

        /// <summary>
        /// Marshals to the UI thread like EnableOkButton. It is called with false when a gear scan
        /// starts and with true when the result timer fires.
        /// </summary>
        private void EnableScanAgainButton(bool parEnable)
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableScanAgainButton new_DlgEnableScanAgainButton = new TypeDlgEnableScanAgainButton(DlgEnableScanAgainButton);
                this.Invoke(new_DlgEnableScanAgainButton, new object[] { parEnable });
            }
            else
            {
                btn_ScanAgain.Enabled = parEnable;
            }
        }

        private void DlgEnableScanAgainButton(bool parEnable)
        {
            btn_ScanAgain.Enabled = parEnable;
        }

        /// <summary>
        /// Builds one report section holding a titled sub-section. The failure table and its header
        /// row are created lazily by the first failing entry, so a scan without failures gets a
        /// single "no failure" line instead of an empty table. Rows come first from flagged
        /// broadcast ports, then from usable outputs whose gear reports a failure text or whose
        /// gear is missing.
        /// </summary>
        private void ShowResult()
        {
            Common.ReportSectionRow reportSecRow = null;
            String failureText = null;
            Common.ReportSection reportSec = null;
            Common.ReportSection reportSecTab = null;
            Common.ReportSection reportSubSecTab = null;

            reportSec = new Common.ReportSection();

            #region Normal lamp failure table

            reportSecTab = new Common.ReportSection(Common.ReportSection.SectionStyle.none, false);
            reportSecTab.Title = Common.Resource.GetString("IDS_L_CheckLampFailure");
            reportSecTab.TableOfContents = false;
            reportSec.AddSubSection(reportSecTab);

            #region Broadcast lamp failure

            for (byte i = 0; i < 4; i++)
            {
                if (this.lampFailureBroadcastPort[i])
                {
                    if (reportSubSecTab == null) reportSubSecTab = MakeTableHeader(reportSecTab);

                    // Walks the outputs from last to first and stops at the first one whose valid
                    // broadcast port equals i. Each flagged port therefore yields at most one row,
                    // taken from the last matching output in container order. A flagged port with
                    // no matching output still causes the table header to be created.
                    for (int j = (application.outputContainer.Count - 1); j >= 0; j--)
                    {
                        AppOutput_BLGear treeNode = (application.outputContainer.GetElement(j)) as AppOutput_BLGear;
                        if (treeNode != null)
                        {
                            if (treeNode.broadcastPort.Valid && (treeNode.broadcastPort.Wert == i))
                            {
                                reportSecRow = new Common.ReportSectionRow();
                                HelperTableAddText(reportSecRow, treeNode, "titel");

                                reportSecRow.AddText(Common.DaliHelper.PortToString(i)); // Port
                                // The short address column holds the word Broadcast because the
                                // flag exists only per port.
                                reportSecRow.AddText("Broadcast"); // Short address.

                                // Zone
                                Common.StringContainer ignoreRegions = treeNode.GetConnectedRegions();
                                // A null region list becomes an empty cell so the row keeps its
                                // five columns.
                                if (ignoreRegions != null)
                                {
                                    reportSecRow.AddText(ignoreRegions.ToString(), false);
                                }
                                else
                                {
                                    reportSecRow.AddText(String.Empty, false);
                                }

                                failureText = Common.Resource.GetString("IDS_AdjRegState_BallastLampFailure");
                                reportSecRow.AddText(failureText);

                                reportSubSecTab.AddRow(reportSecRow);
                                break;
                            }
                        }
                    }
                }
            }
            #endregion

            // Only outputs whose connected device exists and passes CheckUsable are checked. A
            // usable device without a real control gear is reported with the Missing text. A gear
            // returning a null failure text adds no row.
            for (int k = 0; k < application.outputContainer.Count; k++)
            {
                AppOutput_BLGear appOutputBallast = (application.outputContainer.GetElement(k)) as AppOutput_BLGear;
                if (appOutputBallast != null)
                {
                    DaliCommunication.DeviceTitel daliDevice = appOutputBallast.ConnectDeviceTitel;
                    if (daliDevice != null && daliDevice.CheckUsable() == true)
                    {
                        DaliControlGear.ControlGear controlGear = appOutputBallast.RealControlGear;
                        if (controlGear != null)
                        {
                            failureText = controlGear.GetLampFailureText(false); // no broadcast here

                        }
                        else
                        {
                            failureText = Common.Resource.GetString("IDS_L_Missing");
                        }
                        if (failureText != null)
                        {
                            if (reportSubSecTab == null) reportSubSecTab = MakeTableHeader(reportSecTab);

                            reportSecRow = new Common.ReportSectionRow();

                            #region Table row

                            // Cells are added in the header's order: title, port, short address,
                            // zone, problem.
                            HelperTableAddText(reportSecRow, appOutputBallast, "titel");
                            HelperTableAddText(reportSecRow, daliDevice, "port");
                            HelperTableAddText(reportSecRow, daliDevice, "shortAddress");

                            Common.StringContainer ignoreRegions = appOutputBallast.GetConnectedRegions();
                            if (ignoreRegions != null)
                            {
                                reportSecRow.AddText(ignoreRegions.ToString(), false);
                            }
                            else
                            {
                                reportSecRow.AddText(String.Empty, false);
                            }

                            reportSecRow.AddText(failureText);

                            reportSubSecTab.AddRow(reportSecRow);
                            #endregion

                            // Each failure row is also logged as an error, with port and short
                            // address as extra info.
                            string addInfo = Common.DaliHelper.PortToString(daliDevice.port.Wert) + " " + daliDevice.shortAddress.ToString();
                            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Lamp failure detected [" + appOutputBallast.Titel.Text + "] - " + failureText, addInfo);
                        }
                    }
                }
            }
            #endregion

            // A null table means neither loop added a row, so a single no-failure line goes
            // directly into the titled section.
            if (reportSubSecTab == null)
            {
                reportSecRow = new Common.ReportSectionRow();
                reportSecRow.AddText(Common.Resource.GetString("IDS_I_NoFailureDetected"));
                reportSecTab.AddRow(reportSecRow);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Scan lamp failure - no failure detected.");
            }

            if (reportSec != null)
            {
                Common.ReportGeneratorHTML reportGenerator = new Common.ReportGeneratorHTML();
                String html = reportGenerator.GenerateHTML(reportSec);
                SetHtml(html);
            }
        }

        /// <summary>
        /// Adds a table-style sub-section with a header row of five column titles to parRepSec and
        /// returns it, so the caller can append data rows in the same column order.
        /// </summary>
        private Common.ReportSection MakeTableHeader(Common.ReportSection parRepSec)
        {
            Common.ReportSectionRow reportSecRow = null;
            Common.ReportSection reportSubSecTab = null;

            reportSubSecTab = new Common.ReportSection(Common.ReportSection.SectionStyle.Table, true);
            reportSubSecTab.Title = String.Empty;
            reportSubSecTab.TableOfContents = true;
            parRepSec.AddSubSection(reportSubSecTab);

            reportSecRow = new Common.ReportSectionRow();
            reportSecRow.AddText(Common.Resource.GetString("IDS_Title"), true);
            reportSecRow.AddText(Common.Resource.GetString("IDS_Port"), true);
            reportSecRow.AddText(Common.Resource.GetString("IDS_P_ShortAddress"), true);
            reportSecRow.AddText(Common.Resource.GetString("IDS_Zone"), true);
            reportSecRow.AddText(Common.Resource.GetString("IDS_L_Rroblem"), true);

            reportSubSecTab.AddRow(reportSecRow);

            return reportSubSecTab;
        }

        /// <summary>
        /// Writes the element's named data item text as one cell. It writes an empty cell when the
        /// element is null or the item is absent or invalid, so a column is never skipped.
        /// </summary>
        protected void HelperTableAddText(Common.ReportSectionRow parRepSecRow, Common.Element parElement, String parName)
        {
            string tempString = String.Empty;
            if (parElement != null)
            {
                Common.StringObject txt = parElement.GetDataItemStringObject(parName);
                if (txt != null && txt.IsValid == true)
                {
                    tempString = txt.Text;
                }
            }

            parRepSecRow.AddText(tempString, false);
        }

        /// <summary>
        /// Switches all gear on through the search object and records this so that closing the form
        /// calls GoOn. Without a search object, the click has no effect.
        /// </summary>
        private void btn_AllLampsOn_Click(object sender, EventArgs e)
        {
            if (controlGearSearch != null)
            {
                controlGearSearch.AllGearLightOn();
                lightChanged = true;
            }
        }
    }
}
