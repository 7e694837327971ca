/*
 * Calibrates light sensors for the regulation and twilight actions ticked in a list, one action
 * after another, and shows the results as an HTML table. For each action, SetUpCalibration gathers
 * the DALI gear, broadcast ports, KNX light outputs and sensors. An asynchronous chain then runs:
 * gear scan, gear reconfiguration with the lights off, a delayed sensor read, lights on, a second
 * delayed read, and a comparison of the two means. Each step ends in a scan or change callback or
 * a one-shot thread-pool timer held in delayTimer, and StartNext moves on. Finish shows the
 * report, and Ok writes the successful values back.
 */
namespace DaliApplication.Forms
{
    using DaliCommunication;
    using DaliCommunication.Adapter.Lan;
    using DaliControlDevice;
    using DaliControlGear;
    using DaliInputDevice;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    using Common;
    using Common.Controls;


    public partial class AppRegulationCalibrationForm : Form
    {
        /// <summary>
        /// Device type value checked after the gear scan: an item whose gear all carry it, with no
        /// broadcast port and no KNX output involved, is skipped with a message.
        /// </summary>
        private const int locConDeviceTypeSwitch = 8;
        /// <summary>
        /// Smallest accepted rise, in percentage points, between the light-off and light-on sensor
        /// means; a rounded difference below 0.05 marks the item as Error.
        /// </summary>
        private const double minimalSensorValueDifference = 0.05;
        /// <summary>
        /// Wait in milliseconds between the change that puts the item's lights at level 0 and the
        /// start of the dark sensor read.
        /// </summary>
        private const int locConLightOffMeasurementDelay = 5000;
        /// <summary>
        /// Wait in milliseconds between the change that raises the item's gear and the start of the
        /// bright sensor read.
        /// </summary>
        private const int locConLightOnMeasurementDelay = 5000;

        /// <summary>
        /// Supplies the DALI port list, the full gear list and the change manager; set only by
        /// SetData, so that method must run first.
        /// </summary>
        private DaliUnit_BaseExtended daliUnit;
        /// <summary>
        /// Holds the action list shown in the list view, the KNX interface settings and the
        /// broadcast-port defaults used in ConfigGear's successor step.
        /// </summary>
        private AppApplication application;
        /// <summary>
        /// Action to pre-check when the list is built; when null, actions that have no regulation
        /// settings yet are pre-checked instead.
        /// </summary>
        private AppAction selectAction;
        /// <summary>
        /// TCP connection to the KNX interface, opened on demand in SetUpCalibration, reused while
        /// connected and closed when the form closes.
        /// </summary>
        private ClientTcp client;
        /// <summary>
        /// Fetched from or registered in daliUnit by SetData; every gear change batch of the run
        /// goes through it.
        /// </summary>
        private ConfigurationChangeManger changeManager;
        /// <summary>
        /// Items of the current run in list-view order; StartAblauf refills it, StartNext walks it,
        /// ShowResult and btn_Ok_Click read it.
        /// </summary>
        private List<CalibrationItem> resultList = new List<CalibrationItem>();
        /// <summary>
        /// One entry per sensor that produced a reading, collected across all items of the run and
        /// matched to items by reference.
        /// </summary>
        private List<SensorItem> sensorResultList = new List<SensorItem>();
        /// <summary>
        /// Item being calibrated; the asynchronous callbacks write their results into it, and
        /// GetNextCalibrationItem uses it as the position in resultList.
        /// </summary>
        private CalibrationItem actualCalibration;
        /// <summary>
        /// PlayState of the change manager as read in SetData; when true, closing the form calls
        /// GoOnIfRevertPossible.
        /// </summary>
        private bool playState;
        /// <summary>
        /// Created on the first gear change and reused by the light-on change of every later item.
        /// </summary>
        private Progress progress;
        /// <summary>
        /// Pending one-shot timer of the chain; each timer callback disposes and nulls it before
        /// doing its own work.
        /// </summary>
        public System.Threading.Timer delayTimer;
        /// <summary>
        /// Gear of the current item as filled by CollectControlGear; reused between items and
        /// cleared when the form closes.
        /// </summary>
        private ControlGearContainer localGearContainerRegulation;
        /// <summary>
        /// One flag per DALI port, recreated for every item and set by CollectControlGear; flagged
        /// ports get direct command sequences instead of change items.
        /// </summary>
        private bool[] broadcastPort;
        /// <summary>
        /// KNX light outputs found directly in the current action; they are sent 0 for the dark
        /// read and 255 for the bright read.
        /// </summary>
        private ElementContainer localKnxOutputContainer = new ElementContainer();
        /// <summary>
        /// Sensors of the current item that are input channels; the scan manager in the next field
        /// reads them and is dropped when its callback arrives.
        /// </summary>
        private InputDeviceContainer localInputDeviceContainer;
        private ScanManagerPorts scanManagerPorts_InputChannel;
        /// <summary>
        /// Value written as levelMin to every gear of the item; recomputed for each item from the
        /// gear's levelPhysMin values.
        /// </summary>
        private byte limitLevelMin = 1;

        /// <summary>
        /// Region and input/output summary of the current item, used as the context of every log
        /// entry and as the first output line.
        /// </summary>
        private string actualShortInfo;

        /// <summary>
        /// Collects failures of one gear change batch; reused and cleared before each batch.
        /// </summary>
        private ErrorContainer errorContainer;
        /// <summary>
        /// Scan list holding only realInputValue, created on the first sensor read and reused for
        /// every later read.
        /// </summary>
        private DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Bit 0x01 marks a pending input-channel scan and 0x02 a pending control-instance scan;
        /// each scan callback clears its bit, and the one that leaves 0 schedules the evaluation.
        /// </summary>
        private byte sensorTypeMask = 0;
        /// <summary>
        /// Mean and failure flags of the dark read, filled by CalculateSensorResult and kept until
        /// the bright read subtracts the mean.
        /// </summary>
        private double sensorLightOff_Value = 0;
        private bool sensorLightOff_Overflow = false;
        private bool sensorLightOff_NoAnswer = false;
        /// <summary>
        /// Mean and failure flags of the bright read, filled the same way.
        /// </summary>
        private double sensorLightOn_Value = 0;
        private bool sensorLightOn_Overflow = false;
        private bool sensorLightOn_NoAnswer = false;

        /// <summary>
        /// Sensors of the current item found as ControlInstance elements, read by
        /// scanManagerPorts_ControlInstance.
        /// </summary>
        private ControlInstanceContainer localControlInstanceContainer;
        private ScanManagerPorts scanManagerPorts_ControlInstance;

        public AppRegulationCalibrationForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the list only when application is set. Each regulation or twilight action gets
        /// one row with its outputs, inputs and regions, and the action stays in Tag for
        /// StartAblauf. A row is pre-checked when its action equals selectAction, or, with no
        /// selectAction, when the action has no regulation settings yet.
        /// </summary>
        private void AppRegulationLightForm_Load(object sender, EventArgs e)
        {
            this.Text = Resource.GetString("IDS_L_SensorCalibration");

            if (this.application != null)
            {
                if (this.application != null)
                {
                    string pszText = Resource.GetString("IDS_Group");
                    this.listView.Columns.Add(pszText, 200, HorizontalAlignment.Left);
                    pszText = Resource.GetString("IDS_Lightsensor");
                    this.listView.Columns.Add(pszText, 300, HorizontalAlignment.Left);
                    pszText = Resource.GetString("IDS_Zone");
                    this.listView.Columns.Add(pszText, 200, HorizontalAlignment.Left);

                    for (int i = 0; i < this.application.actionContainer.Count; i++)
                    {
                        // Both casts are tried on every element, so an element of neither type
                        // adds no row.
                        AppAction_Regulation_LightList appActionLight = this.application.actionContainer.GetElement(i) as AppAction_Regulation_LightList;

                        if (appActionLight != null)
                        {
                            ListViewItem item = new ListViewItem(appActionLight.GetConnectedOutputString());
                            item.Tag = appActionLight;
                            item.SubItems.Add(appActionLight.GetConnectedInputString(-1));
                            item.SubItems.Add(appActionLight.GetConnectedRegionsString());

                            if (this.selectAction != null)
                            {
                                if (appActionLight == this.selectAction) item.Checked = true;
                            }
                            else
                            {
                                if (!appActionLight.ExistRegulationSettings()) item.Checked = true;
                            }

                            this.listView.Items.Add(item);
                        }

                        AppAction_TwilightCondition_LightList appActionTwilight = this.application.actionContainer.GetElement(i) as AppAction_TwilightCondition_LightList;

                        if (appActionTwilight != null)
                        {
                            ListViewItem twilightItem = new ListViewItem(appActionTwilight.GetConnectedOutputString());
                            twilightItem.Tag = appActionTwilight;
                            twilightItem.SubItems.Add(appActionTwilight.GetConnectedInputString(-1));
                            twilightItem.SubItems.Add(appActionTwilight.GetConnectedRegionsString());

                            if (this.selectAction != null)
                            {
                                if (appActionTwilight == this.selectAction) twilightItem.Checked = true;
                            }
                            else
                            {
                                if (!appActionTwilight.ExistRegulationSettings()) twilightItem.Checked = true;
                            }

                            this.listView.Items.Add(twilightItem);
                        }
                    }

                }

                // Runs after all rows exist, so pre-checked rows enable Start before the user
                // touches the list.
                this.CheckEnableButtonStart();
            }
        }

        /// <summary>
        /// Releases what the run left behind: clears the local gear and sensor containers, stops
        /// the KNX polling timer, closes the connection and detaches it from knxBaos. When the
        /// change manager was in play state at SetData, it is told to go on if a revert is
        /// possible.
        /// </summary>
        private void AppRegulationLightForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.localGearContainerRegulation != null)
            {
                this.localGearContainerRegulation.ClearContainer();
            }
            if (this.localInputDeviceContainer != null)
            {
                this.localInputDeviceContainer.ClearContainer();
            }
            if (this.client != null)
            {
                this.timerKnxBaos.Enabled = false;
                this.client.Close();
                if (this.application != null)
                {
                    this.application.knxBaos.SetClientTcp(null);
                }
            }
            if (this.playState)
            {
                this.changeManager.GoOnIfRevertPossible();
            }
        }

        /// <summary>
        /// Must be called before the form is shown, since Load, StartAblauf and FormClosed rely on
        /// these fields, and parDaliUnit must not be null. The change manager is looked up by its
        /// XML name and, when missing, created and added to the unit, so later calls find the same
        /// instance.
        /// </summary>
        public void SetData(DaliUnit_BaseExtended parDaliUnit, AppApplication parApplication, AppAction parAction)
        {
            this.daliUnit = parDaliUnit;
            this.application = parApplication;
            this.selectAction = parAction;
            this.changeManager = this.daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
            if (this.changeManager == null)
            {
                this.changeManager = new ConfigurationChangeManger(daliUnit);
                daliUnit.Add(changeManager);
            }
            this.playState = this.changeManager.PlayState;
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.CheckEnableButtonStart();
        }

        /// <summary>
        /// Start is enabled as soon as one row is checked; called after loading and on every check
        /// change.
        /// </summary>
        private void CheckEnableButtonStart()
        {
            bool flagEnabled = false;
            for (int i = 0; i < this.listView.Items.Count; i++)
            {
                if (this.listView.Items[i].Checked == true)
                {
                    flagEnabled = true;
                    break;
                }
            }
            this.btn_Start.Enabled = flagEnabled;
        }

       /// <summary>
       /// Writes back only items whose result is Ok, including those that carry a limit warning in
       /// error. The setter stores referenceSensorValue in the action's calibrateSensorValue, and
       /// every SensorItem tied to the item writes its own on-minus-off difference into its light
       /// sensor. Items with any other result leave devices unchanged.
       /// </summary>
       private void btn_Ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i].result == TypeResult.Ok)
                {
                    resultList[i].ReferenceSensorValue = resultList[i].referenceSensorValue;

                    for (int j = 0; j < this.sensorResultList.Count; j++)
                    {
                        if (sensorResultList[j].calibrationItem == resultList[i])
                            sensorResultList[j].UpdateResultInDevice();
                    }
                }
            }

            this.Close();
        }

        /// <summary>
        /// Called from the thread-pool timer of Finish, so it marshals to the UI thread with a
        /// blocking Invoke before swapping Start for Ok.
        /// </summary>
        private void VisibleOkButton()
        {
            if (this.InvokeRequired)
            {
                TypeDlgVisibleOkButton msg = new TypeDlgVisibleOkButton(this.DlgVisibleOkButton);
                this.Invoke(msg);
            }
            else
            {
                DlgVisibleOkButton();
            }
        }

        private void DlgVisibleOkButton()
        {
            this.btn_Ok.Visible = true;
            this.btn_Start.Visible = false;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Cancel is disabled for the whole run and re-enabled by the finish timer; Invoke is
        /// needed because that timer runs off the UI thread.
        /// </summary>
        private void EnableCancelButton(bool parEnable)
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableCancelButton msg = new TypeDlgEnableCancelButton(this.DlgEnableCancelButton);
                this.Invoke(msg, new object[] { parEnable });
            }
            else
            {
                DlgEnableCancelButton(parEnable);
            }
        }

        private void DlgEnableCancelButton(bool parEnable)
        {
            this.btn_Cancel.Enabled = parEnable;
        }

        /// <summary>
        /// StartAblauf runs first and may already have started the asynchronous chain; the list
        /// then gives way to the text output, which the HTML report later replaces.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            this.StartAblauf();
            this.btn_Start.Enabled = false;
            this.listView.Visible = false;
            this.textOutControl.Visible = true;
        }

        private void StatusLabel(string parText)
        {
        }

        private void MsgBox(string parText, string parCaption)
        {
            this.MsgBox(parText, parCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Marshals with BeginInvoke, so a worker-thread caller continues without waiting for the
        /// box to close; any exception from the marshalling is swallowed.
        /// </summary>
        private void MsgBox(string parText, string parCaption, MessageBoxButtons parButtons, MessageBoxIcon parIcon)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MsgBoxDelegate(this.DlgMsgBox), new object[] { parText, parCaption, parButtons, parIcon });
                }
                else
                {
                    DlgMsgBox(parText, parCaption, parButtons, parIcon);
                }
            }
            catch
            {
            }
        }

        private void DlgMsgBox(string parText, string parCaption, MessageBoxButtons parButtons, MessageBoxIcon parIcon)
        {
            MessageBox.Show(parText, parCaption, parButtons, parIcon);
        }

        /// <summary>
        /// Returns the existing item for the element when resultList holds one, otherwise a new one
        /// that the caller must add. StartAblauf clears resultList before calling this, so there
        /// each call creates a fresh item.
        /// </summary>
        private CalibrationItem GetMakeCalibrationItem(Element parItem)
        {
            if (parItem == null) return null;

            for (int i = 0; i < this.resultList.Count; i++)
            {
                if (this.resultList[i].action == parItem) return this.resultList[i];
            }

            return new CalibrationItem(parItem);
        }

        /// <summary>
        /// Nothing stays in place until a step sets a result; ShowResult and btn_Ok_Click treat
        /// every value except Ok as failure.
        /// </summary>
        public enum TypeResult
        {
            Nothing,
            Ok,
            Error,
            OverflowDark,
            OverflowLight,
            SensorNoAnswer
        }

        /// <summary>
        /// Result record of one action in the run: the texts for the report, the measured reference
        /// difference, and forwarders to the wrapped action used by SetUpCalibration.
        /// </summary>
        public class CalibrationItem
        {
            public AppAction action;

            public string lampErrorHtml;

            public string error;

            public TypeResult result;

            /// <summary>
            /// Number of sensors collected in SetUpCalibration; above 1, the report lists each
            /// sensor's own difference.
            /// </summary>
            public int inputCout;

            /// <summary>
            /// Set to 100 together with a successful reference value.
            /// </summary>
            public double referenceBallastLevel;

            /// <summary>
            /// Light-on mean minus light-off mean in percent, rounded to three decimals; meaningful
            /// only when result is Ok.
            /// </summary>
            public double referenceSensorValue;

            public string ShortInfo
            {
                get
                {
                    return this.infoRegion + " " + this.infoInputOutput;
                }
            }

            /// <summary>
            /// Same text as ShortInfo but joined with an HTML line break, for the first report
            /// column.
            /// </summary>
            public string ShortInfoHtml
            {
                get
                {
                    return this.infoRegion + "<br> " + this.infoInputOutput;
                }
            }

            public string infoRegion = string.Empty;

            public string infoInputOutput = string.Empty;

            /// <summary>
            /// Keeps parItem only as an AppAction; the forwarding methods below rely on it being
            /// one.
            /// </summary>
            public CalibrationItem(Element parItem)
            {
                this.action = parItem as AppAction;
            }

            public AppAction PropAction { get { return action; } }

            /// <summary>
            /// Geometry factor of the wrapped regulation or twilight action, or 1 for any other
            /// action; the regulation limit is 97 divided by this value.
            /// </summary>
            public double GeometryFactor
            {
                get
                {
                    AppAction_Regulation_LightList appActionLight = this.action as AppAction_Regulation_LightList;
                    if (appActionLight != null)
                    {
                        return appActionLight.geometryFactor.Wert;
                    }
                    AppAction_TwilightCondition_LightList appActionTwilight = this.action as AppAction_TwilightCondition_LightList;
                    if (appActionTwilight != null)
                    {
                        return appActionTwilight.geometryFactor.Wert;
                    }
                    return 1;
                }
            }

            /// <summary>
            /// Write-only: stores the value as valid calibrateSensorValue on the action; for a
            /// twilight action an Update change message is also sent on that action.
            /// </summary>
            public double ReferenceSensorValue
            {
                set
                {
                    AppAction_Regulation_LightList appActionLight = this.action as AppAction_Regulation_LightList;
                    if (appActionLight != null)
                    {
                        appActionLight.calibrateSensorValue.ValidWert = value;
                    }
                    AppAction_TwilightCondition_LightList appActionTwilight = this.action as AppAction_TwilightCondition_LightList;
                    if (appActionTwilight != null)
                    {
                        appActionTwilight.calibrateSensorValue.ValidWert = value;
                        appActionTwilight.SendMessage(new ChangeMessage(appActionTwilight, TypeMessage.Update));
                    }
                }

            }

            public string GetConnectedOutputString()
            {
                return this.action.GetConnectedOutputString();
            }

            public string GetConnectedInputString(int parMaxSize)
            {
                return this.action.GetConnectedInputString(parMaxSize);
            }

            public string GetConnectedRegionsString()
            {
                return action.GetConnectedRegionsString();
            }

            public bool CheckDeviceVirtual(ErrorContainer parError)
            {
                return this.action.CheckDeviceVirtual(parError);
            }

            /// <summary>
            /// Passes through to the action, which adds its gear to collectGearContainer and marks
            /// ports in broadcastPortArray; SetUpCalibration passes true for parNoOffsetDevice.
            /// </summary>
            public void CollectControlGear(ref int callCout, ControlGearContainer collectGearContainer, bool[] broadcastPortArray, bool parNoOffsetDevice)
            {
                this.action.CollectControlGear(ref callCout, collectGearContainer, broadcastPortArray, parNoOffsetDevice);
            }
        }

        /// <summary>
        /// Resets the position and rebuilds resultList from the checked rows in list order,
        /// skipping rows whose Tag is not an Element. sensorResultList is not cleared here, so
        /// sensor entries from an earlier run in the same form remain and are matched again.
        /// </summary>
        private void StartAblauf()
        {
            this.actualCalibration = null;
            this.resultList.Clear();

            for (int i = 0; i < this.listView.Items.Count; i++)
            {
                if (this.listView.Items[i].Checked)
                {
                    CalibrationItem calibrationItem = this.GetMakeCalibrationItem(this.listView.Items[i].Tag as Element);
                    if (calibrationItem != null)
                    {
                        this.resultList.Add(calibrationItem);
                    }
                }
            }


            progressControl_Search.StartShowDefaultActivity();
            this.EnableCancelButton(false);

            this.StartNext();
        }

        /// <summary>
        /// A false return from SetUpCalibration means that item failed during setup, so the loop
        /// moves on at once. A true return means the item's chain has started, and its last step
        /// calls StartNext again. When no item is left, Finish is called.
        /// </summary>
        private void StartNext()
        {
            do
            {
                this.actualCalibration = this.GetNextCalibrationItem(actualCalibration);
                if (this.actualCalibration == null)
                {
                    this.Finish();
                    return;
                }
            }
            while (!this.SetUpCalibration(this.actualCalibration));
        }

        /// <summary>
        /// Reached after the last item, or on a failed scan or refused gear-change error, which
        /// then skips any remaining items. The report is built after a one-second delay on a
        /// thread-pool thread.
        /// </summary>
        private void Finish()
        {
            progressControl_Search.StopShowDefaultActivity();
            delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgDelayTimer_Finish),
                      null, 1000, // milliseconds delay
                      System.Threading.Timeout.Infinite); // will not repeat

        }

        /// <summary>
        /// Order matters: the report replaces the text output first, then Cancel comes back and Ok
        /// replaces Start.
        /// </summary>
        private void DlgDelayTimer_Finish(object state)
        {
            if (this.delayTimer != null)
            {
                this.delayTimer.Dispose();
                this.delayTimer = null;
            }

            this.ShowResult();
            this.EnableCancelButton(true);
            this.VisibleOkButton();
        }

        /// <summary>
        /// Finds parCalibrationItem by reference and returns the entry after it; null starts at the
        /// first entry. Example: with items A, B and C, passing B returns C, passing C returns
        /// null, and passing an item not in the list also returns null, which ends the run.
        /// </summary>
        private CalibrationItem GetNextCalibrationItem(CalibrationItem parCalibrationItem)
        {
            bool flagNextItem = false;

            if (parCalibrationItem == null) flagNextItem = true;

            for (int i = 0; i < this.resultList.Count; i++)
            {
                if (flagNextItem) return resultList[i];

                if (this.resultList[i] == parCalibrationItem) flagNextItem = true;
            }

            return null;
        }

        /// <summary>
        /// Builds a one-table report: a bold header row with four columns, then, for each item, the
        /// region and input/output text, OK or Error, the reference value or a dash, and a comment
        /// column. Every result other than Ok, including Nothing for items skipped during setup, is
        /// shown as Error.
        /// </summary>
        private void ShowResult()
        {
            string str;

            ReportSection reportMacro = null;
            ReportSection reportSectionSettings = null;
            ReportSectionRow reportSectionRow = null;

            // Report Section anlegen
            reportMacro = new ReportSection();
            reportSectionSettings = new ReportSection(ReportSection.SectionStyle.Table, true);
            reportSectionSettings.Title = string.Empty;

            reportSectionSettings.TableOfContents = true;
            reportMacro.AddSubSection(reportSectionSettings);

            // die erste zeile hinzufuegen
            reportSectionRow = new ReportSectionRow();
            str = Resource.GetString("IDS_Regulation");
            reportSectionRow.AddText(str, true, ReportSectionRowEntry.TypeTableEntryAlignment.left);
            str = Resource.GetString("IDS_Result");
            reportSectionRow.AddText(str, true, ReportSectionRowEntry.TypeTableEntryAlignment.center);
            str = Resource.GetString("IDS_SensorMeasurementValue");
            reportSectionRow.AddText(str, true, ReportSectionRowEntry.TypeTableEntryAlignment.center);

            str = Resource.GetString("IDS_Comment");
            reportSectionRow.AddText(str, true, ReportSectionRowEntry.TypeTableEntryAlignment.left);

            reportSectionSettings.AddRow(reportSectionRow);


            //  daten
            for (int i = 0; i < this.resultList.Count; i++)
            {
                reportSectionRow = new ReportSectionRow();
                reportSectionRow.AddText(this.resultList[i].ShortInfoHtml, false, ReportSectionRowEntry.TypeTableEntryAlignment.left);

                if (this.resultList[i].result == TypeResult.Ok)
                {
                    str = Resource.GetString("IDS_OK");
                    reportSectionRow.AddText(str, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        // Example: a reference of 38.46 is shown as 38.5%.
                        str = Math.Round(this.resultList[i].referenceSensorValue, 1).ToString() + "%";
                        reportSectionRow.AddText(str, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                }
                else
                {
                    str = Resource.GetString("IDS_Error");
                    reportSectionRow.AddText(str, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    reportSectionRow.AddText("-", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                }

                // The comment column joins the lamp failure text, the error or warning text and,
                // for items with several sensors, one line per sensor.
                StringBuilder strBuilder = new StringBuilder();

                if (!string.IsNullOrEmpty(this.resultList[i].lampErrorHtml))
                {
                    strBuilder.Append(this.resultList[i].lampErrorHtml);
                    strBuilder.Append("<br>");
                }

                strBuilder.Append(this.resultList[i].error);

                // show the result of each sensor if more than one sensor is connected
                if (this.resultList[i].inputCout > 1)
                {
                    for (int j = 0; j < this.sensorResultList.Count; j++)
                    {
                        if (this.sensorResultList[j].calibrationItem == this.resultList[i])
                        {
                            // Entries are separated with <br>; j == 0 adds a second break, which
                            // only applies when the very first sensor entry of the run belongs to
                            // this item.
                            if (strBuilder.Length > 0)
                            {
                                strBuilder.Append("<br>");
                                if (j == 0)
                                    strBuilder.Append("<br>");
                            }
                            strBuilder.Append(this.sensorResultList[j].ResultInfo());
                        }
                    }
                }

                reportSectionRow.AddText(strBuilder.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.left);

                reportSectionSettings.AddRow(reportSectionRow);
            }

            if (reportMacro != null)
            {
                // The generated HTML goes to SetHtml, which reaches the browser on the UI thread.
                ReportGeneratorHTML htmlGenerator = new ReportGeneratorHTML();
                string html = htmlGenerator.GenerateHTML(reportMacro);
                SetHtml(html);
            }

        }

        /// <summary>
        /// Called from the finish timer thread, so it uses a blocking Invoke when the browser
        /// requires it; exceptions are swallowed, and in that case the text output stays visible.
        /// </summary>
        private void SetHtml(string parHtml)
        {
            try
            {
                if (this.webBrowser.InvokeRequired)
                {
                    TypeDlgString msg = new TypeDlgString(this.SetHtmlDlg);
                    this.Invoke(msg, new object[] { parHtml });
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

        /// <summary>
        /// Hides the text log and loads the report string into the browser.
        /// </summary>
        private void SetHtmlDlg(string parHtml)
        {
            this.textOutControl.Visible = false;
            this.webBrowser.Visible = true;
            this.webBrowser.DocumentText = parHtml;
        }


        /// <summary>
        /// Signature shared by the two gear-change callbacks, so each can re-enter itself on the UI
        /// thread.
        /// </summary>
        private delegate void TypeChangeResult(bool parCancel, ErrorContainer parErrorContainer);

        /// <summary>
        /// Prepares one item and starts its measurement chain through ConfigGear, returning true
        /// only then. It returns false with error text when a device is virtual, when the action
        /// reaches no gear, broadcast port or KNX output, or when no usable sensor is found or any
        /// activated sensor fails. The virtual case leaves result at Nothing; the others set Error.
        /// </summary>
        private bool SetUpCalibration(CalibrationItem parCalibrationItem)
        {
            if (parCalibrationItem == null) return false;

            string pszText;
            bool flagError = false;
            string configError = string.Empty;

            string outText = parCalibrationItem.GetConnectedOutputString();
            string inputText = parCalibrationItem.GetConnectedInputString(-1);
            string regionText = parCalibrationItem.GetConnectedRegionsString();

            // Example: region R, input S and output G give "R (S -> G)" here, while the item keeps
            // R and "(S -> G)" separately for the report.
            this.actualShortInfo = regionText + " (" + inputText + " -> " + outText + ")";
            parCalibrationItem.infoRegion = regionText;
            parCalibrationItem.infoInputOutput = "(" + inputText + " -> " + outText + ")";

            this.textOutControl.TextOut("");
            this.textOutControl.TextOut(this.actualShortInfo);

            // Checked before any container is touched; passing null means no error list is filled.
            if (!parCalibrationItem.CheckDeviceVirtual(null))
            {
                pszText = Resource.GetString("IDS_E_VirtualDevices");
                this.textOutControl.TextOut(pszText);
                parCalibrationItem.error = pszText;
                return false;
            }

            // suche nach den knx lichtausgängen
            this.localKnxOutputContainer.Clear();
            // Only direct elements of the action are inspected; the container was cleared first so
            // outputs of the previous item do not remain.
            for (int i = 0; i < parCalibrationItem.action.Count; i++)
            {
                AppOutput_KnxLight knxLight = parCalibrationItem.action.GetElement(i) as AppOutput_KnxLight;
                if (knxLight != null)
                {
                    this.localKnxOutputContainer.Add(knxLight);
                }
            }

            // sammel die betroffenen EVGs
            if (this.localGearContainerRegulation == null)
            {
                this.localGearContainerRegulation = new ControlGearContainer(this.daliUnit.daliPortContainer);
            }
            else
            {
                this.localGearContainerRegulation.ClearContainer();
            }
            int callCout = 0;
            // Sized to the port count, so index i here matches daliPortContainer index i in the
            // later steps that send sequences per port.
            this.broadcastPort = new bool[this.daliUnit.daliPortContainer.Count];
            parCalibrationItem.CollectControlGear(ref callCout, this.localGearContainerRegulation, this.broadcastPort, true);


            // test auf fehler
            if ((this.localGearContainerRegulation.Count <= 0) && (!ExistBroadcastPorts()) && (this.localKnxOutputContainer.Count == 0))
            {
                parCalibrationItem.result = TypeResult.Error;
                parCalibrationItem.error = Resource.GetString("IDS_E_GearNotExisting");
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "EVG nicht vorhanden");
                return false;
            }

            // falls ein knx lichtausgang vorhanden ist muss das knx interface geoffnet werden
            if (this.localKnxOutputContainer.Count > 0)
            {
                // A connection is opened once and reused while connected. A missing IP address or
                // a failed open only shows a modal message, and the item still continues with its
                // DALI part.
                if ((this.client == null) || (!client.IsConnected()))
                {
                    if (this.application != null)
                    {
                        if (!this.application.knxBaos.ipAddress.Valid)
                        {
                            System.Windows.Forms.MessageBox.Show("IP-Adresse des KNX Interfaces noch nicht festgelegt.");
                        }
                        else
                        {
                            this.client = new ClientTcp();
                            this.client.EventClientTcp += ProcessTcpClientEvent;
                            // On success, knxBaos sends through this client and the polling timer
                            // starts, ticking every 10000 ms as set in the designer.
                            if (this.client.Open(this.application.knxBaos.ipAddress.Text, 12004))
                            {
                                this.application.knxBaos.SetClientTcp(this.client);
                                this.timerKnxBaos.Enabled = true;
                            }
                            else System.Windows.Forms.MessageBox.Show("Connect to device not possible");
                        }
                    }
                }
            }

            // Lichtsensoren sammeln
            if (this.localInputDeviceContainer == null)
            {
                this.localInputDeviceContainer = new InputDeviceContainer();
            }
            else
            {
                this.localInputDeviceContainer.ClearContainer();
            }
            if (this.localControlInstanceContainer == null)
            {
                this.localControlInstanceContainer = new ControlInstanceContainer();
            }
            else
            {
                this.localControlInstanceContainer.ClearContainer();
            }

            int index = 0;
            AppInput_CouplerLightSensor lightSensor;
            DeviceTitel deviceTitelLightSensor;
            // Walks the action's AppInput_CouplerLightSensor elements by index until the lookup
            // returns null. Inactive sensors and those without a connected device are skipped
            // silently. A usable device adds its InputChannel if it has one, otherwise its
            // ControlInstance; an unusable device, or one with neither, sets flagError, and only
            // the last such message is kept.
            while (true)
            {
                lightSensor = parCalibrationItem.PropAction.UserGetElementByXmlName("AppInput_CouplerLightSensor", index) as AppInput_CouplerLightSensor;
                if (lightSensor == null) break;

                deviceTitelLightSensor = lightSensor.ConnectDeviceTitel;

                if (lightSensor.activated.Wert && deviceTitelLightSensor != null)
                {
                    if (deviceTitelLightSensor.CheckUsable())
                    {
                        bool flagFoundSensor = false;
                        InputChannel inputChannel = deviceTitelLightSensor.UserGetElementByXmlName("InputChannel") as InputChannel;
                        if (inputChannel != null)
                        {
                            localInputDeviceContainer.Add(inputChannel);
                            flagFoundSensor = true;
                        }
                        else
                        {
                            ControlInstance controlInstance = deviceTitelLightSensor.UserGetElementByXmlName("ControlInstance") as ControlInstance;
                            if (controlInstance != null)
                            {
                                localControlInstanceContainer.Add(controlInstance);
                                flagFoundSensor = true;
                            }
                        }
                        // falls das Eingangsmodule oder die Instanz nicht vorhanden ist
                        if (!flagFoundSensor)
                        {
                            flagError = true;
                            configError = Resource.GetString("IDS_E_SensorNotConnected");
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensor not connected");
                        }
                    }
                    else
                    {
                        flagError = true;
                        configError = Resource.GetString("IDS_E_SensorIsVirtual");
                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensor is virtual");
                    }
                }

                index++;
            }

            // Fails when no sensor was collected or when any activated sensor had a problem, even
            // if others were found; with no message yet, the generic sensor-not-existing text is
            // used.
            if (((localInputDeviceContainer.Count <= 0) && (localControlInstanceContainer.Count <= 0)) || flagError)
            {
                parCalibrationItem.result = TypeResult.Error;
                if (string.IsNullOrEmpty(configError))
                    configError = Resource.GetString("IDS_E_SensorNotExisting");
                else
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "No sensor existing");
                parCalibrationItem.error = configError;
                return false;
            }

            // Used by ShowResult to decide whether per-sensor lines are printed.
            parCalibrationItem.inputCout = localInputDeviceContainer.Count + localControlInstanceContainer.Count;

            // ConfigGear only starts the gear scan and returns; everything after it happens in
            // callbacks.
            this.ConfigGear();

            return true;
        }

        /// <summary>
        /// With gear present, it scans levelPhysMin, levelMax, levelMin and fadeTime, each created
        /// with true, plus status and level, and the result arrives in DlgConfigGear_ScanResult.
        /// With no gear, that handler is called directly with success.
        /// </summary>
        private void ConfigGear()
        {
            this.StatusLabel(Resource.GetString("IDS_AdjRegState_ScanBallasts"));

            if (localGearContainerRegulation.Count > 0)
            {
                DataItemDiscriptorList scanList = new DataItemDiscriptorList();
                scanList.AddItem(new DataItemDiscriptor("levelPhysMin", true));
                scanList.AddItem(new DataItemDiscriptor("levelMax", true));
                scanList.AddItem(new DataItemDiscriptor("levelMin", true));
                scanList.AddItem(new DataItemDiscriptor("fadeTime", true));
                scanList.AddItem(new DataItemDiscriptor("status"));
                scanList.AddItem(new DataItemDiscriptor("level"));

                ScanManagerPorts scanManagerPorts = new ScanManagerPorts(scanList, this.localGearContainerRegulation, this.daliUnit.daliPortContainer, 255u, new ScanResultEventHandler(this.DlgConfigGear_ScanResult), null, 0);
                scanManagerPorts.Start();
                return;
            }
            else
            {
                DlgConfigGear_ScanResult(true, null);
            }
        }

        /// <summary>
        /// A failed scan ends the whole run through Finish, not only this item. On success, the
        /// next step waits 200 ms on a thread-pool timer, and any timer still pending is disposed
        /// first.
        /// </summary>
        private void DlgConfigGear_ScanResult(bool ok, object tag)
        {
            if (this.delayTimer != null)
            {
                this.delayTimer.Dispose();
                this.delayTimer = null;
            }

            if (ok)
            {
                this.delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgConfigGear_ScanResultTimer),
                          null, 200, // milliseconds delay
                          System.Threading.Timeout.Infinite); // will not repeat
                return;
            }

            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, reading gear parameters");
            MsgBox("Error with reading control gear parameters", Resource.GetString("IDS_MeasureLightLevel"));
            Finish();
        }

        /// <summary>
        /// Builds the lamp failure text and checks for a switch-only item, then prepares the dark
        /// read. The item's gear get levelMax 254, the common levelMin, fadeTime 1 and level 0, and
        /// every other gear of the unit goes to level 0. Broadcast ports of the item get a fixed
        /// sequence, other default broadcast ports get broadcast off, and KNX outputs are sent 0.
        /// </summary>
        private void DlgConfigGear_ScanResultTimer(object state)
        {
            if (this.delayTimer != null)
            {
                this.delayTimer.Dispose();
                this.delayTimer = null;
            }

            bool flagDtSwitchOnly = true;
            StringBuilder lampFailureInfo = null;
            // Broadcast ports or KNX outputs rule out the switch-only case regardless of the gear
            // types.
            if (ExistBroadcastPorts()) flagDtSwitchOnly = false;
            if (localKnxOutputContainer.Count > 0) flagDtSwitchOnly = false;

            for (int i = 0; i < this.localGearContainerRegulation.Count; i++)
            {
                ControlGear cg = this.localGearContainerRegulation.GetElement(i) as ControlGear;
                if (cg != null)
                {
                    // Each gear with lamp failure text adds one <br>-separated line; the text is
                    // stored on the item for the report comment but does not stop the calibration.
                    if (!string.IsNullOrEmpty(cg.GetLampFailureText(true)))
                    {
                        if (lampFailureInfo == null)
                            lampFailureInfo = new StringBuilder();
                        else
                            lampFailureInfo.Append("<br>");
                        lampFailureInfo.Append(Resource.GetString("IDS_LampFailure"));
                        lampFailureInfo.Append(": ");
                        lampFailureInfo.Append(cg.Titel.Text);
                    }

                    // A gear without DeviceTitel does not clear the flag, so an item whose gear
                    // all lack one, and that has no broadcast port or KNX output, is also treated
                    // as switch-only.
                    if (cg.DeviceTitel != null)
                    {
                        if (cg.DeviceTitel.deviceType.Wert != locConDeviceTypeSwitch)
                        {
                            flagDtSwitchOnly = false;
                        }
                    }
                }
            }

            // message if lamp failure
            if (lampFailureInfo != null)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, lamp failure in gear: " + lampFailureInfo.ToString());
                this.actualCalibration.lampErrorHtml = lampFailureInfo.ToString();
            }

            // abbruch falls nur dt=8 geräte an der gruppe
            if (flagDtSwitchOnly)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, only Device Type Switch connected");
                string pszText = Resource.GetString("IDS_Error");
                pszText = pszText + ": " + Resource.GetString("IDS_E_DeviceTypeSwitchConnected");
                MsgBox(pszText, Resource.GetString("IDS_MeasureLightLevel"));
                this.StartNext();
                return;
            }


            ChangeItemContainer changeItemContainer = new ChangeItemContainer();

            this.StatusLabel(Resource.GetString("IDS_AdjRegState_ChangeBallasts"));

            // find smallest levelPhysMin
            this.limitLevelMin = 1;
            for (int i = 0; i < this.localGearContainerRegulation.Count; i++)
            {
                ControlGear cg = this.localGearContainerRegulation.GetElement(i) as ControlGear;
                if ((cg != null) && (cg.levelPhysMin.Valid) && (cg.DeviceTitel != null) && (cg.DeviceTitel.deviceType.Wert != 8))
                {
                    if ((cg.shortAddress.Wert != 255) && (this.limitLevelMin < cg.levelPhysMin.Wert))
                    {
                        this.limitLevelMin = cg.levelPhysMin.Wert;
                    }
                }
            }

            for (int i = 0; i < this.localGearContainerRegulation.Count; i++)
            {
                ControlGear cg = this.localGearContainerRegulation.GetElement(i) as ControlGear;
                if (cg != null)
                {
                    // Written for every gear of the item, including those left out of the minimum
                    // search above.
                    changeItemContainer.Add(new ChangeItem(cg, "levelMax", 254, true));
                    changeItemContainer.Add(new ChangeItem(cg, "levelMin", this.limitLevelMin, true));
                    changeItemContainer.Add(new ChangeItem(cg, "fadeTime", 1, true));
                    changeItemContainer.Add(new ChangeItem(cg, "level", 0, true));
                }
            }
            ;

            if (this.broadcastPort != null)
            {
                for (int i = 0; i < this.broadcastPort.Length; i++)
                {
                    if (this.broadcastPort[i])
                    {
                        // The sequence is sent straight to the port, outside the change batch, so
                        // its outcome does not reach errorContainer.
                        DaliSequence seq = new DaliSequence();
                        seq.AddTwoByteCommand(0xA3, 0xFE);  // Macro DTR0
                        seq.AddTwoByteCommand(255, 42); // dtr00
                        seq.AddTwoByteCommand(255, 42);
                        seq.AddTwoByteCommand(255, 0);
                        DaliPort daliPort = this.daliUnit.daliPortContainer.GetElement(i) as DaliPort;
                        if (daliPort != null)
                        {
                            daliPort.SendSequence(seq);
                        }
                    }
                }
            }

            if (this.localKnxOutputContainer.Count > 0)
            {
                for (int i = 0; i < this.localKnxOutputContainer.Count; i++)
                {
                    AppOutput_KnxLight knxLight = this.localKnxOutputContainer[i] as AppOutput_KnxLight;
                    if (knxLight != null)
                    {
                        knxLight.KnxSendLightLevel(0);
                    }
                }
            }

            // sollten auserhalb der moduleGroup weitere EVGs vorhanden sein, dann schalte diese aus
            for (int i = 0; i < this.daliUnit.controlGearContainer.Count; i++)
            {
                // Gear outside the item are set to level 0 in the same batch, so their light is
                // off during both reads.
                ControlGear cg = this.daliUnit.controlGearContainer.GetElement(i) as ControlGear;
                if ((cg != null) && (!this.localGearContainerRegulation.Contains(cg)))
                {
                    changeItemContainer.Add(new ChangeItem(cg, "level", 0, true));
                }
            }

            // evtl. vorhandene broadcast geräte auch off schalten
            // dies macht daten die ausgänge nicht gesetzt waren.
            for (byte i = 0; i < this.daliUnit.daliPortContainer.Count; i++)
            {
                // i is a byte here; broadcastPort has the same length as the port container, so
                // the index is valid for both.
                if (this.application.defaultParameter.IsBroadcastPort(i)) // daten richtiger broadcast port
                {
                    if (!this.broadcastPort[i]) // nicht im modulGrop enthalten
                    {
                        DaliSequence seq = new DaliSequence();
                        seq.AddTwoByteCommand(0xFE, 0x00);  // Broadcast off
                        DaliPort daliPort = this.daliUnit.daliPortContainer.GetElement(i) as DaliPort;
                        if (daliPort != null)
                        {
                            daliPort.SendSequence(seq);
                        }
                    }
                }
            }

            if (this.errorContainer == null)
            {
                this.errorContainer = new ErrorContainer();
            }
            else
            {
                this.errorContainer.Clear();
            }

            // The batch runs through the shared change manager with the reused progress object,
            // and the result arrives in DlgConfigGear_ChangeResult; an empty batch calls that
            // handler directly with no errors.
            if (changeItemContainer.Count > 0)
            {
                ChangeManagerAgentPorts changeManagerAgentPorts = new ChangeManagerAgentPorts(this.daliUnit.PortSize, this.errorContainer);

                changeManagerAgentPorts.AddChangeItemContainer(0, changeItemContainer, false); // Revert not to do

                if (this.progress == null) this.progress = new Progress();
                changeManagerAgentPorts.InitChangeAction(this.changeManager, this.progress, 0, new ChangeManagerAgent.ChangeManagerAgentResultEventHandler(this.DlgConfigGear_ChangeResult));
                changeManagerAgentPorts.StartChangeAction();
                return;
            }
            DlgConfigGear_ChangeResult(false, this.errorContainer);
        }

        /// <summary>
        /// Called by the change agent, possibly off the UI thread; Invoke runs the handler on the
        /// UI thread and waits, and exceptions are swallowed.
        /// </summary>
        public void DlgConfigGear_ChangeResult(bool parCancel, ErrorContainer parErrorContainer)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeChangeResult msg = new TypeChangeResult(this.DlgDlgConfigGear_ChangeResult);
                    this.Invoke(msg, new object[] { parCancel, parErrorContainer });
                }
                else
                {
                    DlgDlgConfigGear_ChangeResult(parCancel, parErrorContainer);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the change reported errors, the user is asked, with the failing gear titles,
        /// whether to ignore them; No ends the whole run through Finish. Otherwise the dark read is
        /// scheduled after the 5000 ms light-off delay.
        /// </summary>
        public void DlgDlgConfigGear_ChangeResult(bool parCancel, ErrorContainer parErrorContainer)
        {
            try
            {
                string pszText;

                if ((parErrorContainer != null) && (parErrorContainer.ExistError()))
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, change gear parameteres.");
                    StringContainer strcont = new StringContainer();
                    for (int i = 0; i < parErrorContainer.Count; i++)
                    {
                        strcont.Add(parErrorContainer.daten[i].source.Titel.Text);
                    }
                    if (strcont.Count > 0)
                    {
                        pszText = "Error with changing control gear parameters (" + strcont.ToString() + ") Should it be ignored?";
                    }
                    else
                    {
                        pszText = "Error with changing control gear parameters Should it be ignored?";
                    }

                    if (MessageBox.Show(this, pszText, Resource.GetString("IDS_MeasureLightLevel"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        this.Finish();
                        return;
                    }
                }

                pszText = Resource.GetString("IDS_L_WaitForLightMeasurement");
                this.StatusLabel(pszText);

                pszText = Resource.GetString("IDS_L_MeasurementWithLightOff");
                this.textOutControl.TextOut(pszText);

                delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgDelayTimer_LightOff),
                          null, locConLightOffMeasurementDelay, // milliseconds delay
                          System.Threading.Timeout.Infinite); // will not repeat


            }
            catch
            {
            }
        }

        /// <summary>
        /// Marks each sensor's realInputValue invalid, sets a mask bit per non-empty container type
        /// and starts one scan for each. Both scan callbacks lead to
        /// DlgDelayTimer_MeasurementResultLightOff once the mask reaches 0.
        /// </summary>
        private void DlgDelayTimer_LightOff(object state)
        {
            if (this.delayTimer != null)
            {
                this.delayTimer.Dispose();
                this.delayTimer = null;
            }

            if (dataItemList == null)
            {
                this.dataItemList = new DataItemDiscriptorList();
                this.dataItemList.list.Add(new DataItemDiscriptor("realInputValue"));
            }

            this.sensorTypeMask = 0;

            // auf invalid setzen
            this.localInputDeviceContainer.SetInvalid(dataItemList, null);
            // falls eingangsmodule vorhanden ist
            if (this.localInputDeviceContainer.Count > 0)
            {
                this.sensorTypeMask |= 0x01;
                this.scanManagerPorts_InputChannel = new ScanManagerPorts(dataItemList, this.localInputDeviceContainer, this.daliUnit.daliPortContainer, 255u, new ScanResultEventHandler(this.DlgMeasurementResult_LightOff_InputChannel), null, 0);
                this.scanManagerPorts_InputChannel.Start();
            }

            // auf invalid setzen
            this.localControlInstanceContainer.SetInvalid(dataItemList, null);
            // falls eingang als logische Instanz vorhanden ist
            if (this.localControlInstanceContainer.Count > 0)
            {
                this.sensorTypeMask |= 0x02;
                this.scanManagerPorts_ControlInstance = new ScanManagerPorts(dataItemList, this.localControlInstanceContainer, this.daliUnit.daliPortContainer, 255u, new ScanResultEventHandler(this.DlgMeasurementResult_LightOff_ControlInstance), null, 0);
                this.scanManagerPorts_ControlInstance.Start();
            }
        }

        /// <summary>
        /// Clears bit 0x01; when no scan is pending any more, the evaluation follows after 200 ms.
        /// A failed scan drops the reference to the other scan, shows a message and ends the whole
        /// run through Finish.
        /// </summary>
        public void DlgMeasurementResult_LightOff_InputChannel(bool ok, object tag)
        {
            this.scanManagerPorts_InputChannel = null;
            this.sensorTypeMask &= 0xFE;
            if (ok)
            {
                if (this.sensorTypeMask == 0)
                {
                    this.delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgDelayTimer_MeasurementResultLightOff),
                              null, 200, // milliseconds delay
                              System.Threading.Timeout.Infinite); // will not repeat
                    return;
                }
            }
            else
            {
                if (this.scanManagerPorts_ControlInstance != null) this.scanManagerPorts_ControlInstance = null;
                MsgBox("Error with reading of sensor values", Resource.GetString("IDS_MeasureLightLevel"));
                Finish();
            }
        }

        /// <summary>
        /// Same as the input-channel handler, for bit 0x02.
        /// </summary>
        public void DlgMeasurementResult_LightOff_ControlInstance(bool ok, object tag)
        {
            this.scanManagerPorts_ControlInstance = null;
            this.sensorTypeMask &= 0xFD;
            if (ok)
            {
                if (this.sensorTypeMask == 0)
                {
                    this.delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgDelayTimer_MeasurementResultLightOff),
                              null, 200, // milliseconds delay
                              System.Threading.Timeout.Infinite); // will not repeat
                    return;
                }
            }
            else
            {
                if (this.scanManagerPorts_InputChannel != null) this.scanManagerPorts_InputChannel = null;
                MsgBox("Error with reading of sensor values", Resource.GetString("IDS_MeasureLightLevel"));
                Finish();
            }
        }

        /// <summary>
        /// Evaluates the dark read. Without overflow or missing answers, the mean is logged and the
        /// bright phase starts: flagged broadcast ports get a fixed command, KNX outputs are sent
        /// 255, and each gear of the item gets a level change whose result goes to DlgGear_LightOn.
        /// Otherwise the item records OverflowDark or SensorNoAnswer and the next item starts.
        /// </summary>
        private void DlgDelayTimer_MeasurementResultLightOff(object state)
        {
            if (this.delayTimer != null)
            {
                this.delayTimer.Dispose();
                this.delayTimer = null;
            }

            if (!this.CalculateSensorResult(ref this.sensorLightOff_Value, ref this.sensorLightOff_Overflow, ref this.sensorLightOff_NoAnswer, false))
            {
                string locText;
                // Example: a mean of 4.26 is shown as 4.3%.
                double locSensorValue = Math.Round(this.sensorLightOff_Value, 1);
                locText = locSensorValue.ToString() + "%";
                string outText = Resource.GetString("IDS_L_ResultLightOff");
                this.textOutControl.TextOut(outText + ": " + locText);
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensorvalue off:" + locText);

                if (this.broadcastPort != null)
                {
                    for (int i = 0; i < this.broadcastPort.Length; i++)
                    {
                        if (this.broadcastPort[i])
                        {
                            DaliSequence seq = new DaliSequence();
                            seq.AddTwoByteCommand(0xFF, 0x05);
                            DaliPort daliPort = this.daliUnit.daliPortContainer.GetElement(i) as DaliPort;
                            if (daliPort != null)
                            {
                                daliPort.SendSequence(seq);
                            }
                        }
                    }
                }

                if (this.localKnxOutputContainer.Count > 0)
                {
                    for (int i = 0; i < this.localKnxOutputContainer.Count; i++)
                    {
                        AppOutput_KnxLight knxLight = this.localKnxOutputContainer[i] as AppOutput_KnxLight;
                        if (knxLight != null)
                        {
                            knxLight.KnxSendLightLevel(255);
                        }
                    }
                }

                // min/max mit off senden, im falle das das ballast nicht im gruppe ist.
                ChangeItemContainer changeItemContainer = new ChangeItemContainer();
                for (int i = 0; i < this.localGearContainerRegulation.Count; i++)
                {
                    ControlGear cg = this.localGearContainerRegulation.GetElement(i) as ControlGear;
                    if (cg != null)
                    {
                        // The level is 254 unless the first AppOutput_BLGroup of the gear's output
                        // is one of the three mix groups, which get the DALI level for 50, 33.3 or
                        // 25 percent; only the first group found decides, because of the break
                        // after the switch.
                        byte level = 254;
                        DeviceTitel deviceTitel = cg.DeviceTitel;
                        if (deviceTitel != null)
                        {
                            AppOutput_BL appOutput = deviceTitel.AppOutput as AppOutput_BL;
                            if (appOutput != null)
                            {
                                for (int j = 0; j < appOutput.UserCount; j++)
                                {
                                    AppOutput_BLGroup blGroup = appOutput.UserGetElement(j) as AppOutput_BLGroup;
                                    if (blGroup != null)
                                    {
                                        switch (blGroup.XmlName)
                                        {
                                            case "AppOutput_BLGroupMiredMix":
                                                level = DaliUtil.InverseDimmkurvePercentToDali(50);
                                                break;
                                            case "AppOutput_BLGroupRgbMix":
                                                level = DaliUtil.InverseDimmkurvePercentToDali(33.3);
                                                break;
                                            case "AppOutput_BLGroupRgbwMix":
                                                level = DaliUtil.InverseDimmkurvePercentToDali(25);
                                                break;
                                        }
                                        break;
                                    }
                                }
                            }
                        }

                        changeItemContainer.Add(new ChangeItem(cg, "level", level, true));
                    }
                }

                if (this.errorContainer == null)
                {
                    this.errorContainer = new ErrorContainer();
                }
                else
                {
                    this.errorContainer.Clear();
                }

                // As in ConfigGear, but the result goes to DlgGear_LightOn, and an empty batch
                // calls it directly.
                if (changeItemContainer.Count > 0)
                {
                    ChangeManagerAgentPorts changeManagerAgentPorts = new ChangeManagerAgentPorts(this.daliUnit.PortSize, this.errorContainer);

                    changeManagerAgentPorts.AddChangeItemContainer(0, changeItemContainer, false); // Revert not to do

                    changeManagerAgentPorts.InitChangeAction(this.changeManager, this.progress, 0, new ChangeManagerAgent.ChangeManagerAgentResultEventHandler(this.DlgGear_LightOn));
                    changeManagerAgentPorts.StartChangeAction();
                    return;
                }
                DlgGear_LightOn(false, this.errorContainer);
            }
            else
            {
                string locText;

                if (sensorLightOff_Overflow)
                {
                    locText = Resource.GetString("IDS_E_OverflowLightOff");
                    string headText = Resource.GetString("IDS_Error");
                    this.textOutControl.TextOut(headText + ": " + locText);
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensor overflow with light off");
                    this.actualCalibration.result = TypeResult.OverflowDark;
                }
                else
                {
                    locText = Resource.GetString("IDS_E_SensorNoAnswer");
                    string headText = Resource.GetString("IDS_Error");
                    this.textOutControl.TextOut(headText + ": " + locText);
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensor no Answer");
                    this.actualCalibration.result = TypeResult.SensorNoAnswer;
                }
                this.actualCalibration.error = locText;

                this.StartNext();
            }
        }

        private delegate void TypeDlgString(string parText);

        private delegate void TypeDlgEnableCancelButton(bool parEnable);

        private delegate void MsgBoxDelegate(string parText, string parCaption, MessageBoxButtons parButtons, MessageBoxIcon parIcon);

        private delegate void TypeDlgVisibleOkButton();

        /// <summary>
        /// Same marshalling as DlgConfigGear_ChangeResult, for the light-on change.
        /// </summary>
        public void DlgGear_LightOn(bool parCancel, ErrorContainer parErrorContainer)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeChangeResult msg = new TypeChangeResult(this.DlgDlgGear_LightOn);
                    this.Invoke(msg, new object[] { parCancel, parErrorContainer });
                }
                else
                {
                    DlgDlgGear_LightOn(parCancel, parErrorContainer);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the light-off change, answering No here skips only this item through StartNext;
        /// its result then stays Nothing and it is reported as Error. Otherwise the bright read is
        /// scheduled after the 5000 ms light-on delay.
        /// </summary>
        public void DlgDlgGear_LightOn(bool parCancel, ErrorContainer parErrorContainer)
        {
            try
            {
                string pszText;

                if ((parErrorContainer != null) && (parErrorContainer.ExistError()))
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, change gear parameteres.");
                    StringContainer strcont = new StringContainer();
                    for (int i = 0; i < parErrorContainer.Count; i++)
                    {
                        strcont.Add(parErrorContainer.daten[i].source.Titel.Text);
                    }
                    if (strcont.Count > 0)
                    {
                        pszText = "Error with changing control gear parameters (" + strcont.ToString() + ") Should it be ignored?";
                    }
                    else
                    {
                        pszText = "Error with changing control gear parameters Should it be ignored?";
                    }

                    if (MessageBox.Show(this, pszText, Resource.GetString("IDS_MeasureLightLevel"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        this.StartNext();
                        return;
                    }
                }

                pszText = Resource.GetString("IDS_L_WaitForLightMeasurement");
                this.StatusLabel(pszText);

                pszText = Resource.GetString("IDS_L_MeasurementWithLightOn");
                this.textOutControl.TextOut(pszText);

                delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgDelayTimer_LightOn),
                          null, locConLightOnMeasurementDelay, // milliseconds delay
                          System.Threading.Timeout.Infinite); // will not repeat


            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the bright read like DlgDelayTimer_LightOff, but does not reset sensorTypeMask or
        /// mark the input channels invalid; CalculateSensorResult cleared each input value it read
        /// during the dark evaluation.
        /// </summary>
        private void DlgDelayTimer_LightOn(object state)
        {
            if (this.delayTimer != null)
            {
                this.delayTimer.Dispose();
                this.delayTimer = null;
            }

            if (dataItemList == null)
            {
                this.dataItemList = new DataItemDiscriptorList();
                this.dataItemList.list.Add(new DataItemDiscriptor("realInputValue"));
            }

            // falls eingangsmodule vorhanden ist
            if (this.localInputDeviceContainer.Count > 0)
            {
                this.sensorTypeMask |= 0x01;
                this.scanManagerPorts_InputChannel = new ScanManagerPorts(dataItemList, this.localInputDeviceContainer, this.daliUnit.daliPortContainer, 255u, new ScanResultEventHandler(this.DlgMeasurementResult_LightOn_InputChannel), null, 0);
                this.scanManagerPorts_InputChannel.Start();
            }

            // auf invalid setzen
            this.localControlInstanceContainer.SetInvalid(dataItemList, null);
            // falls eingang als logische Instanz vorhanden ist
            if (this.localControlInstanceContainer.Count > 0)
            {
                this.sensorTypeMask |= 0x02;
                this.scanManagerPorts_ControlInstance = new ScanManagerPorts(dataItemList, this.localControlInstanceContainer, this.daliUnit.daliPortContainer, 255u, new ScanResultEventHandler(this.DlgMeasurementResult_LightOn_ControlInstance), null, 0);
                this.scanManagerPorts_ControlInstance.Start();
            }
        }

        /// <summary>
        /// Handler for the bright input-channel scan; the same mask logic leads to
        /// DlgDelayTimer_MeasurementResultLightnOn, and a failed scan ends the whole run.
        /// </summary>
        public void DlgMeasurementResult_LightOn_InputChannel(bool ok, object tag)
        {
            this.scanManagerPorts_InputChannel = null;
            this.sensorTypeMask &= 0xFE;
            if (ok)
            {
                if (this.sensorTypeMask == 0)
                {
                    this.delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgDelayTimer_MeasurementResultLightnOn),
                              null, 200, // milliseconds delay
                              System.Threading.Timeout.Infinite); // will not repeat
                    return;
                }
            }
            else
            {
                if (this.scanManagerPorts_ControlInstance != null) this.scanManagerPorts_ControlInstance = null;
                MsgBox("Error with reading of sensor values", Resource.GetString("IDS_MeasureLightLevel"));
                Finish();
            }
        }

        /// <summary>
        /// Bright-read counterpart for control instances, clearing bit 0x02.
        /// </summary>
        public void DlgMeasurementResult_LightOn_ControlInstance(bool ok, object tag)
        {
            this.scanManagerPorts_ControlInstance = null;
            this.sensorTypeMask &= 0xFD;
            if (ok)
            {
                if (this.sensorTypeMask == 0)
                {
                    this.delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgDelayTimer_MeasurementResultLightnOn),
                              null, 200, // milliseconds delay
                              System.Threading.Timeout.Infinite); // will not repeat
                    return;
                }
            }
            else
            {
                if (this.scanManagerPorts_InputChannel != null) this.scanManagerPorts_InputChannel = null;
                MsgBox("Error with reading of sensor values", Resource.GetString("IDS_MeasureLightLevel"));
                Finish();
            }
        }

        /// <summary>
        /// Evaluates the bright read and calls StartNext at the end in every branch. The reference
        /// is the on mean minus the off mean, rounded to three decimals and floored at 0; below
        /// 0.05 the item is Error. Otherwise it is Ok with that reference, and a value above the
        /// action's limit adds a warning to error without changing the result.
        /// </summary>
        private void DlgDelayTimer_MeasurementResultLightnOn(object state)
        {
            string textOut;
            string errText = null;

            if (this.delayTimer != null)
            {
                this.delayTimer.Dispose();
                this.delayTimer = null;
            }

            if (!this.CalculateSensorResult(ref this.sensorLightOn_Value, ref this.sensorLightOn_Overflow, ref this.sensorLightOn_NoAnswer, true))
            {
                string locText;
                locText = Math.Round(this.sensorLightOn_Value, 1).ToString() + "%";
                textOut = Resource.GetString("IDS_L_ResultLightOn");
                this.textOutControl.TextOut(textOut + ": " + locText);
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensorvalue on:" + locText);

                // Example: on 42.3751 and off 3.1 give 39.275; on 3.12 and off 3.1 give 0.02,
                // which fails the 0.05 check.
                double valueDifference = Math.Round(this.sensorLightOn_Value - this.sensorLightOff_Value, 3);
                if (valueDifference < 0) valueDifference = 0;

                if (valueDifference < minimalSensorValueDifference)
                {
                    errText = Resource.GetString("IDS_SensorLevelDifferenceInsufficient");
                    string headText = Resource.GetString("IDS_Error");
                    this.textOutControl.TextOut(headText + ": " + errText);
                    this.actualCalibration.error = errText + " (" + valueDifference.ToString() + " %)";
                    this.actualCalibration.result = TypeResult.Error;
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensor value change to less (" + valueDifference.ToString() + "%)");
                }
                else
                {
                    textOut = Resource.GetString("IDS_L_ResultSensorCalib") + ": " + valueDifference.ToString() + "%";
                    actualCalibration.referenceSensorValue = valueDifference;
                    actualCalibration.referenceBallastLevel = 100;
                    this.actualCalibration.result = TypeResult.Ok;

                    if (this.actualCalibration.action.XmlName == "AppAction_Regulation_LightList")
                    {
                        // Example: a geometry factor of 2 gives a limit of 48.5, so a reference of
                        // 50 stores the reduce-sensor text formatted with 48.5 as a warning.
                        double limit = Math.Round(97.0 / (this.actualCalibration.GeometryFactor), 1);
                        if (valueDifference > limit)
                        {
                            textOut = Resource.GetString("IDS_E_ReduceSensorValue");
                            this.actualCalibration.error = string.Format(textOut, limit.ToString());
                        }

                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, this.actualShortInfo, "Result reference sensor value: " + valueDifference.ToString() + "% (limit: " + limit.ToString() + "%)");
                    }

                    if (this.actualCalibration.action.XmlName == "AppAction_TwilightCondition_LightList")
                    {
                        AppAction_TwilightCondition_LightList couplerTwilight = this.actualCalibration.action as AppAction_TwilightCondition_LightList;
                        if (couplerTwilight != null)
                        {
                            // Twilight actions take their limit from the action itself, and the
                            // warning also appends the twilight overflow text.
                            double limit = couplerTwilight.HelperCalculateCalibratonValueLimit();
                            if (valueDifference > limit)
                            {
                                textOut = Resource.GetString("IDS_E_ReduceSensorValue");
                                this.actualCalibration.error = string.Format(textOut, limit.ToString()) + "(" + Resource.GetString("IDS_E_OverflowTwilight") + ")";
                            }

                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, this.actualShortInfo, "Result reference sensor value: " + valueDifference.ToString() + "% (limit: " + limit.ToString() + "%)");
                        }
                    }
                }


            }
            else
            {
                // An overflow in the bright read sets Error rather than an overflow result, while
                // a missing answer sets SensorNoAnswer.
                if (sensorLightOn_Overflow)
                {
                    errText = Resource.GetString("IDS_E_OverflowLightOn");
                    string headText = Resource.GetString("IDS_Error");
                    this.textOutControl.TextOut(headText + ": " + errText);
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensor overflow with light off");
                    this.actualCalibration.result = TypeResult.Error;
                }
                else
                {
                    errText = Resource.GetString("IDS_E_SensorNoAnswer");
                    string headText = Resource.GetString("IDS_Error");
                    this.textOutControl.TextOut(headText + ": " + errText);
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensor no Answer");
                    this.actualCalibration.result = TypeResult.SensorNoAnswer;
                }
                this.actualCalibration.error = errText;
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, this.actualShortInfo, "Sensor overflow with light on");
            }

            this.StartNext();
        }

        /// <summary>
        /// Averages the percentage readings of all sensors of the item that are valid and below
        /// 100; 100 or more sets the overflow flag and stores a failed reading, an invalid value
        /// sets the no-answer flag. Each read value is cleared afterwards, and true is returned on
        /// any overflow or missing answer. Example: readings 20, 30 and 100 give 50 / 2 = 25 with
        /// overflow set.
        /// </summary>
        private bool CalculateSensorResult(ref double parSensorValue, ref bool parSensorOverflow, ref bool parSensorNoAnswer, bool parFlagOnOff)
        {
            int validCount = 0;
            double sum = 0;

            parSensorOverflow = false;
            parSensorNoAnswer = false;

            // die input module abfragen
            for (int i = 0; i < this.localInputDeviceContainer.Count; i++)
            {
                InputChannel input = this.localInputDeviceContainer.GetElement(i) as InputChannel;
                if (input != null)
                {
                    if (input.inputValue.Valid)
                    {
                        double prozVal = input.RealInputValueProzentDouble;
                        if (prozVal >= 100)
                        {
                            parSensorOverflow = true;
                            StoreSensorResult(input, false, 0, parFlagOnOff);
                        }
                        else
                        {
                            sum += prozVal;
                            validCount++;
                            StoreSensorResult(input, true, prozVal, parFlagOnOff);
                        }
                        input.inputValue.Clear();
                    }
                    else
                    {
                        // missing answer
                        parSensorNoAnswer = true;
                    }
                }
            }
            // die instanzen abfragen
            for (int i = 0; i < this.localControlInstanceContainer.Count; i++)
            {
                ControlInstance controlInstance = this.localControlInstanceContainer.GetElement(i) as ControlInstance;
                if (controlInstance != null)
                {
                    if (controlInstance.inputValue.Valid)
                    {
                        double prozVal = controlInstance.RealInputValueProzentDouble;
                        if (prozVal >= 100)
                        {
                            parSensorOverflow = true;
                            StoreSensorResult(controlInstance, false, 0, parFlagOnOff);
                        }
                        else
                        {
                            sum += prozVal;
                            validCount++;
                            StoreSensorResult(controlInstance, true, prozVal, parFlagOnOff);
                        }
                        controlInstance.inputValue.Clear();
                    }
                    else
                    {
                        // missing answer
                        parSensorNoAnswer = true;
                    }
                }
            }

            // With sensors present, validCount is 0 only when each one overflowed or gave no
            // answer; true is then returned and callers do not use the NaN the division yields.
            parSensorValue = sum / validCount;
            return (parSensorOverflow || parSensorNoAnswer);
        }

        /// <summary>
        /// Finds the sensor's entry by reference across the whole run, creating one tied to
        /// actualCalibration when missing, and stores the on or off reading with its success flag.
        /// An existing entry keeps the calibration item it was first created for.
        /// </summary>
        private void StoreSensorResult(Element parInputSensor, bool parFlagOk, double parResult, bool parFlagOnOff)
        {
            SensorItem locSensorItem = null;

            for (int i = 0; i < this.sensorResultList.Count; i++)
            {
                if (this.sensorResultList[i].inputSensor == parInputSensor)
                {
                    locSensorItem = this.sensorResultList[i];
                    break;
                }
            }

            if (locSensorItem == null)
            {
                locSensorItem = new SensorItem(this.actualCalibration, parInputSensor);
                this.sensorResultList.Add(locSensorItem);
            }

            if (parFlagOnOff)
            {
                locSensorItem.sensorResultOn_Ok = parFlagOk;
                locSensorItem.sensorResultOn_Value = parResult;
            }
            else
            {
                locSensorItem.sensorResultOff_Ok = parFlagOk;
                locSensorItem.sensorResultOff_Value = parResult;
            }

        }

        /// <summary>
        /// Dark and bright readings of one sensor, linked to its calibration item for the report
        /// and for writing per-sensor calibration values.
        /// </summary>
        class SensorItem
        {
            public CalibrationItem calibrationItem;
            public Element inputSensor;
            public double referenceSensorValue;
            public bool flagOk;
            public double sensorResultOn_Value;
            public bool sensorResultOn_Ok;
            public double sensorResultOff_Value;
            public bool sensorResultOff_Ok;


            public SensorItem(CalibrationItem parCalibrationItem, Element parInputSensor)
            {
                this.calibrationItem = parCalibrationItem;
                this.inputSensor = parInputSensor;
            }

            /// <summary>
            /// Formats the sensor's full title, " = ", and its rounded on-minus-off difference.
            /// Example: on 42.37 and off 3.1 give 39.27, shown as "39.3 %"; if either reading
            /// failed, Invalid is shown instead.
            /// </summary>
            public string ResultInfo()
            {
                if (inputSensor != null)
                {
                    StringBuilder strBuilder = new StringBuilder();

                    if (inputSensor is InputChannel)
                    {
                        strBuilder.Append((inputSensor as InputChannel).TitelFull.Text);
                    }
                    else if (inputSensor is ControlInstance)
                    {
                        strBuilder.Append((inputSensor as ControlInstance).TitelFull.Text);
                    }

                    strBuilder.Append(" = ");

                    if (!sensorResultOn_Ok || !sensorResultOff_Ok)
                    {
                        strBuilder.Append("Invalid");
                    }
                    else
                    {
                        double resultVal = Math.Round(sensorResultOn_Value - sensorResultOff_Value,1);
                        strBuilder.Append(resultVal.ToString());
                        strBuilder.Append(" %");
                    }

                    return strBuilder.ToString();
                }
                return "Error";
            }

            /// <summary>
            /// Clears calibrateSensorValue on the light sensor of the sensor's device and stores
            /// the rounded on-minus-off difference only when both readings succeeded, so a failed
            /// sensor is left with no valid value.
            /// </summary>
            public void UpdateResultInDevice()
            {
                if (this.inputSensor != null)
                {
                    DeviceTitel deviceTitel = null;
                    if (this.inputSensor is InputChannel)
                    {
                        deviceTitel = (this.inputSensor as InputChannel).DeviceTitel;
                                    }
                    else if (this.inputSensor is ControlInstance)
                    {
                        deviceTitel = (this.inputSensor as ControlInstance).DeviceTitel;
                    }

                    if (deviceTitel != null)
                    {
                        AppInput_CouplerLightSensor lightSensor = deviceTitel.AppInput as AppInput_CouplerLightSensor;
                        if (lightSensor != null)
                        {
                            lightSensor.calibrateSensorValue.Clear();
                            if (this.sensorResultOn_Ok && this.sensorResultOff_Ok)
                            {
                                lightSensor.calibrateSensorValue.ValidWert = Math.Round((this.sensorResultOn_Value - this.sensorResultOff_Value),1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sender, not the event args, carries the ClientTcpEvent; received bytes are passed to
        /// knxBaos, and any exception is swallowed.
        /// </summary>
        private void ProcessTcpClientEvent(object sender, EventArgs e)
        {
            try
            {
                ClientTcpEvent clientTcpEvent = null;
                if (sender.GetType() == typeof(ClientTcpEvent))
                {
                    clientTcpEvent = (ClientTcpEvent)sender;
                    if (clientTcpEvent.eventType == ClientTcp.EventType.dataReceived)
                    {
                        byte[] buf = (byte[])clientTcpEvent.data;

                        if (this.application.knxBaos != null)
                        {
                            this.application.knxBaos.SetReceivedData(buf);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on each tick while the KNX connection is open, asking knxBaos to scan its values;
        /// errors are swallowed.
        /// </summary>
        private void timerKnxBaos_Tick(object sender, EventArgs e)
        {
            try
            {
                // durchsuche alle variablen eines Baos
                if ((this.client != null) && (this.client.IsConnected()) && (this.application.knxBaos != null))
                {
                    this.application.knxBaos.ScanValues(1, 1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True when CollectControlGear marked at least one port for the current item; false while
        /// the array is still unset.
        /// </summary>
        private bool ExistBroadcastPorts()
        {
            if (this.broadcastPort != null)
            {
                for (int i = 0; i < this.broadcastPort.Length; i++)
                {
                    if (this.broadcastPort[i]) return true;
                }
            }
            return false;
        }
    }
}
