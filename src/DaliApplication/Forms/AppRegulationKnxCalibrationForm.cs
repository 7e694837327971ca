/*
 * Runs a sensor calibration for KNX light regulation actions. For each chosen action it switches
 * the action's DALI control gear off, reads its KNX light sensors, switches the gear on, and reads
 * the sensors again. The difference between the two readings becomes the action's reference sensor
 * value. A TCP link to the KNX interface is opened when the form loads; its received bytes and a
 * periodic poll keep the channel values in application.knxBaos current, and the measurement steps
 * read those values. SetData must be called before the form is shown. After Start, each step ends
 * by starting the next one through a change-manager callback or a one-shot delayTimer callback, so
 * steps run one after another without a blocking loop. Results go into CalibrationItem and
 * SensorItem objects, are shown as an HTML report, and are written back only when Ok is pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Common;
using Common.Controls;
using static Common.LogbookTypes;
using DaliCommunication;
using DaliCommunication.Adapter.Lan;
using DaliControlGear;
using DaliInputDevice;

namespace DaliApplication.Forms
{
    public class AppRegulationKnxCalibrationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Outcome of one calibration item. Only Ok counts as success: ShowResult prints every
        /// other value as an error, and btn_Ok_Click writes back only Ok items. Nothing stays set
        /// on items that are skipped before any result is assigned, such as a virtual-device
        /// failure or switch-only gear.
        /// </summary>
        public enum TypeResult
        {
            Nothing, Ok, Error, OverflowDark, OverflowLight, SensorNoAnswer
        }

        /// <summary>
        /// Holds the state and result of calibrating one action. It passes queries about connected
        /// gear, inputs and regions through to the wrapped AppAction and collects the texts shown
        /// in the final report.
        /// </summary>
        public class CalibrationItem
        {
            /// <summary>
            /// Joins the region text and the "(inputs -&gt; outputs)" text that SetUpCalibration
            /// fills in. The Html variant puts a line break between them so both parts fit in one
            /// report table cell.
            /// </summary>
            public string ShortInfo { get { return infoRegion + " " + infoInputOutput; } }
            public string ShortInfoHtml { get { return infoRegion + "<br> " + infoInputOutput; } }
            public string infoRegion = string.Empty;
            public string infoInputOutput = string.Empty;
            public AppAction action = null;
            public string lampErrorHtml;
            public string error = null;
            public TypeResult result = TypeResult.Nothing;
            /// <summary>
            /// Number of KNX sensors found for this item by SetUpCalibration. ShowResult lists
            /// per-sensor lines only when this is greater than 1.
            /// </summary>
            public int inputCout = 0;
            public double referenceBallastLevel = 0;
            public double referenceSensorValue = 0;
            /// <summary>
            /// The cast leaves action null when parItem is not an AppAction. In that case the
            /// forwarding methods below would dereference null.
            /// </summary>
            public CalibrationItem(Element parItem)
            {
                action = parItem as AppAction;
            }
            public AppAction PropAction { get { return action; } }
            /// <summary>
            /// Reads the action's own geometry factor only for AppAction_KnxRegulation_LightList.
            /// Any other action type gets the neutral factor 1. DlgDelayTimer_LightOn divides 97 by
            /// this value to get the upper limit for the reference value.
            /// </summary>
            public double GeometryFactor
            {
                get
                {
                    AppAction_KnxRegulation_LightList knxRegulation = action as AppAction_KnxRegulation_LightList;
                    if (knxRegulation != null)
                    {
                        return knxRegulation.geometryFactor.Wert;
                    }
                    return 1;
                }
            }

            /// <summary>
            /// Write-only property. It stores the value in the action's calibrateSensorValue only
            /// when the action is an AppAction_KnxRegulation_LightList; for other action types the
            /// assignment is silently dropped. btn_Ok_Click uses it to commit a result.
            /// </summary>
            public double ReferenceSensorValue
            {
                set
                {
                    AppAction_KnxRegulation_LightList knxRegulation = action as AppAction_KnxRegulation_LightList;
                    if (knxRegulation != null)
                    {
                        knxRegulation.calibrateSensorValue.ValidWert = value;
                    }
                }
            }

            public string GetConnectedOutputString()
            {
                return action.GetConnectedOutputString();
            }
            public string GetConnectedInputString(int parMaxSize)
            {
                return action.GetConnectedInputString(parMaxSize);
            }
            public string GetConnectedRegionsString()
            {
                return action.GetConnectedRegionsString();
            }
            public bool CheckDeviceVirtual(ErrorContainer parError)
            {
                return action.CheckDeviceVirtual(parError);
            }
            public void CollectControlGear(ref int callCout, ControlGearContainer collectGearContainer, bool[] broadcastPortArray, bool parNoOffsetDevice)
            {
                action.CollectControlGear(ref callCout, collectGearContainer, broadcastPortArray, parNoOffsetDevice);
            }
        }


        /// <summary>
        /// Pairs one light sensor with the CalibrationItem it belongs to and keeps that sensor's
        /// readings from the light-off and light-on phases. Each reading has its own validity flag.
        /// </summary>
        class SensorItem
        {
            public CalibrationItem calibrationItem = null;
            public InputChannel inputChannel = null;
            public AppInput_KnxInputLightlevel knxSensor;
            public KNX_BAOS.KnxBaosChannel knxBaosChannel;
            public double referenceSensorValue = 0;
            public bool flagOk = false;
            public double sensorResultOn_Value = 0;
            public bool sensorResultOn_Ok = false;
            public double sensorResultOff_Value = 0;
            public bool sensorResultOff_Ok = false;

            /// <summary>
            /// Builds an item around a DALI input channel. ResultInfo only works with this form of
            /// the item.
            /// </summary>
            public SensorItem(CalibrationItem parCalibrationItem, InputChannel parInputChannel)
            {
                calibrationItem = parCalibrationItem;
                inputChannel = parInputChannel;
            }

            /// <summary>
            /// Builds an item around a KNX light-level input and the KNX channel its value is read
            /// from. This is the form SetUpCalibration creates.
            /// </summary>
            public SensorItem(CalibrationItem parCalibrationItem, AppInput_KnxInputLightlevel parKnxSensor, KNX_BAOS.KnxBaosChannel parKnxBaosChannel)
            {
                calibrationItem = parCalibrationItem;
                knxSensor = parKnxSensor;
                knxBaosChannel = parKnxBaosChannel;
            }

            /// <summary>
            /// Builds a report line of the form "channel title = N Lux". N is the on reading minus
            /// the off reading, rounded to whole lux. For example, on 412.6 and off 35.2 give
            /// 377.4, which is printed as 377. If either reading is invalid it prints "Invalid",
            /// and without an input channel it returns "Error".
            /// </summary>
            public string ResultInfo()
            {
                if (inputChannel != null)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(inputChannel.Titel.Text);
                    sb.Append(" = ");
                    if (!sensorResultOn_Ok || !sensorResultOff_Ok)
                    {
                        sb.Append("Invalid");
                    }
                    else
                    {
                        double value = Math.Round(sensorResultOn_Value - sensorResultOff_Value, 0);
                        sb.Append(value.ToString());
                        sb.Append(" Lux");
                    }
                    return sb.ToString();
                }
                return "Error";
            }
            /// <summary>
            /// Writes the sensor's own calibration value on the KNX input. The old value is always
            /// cleared first, so a sensor with an invalid on or off reading ends up with no value
            /// rather than a stale one.
            /// </summary>
            public void UpdateResultInDevice()
            {
                if (knxSensor != null)
                {
                    knxSensor.calibrateSensorValue.Clear();
                    if (sensorResultOn_Ok && sensorResultOff_Ok)
                    {
                        knxSensor.calibrateSensorValue.ValidWert = Math.Round(sensorResultOn_Value - sensorResultOff_Value, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Delegate types used with Invoke so that controls are changed on the UI thread when a
        /// background timer callback asks for the change.
        /// </summary>
        private delegate void TypeDlgEnableCancelButton(bool parEnable);
        private delegate void TypeDlgString(string parText);
        private delegate void TypeDlgVisibleOkButton();

        /// <summary>
        /// Device type value that marks switch-type gear. This gear is left out when deciding
        /// whether the item has any dimmable device and when computing limitLevelMin.
        /// </summary>
        const int locConDeviceTypeSwitch = 8;
        /// <summary>
        /// Wait in milliseconds after switching the gear off before the sensors are read. The
        /// status text prints it divided by 1000, so 5000 is shown as "(5 s)".
        /// </summary>
        int locConLightOffMeasurementDelay = 5000;
        int locConLightOnMeasurementDelay = 5000;

        const double minimalSensorValueDifference = 1; // in Lux

        private DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
        private AppApplication application = null;
        private AppAction selectAction = null;

        private ClientTcp client = null;

        ConfigurationChangeManger changeManager;

        List<CalibrationItem> resultList = new List<CalibrationItem>();
        List<SensorItem> sensorResultList = new List<SensorItem>();
        /// <summary>
        /// The item being measured right now. Every timer callback and change-manager callback
        /// writes its result into this item, and StartNext moves it forward.
        /// </summary>
        CalibrationItem actualCalibration = null;

        /// <summary>
        /// PlayState of the configuration change manager, captured in SetData. When it is set,
        /// FormClosed asks the manager to resume, via GoOnIfRevertPossible.
        /// </summary>
        bool playState = false;
        /// <summary>
        /// Created on first use in DlgConfigGear_ScanResultTimer and reused for the light-on change
        /// in DlgDelayTimer_LightOff.
        /// </summary>
        Progress progress = null;

        /// <summary>
        /// The single one-shot timer shared by all delayed steps. Each callback disposes it and
        /// sets it to null before doing its work. This relies on only one delayed step being
        /// pending at a time.
        /// </summary>
        public System.Threading.Timer delayTimer = null;

        /// <summary>
        /// Gear collected for the current item only. It is cleared and refilled for each item, and
        /// cleared again when the form closes.
        /// </summary>
        private ControlGearContainer localGearContainerRegulation = null;
        /// <summary>
        /// One flag per DALI port, filled for the current item by CollectControlGear. A set flag
        /// makes the later steps send broadcast sequences to that port as well as changing
        /// individual gear.
        /// </summary>
        private bool[] broadcastPort = null;
        private byte limitLevelMin = 0x01;
        private InputDeviceContainer localInputDeviceContainer = null;
        /// <summary>
        /// Sensors of the current item. After the light-on phase they are moved into
        /// sensorResultList, so this list is empty between items.
        /// </summary>
        private List<SensorItem> localKnxSensorContainer = null;

        string actualShortInfo = null;

        ErrorContainer errorContainer = null;
        DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Average of the valid light-off readings of the current item. It is kept until the
        /// light-on step, which subtracts it from the light-on average.
        /// </summary>
        private double sensorLightOff_Value = 0;
        private bool sensorLightOff_Overflow = false;
        private bool sensorLightOff_NoAnswer = false;

        private double sensorLightOn_Value = 0;
        private bool sensorLightOn_Overflow = false;
        private bool sensorLightOn_NoAnswer = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerKnxBaos;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.ListView listView;
        private Common.Controls.TextOutControl textOutControl;
        private Common.Controls.ProgressControl progressControl_Search;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.WebBrowser webBrowser;


        public AppRegulationKnxCalibrationForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Fills the list with every AppAction_KnxRegulation_LightList in the application, then
        /// connects to the KNX interface. Without SetData the application is null, so the list
        /// stays empty and no connection is made.
        /// </summary>
        private void AppRegulationLightForm_Load(object sender, System.EventArgs e)
        {
            Text = Common.Resource.GetString("IDS_L_SensorCalibration");

            if (application != null)
            {
                if (application != null)
                {
                    string text;
                    text = Common.Resource.GetString("IDS_Group");
                    listView.Columns.Add(text, (200), HorizontalAlignment.Left);
                    text = Common.Resource.GetString("IDS_Lightsensor");
                    listView.Columns.Add(text, (300), HorizontalAlignment.Left);
                    text = Common.Resource.GetString("IDS_Zone");
                    listView.Columns.Add(text, (200), HorizontalAlignment.Left);


                    for (int idx = 0; idx < application.actionContainer.Count; idx++)
                    {
                        AppAction_KnxRegulation_LightList element = application.actionContainer.GetElement(idx) as AppAction_KnxRegulation_LightList;
                        if (element != null)
                        {
                            ListViewItem lviElement = new ListViewItem(element.GetConnectedOutputString());
                            lviElement.Tag = element;

                            lviElement.SubItems.Add(element.GetConnectedInputString(-1));
                            lviElement.SubItems.Add(element.GetConnectedRegionsString());

                            // Pre-checks rows. With a given action, only that action is checked.
                            // Without one, every action that has no regulation settings yet is
                            // checked.
                            if (selectAction != null)
                            {
                                if (element == selectAction)
                                {
                                    lviElement.Checked = true;
                                }
                            }
                            else
                            {
                                if (!element.ExistRegulationSettings())
                                {
                                    lviElement.Checked = true;
                                }
                            }

                            listView.Items.Add(lviElement);
                        }
                    }
                }
                // The Start button reflects the pre-checked rows right away, without waiting for
                // an ItemChecked event.
                CheckEnableButtonStart();
            }



            if (application != null)
            {
                // Without a valid interface address no connection is attempted. The list stays
                // usable, but sensor channels will not receive values.
                if (!application.knxBaos.ipAddress.Valid)
                {
                    MessageBox.Show("IP-Adresse des KNX Interfaces noch nicht festgelegt.");
                    return;
                }

                client = new ClientTcp();
                client.EventClientTcp += new EventHandler(ProcessTcpClientEvent);
                // On success the client is handed to knxBaos and the poll timer is started.
                // ReadValuesStart is called only after SetClientTcp, so it has the client to use.
                if (client.Open(application.knxBaos.ipAddress.Text, 12004))
                {
                    application.knxBaos.SetClientTcp(client);
                    timerKnxBaos.Enabled = true;
                    application.knxBaos.ReadValuesStart();
                }
                else
                {
                    MessageBox.Show("Connect to device not possible");
                }
            }
        }



        /// <summary>
        /// SetData
        /// </summary>
        /// <param name="parDaliUnit">UnitContainer</param>
        /// <param name="parApplication">Application</param>
        /// <param name="parAction">Action </param>
        public void SetData(DaliCommunication.DaliUnit_BaseExtended parDaliUnit, AppApplication parApplication, AppAction parAction)
        {
            // The action passed here only decides which rows Load pre-checks. daliUnit must not be
            // null, because it is used immediately to find or create the change manager.
            daliUnit = parDaliUnit;
            application = parApplication;
            selectAction = parAction;

            // check for configuration manger exist
            changeManager = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
            // A missing ConfigurationChangeManger is created and added to the unit, so later code
            // can always use changeManager without a null check.
            if (changeManager == null)
            {
                changeManager = new ConfigurationChangeManger(daliUnit);
                daliUnit.Add(changeManager);
            }

            playState = changeManager.PlayState;
        }

        /// <summary>
        /// Undoes what Load and the measurement set up: the per-item containers are emptied, the
        /// TCP link is closed, and knxBaos is detached from the closed client.
        /// </summary>
        private void AppRegulationLightForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // clear local container (because dynamical items)
            if (localGearContainerRegulation != null)
            {
                localGearContainerRegulation.ClearContainer();
            }
            if (localInputDeviceContainer != null)
            {
                localInputDeviceContainer.ClearContainer();
            }

            if (client != null)
            {
                // The poll timer is stopped before the client is closed, so timerKnxBaos_Tick does
                // not scan through a closing connection.
                timerKnxBaos.Enabled = false;
                client.Close();
                if (application != null)
                {
                    application.knxBaos.SetClientTcp(null);
                }
            }

            // revert 
            if (playState)
            {
                changeManager.GoOnIfRevertPossible();
            }
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            CheckEnableButtonStart();
        }

        /// <summary>
        /// Start is enabled as soon as at least one row is checked. The loop stops at the first
        /// checked row.
        /// </summary>
        private void CheckEnableButtonStart()
        {
            bool active = false;
            for (int idx = 0; idx < listView.Items.Count; idx++)
            {
                if (listView.Items[idx].Checked)
                {
                    active = true;
                    break;
                }
            }
            btn_Start.Enabled = active;
        }


        /// <summary>
        /// Commits results. For each item whose result is Ok, the averaged difference is stored on
        /// the action, and then each sensor belonging to that item gets its own difference. Items
        /// with any other result are left unchanged. Closing the form then runs the FormClosed
        /// cleanup.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            for (int idx = 0; idx < resultList.Count; idx++)
            {
                if (resultList[idx].result == TypeResult.Ok)
                {
                    // update sensor reference value
                    resultList[idx].ReferenceSensorValue = resultList[idx].referenceSensorValue;
                    // update sensor values via bus
                    for (int idxInput = 0; idxInput < sensorResultList.Count; idxInput++)
                    {
                        if (sensorResultList[idxInput].calibrationItem == resultList[idx])
                        {
                            sensorResultList[idxInput].UpdateResultInDevice();
                        }
                    }
                }
            }
            Close();
        }

        /// <summary>
        /// Swaps Start for Ok once the run is over. Invoke blocks the calling timer thread until
        /// the UI thread has made the change.
        /// </summary>
        private void VisibleOkButton()
        {
            if (InvokeRequired)
            {
                TypeDlgVisibleOkButton d = new TypeDlgVisibleOkButton(DlgVisibleOkButton);
                Invoke(d);
            }
            else
            {
                DlgVisibleOkButton();
            }
        }

        private void DlgVisibleOkButton()
        {
            btn_Ok.Visible = true;
            btn_Start.Visible = false;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Cancel button can be enabled by background thread
        private void EnableCancelButton(bool parEnable)
        {
            // Invoke is synchronous. The measurement thread therefore waits until the button state
            // is actually changed.
            if (InvokeRequired)
            {
                TypeDlgEnableCancelButton d = new TypeDlgEnableCancelButton(DlgEnableCancelButton);
                Invoke(d, new object[] { parEnable });
            }
            else
            {
                DlgEnableCancelButton(parEnable);
            }
        }
        private void DlgEnableCancelButton(bool parEnable)
        {
            btn_Cancel.Enabled = parEnable;
        }

        #region sequence

        /// <summary>
        /// Start is disabled and the list is hidden right after the run begins. This is why
        /// StartAblauf reads the checked rows only once per form.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            StartAblauf();
            btn_Start.Enabled = false;
            listView.Visible = false;
            textOutControl.Visible = true;
        }

        /// <summary>
        /// Receives status texts from the measurement steps. Its body is empty, so these calls have
        /// no visible effect; progress is shown through textOutControl instead.
        /// </summary>
        private void StatusLabel(string parText)
        {
        }

        #region MessageBox
        private delegate void MsgBoxDelegate(string parText, string parCaption, System.Windows.Forms.MessageBoxButtons parButtons, System.Windows.Forms.MessageBoxIcon parIcon);
        /// <summary>
        /// Shortcut for an OK-only message box with no icon.
        /// </summary>
        private void MsgBox(string parText, string parCaption)
        {
            MsgBox(parText, parCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
        }

        /// <summary>
        /// Window from background thread
        /// </summary>
        /// <param name="parText">Text of Window</param>
        /// <param name="parCaption">Caption of Window</param>
        /// <param name="parButtons">Button parameter</param>
        /// <param name="parIcon">Icon of Window</param>
        private void MsgBox(string parText, string parCaption, System.Windows.Forms.MessageBoxButtons parButtons, System.Windows.Forms.MessageBoxIcon parIcon)
        {
            try
            {
                // Check if we're running on the UI thread.
                if (this.InvokeRequired)
                {
                    // BeginInvoke does not wait. The calling background thread continues with the
                    // next step while the message box is still open.
                    this.BeginInvoke(new MsgBoxDelegate(MsgBox), new object[] { parText, parCaption, parButtons, parIcon });
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(parText, parCaption, parButtons, parIcon);
                }
            }
            catch
            {
                // nothing to do
            }
        }
        #endregion


        /// <summary>
        /// Returns the existing entry for the same action if resultList already has one, so an
        /// action is never added twice. It returns null for a null element, and otherwise a new
        /// item.
        /// </summary>
        CalibrationItem GetMakeCalibrationItem(Element parItem)
        {
            if (parItem == null)
            {
                return null;
            }
            for (int idx = 0; idx < resultList.Count; idx++)
            {
                if (resultList[idx].action == parItem)
                {
                    return resultList[idx];
                }
            }
            return new CalibrationItem(parItem);
        }

        /// <summary>
        /// Rebuilds resultList from the rows that are checked at this moment, in list order. It
        /// disables Cancel for the whole run and then starts the first item.
        /// </summary>
        private void StartAblauf()
        {
            actualCalibration = null;

            // clear result list
            resultList.Clear();
            // collect all items from UI which have to calculate
            for (int idx = 0; idx < listView.Items.Count; idx++)
            {
                // The row's Tag holds the action object that Load attached.
                if (listView.Items[idx].Checked)
                {
                    CalibrationItem item = GetMakeCalibrationItem(listView.Items[idx].Tag as Element);
                    if (item != null)
                    {
                        resultList.Add(item);
                    }
                }
            }

            progressControl_Search.StartShowDefaultActivity();
            EnableCancelButton(false);

            // Only the first item is started here. Every later item is started by the end of the
            // previous item's last callback.
            StartNext();
        }

        /// <summary>
        /// Moves to the next item and tries to set it up. Items whose SetUpCalibration returns
        /// false keep their error and are skipped in the same loop. When no item is left, the run
        /// finishes.
        /// </summary>
        private void StartNext()
        {
            do
            {
                actualCalibration = GetNextCalibrationItem(actualCalibration);
                if (actualCalibration == null)
                {
                    Finish();
                    return;
                }

            } while (!SetUpCalibration(actualCalibration));
        }
        /// <summary>
        /// Stops the activity display and, after one second, shows the report on a timer thread. It
        /// is reached both at the normal end and when a gear scan or gear change fails, which ends
        /// the run early.
        /// </summary>
        private void Finish()
        {
            progressControl_Search.StopShowDefaultActivity();
            // all done show graph and protocol
            delayTimer = new System.Threading.Timer(new TimerCallback(DlgDelayTimer_Finish), null, 1000, System.Threading.Timeout.Infinite);
        }
        /// <summary>
        /// Last step of a run. It shows the HTML report, enables Cancel again, and replaces Start
        /// with Ok.
        /// </summary>
        private void DlgDelayTimer_Finish(object state)
        {
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            ShowResult();

            EnableCancelButton(true);
            VisibleOkButton();
        }

        /// <summary>
        /// Returns the item after the given one, or the first item when null is passed. It returns
        /// null when the given item is the last one or is not in the list. For example, with items
        /// A, B and C, passing B returns C and passing C returns null.
        /// </summary>
        private CalibrationItem GetNextCalibrationItem(CalibrationItem parCalibrationItem)
        {
            bool actualFlag = false;
            if (parCalibrationItem == null)
            {
                actualFlag = true;
            }

            for (int idx = 0; idx < resultList.Count; idx++)
            {
                if (actualFlag)
                {
                    return resultList[idx];
                }
                if (resultList[idx] == parCalibrationItem)
                {
                    actualFlag = true;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a one-table report with a header row and one row per item. The row shows the
        /// region and connection text, OK or Error, the reference value, and a comment made of lamp
        /// failures, the error text and per-sensor lines.
        /// </summary>
        private void ShowResult()
        {
            ReportSection section;
            ReportSection sectionSub;
            ReportSectionRow row;

            section = new ReportSection();
            sectionSub = new ReportSection(ReportSection.SectionStyle.Table, true);
            sectionSub.Title = string.Empty;
            sectionSub.TableOfContents = true;
            section.AddSubSection(sectionSub);

            string text;
            row = new ReportSectionRow();
            text = Common.Resource.GetString("IDS_Regulation");
            row.AddText(text, true, ReportSectionRowEntry.TypeTableEntryAlignment.left);
            text = Common.Resource.GetString("IDS_Result");
            row.AddText(text, true, ReportSectionRowEntry.TypeTableEntryAlignment.center);
            text = Common.Resource.GetString("IDS_SensorMeasurementValue");
            row.AddText(text, true, ReportSectionRowEntry.TypeTableEntryAlignment.center);
            text = Common.Resource.GetString("IDS_Comment");
            row.AddText(text, true, ReportSectionRowEntry.TypeTableEntryAlignment.left);

            sectionSub.AddRow(row);

            for (int idx = 0; idx < resultList.Count; idx++)
            {
                row = new ReportSectionRow();
                row.AddText(resultList[idx].ShortInfoHtml, false, ReportSectionRowEntry.TypeTableEntryAlignment.left);

                if (resultList[idx].result == TypeResult.Ok)
                {
                    text = Common.Resource.GetString("IDS_OK");
                    row.AddText(text, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    // The reference value is shown with one decimal, for example 376.66 becomes
                    // "376.7 Lux". Failed items show "-" instead.
                    text = Math.Round(resultList[idx].referenceSensorValue, 1).ToString() + " Lux";
                    row.AddText(text, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                }
                else
                {
                    text = Common.Resource.GetString("IDS_Error");
                    row.AddText(text, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    row.AddText("-", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                }

                StringBuilder stringBuilder = new StringBuilder();
                if (!string.IsNullOrEmpty(resultList[idx].lampErrorHtml))
                {
                    stringBuilder.Append(resultList[idx].lampErrorHtml);
                    stringBuilder.Append("<br>");
                }
                stringBuilder.Append(resultList[idx].error);

                // Per-sensor detail lines are added only when the item had more than one sensor.
                // Each line comes from SensorItem.ResultInfo.
                if (resultList[idx].inputCout > 1)
                {
                    for (int idxInput = 0; idxInput < sensorResultList.Count; idxInput++)
                    {
                        if (sensorResultList[idxInput].calibrationItem == resultList[idx])
                        {
                            if (stringBuilder.Length > 0)
                            {
                                stringBuilder.Append("<br>");
                                // The extra blank line is added only for the first entry of the
                                // whole sensorResultList, not for the first sensor of each item.
                                if (idxInput == 0)
                                { // write an enpty line before
                                    stringBuilder.Append("<br>");
                                }

                            }
                            stringBuilder.Append(sensorResultList[idxInput].ResultInfo());
                        }
                    }
                }
                row.AddText(stringBuilder.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.left);


                sectionSub.AddRow(row);
            }


            if (section != null)
            {
                ReportGeneratorHTML generator = new ReportGeneratorHTML();
                string htmlText = generator.GenerateHTML(section);
                SetHtml(htmlText);
            }
        }


        /// <summary>
        /// Called from a timer thread. Invoke moves the swap to the UI thread, and any exception
        /// raised while doing so is ignored.
        /// </summary>
        private void SetHtml(string parHtml)
        {
            try
            {
                if (webBrowser.InvokeRequired)
                {
                    TypeDlgString invoke = new TypeDlgString(SetHtmlDlg);
                    Invoke(invoke, new object[] { parHtml });
                }
                else
                {
                    SetHtmlDlg(parHtml);
                }
            }
            catch
            {
                // nothing to do
            }
        }
        /// <summary>
        /// Hides the text log and shows the report in its place; both controls occupy the same area
        /// of the form.
        /// </summary>
        private void SetHtmlDlg(string parHtml)
        {
            textOutControl.Visible = false;
            webBrowser.Visible = true;
            webBrowser.DocumentText = parHtml;
        }


        /// <summary>
        /// Funktion setzt die Geräte in den Messmode und startet die Messung
        /// </summary>
        /// <returns>true =  measure started</returns>
        private bool SetUpCalibration(CalibrationItem parCalibrationItem)
        {
            // Prepares one item. It stores the info strings and logs them, rejects virtual
            // devices, collects the gear and then the KNX sensors. If all of that succeeds it
            // starts the gear scan and returns true. A false return stores the error on the item
            // and makes StartNext try the next one.
            if (parCalibrationItem == null)
            {
                return false;
            }

            string text;
            bool localFlag = false;
            string localErrorText = string.Empty;

            string connectedOutputString = parCalibrationItem.GetConnectedOutputString();
            string connectedInputString = parCalibrationItem.GetConnectedInputString(-1);
            string connectedRegionsString = parCalibrationItem.GetConnectedRegionsString();

            // For example, region "Hall", inputs "S1" and outputs "G1" give "Hall (S1 -> G1)".
            // This text also serves as the log context for every entry written about this item.
            actualShortInfo = connectedRegionsString + " (" + connectedInputString + " -> " + connectedOutputString + ")";
            parCalibrationItem.infoRegion = connectedRegionsString;
            parCalibrationItem.infoInputOutput = "(" + connectedInputString + " -> " + connectedOutputString + ")";

            textOutControl.TextOut(string.Empty);
            textOutControl.TextOut(actualShortInfo);

            // prepare the measurement
            if (!parCalibrationItem.CheckDeviceVirtual(null))
            {
                // The result stays Nothing here. The report still shows the item as an error,
                // because only Ok counts as success.
                text = Common.Resource.GetString("IDS_E_VirtualDevices");
                textOutControl.TextOut(text);
                parCalibrationItem.error = text;
                return false;
            }

            if (localGearContainerRegulation == null)
            {
                localGearContainerRegulation = new ControlGearContainer(daliUnit.daliPortContainer);
            }
            else
            {
                // clear container and element list
                localGearContainerRegulation.ClearContainer();
            }

            int count = 0;
            // A fresh array with one flag per port is made for each item, so broadcast flags of a
            // previous item never carry over.
            broadcastPort = new bool[daliUnit.daliPortContainer.Count];
            parCalibrationItem.CollectControlGear(ref count, localGearContainerRegulation, broadcastPort, true);
            // An item with no gear cannot be measured and is marked as an error.
            if (localGearContainerRegulation.Count <= 0)
            {
                // no control gear found
                parCalibrationItem.result = TypeResult.Error;
                parCalibrationItem.error = Common.Resource.GetString("IDS_E_GearNotExisting");
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, actualShortInfo, "EVG nicht vorhanden");
                return false;
            }

            if (localKnxSensorContainer == null)
            {
                localKnxSensorContainer = new List<SensorItem>();
            }
            else
            {
                localKnxSensorContainer.Clear();
            }
            // Walks the action's KNX light-level inputs by index until the lookup returns null.
            // Each input needs a valid channel number above zero that knxBaos knows; otherwise the
            // input counts as not connected.
            for (int idx = 0; ; idx++)
            {
                AppInput_KnxInputLightlevel actionKnx = parCalibrationItem.PropAction.UserGetElementByXmlName("AppInput_KnxInputLightlevel", idx) as AppInput_KnxInputLightlevel;
                if (actionKnx == null)
                {
                    break;
                }

                KNX_BAOS.KnxBaosChannel knxBaosChannel = null;
                if (actionKnx.knx2ByteChannel.Valid && (actionKnx.knx2ByteChannel.Wert > 0))
                {
                    knxBaosChannel = application.knxBaos.GetKnxBaosChannel(actionKnx.knx2ByteChannel.Wert);
                }
                if (knxBaosChannel != null)
                {
                    SensorItem sensorItem = new SensorItem(parCalibrationItem, actionKnx, knxBaosChannel);
                    localKnxSensorContainer.Add(sensorItem);
                }
                else
                {
                    localFlag = true;
                    localErrorText = Common.Resource.GetString("IDS_E_SensorNotConnected");
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, actualShortInfo, "Sensor not connected");
                }
            }
            // The item fails if it has no usable sensor, or if even one of its sensors is not
            // connected. Working sensors do not save the item in that case.
            if ((localKnxSensorContainer.Count <= 0) || (localFlag))
            {
                parCalibrationItem.result = TypeResult.Error;
                // The "not existing" text is used only when no sensor-specific error text was set.
                if (string.IsNullOrEmpty(localErrorText))
                {
                    localErrorText = Common.Resource.GetString("IDS_E_SensorNotExisting");
                }
                else
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, actualShortInfo, "No sensor existing");
                }
                parCalibrationItem.error = localErrorText;
                return false;
            }

            parCalibrationItem.inputCout = localKnxSensorContainer.Count;

            // From here on, the rest of the item runs through callbacks that start with the scan
            // result.
            ConfigGear();
            return true;
        }

        /// <summary>
        /// Reads back the listed parameters of the collected gear. DlgConfigGear_ScanResultTimer
        /// needs the physical minimum level, the device titles and the lamp failure state from this
        /// scan.
        /// </summary>
        private void ConfigGear()
        {
            StatusLabel(Common.Resource.GetString("IDS_AdjRegState_ScanBallasts"));
            if (localGearContainerRegulation.Count > 0)
            {
                // scan gear for read back parameters
                DataItemDiscriptorList list = new DataItemDiscriptorList();
                list.AddItem(new DataItemDiscriptor("levelPhysMin", true));
                list.AddItem(new DataItemDiscriptor("levelMax", true));
                list.AddItem(new DataItemDiscriptor("levelMin", true));
                list.AddItem(new DataItemDiscriptor("fadeTime", true));
                list.AddItem(new DataItemDiscriptor("groups", true));
                list.AddItem(new DataItemDiscriptor("status"));
                list.AddItem(new DataItemDiscriptor("level"));
                ScanManagerPorts manager = new ScanManagerPorts(list, localGearContainerRegulation, daliUnit.daliPortContainer, 0xff, new ScanResultEventHandler(DlgConfigGear_ScanResult), null, 0);
                manager.Start();
            }
            else
            {
                // With no gear the callback is called directly with success, so the chain goes on
                // in the same way.
                DlgConfigGear_ScanResult(true, null);
            }
        }
        /// <summary>
        /// Continues 200 ms after a successful scan, on a timer thread. A failed scan ends the
        /// whole run through Finish, and the remaining items are not measured.
        /// </summary>
        private void DlgConfigGear_ScanResult(bool ok, object tag)
        {
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }
            if (ok)
            {
                delayTimer = new System.Threading.Timer(new TimerCallback(DlgConfigGear_ScanResultTimer), null, 200, System.Threading.Timeout.Infinite);
            }
            else
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, reading gear parameters");
                MsgBox("Error with reading control gear parameters", Common.Resource.GetString("IDS_MeasureLightLevel"));
                Finish();
            }
        }

        /// <summary>
        /// Checks the scanned gear and then sends one change batch that puts the item into its dark
        /// state. The item's gear gets limits, the shortest fade and level 0; all other gear of the
        /// unit is switched off; and broadcast ports are switched off as well.
        /// </summary>
        private void DlgConfigGear_ScanResultTimer(object state)
        {
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            // Measuring makes sense only if the item uses a broadcast port or has at least one
            // gear with a device title that is not switch-type. Gear without a device title does
            // not count.
            bool flagNoValidDevice = true;
            StringBuilder lampFailureBuilder = null;
            if (ExistBroadcastPorts())
            {
                flagNoValidDevice = false;
            }
            for (int idx = 0; idx < localGearContainerRegulation.Count; idx++)
            {
                ControlGear gear = localGearContainerRegulation.GetElement(idx) as ControlGear;
                if (gear != null)
                {
                    // Each gear with a lamp failure adds "LampFailure: title" to the list,
                    // separated by HTML line breaks. For example, two failing gears give two
                    // lines. The list is only reported; measuring continues.
                    if (!string.IsNullOrEmpty(gear.GetLampFailureText(true)))
                    {
                        if (lampFailureBuilder == null)
                        {
                            lampFailureBuilder = new StringBuilder();
                        }
                        else
                        {
                            lampFailureBuilder.Append("<br>");
                        }
                        lampFailureBuilder.Append(Common.Resource.GetString("IDS_LampFailure"));
                        lampFailureBuilder.Append(": ");
                        lampFailureBuilder.Append(gear.Titel.Text);
                    }

                    if ((gear.DeviceTitel != null) && (gear.DeviceTitel.deviceType.Wert != locConDeviceTypeSwitch))
                    {
                        flagNoValidDevice = false;
                    }
                }
            }
            if (lampFailureBuilder != null)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, lamp failure in gear: " + lampFailureBuilder.ToString());
                actualCalibration.lampErrorHtml = lampFailureBuilder.ToString();
            }

            // With only switch-type gear the item is skipped without setting a result, so the
            // report shows it as an error. StartNext goes on with the next item.
            if (flagNoValidDevice)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, only Device Type Switch connected");
                string hText = Common.Resource.GetString("IDS_Error");
                hText = hText + ": " + Common.Resource.GetString("IDS_E_DeviceTypeSwitchConnected");
                MsgBox(hText, Common.Resource.GetString("IDS_MeasureLightLevel"));
                StartNext();
                return;
            }

            ChangeItemContainer container = new ChangeItemContainer();
            // set fadetime to 1 to change slow

            StatusLabel(Common.Resource.GetString("IDS_AdjRegState_ChangeBallasts"));

            // limitLevelMin is reset here so that a minimum found for the previous item does not
            // raise this item's value.
            limitLevelMin = 0x01;
            for (int idx = 0; idx < localGearContainerRegulation.Count; idx++)
            {
                ControlGear controlGear = localGearContainerRegulation.GetElement(idx) as ControlGear;
                if ((controlGear != null) && controlGear.levelPhysMin.Valid)
                {
                    if ((controlGear.DeviceTitel != null) && (controlGear.DeviceTitel.deviceType.Wert != locConDeviceTypeSwitch))
                    {
                        // limitLevelMin is reset per item. It therefore holds the largest
                        // levelPhysMin of non-switch gear of this item, starting from 0x01.
                        // Example: physical minimums of 1, 85 and 40 give 85. That value is then
                        // written as levelMin to every gear of the item, switch-type gear included.
                        if (limitLevelMin < controlGear.levelPhysMin.Wert)
                        {
                            limitLevelMin = controlGear.levelPhysMin.Wert;
                        }
                    }
                }
            }


            for (int idx = 0; idx < localGearContainerRegulation.Count; idx++)
            {
                ControlGear controlGear = localGearContainerRegulation.GetElement(idx) as ControlGear;
                if (controlGear != null)
                {
                    // Every gear of the item gets the same four changes, with levelMax at 0xFE and
                    // levelMin at limitLevelMin. Switch-type gear is included.
                    container.Add(new ChangeItem(controlGear, "levelMax", 0xFE));
                    container.Add(new ChangeItem(controlGear, "levelMin", limitLevelMin));
                    container.Add(new ChangeItem(controlGear, "fadeTime", 1));
                    // switch off 
                    container.Add(new ChangeItem(controlGear, "level", 0));
                }
            }
            if (broadcastPort != null)
            {
                for (int idxPort = 0; idxPort < broadcastPort.Length; idxPort++)
                {
                    if (broadcastPort[idxPort])
                    {
                        // The same command sequence is sent on every port the item addresses by
                        // broadcast, before the change batch starts.
                        DaliSequence sequence = new DaliSequence();
                        // for backwards compatibility, also if program device could be connected in the future
                        sequence.AddTwoByteCommand(0xA3, 0xfe);
                        sequence.AddTwoByteCommand(0xff, 0x2A);
                        sequence.AddTwoByteCommand(0xff, 0x2A);
                        sequence.AddTwoByteCommand(0xff, 0x00); // switch off

                        DaliPort port = daliUnit.daliPortContainer.GetElement(idxPort) as DaliPort;
                        if (port != null)
                        {
                            port.SendSequence(sequence);
                        }
                    }
                }
            }

            // Gear of the unit that does not belong to this item is also set to level 0, so that
            // only the measured gear adds light during the on reading.
            for (int idx = 0; idx < daliUnit.controlGearContainer.Count; idx++)
            {
                ControlGear tmpGear = daliUnit.controlGearContainer.GetElement(idx) as ControlGear;
                if ((tmpGear != null) && (!localGearContainerRegulation.Contains(tmpGear)))
                {
                    // switch off gear wich are not addressed for
                    container.Add(new ChangeItem(tmpGear, "level", 0));
                }
            }

            // Ports the application marks as broadcast ports but which this item does not use get
            // a single off command.
            for (byte idx = 0; idx < daliUnit.daliPortContainer.Count; idx++)
            {
                if (application.defaultParameter.IsBroadcastPort(idx))
                {
                    if (!broadcastPort[idx])
                    {
                        DaliSequence sequence = new DaliSequence();
                        sequence.AddTwoByteCommand(0xFE, 0x00); // switch off other ports
                        DaliPort port = daliUnit.daliPortContainer.GetElement(idx) as DaliPort;
                        if (port != null)
                        {
                            port.SendSequence(sequence);
                        }
                    }
                }
            }


            // send change command
            if (errorContainer == null)
            {
                errorContainer = new ErrorContainer();
            }
            else
            {
                errorContainer.Clear();
            }
            // The batch runs asynchronously and reports back to DlgConfigGear_ChangeResult. The
            // form's changeManager is passed in, so these changes are tracked by the configuration
            // change manager.
            if (container.Count > 0)
            {
                ChangeManagerAgentPorts changeManager = new ChangeManagerAgentPorts(daliUnit.PortSize, errorContainer);
                changeManager.AddChangeItemContainer(0, container, false);
                if (progress == null)
                {
                    progress = new Progress();
                }
                changeManager.InitChangeAction(this.changeManager, progress, 0, new ChangeManagerAgent.ChangeManagerAgentResultEventHandler(DlgConfigGear_ChangeResult));
                changeManager.StartChangeAction();
            }
            else
            {
                // With nothing to change, the callback is called directly with the cleared error
                // container, so the flow continues as if the changes had succeeded.
                DlgConfigGear_ChangeResult(false, errorContainer);
            }
        }

        /// <summary>
        /// Called when the dark-state changes are done. A change error ends the whole run.
        /// Otherwise it waits for the light-off delay before reading the sensors.
        /// </summary>
        public void DlgConfigGear_ChangeResult(bool parCancel, ErrorContainer parErrorContainer)
        {
            try
            {
                if ((parErrorContainer != null) && parErrorContainer.ExistError())
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, change gear parameteres.");
                    MsgBox("Error with changing control gear parameters", Common.Resource.GetString("IDS_MeasureLightLevel"));
                    Finish();
                    return;
                }


                string pre = Common.Resource.GetString("IDS_L_WaitForLightMeasurement");
                StatusLabel(pre);

                pre = Common.Resource.GetString("IDS_L_MeasurementWithLightOff");
                string t = pre + " (" + (locConLightOffMeasurementDelay / 1000).ToString() + " s)";
                textOutControl.TextOut(t);

                // When this timer fires, DlgDelayTimer_LightOff takes the light-off readings.
                delayTimer = new System.Threading.Timer(new TimerCallback(DlgDelayTimer_LightOff), null, locConLightOffMeasurementDelay, System.Threading.Timeout.Infinite);
            }
            catch
            {
            }
        }


        // Timer from background thread
        private void DlgDelayTimer_LightOff(object state)
        {
            // Light-off step. It copies each sensor channel's current lux value, averages the
            // valid ones, and on success sends the light-on changes.
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("realInputValue"));
            }

            for (int idx = 0; idx < localKnxSensorContainer.Count; idx++)
            {
                SensorItem si = localKnxSensorContainer[idx];
                // The value is whatever knxBaos last received for the channel. No bus read happens
                // here, so it depends on the TCP data and the poll timer.
                ValidDouble value = si.knxBaosChannel.Value_AsLux;
                if (value.Valid)
                {
                    si.sensorResultOff_Value = value.Wert;
                    si.sensorResultOff_Ok = true;
                }
                else
                {
                    si.sensorResultOff_Ok = false;
                }
            }

            string hText;
            // A true return means at least one sensor gave no valid value. The item then fails and
            // the run moves on without switching the light on.
            if (CalculateSensorResult(ref sensorLightOff_Value, ref sensorLightOff_Overflow, ref sensorLightOff_NoAnswer, false))
            {
                if (sensorLightOff_Overflow)
                {
                    hText = Common.Resource.GetString("IDS_E_OverflowLightOff");
                    string errorText = Common.Resource.GetString("IDS_Error");
                    textOutControl.TextOut(errorText + ": " + hText);
                    ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, actualShortInfo, "Sensor overflow with light off");
                    actualCalibration.result = TypeResult.OverflowDark;
                }
                else
                {
                    hText = Common.Resource.GetString("IDS_E_SensorNoAnswer");
                    string errorText = Common.Resource.GetString("IDS_Error");
                    textOutControl.TextOut(errorText + ": " + hText);
                    ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, actualShortInfo, "Sensor no Answer");
                    actualCalibration.result = TypeResult.SensorNoAnswer;
                }
                actualCalibration.error = hText;
                StartNext();
                return;
            }
            else
            {
                // The average is shown and logged rounded to whole lux.
                hText = Math.Round(sensorLightOff_Value, 0).ToString() + " Lux";
                string t = Common.Resource.GetString("IDS_L_ResultLightOff");
                textOutControl.TextOut(t + ": " + hText);
                ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, actualShortInfo, "Sensorvalue off:" + hText);
            }


            // switch on broadcast ports
            if (broadcastPort != null)
            {
                // On each broadcast port the item uses, the light-on command is sent to the whole
                // port at once.
                for (int idxPort = 0; idxPort < broadcastPort.Length; idxPort++)
                {
                    if (broadcastPort[idxPort])
                    {
                        DaliSequence sequence = new DaliSequence();
                        // for backwards compatibility, also if program device could be connected in the future
                        sequence.AddTwoByteCommand(0xFF, 0x05);

                        DaliPort port = daliUnit.daliPortContainer.GetElement(idxPort) as DaliPort;
                        if (port != null)
                        {
                            port.SendSequence(sequence);
                        }
                    }
                }
            }


            ChangeItemContainer container = new ChangeItemContainer();
            // set reference ballast level
            for (int idx = 0; idx < localGearContainerRegulation.Count; idx++)
            {
                ControlGear controlGear = localGearContainerRegulation.GetElement(idx) as ControlGear;
                if (controlGear != null)
                {
                    // Gear starts at level 254. For the first group of its output, a mix group
                    // lowers the level through InverseDimmkurvePercentToDali: 50 % for a mired
                    // mix, 33.3 % for an RGB mix, 25 % for an RGBW mix. Other group types keep
                    // 254.
                    byte levelLamp = 254;
                    DeviceTitel deviceTitel = controlGear.DeviceTitel;
                    if (deviceTitel != null)
                    {
                        AppOutput_BL appOutput = deviceTitel.AppOutput as AppOutput_BL;
                        if (appOutput != null)
                        {
                            for (int idx2 = 0; idx2 < appOutput.UserCount; idx2++)
                            {
                                AppOutput_BLGroup group = appOutput.UserGetElement(idx2) as AppOutput_BLGroup;
                                if (group != null)
                                {
                                    switch (group.XmlName)
                                    {
                                        case "AppOutput_BLGroupMiredMix":
                                            levelLamp = Common.DaliUtil.InverseDimmkurvePercentToDali(50);
                                            break;
                                        case "AppOutput_BLGroupRgbMix":
                                            levelLamp = Common.DaliUtil.InverseDimmkurvePercentToDali(33.3);
                                            break;
                                        case "AppOutput_BLGroupRgbwMix":
                                            levelLamp = Common.DaliUtil.InverseDimmkurvePercentToDali(25);
                                            break;
                                    }
                                    // Only the first non-null group of the output decides the
                                    // level; later groups are not checked.
                                    break;
                                }
                            }
                        }
                    }
                    container.Add(new ChangeItem(controlGear, "level", levelLamp));
                }
            }

            // send change command
            if (errorContainer == null)
            {
                errorContainer = new ErrorContainer();
            }
            else
            {
                errorContainer.Clear();
            }
            if (container.Count > 0)
            {
                ChangeManagerAgentPorts changeManager = new ChangeManagerAgentPorts(daliUnit.PortSize, errorContainer);
                changeManager.AddChangeItemContainer(0, container, false);
                // This batch reuses the progress object created during the dark-state step and
                // reports to DlgGear_LightOn.
                changeManager.InitChangeAction(this.changeManager, progress, 0, new ChangeManagerAgent.ChangeManagerAgentResultEventHandler(DlgGear_LightOn));
                changeManager.StartChangeAction();
            }
            else
            {
                DlgGear_LightOn(false, errorContainer);
            }
        }


        /// <summary>
        /// Called when the light-on changes are done. Unlike the dark-state callback, a change
        /// error here skips only the current item and continues with the next. On success it waits
        /// for the light-on delay.
        /// </summary>
        public void DlgGear_LightOn(bool parCancel, ErrorContainer parErrorContainer)
        {
            try
            {
                if ((parErrorContainer != null) && parErrorContainer.ExistError())
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, change gear parameteres.");
                    MsgBox("Error with changing control gear parameters", Common.Resource.GetString("IDS_MeasureLightLevel"));
                    StartNext();
                    return;
                }

                string pre = Common.Resource.GetString("IDS_L_WaitForLightMeasurement");
                StatusLabel(pre);

                pre = Common.Resource.GetString("IDS_L_MeasurementWithLightOn");
                string t = pre + " (" + (locConLightOnMeasurementDelay / 1000).ToString() + " s)";
                textOutControl.TextOut(t);

                delayTimer = new System.Threading.Timer(new TimerCallback(DlgDelayTimer_LightOn), null, locConLightOnMeasurementDelay, System.Threading.Timeout.Infinite);
            }
            catch
            {
            }
        }

        // Timer from background thread
        private void DlgDelayTimer_LightOn(object state)
        {
            // Light-on step. It reads the sensors again, computes the reference value, stores the
            // result on the current item, moves the item's sensors to sensorResultList, and starts
            // the next item.
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("realInputValue"));
            }

            for (int idx = 0; idx < localKnxSensorContainer.Count; idx++)
            {
                SensorItem si = localKnxSensorContainer[idx];
                ValidDouble value = si.knxBaosChannel.Value_AsLux;
                if (value.Valid)
                {
                    si.sensorResultOn_Value = value.Wert;
                    si.sensorResultOn_Ok = true;
                }
                else
                {
                    si.sensorResultOn_Ok = false;
                }
            }

            // Here a false return is the success path: every sensor gave a valid value.
            if (!CalculateSensorResult(ref sensorLightOn_Value, ref sensorLightOn_Overflow, ref sensorLightOn_NoAnswer, true))
            {
                string pre;
                {
                    string hText = Math.Round(sensorLightOn_Value, 0).ToString() + " Lux";
                    string t = Common.Resource.GetString("IDS_L_ResultLightOn");
                    textOutControl.TextOut(t + ": " + hText);
                    ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, actualShortInfo, "Sensorvalue on:" + hText);
                }

                // The difference is rounded with .NET's default rounding to the nearest even
                // number, so 2.5 becomes 2 and 3.5 becomes 4. A negative difference, where the
                // room got darker, is clamped to 0.
                double difference = Math.Round(sensorLightOn_Value - sensorLightOff_Value, 0);
                if (difference < 0)
                {
                    difference = 0;
                }

                // For example, off 120 Lux and on 120.4 Lux give a difference of 0, which is below
                // the 1 Lux minimum. The item is marked as an error and shows the difference it
                // measured.
                if (difference < minimalSensorValueDifference)
                {
                    // value can't be used 
                    string hText = Common.Resource.GetString("IDS_SensorLevelDifferenceInsufficient");
                    string errorText = Common.Resource.GetString("IDS_Error");
                    textOutControl.TextOut(errorText + ": " + hText);
                    actualCalibration.error = hText + " (" + difference.ToString() + " Lux)";
                    actualCalibration.result = TypeResult.Error;
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, actualShortInfo, "Sensor value change to less (" + difference.ToString() + "Lux)");
                }
                else
                {
                    pre = Common.Resource.GetString("IDS_L_ResultSensorCalib") + ": " + difference.ToString() + "Lux";

                    // The difference becomes the reference value that btn_Ok_Click later writes to
                    // the action. The result is Ok here, and the checks below only add a warning
                    // text.
                    actualCalibration.referenceSensorValue = difference;
                    actualCalibration.referenceBallastLevel = 100.0;
                    actualCalibration.result = TypeResult.Ok;
                    if (actualCalibration.action.XmlName == "AppAction_Regulation_LightList")
                    {
                        // The limit is 97 divided by the geometry factor, rounded to one decimal.
                        // For example, a factor of 2 gives 48.5, so a difference of 60 adds a
                        // warning but the result stays Ok.
                        double limit = Math.Round(97.0 / actualCalibration.GeometryFactor, 1);
                        if (difference > limit)
                        {
                            pre = Common.Resource.GetString("IDS_E_ReduceSensorValue");
                            actualCalibration.error = string.Format(pre, limit.ToString());
                        }
                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, actualShortInfo, "Result reference sensor value: " + difference.ToString() + "Lux");
                    }
                    if (actualCalibration.action.XmlName == "AppAction_TwilightCondition_LightList")
                    {
                        AppAction_TwilightCondition_LightList twButton = actualCalibration.action as AppAction_TwilightCondition_LightList;
                        if (twButton != null)
                        {
                            // Twilight actions compute their own limit. Going over it adds a
                            // warning with an extra overflow note, and the result again stays Ok.
                            double limit = twButton.HelperCalculateCalibratonValueLimit();
                            if (difference > limit)
                            {
                                pre = Common.Resource.GetString("IDS_E_ReduceSensorValue");
                                actualCalibration.error = string.Format(pre, limit.ToString()) + "(" + Common.Resource.GetString("IDS_E_OverflowTwilight") + ")";
                            }
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, actualShortInfo, "Result reference sensor value: " + difference.ToString() + "Lux");
                        }
                    }
                }
            }
            else
            {
                string hText;
                if (sensorLightOn_Overflow)
                {
                    hText = Common.Resource.GetString("IDS_E_OverflowLightOn");
                    string errorText = Common.Resource.GetString("IDS_Error");
                    textOutControl.TextOut(errorText + ": " + hText);
                    ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, actualShortInfo, "Sensor overflow with light off");
                    actualCalibration.result = TypeResult.Error;
                }
                else
                {
                    hText = Common.Resource.GetString("IDS_E_SensorNoAnswer");
                    string errorText = Common.Resource.GetString("IDS_Error");
                    textOutControl.TextOut(errorText + ": " + hText);
                    ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, actualShortInfo, "Sensor no Answer");
                    actualCalibration.result = TypeResult.SensorNoAnswer;
                }
                // The error text replaces any text set earlier for this item.
                actualCalibration.error = hText;
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, actualShortInfo, "Sensor overflow with light on");
            }

            // move to sensor result list
            for (int idx = localKnxSensorContainer.Count - 1; idx >= 0; idx--)
            {
                // Walks the list from the end, so that removing items does not shift the ones
                // still to visit. The sensors therefore reach sensorResultList in reverse order,
                // and the list is empty again for the next item.
                SensorItem si = localKnxSensorContainer[idx];
                localKnxSensorContainer.Remove(si);
                sensorResultList.Add(si);
            }

            // goto next measurement case
            StartNext();
        }

        /// <summary>
        /// Averages the valid on readings or the valid off readings of the current sensors,
        /// depending on parFlagOnOff. For example, 30 and 50 give 40. It returns true when any
        /// sensor had no valid reading. If none had one, count is 0 and the average is NaN, but the
        /// true return keeps callers from using it.
        /// </summary>
        private bool CalculateSensorResult(ref double parSensorValue, ref bool parSensorOverflow, ref bool parSensorNoAnswer, bool parFlagOnOff)
        {
            int count = 0;
            double sum = 0;
            // Both flags are reset on each call; in this method only a missing reading sets one of
            // them.
            parSensorOverflow = false;
            parSensorNoAnswer = false;

            for (int idx = 0; idx < localKnxSensorContainer.Count; idx++)
            {
                if (parFlagOnOff)
                {
                    if (!localKnxSensorContainer[idx].sensorResultOn_Ok)
                    {
                        parSensorNoAnswer = true;
                    }
                    else
                    {
                        sum += localKnxSensorContainer[idx].sensorResultOn_Value;
                        count++;
                    }
                }
                else
                {
                    if (!localKnxSensorContainer[idx].sensorResultOff_Ok)
                    {
                        parSensorNoAnswer = true;
                    }
                    else
                    {
                        sum += localKnxSensorContainer[idx].sensorResultOff_Value;
                        count++;
                    }
                }
            }
            parSensorValue = sum / count;
            return parSensorOverflow || parSensorNoAnswer;
        }


        /// <summary>
        /// The TCP client passes the event object as sender. Received data is handed to knxBaos,
        /// which updates the channel values that the measurement steps read. Any exception is
        /// swallowed, so a bad packet does not stop the client.
        /// </summary>
        private void ProcessTcpClientEvent(object sender, EventArgs e)
        {
            try
            {
                ClientTcpEvent eventTcpClient = null;
                if (sender.GetType() == typeof(ClientTcpEvent))
                {
                    eventTcpClient = (ClientTcpEvent)sender;
                    if (eventTcpClient.eventType == ClientTcp.EventType.dataReceived)
                    {
                        byte[] localBuffer = (byte[])eventTcpClient.data;
                        application.knxBaos.SetReceivedData((byte[])eventTcpClient.data);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread every 10 s (the timer interval is 10000 ms) while the client is
        /// connected. It asks knxBaos to scan channel values, and the answers arrive through
        /// ProcessTcpClientEvent.
        /// </summary>
        private void timerKnxBaos_Tick(object sender, EventArgs e)
        {
            try
            {
                if ((client != null) && client.IsConnected())
                {
                    if (application.knxBaos != null)
                    {
                        application.knxBaos.ScanValues(1, 1);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True if the current item addresses at least one port by broadcast; false when the array
        /// is not set yet.
        /// </summary>
        bool ExistBroadcastPorts()
        {
            if (broadcastPort != null)
            {
                for (int idx = 0; idx < broadcastPort.Length; idx++)
                {
                    if (broadcastPort[idx])
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Frees the designer components, which include the poll timer. The TCP client is closed
        /// separately in FormClosed.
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
        /// Lays out the form. Start and Ok sit in the same place, with Ok hidden at first. The text
        /// log and the browser overlap, and both are hidden until the run shows them. There is no
        /// control box, so the buttons are the way to close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerKnxBaos = new System.Windows.Forms.Timer(this.components);
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Start = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.progressControl_Search = new Common.Controls.ProgressControl();
            this.textOutControl = new Common.Controls.TextOutControl();
            this.SuspendLayout();
            // 
            // timerKnxBaos
            // 
            this.timerKnxBaos.Interval = 10000;
            this.timerKnxBaos.Tick += new System.EventHandler(this.timerKnxBaos_Tick);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Cancel.Location = new System.Drawing.Point(752, 514);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(221, 39);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Start.Enabled = false;
            this.btn_Start.Location = new System.Drawing.Point(16, 514);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(221, 39);
            this.btn_Start.TabIndex = 8;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.CheckBoxes = true;
            this.listView.Location = new System.Drawing.Point(16, 74);
            this.listView.Margin = new System.Windows.Forms.Padding(4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(956, 403);
            this.listView.TabIndex = 9;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(16, 514);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(221, 39);
            this.btn_Ok.TabIndex = 13;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Visible = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(20, 48);
            this.webBrowser.Margin = new System.Windows.Forms.Padding(4);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(953, 430);
            this.webBrowser.TabIndex = 14;
            this.webBrowser.Visible = false;
            // 
            // progressControl_Search
            // 
            this.progressControl_Search.AutoUpdate = false;
            this.progressControl_Search.BackColor = System.Drawing.Color.Transparent;
            this.progressControl_Search.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl_Search.HideCancelButton = false;
            this.progressControl_Search.Location = new System.Drawing.Point(20, 5);
            this.progressControl_Search.Margin = new System.Windows.Forms.Padding(4);
            this.progressControl_Search.Name = "progressControl_Search";
            this.progressControl_Search.Progress = null;
            this.progressControl_Search.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl_Search.Size = new System.Drawing.Size(644, 27);
            this.progressControl_Search.TabIndex = 12;
            this.progressControl_Search.ValueColor = System.Drawing.Color.Lime;
            // 
            // textOutControl
            // 
            this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl.ClearByClick = true;
            this.textOutControl.Location = new System.Drawing.Point(16, 48);
            this.textOutControl.Margin = new System.Windows.Forms.Padding(4);
            this.textOutControl.MaxCharakter = 32000;
            this.textOutControl.Name = "textOutControl";
            this.textOutControl.Size = new System.Drawing.Size(957, 430);
            this.textOutControl.TabIndex = 11;
            this.textOutControl.Visible = false;
            // 
            // AppRegulationKnxCalibrationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(989, 569);
            this.ControlBox = false;
            this.Controls.Add(this.progressControl_Search);
            this.Controls.Add(this.textOutControl);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.webBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AppRegulationKnxCalibrationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Regulation Light";
            this.Load += new System.EventHandler(this.AppRegulationLightForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AppRegulationLightForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
