/*
 * Lets the user dim a set of DALI regulation gear and capture reference values for a regulation or
 * twilight function. Loading connects change listeners, builds a values grid and a sensor grid,
 * starts a self-rescheduling sensor scan, then scans the gear and writes limits, fade time, group
 * 15 membership and a start level; only then does the Normal state enable the controls. Up/Down
 * step the level per click, or per timer tick while held, and sensor change messages refresh an
 * averaged reading. The measure button runs a two-point measurement or records the current values,
 * then closes with OK. Timer callbacks run off the UI thread, so UI updates go through Invoke
 * wrappers.
 */
using Common;
using DaliCommunication;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    public class AppRegulationForm : Form
    {
        /// <summary>
        /// Column indexes of dataGridView_Values. ButtonCheck exists only when flagGCheck is set,
        /// because SetGridValues then adds a fourth column; any access to it must check that flag
        /// first.
        /// </summary>
        private enum ColumsValues
        {
            Name = 0,
            Value = 1,
            Button = 2,
            ButtonCheck = 3,
        }

        private enum ColumsBallast
        {
            Icon = 0,
            Name = 1,
            Value = 2,
            Percent = 3,
        }

        /// <summary>
        /// Column indexes of dataGridView_SensorValues. They are used both when SetGridSensor
        /// builds the rows and when a change message rewrites a sensor's value and status icon.
        /// </summary>
        private enum ColumsSensor
        {
            Icon = 0,
            Name = 1,
            Value = 2,
        }

        /// <summary>
        /// Row indexes of dataGridView_Values. The Geometry row is added only in Regulation mode,
        /// so code that touches it checks the mode, as StartMeasurementGeometry and the cell
        /// painter do.
        /// </summary>
        private enum RowValues
        {
            ReferenceBallast = 0,
            SensorAverageValue = 1,
            Geometry = 2,
        }

        /// <summary>
        /// Dialog phases. The state decides through ControlsEnableInvoke whether dimming, measuring
        /// and the values grid are usable; only Normal enables them.
        /// </summary>
        private enum DiaglogState
        {
            None,
            Init,
            LightLevelMeasure,
            Normal,
            Error,
        }

        /// <summary>
        /// Selects what the measure button does: Regulation runs the two-point measurement in
        /// TakeSetPoint, while Twilight records the current readings in TakeTwiligtValue. The mode
        /// also decides whether the Geometry row exists.
        /// </summary>
        public enum TypeMode
        {
            Regulation,
            Twilight,
        }

        /// <summary>
        /// Direction in which the hold-to-dim timer steps actualLevel. It is set on mouse down,
        /// before the timer is created.
        /// </summary>
        private enum TypeDimDirection
        {
            Nothing,
            Up,
            Down,
        }

        /// <summary>
        /// Device type value that marks a gear as a switch. Such gear is left out of the lower dim
        /// limit, and a selection made up only of such gear aborts the dialog.
        /// </summary>
        private const int locConDeviceTypeSwitch = 7;

        private DiaglogState dlgState;
        /// <summary>
        /// Setting the state immediately refreshes which controls are enabled, marshalled to the UI
        /// thread when needed. Any exception from that refresh is swallowed.
        /// </summary>
        [Browsable(false)]
        private DiaglogState DlgState { get { return dlgState; } set { try { dlgState = value; ControlsEnable(); } catch { } } }

        /// <summary>
        /// Toggled by the extended-settings tool button and mirrored to panel_Top's visibility. It
        /// starts false, so the grids are hidden on load.
        /// </summary>
        private bool showExtendedSettings;

        private DaliUnit_BaseExtended daliUnit;
        /// <summary>
        /// Bit mask of the ports that carry regulation gear, one bit per port number, passed with
        /// every dimming sequence sent by this form. Example: gear on ports 0 and 2 gives 1 | 4 =
        /// 5.
        /// </summary>
        [Browsable(false)]
        private uint portMaskExistGear;
        [Browsable(false)]
        public uint PortMaskExistGear { get { return portMaskExistGear; } set { portMaskExistGear = value; } }

        /// <summary>
        /// Level the dialog holds for the regulation gear. The dim buttons step it between
        /// limitLevelMin and 254, and it is shown as a dim-curve percentage in the ReferenceBallast
        /// row.
        /// </summary>
        [Browsable(false)]
        private byte actualLevel = 254;
        [Browsable(false)]
        public byte ActualLevel { get { return actualLevel; } }
        /// <summary>
        /// Keeps the unit's spy setting from before this dialog switched spy on. It is captured
        /// only if that setting was valid.
        /// </summary>
        private Common.ValidByte spyMode = new Common.ValidByte();
        /// <summary>
        /// Assigning a unit records its previous spy state, turns spy on and fetches or creates the
        /// unit's change manager, so the unit must be set before the form loads. Assigning null
        /// leaves spy state and the change manager as they were.
        /// </summary>
        [Browsable(false)]
        public DaliUnit_BaseExtended DaliUnit { get { return daliUnit; } set { daliUnit = value; if (daliUnit != null) { if (daliUnit.daliUnitProperties.spy.Valid) spyMode.ValidWert = daliUnit.daliUnitProperties.spy.Wert; daliUnit.daliUnitProperties.SpyOn(); changeManager = GetConfigurationChangeManger(); } } }
        /// <summary>
        /// Lowest level that Down clicks and hold-dimming may reach. It starts at 1 and, after the
        /// gear scan, is raised to the largest valid physical minimum among the non-switch
        /// regulation gear; minima of 85 and 100 give 100.
        /// </summary>
        [Browsable(false)]
        private byte limitLevelMin = 1;
        /// <summary>
        /// Only written into the log entry made when a Regulation measurement starts.
        /// </summary>
        private string functionName = "?";
        public string FunctionName { get { return functionName; } set { functionName = value; } }
        [Browsable(false)]
        private TypeMode mode;
        [Browsable(false)]
        public TypeMode Mode { set { mode = value; } }
        /// <summary>
        /// Gear being regulated. ClearContainer is called on it when the dialog closes, so the
        /// caller should read what it needs before closing.
        /// </summary>
        [Browsable(false)]
        private DaliControlGear.ControlGearContainer localGearContainerRegulation;
        [Browsable(false)]
        public DaliControlGear.ControlGearContainer LocalGearContainerRegulation { get { return localGearContainerRegulation; } set { localGearContainerRegulation = value; } }

        /// <summary>
        /// Light sensor channels that are averaged. Change messages from its first channel trigger
        /// a recompute of that average.
        /// </summary>
        [Browsable(false)]
        private DaliInputDevice.InputDeviceContainer localInputDeviceContainer;
        [Browsable(false)]
        public DaliInputDevice.InputDeviceContainer LocalInputDeviceContainer { get { return localInputDeviceContainer; } set { localInputDeviceContainer = value; } }

        /// <summary>
        /// Control instances that are scanned together with the input devices. When both containers
        /// are missing or empty, the Load handler stops early.
        /// </summary>
        [Browsable(false)]
        private DaliControlDevice.ControlInstanceContainer localControlInstanceContainer;
        [Browsable(false)]
        public DaliControlDevice.ControlInstanceContainer LocalControlInstanceContainer { get { return localControlInstanceContainer; } set { localControlInstanceContainer = value; } }

        /// <summary>
        /// Repeat interval, in ms, of the hold-to-dim timer.
        /// </summary>
        private int dimStepTime = 150;
        /// <summary>
        /// Delay in ms before a held dim button starts repeating. A release before this delay
        /// counts as a single click step.
        /// </summary>
        int dimStepStart = 400;

        /// <summary>
        /// First input channel. Only its realInputValue changes trigger a recompute of the sensor
        /// average.
        /// </summary>
        private DaliInputDevice.InputChannel lastInputChannel = null;
        private Common.Progress progress = null;
        /// <summary>
        /// One-shot timer shared by the 200 ms post-scan delay and the 5 s wait of the set point
        /// measurement. Callbacks dispose it before doing their work.
        /// </summary>
        public System.Threading.Timer delayTimer = null;
        private Dictionary<string, Image> imageList = new Dictionary<string, Image>();
        /// <summary>
        /// Delivers change messages from the connected containers to ChangeMessageEventHandler. It
        /// is created only once per form.
        /// </summary>
        private MessageListenerHelper messageListener = null;
        /// <summary>
        /// Item list used by every periodic sensor scan; it requests only realInputValue.
        /// </summary>
        private DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// Change manager of the unit, taken from the DaliUnit setter. Both the gear configuration
        /// and the other-light buttons apply their changes through it.
        /// </summary>
        private ConfigurationChangeManger changeManager = null;
        /// <summary>
        /// When true, closing the form lets the change manager continue via GoOn, provided a revert
        /// is possible.
        /// </summary>
        private bool playState = false;
        /// <summary>
        /// Bulb image drawn in the Geometry row's button cell. The choice between the two bulbs
        /// depends on whether the factor equals RegulationSetPoint.geometryDefault.
        /// </summary>
        private Image buttonImage;
        /// <summary>
        /// Image drawn in the ButtonCheck cell of the Geometry row.
        /// </summary>
        private Image buttonQueryImage;

        // Bestimmung des Regelwerts
        [Browsable(false)]
        public double GeometrieFaktor { get { return result_geometrieFactor; } set { result_geometrieFactor = value; } }
        /// <summary>
        /// Keeps the periodic sensor scan alive. DlgCloseDialog clears it, so the next timer tick
        /// disposes its timer and schedules nothing more.
        /// </summary>
        private bool flagMeasurementRunning;

        /// <summary>
        /// Progress display hosted in the status strip. It is re-pointed to whichever Progress
        /// object the current scan or change action reports to.
        /// </summary>
        private Common.Controls.ProgressControl progressControl_Search;
        private ToolStripControlHost progressHost;
        private ToolStripLabel statusLabel;

        /// <summary>
        /// Non-null only while the geometry factor dialog is open. During that time the change
        /// handler forwards each new sensor average to it.
        /// </summary>
        private AppRegelungGeometriefaktorForm regelungGeometriefaktorForm = null;

        /// <summary>
        /// Reference values from an earlier measurement, supplied by the caller before the dialog
        /// is shown. They set the start level and enable the geometry check.
        /// </summary>
        private bool actual_referenceOk = false;
        private double actual_referenceSensorValue = 0;
        private double actual_referenceBallastValue = 0;

        /// <summary>
        /// Set in the Load handler when, in Regulation mode, a valid reference with non-zero sensor
        /// and ballast values was supplied. It adds the check column and its click action.
        /// </summary>
        private bool flagGCheck = false;

        /// <summary>
        /// Results that the caller reads after the dialog closes with OK.
        /// </summary>
        private bool result_referenceOk = false;
        private double result_referenceSensorValue = 0;
        private double result_referenceSensorValuePercent = 0;
        private double result_referenceBallastValue = 0;
        private bool result_geometrieFactorOk = false;
        private double result_geometrieFactor = 0;


        /// <summary>
        /// Latest average of all valid sensor percentages, and whether any sensor reported
        /// overload. The measurement, twilight and geometry steps take their values from these two
        /// fields.
        /// </summary>
        private double lastAverageValuePercent = 0;
        private bool lastAverageOverloaded = false;


        public bool Actual_referenceOk { set { actual_referenceOk = value; } }
        public double Actual_referenceSensorValue { set { actual_referenceSensorValue = value; } }
        public double Actual_referenceBallastValue { set { actual_referenceBallastValue = value; } }

        public bool Result_referenceOk { get { return result_referenceOk; } }
        public double LastAverageValue { get { return lastAverageValuePercent; } }
        public double Result_referenceSensorValue { get { return result_referenceSensorValue; } }
        public double Result_referenceSensorValuePercent { get { return result_referenceSensorValuePercent; } }
        public double Result_referenceBallastValue { get { return result_referenceBallastValue; } }
        public bool Result_geometrieFactorOk { get { return result_geometrieFactorOk; } }
        public double Result_geometrieFactor { get { return result_geometrieFactor; } }

        public System.Threading.Timer measurementTimer = null;
        public System.Threading.Timer dimTimer = null;
        /// <summary>
        /// dimMode is false until the dim timer has fired once for the current press. MouseUp uses
        /// it to tell a click, which takes one step, from a hold. While it is true, the periodic
        /// scan timer waits instead of scanning.
        /// </summary>
        TypeDimDirection dimDirection;
        bool dimMode = false;
        /// <summary>
        /// Re-entry guard for DimAction, because a System.Threading.Timer can start a new callback
        /// before the previous one has finished. An overlapping tick simply returns.
        /// </summary>
        bool running = false;

        /// <summary>
        /// Sensor averages taken at the set point level (S1) and after the gear was sent to level 0
        /// (S2).
        /// </summary>
        double setPoint_Sensor = 0;
        double setPoint_SensorLow = 0;

        /// <summary>
        /// Level saved when the measurement starts and sent again once the low reading has been
        /// taken.
        /// </summary>
        byte setPoint_Level = 254;

        private IContainer components;
        private ToolTip toolTip1;
        private Button button_Up;
        private Button button_Down;
        private Button button_Cancel;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel_Top;
        private DataGridView dataGridView_SensorValues;
        private TabControl tabControl_Comment;
        private TabPage tabPage_Sensors;
        private StatusStrip statusStrip1;
        private Button button_SetPoint;
        private DataGridView dataGridView_Values;
        private GroupBox groupBox1;
        private TabPage tabPage_Values;
        private Panel panel1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_ExtendedSettings;
        private ToolStripButton toolStripButton_OtherLightOff;
        private ToolStripButton toolStripButton_OtherLightOn;


        /// <summary>
        /// Enables double-buffered owner painting to reduce flicker on resize.
        /// </summary>
        public AppRegulationForm()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Localizes texts, chooses images, builds the grids, then starts the periodic sensor scan
        /// and the gear configuration. Everything runs inside a catch-all, so a failure part way
        /// through leaves the controls disabled.
        /// </summary>
        private void AppRegulationForm_Load(object sender, EventArgs e)
        {
            try
            {
                CenterToParent();
                Text = Common.Resource.GetString("IDS_AdjustRegulation");
                button_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
                button_Down.Text = Common.Resource.GetString("IDS_Down");
                button_Up.Text = Common.Resource.GetString("IDS_Up");
                button_SetPoint.Text = Common.Resource.GetString("IDS_MeasureLightLevel");

                tabPage_Sensors.Text = Common.Resource.GetString("IDS_Sensors");
                tabPage_Values.Text = Common.Resource.GetString("IDS_Values");

                this.toolStripButton_ExtendedSettings.ToolTipText = Common.Resource.GetString("IDS_ExtendedSettings");
                this.toolStripButton_OtherLightOff.ToolTipText = Common.Resource.GetString("IDS_L_OtherLightOff");
                this.toolStripButton_OtherLightOn.ToolTipText = Common.Resource.GetString("IDS_L_OtherLightOn");

                // The bulb image shows whether the incoming geometry factor equals the default.
                if (GeometrieFaktor == RegulationSetPoint.geometryDefault)
                {
                    buttonImage = GetImage("LightBulb162");
                }
                else
                {
                    buttonImage = GetImage("LightBulb163");
                }
                buttonQueryImage = GetImage("AntiAliasingEnabledIcon");

                // The check column needs a complete, non-zero reference, because CheckGeometry
                // divides by both reference values.
                if (mode == TypeMode.Regulation && actual_referenceOk && actual_referenceBallastValue != 0 && actual_referenceSensorValue != 0)
                    flagGCheck = true;

                panel_Top.Visible = showExtendedSettings;

                AddStatusControls();

                // DlgState is still None at this point, so this call disables dimming and
                // measuring until the gear configuration has finished.
                ControlsEnable();

                // With neither sensors nor control instances there is nothing to measure. The form
                // stays open with its controls disabled.
                if (localInputDeviceContainer == null || localInputDeviceContainer.Count == 0)
                    if (localControlInstanceContainer == null || localControlInstanceContainer.Count == 0)
                        return;

                if (localInputDeviceContainer != null && localInputDeviceContainer.Count > 0)
                    lastInputChannel = (DaliInputDevice.InputChannel)localInputDeviceContainer[0];

                // The listener is created only once. Each Connect registers a container, so its
                // change messages reach ChangeMessageEventHandler.
                if (messageListener == null)
                    messageListener = new MessageListenerHelper(this, new ChangeMessageEventHandler(ChangeMessageEventHandler), "RegulationForm");
                messageListener.Connect(localInputDeviceContainer);
                messageListener.Connect(localControlInstanceContainer);

                if (localGearContainerRegulation != null)
                    messageListener.Connect(localGearContainerRegulation);

                // Example: gear on ports 0 and 2 sets bits 1 and 4, giving a mask of 5. Existing
                // bits are kept, so a value assigned through PortMaskExistGear is extended rather
                // than replaced.
                foreach (DaliControlGear.ControlGear item in localGearContainerRegulation)
                    portMaskExistGear |= (uint)(1 << item.port.Wert);

                SetGridValues();
                SetGridSensor();

                // Built only once and reused by every periodic scan started from
                // DlgMeasurementTimerOrStart and DimAction.
                if (dataItemList == null)
                {
                    dataItemList = new DataItemDiscriptorList();
                    dataItemList.list.Add(new DataItemDiscriptor("realInputValue"));

                }

                // The flag must be set before the first call; otherwise DlgMeasurementTimerOrStart
                // only disposes its timer and returns. The argument passed here is ignored.
                flagMeasurementRunning = true;
                DlgMeasurementTimerOrStart(true);

                // Gear configuration runs asynchronously. Its results arrive in
                // DlgConfigGear_ScanResult, then in DlgConfigGear_ChangeResult.
                ConfigGear();

            }
            catch { }
        }

        /// <summary>
        /// Acts only when daliUnit is set and playState is true. If the change manager then reports
        /// a revert as possible, GoOn is called on it with empty arguments.
        /// </summary>
        private void AppRegulationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (daliUnit != null)
                {
                    if (playState)
                        if (changeManager != null && changeManager.RevertPossible.Wert)
                            changeManager.GoOn(null, 0, null, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts a port scan of the regulation gear for physical minimum, limits, fade time,
        /// groups, status and level, and reports to DlgConfigGear_ScanResult. It uses a local item
        /// list, separate from the field used by the sensor scans.
        /// </summary>
        private void ConfigGear()
        {
            StatusLabel(Common.Resource.GetString("IDS_AdjRegState_ScanBallasts"));
            DataItemDiscriptorList dataItemList = new DataItemDiscriptorList();
            dataItemList.AddItem(new DataItemDiscriptor("levelPhysMin", true));
            dataItemList.AddItem(new DataItemDiscriptor("levelMax", true));
            dataItemList.AddItem(new DataItemDiscriptor("levelMin", true));
            dataItemList.AddItem(new DataItemDiscriptor("fadeTime", true));
            dataItemList.AddItem(new DataItemDiscriptor("groups", true));
            dataItemList.AddItem(new DataItemDiscriptor("status"));
            dataItemList.AddItem(new DataItemDiscriptor("level"));
            // The scan's progress is shown through the container's own Progress object until the
            // change action switches the display to this.progress.
            progressControl_Search.Progress = localGearContainerRegulation.Progress;
            ScanManagerPorts scanManager = new ScanManagerPorts(dataItemList, localGearContainerRegulation, daliUnit.daliPortContainer, 255, new ScanResultEventHandler(DlgConfigGear_ScanResult), null, 0);
            scanManager.Start();

        }

        /// <summary>
        /// On success, evaluation is deferred by 200 ms on a one-shot timer. On failure, the error
        /// is logged, the user is told and the dialog is cancelled.
        /// </summary>
        void DlgConfigGear_ScanResult(bool ok, object tag)
        {
            if (ok)
            {
                if (delayTimer != null)
                {
                    delayTimer.Dispose();
                    delayTimer = null;
                }

                delayTimer = new System.Threading.Timer(new TimerCallback(DlgConfigGear_ScanResultTimer),
                    null, 200, Timeout.Infinite);          // one-time timeout event

                return;
            }
            else
            {
                Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, reading gear parameters");
                MsgBox("Error with reading control gear parameters", Common.Resource.GetString("IDS_MeasureLightLevel"));
                CloseDialog(DialogResult.Cancel);
                return;
            }
        }

        /// <summary>
        /// Runs on a timer thread. It warns about lamp failures, aborts when only switches are
        /// present, derives the lower dim limit and the start level, and queues the configuration
        /// writes.
        /// </summary>
        void DlgConfigGear_ScanResultTimer(object state)
        {
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            // Stays true unless some gear reports a device type other than the switch type. An
            // empty container, or gear without DeviceTitel, therefore also leads to the abort
            // below.
            bool flagOnlySwitchConnected = true;
            StringBuilder errorString = null;

            for (int i = 0; i < localGearContainerRegulation.Count; i++)
            {
                DaliControlGear.ControlGear con = localGearContainerRegulation.GetElement(i) as DaliControlGear.ControlGear;

                if (con != null)
                {
                    if (con.lampFailure.Wert)
                    {
                        // Builds a comma-separated list of the titles of gear with lamp failure,
                        // such as "A, B".
                        if (errorString == null)
                            errorString = new StringBuilder();
                        else
                            errorString.Append(", ");
                        errorString.Append(con.Titel.Text);
                    }

                    if ((con.DeviceTitel != null) && (con.DeviceTitel.deviceType.Wert != locConDeviceTypeSwitch))
                        flagOnlySwitchConnected = false;
                }
            }

            // A lamp failure only produces a warning; configuration continues afterwards.
            if (errorString != null)
            {
                Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, error in gear: " + errorString.ToString());
                string message = Common.Resource.GetString("IDS_E_LampFailureDetected") + ": " + errorString.ToString();
                MsgBox(message, Common.Resource.GetString("IDS_MeasureLightLevel"));
            }

            if (flagOnlySwitchConnected)
            {
                Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, only Device Type Switch connected");
                string message = "Error, only Device Type Switch connected";
                MsgBox(message, Common.Resource.GetString("IDS_MeasureLightLevel"));
                CloseDialog(DialogResult.Cancel);
                return;
            }

            // Abgleich Ergebnis übertragen
            ChangeItemContainer changeItemContainer = new ChangeItemContainer();

            StatusLabel(Common.Resource.GetString("IDS_AdjRegState_ChangeBallasts"));

            // Non-switch gear with a valid physical minimum can only raise limitLevelMin, never
            // lower it.
            for (int i = 0; i < localGearContainerRegulation.Count; i++)
            {
                DaliControlGear.ControlGear con = localGearContainerRegulation.GetElement(i) as DaliControlGear.ControlGear;
                if (con != null)
                {
                    if (con.levelPhysMin.Valid && (con.deviceType.Wert != locConDeviceTypeSwitch))
                    {
                        if (limitLevelMin < con.levelPhysMin.Wert)
                            limitLevelMin = con.levelPhysMin.Wert;
                    }
                }
            }

            // Start level is 80 % converted through the inverse dim curve. When a reference
            // exists, the supplied reference ballast percentage is used instead, capped at 100.
            actualLevel = DaliUtil.InverseDimmkurvePercentToDali(80);

            if (actual_referenceOk)
            {
                if (actual_referenceBallastValue < 100)
                    actualLevel = DaliUtil.InverseDimmkurvePercentToDali(actual_referenceBallastValue);
                else
                    actualLevel = DaliUtil.InverseDimmkurvePercentToDali(100);
            }

            // Shows the start level in the ReferenceBallast row, marshalled to the UI thread.
            UpdateActualLevel();

            // Every regulation gear gets the same maximum of 254, the shared lower limit, fade
            // time 1 and the start level, and joins group 15.
            for (int i = 0; i < localGearContainerRegulation.Count; i++)
            {
                DaliControlGear.ControlGear con = localGearContainerRegulation.GetElement(i) as DaliControlGear.ControlGear;
                if (con != null)
                {
                    changeItemContainer.Add(new ChangeItem(con, "levelMax", 254, true));           // Konfigurierter Abgleich

                    changeItemContainer.Add(new ChangeItem(con, "levelMin", limitLevelMin, true));         // Konfigurierter Abgleich

                    changeItemContainer.Add(new ChangeItem(con, "fadeTime", 1, true));                 // Konfigurierter Abgleich

                    changeItemContainer.Add(new ChangeItem(con, "group_15", 1, true));                  // Konfigurierter Abgleich
                    changeItemContainer.Add(new ChangeItem(con, "level", actualLevel, true));
                }
            }

            // Gruppe entfernen
            for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
            {
                // Every other gear of the unit is taken out of group 15, so the group ends up
                // containing only the regulation gear.
                DaliControlGear.ControlGear con = daliUnit.controlGearContainer.GetElement(i) as DaliControlGear.ControlGear;
                if (con != null)
                    if (!localGearContainerRegulation.Contains(con))
                    {
                        changeItemContainer.Add(new ChangeItem(con, "group_15", 0, true));
                    }
                        

            }

            
            // All changes go into one container at index 0 and are applied through the shared
            // change manager. Completion is reported to DlgConfigGear_ChangeResult.
            ChangeManagerAgentPorts agent = new ChangeManagerAgentPorts(daliUnit.PortSize, null);

            agent.AddChangeItemContainer(0, changeItemContainer, false);
            if (progress == null)
                progress = new Common.Progress();
            progressControl_Search.Progress = this.progress;
            agent.InitChangeAction(changeManager, progress, 0, new ChangeManagerAgent.ChangeManagerAgentResultEventHandler(DlgConfigGear_ChangeResult));
            agent.StartChangeAction();
        }

        /// <summary>
        /// Ends the startup sequence. On error the dialog is cancelled; otherwise the status text
        /// is cleared and the Normal state enables the controls.
        /// </summary>
        public void DlgConfigGear_ChangeResult(bool parCancel, Common.ErrorContainer parErrorContainer)
        {
            try
            {
                if (parErrorContainer != null && parErrorContainer.ExistError())
                {
                    Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Regulation setting, change gear parameteres.");

                    MsgBox("Error with changing control gear parameters", Common.Resource.GetString("IDS_MeasureLightLevel"));
                    CloseDialog(DialogResult.Cancel);
                    return;
                }
                StatusLabel("");
                DlgState = DiaglogState.Normal;
                return;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the values grid from scratch. It has three columns, or four when flagGCheck
        /// adds the check column, and two rows plus the Geometry row in Regulation mode.
        /// </summary>
        private void SetGridValues()
        {
            try
            {
                object[] values = null;

                dataGridView_Values.ReadOnly = true;
                dataGridView_Values.Columns.Clear();
                dataGridView_Values.Rows.Clear();

                if (!flagGCheck)
                {
                    dataGridView_Values.Columns.AddRange(new DataGridViewColumn[]{
                        new DataGridViewTextBoxColumn(),
                        new DataGridViewTextBoxColumn(),
                        new DataGridViewButtonColumn()
                    });
                }
                else
                {
                    dataGridView_Values.Columns.AddRange(new DataGridViewColumn[]{
                        new DataGridViewTextBoxColumn(),
                        new DataGridViewTextBoxColumn(),
                        new DataGridViewButtonColumn(),
                        new DataGridViewButtonColumn()
                    });
                }


                dataGridView_Values.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
                dataGridView_Values.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
                dataGridView_Values.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView_Values.Font, FontStyle.Bold);
                dataGridView_Values.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                dataGridView_Values.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dataGridView_Values.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dataGridView_Values.RowHeadersVisible = false;
                dataGridView_Values.AllowUserToOrderColumns = false;

                dataGridView_Values.Columns[(int)ColumsValues.Name].Name = Common.Resource.GetString("IDS_Name");
                dataGridView_Values.Columns[(int)ColumsValues.Value].Name = Common.Resource.GetString("IDS_Value");
                dataGridView_Values.EnableHeadersVisualStyles = false;
                foreach (DataGridViewColumn column in dataGridView_Values.Columns)
                {
                    column.HeaderCell.Style.BackColor = Color.WhiteSmoke;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                dataGridView_Values.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dataGridView_Values.MultiSelect = false;

                // Rows are sized by the column count, so the same code works for three and four
                // columns; cells not set here stay null.
                values = new object[dataGridView_Values.Columns.Count];
                values[(int)ColumsValues.Name] = Common.Resource.GetString("IDS_ReferenceBallast");
                values[(int)ColumsValues.Value] = "0";
                dataGridView_Values.Rows.Add(values);

                values = new object[dataGridView_Values.Columns.Count];
                values[(int)ColumsValues.Name] = Common.Resource.GetString("IDS_SensorAverageValue");
                values[(int)ColumsValues.Value] = "0  (0.0%)";
                dataGridView_Values.Rows.Add(values);

                if (this.mode == TypeMode.Regulation)
                {
                    values = new object[dataGridView_Values.Columns.Count];
                    values[(int)ColumsValues.Name] = Common.Resource.GetString("IDS_Geometry");
                    // Shows the geometry factor with one decimal, such as 1.0.
                    values[(int)ColumsValues.Value] = this.result_geometrieFactor.ToString("F01");
                    dataGridView_Values.Rows.Add(values);
                }
                // Rows shorter than 30 px are forced to 30 px so the 16 px icons fit. This
                // switches row auto-sizing off for the whole grid.
                foreach (DataGridViewRow row in dataGridView_Values.Rows)
                {
                    if (row.Height < 30)
                    {
                        dataGridView_Values.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                        row.Height = 30;
                    }

                }
                if (this.mode == TypeMode.Regulation)
                {
                    // Button columns are sized for a 16 px image plus pictureOffsetLeft on each
                    // side, which gives 26 px with the default offset.
                    dataGridView_Values.Columns[(int)ColumsValues.Button].Width = 16 + (2 * pictureOffsetLeft);
                }
                
                if (!flagGCheck)
                {
                    dataGridView_Values.Columns[2].Width = 16 + (2 * pictureOffsetLeft);
                }
                else
                {
                    // With the check column present, the two text columns get fixed widths of 230
                    // and 231 px.
                    dataGridView_Values.Columns[0].Width = 230;
                    dataGridView_Values.Columns[1].Width = 231;
                    dataGridView_Values.Columns[2].Width = 16 + (2 * pictureOffsetLeft);
                    dataGridView_Values.Columns[3].Width = 16 + (2 * pictureOffsetLeft);
                }

            }
            catch { }
        }

        /// <summary>
        /// Left inset of the icons drawn in button cells, also applied to both sides when those
        /// columns are sized. As a field initializer it already holds 5 when SetGridValues runs.
        /// </summary>
        int pictureOffsetLeft = 5;

        /// <summary>
        /// Rebuilds the sensor grid with one row per input channel.
        /// </summary>
        private void SetGridSensor()
        {
            try
            {
                int index = 0;
                object[] values = null;

                dataGridView_SensorValues.ReadOnly = true;
                dataGridView_SensorValues.Columns.Clear();
                dataGridView_SensorValues.Rows.Clear();

                dataGridView_SensorValues.Columns.AddRange(new DataGridViewColumn[]{
                        new DataGridViewImageColumn(),
                        new DataGridViewTextBoxColumn(),
                        new DataGridViewTextBoxColumn(),
                        new DataGridViewTextBoxColumn()
                    });

                dataGridView_SensorValues.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
                dataGridView_SensorValues.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
                dataGridView_SensorValues.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView_SensorValues.Font, FontStyle.Bold);
                dataGridView_SensorValues.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                dataGridView_SensorValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dataGridView_SensorValues.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dataGridView_SensorValues.RowHeadersVisible = false;
                dataGridView_SensorValues.AllowUserToOrderColumns = false;

                dataGridView_SensorValues.Columns[(int)ColumsSensor.Icon].Name = Common.Resource.GetString("IDS_State");
                dataGridView_SensorValues.Columns[(int)ColumsSensor.Name].Name = Common.Resource.GetString("IDS_Name");
                dataGridView_SensorValues.Columns[(int)ColumsSensor.Value].Name = Common.Resource.GetString("IDS_Value");

                dataGridView_SensorValues.EnableHeadersVisualStyles = false;
                foreach (DataGridViewColumn column in dataGridView_SensorValues.Columns)
                {
                    column.HeaderCell.Style.BackColor = Color.WhiteSmoke;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                dataGridView_SensorValues.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dataGridView_SensorValues.MultiSelect = false;

                // Each channel row starts with a red icon and 0 %. The channel is stored in the
                // row's Tag, so ChangeMessageEventHandler can find its row later.
                foreach (DaliInputDevice.InputChannel channel in localInputDeviceContainer)
                {
                    values = new object[dataGridView_SensorValues.Columns.Count];
                    values[(int)ColumsSensor.Icon] = GetImage("Ledred16");
                    values[(int)ColumsSensor.Name] = channel.Name;
                    values[(int)ColumsSensor.Value] = "0 %";

                    index = dataGridView_SensorValues.Rows.Add(values);
                    dataGridView_SensorValues.Rows[index].Tag = channel;

                }

            }
            catch
            { }
        }


        //Messweert cyclisch im Aufzeichnungsmode
        public void DlgMeasurementTimerOrStart(object state)
        {
            // Serves both as the first start and as the timer callback. The old one-shot timer is
            // disposed; then either the sensor and control instance scans start, or, while a dim
            // hold is active, the method reschedules itself in 500 ms without scanning.
            try
            {
                if (measurementTimer != null)
                {
                    measurementTimer.Dispose();
                    measurementTimer = null;
                }

                if (flagMeasurementRunning)
                {
                    if (dimMode == false)
                    {
                        if (localInputDeviceContainer.Count > 0)
                        {
                            ScanManagerPorts scanManager = new ScanManagerPorts(dataItemList,
                                    localInputDeviceContainer, daliUnit.daliPortContainer, 255,
                                    new ScanResultEventHandler(DlgMeasurementResult), null, 0);
                            scanManager.Start();
                        }

                        // Both scans report to DlgMeasurementResult, which creates at most one
                        // follow-up timer.
                        if (localControlInstanceContainer.Count > 0)
                        {
                            ScanManagerPorts scanManager = new ScanManagerPorts(dataItemList,
                                    localControlInstanceContainer, daliUnit.daliPortContainer, 255,
                                    new ScanResultEventHandler(DlgMeasurementResult), null, 0);
                            scanManager.Start();
                        }
                    }
                    else
                    {
                        // Trotz Überdimmen müssen die Einstellungen auf die Ballasts gebracht werden. Timer muss am Ende eines SCAN-Durchganges gestartet werden.
                        measurementTimer = new System.Threading.Timer(new TimerCallback(DlgMeasurementTimerOrStart),
                                null, 500, Timeout.Infinite);          // one-time timeout event
                    }
                }
            }
            catch { }
        }

        // Ergebnis von cyclisch gewünschte Messdatenaufnahme mittels ScanManger
        public void DlgMeasurementResult(bool ok, object tag)
        {
            // Re-arms the cycle 500 ms after a scan finishes. When two scans finish, the second
            // one finds the timer already set and adds no second timer. After close, the cleared
            // flag ends the cycle.
            try
            {
                if (flagMeasurementRunning)
                {
                    if (this.measurementTimer == null)
                    {
                        // Trotz Überdimmen müssen die Einstellungen auf die Ballasts gebracht werden. Timer muss am Ende eines SCAN-Durchganges gestartet werden.
                        measurementTimer = new System.Threading.Timer(new TimerCallback(DlgMeasurementTimerOrStart),
                                null, 500, Timeout.Infinite);          // one-time timeout event

                        return;
                    }

                }
            }
            catch { }
        }

        // Message from control instances or input device
        public void ChangeMessageEventHandler(ChangeMessage message)
        {
            // Recomputes the sensor average and refreshes both grids from the latest channel
            // values. Exceptions, including grid access before the rows exist, are swallowed.
            try
            {
                if ((message.type == TypeMessage.ChangeValue) && message.type == TypeMessage.ChangeValue)
                {
                    // realInputValue wird gebraucht
                    if (message.element == lastInputChannel && message.name == "realInputValue")
                    {
                        // The average covers only channels with a valid value. Example: two valid
                        // channels at 40 % and 60 % plus one invalid channel give (40 + 60) / 2 =
                        // 50 %.
                        double prozent = 0;

                        int count = 0;
                        bool flagOverloaded = false;

                        string dispValue;
                        // Werte neu ermitteln - potentiell langsam
                        foreach (DaliInputDevice.InputChannel channel in localInputDeviceContainer)
                        {

                            // An invalid reading is left out of the average, but its row is still
                            // updated and gets a red icon.
                            if (channel.RealInputValue.Valid)                                // else Fehlermeldung im Grid
                            {
                                prozent += channel.RealInputValueProzentDouble;
                                count++;
                            }

                            // Every grid row is checked against every channel, matched through the
                            // Tag set in SetGridSensor.
                            foreach (DataGridViewRow row in dataGridView_SensorValues.Rows)
                            {
                                DaliInputDevice.InputChannel tagChannel = row.Tag as DaliInputDevice.InputChannel;

                                dispValue = "";
                                if (tagChannel != null && tagChannel == channel)
                                {
                                    // A channel reporting overload shows the overload text, and
                                    // the whole average is then displayed as overloaded.
                                    if (channel.isOverloaded.Valid && channel.isOverloaded.Wert)
                                    {
                                        Common.Resource.GetString("IDS_Overloaded");
                                        dispValue = Common.Resource.GetString("IDS_Overloaded");
                                        flagOverloaded = true;
                                    }
                                    else
                                    {
                                        dispValue = channel.RealInputValue.ToString();
                                        dispValue = channel.RealInputValueProzent.ToString();
                                    }

                                    row.Cells[(int)ColumsSensor.Value].Value = dispValue;

                                    string imageId = "Ledred16";
                                    if (channel.RealInputValue.Valid)
                                        imageId = "Ledgreen16";

                                    row.Cells[(int)ColumsSensor.Icon].Value = GetImage(imageId);
                                }
                            }
                        }

                        // With no valid channel the average stays 0, avoiding a division by zero.
                        if (count != 0)
                            prozent /= count;

                        this.lastAverageValuePercent = prozent;
                        this.lastAverageOverloaded = flagOverloaded;

                        // While the geometry dialog is open, it receives every new average.
                        if (regelungGeometriefaktorForm != null)
                        {
                            regelungGeometriefaktorForm.SetActualAvarageSensorValue(this.lastAverageValuePercent);
                        }
                        string dv = "";
                        if (flagOverloaded)
                        {
                            dv = Common.Resource.GetString("IDS_Overloaded");

                        }
                        else
                        {
                            // Below 10 % the value is shown with one decimal, such as 7.5 %; from
                            // 10 % up it is shown with none, such as 42 %.
                            if (prozent < 10)
                                dv = (prozent).ToString("F01") + " %";
                            else
                                dv = (prozent).ToString("F00") + " %";
                        }
                        dataGridView_Values.Rows[(int)RowValues.SensorAverageValue].Cells[(int)ColumsValues.Value].Value = dv;
                    }
                }
            }
            catch { }
        }

        //Dimmen nach oben (plus)
        private void btn_DimUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing starts the repeat timer only if none is running. Its first tick comes after
            // dimStepStart ms, then every dimStepTime ms, and each tick is handled by DimAction.
            try
            {
                StatusLabel("");

                if (dimTimer == null)
                {
                    dimDirection = TypeDimDirection.Up;
                    dimMode = false;
                    dimTimer = new System.Threading.Timer(new TimerCallback(DimAction),
                        null, dimStepStart, dimStepTime);
                }
            }
            catch { }
        }
        //Dimmen nach unten (minus)
        private void btn_DimDown_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as pressing Up, but with the Down direction.
            try
            {
                StatusLabel("");
                if (dimTimer == null)
                {
                    dimDirection = TypeDimDirection.Down;
                    dimMode = false;
                    dimTimer = new System.Threading.Timer(new TimerCallback(DimAction),
                        null, dimStepStart, dimStepTime);
                }
            }
            catch { }

        }

        /// <summary>
        /// Releasing stops the repeat timer. If no tick has happened, dimMode is still false and
        /// the press counts as a click, so the level moves one step up, bounded by 254. dimMode is
        /// reset for the next press.
        /// </summary>
        private void btn_DimUp_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dimTimer != null)
                {
                    dimTimer.Dispose();
                    dimTimer = null;
                }

                if (!dimMode && actualLevel < 254)
                {
                    DaliSequence dimSeq = new DaliSequence(TypePriority.PpM_Menu);
                    actualLevel++;
                    // A click sends the 159/9 command, then 158 with the new level, to the
                    // regulation ports.
                    dimSeq.AddTwoByteCommand(159, 9);
                    dimSeq.AddTwoByteCommand(158, actualLevel);
                    if (localGearContainerRegulation != null)
                        localGearContainerRegulation.daliPortContainer.SendDaliSequence(dimSeq, portMaskExistGear);

                    UpdateActualLevel();
                }
                dimMode = false;
            }
            catch { }

        }

        /// <summary>
        /// Mirror of the Up release. A click steps down, but not below limitLevelMin; at a limit of
        /// 100 the level stays at 100.
        /// </summary>
        private void btn_DimDown_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dimTimer != null)
                {
                    dimTimer.Dispose();
                    dimTimer = null;
                }

                if (!dimMode && actualLevel > limitLevelMin)
                {
                    DaliSequence dimSeq = new DaliSequence(TypePriority.PpM_Menu);

                    actualLevel--;
                    dimSeq.AddTwoByteCommand(159, 9);
                    dimSeq.AddTwoByteCommand(158, actualLevel);
                    if (localGearContainerRegulation != null)
                        localGearContainerRegulation.daliPortContainer.SendDaliSequence(dimSeq, portMaskExistGear);

                    UpdateActualLevel();
                }
                dimMode = false;
            }
            catch { }

        }

        /// <summary>
        /// Timer callback for hold-dimming. Each tick moves one level in dimDirection, and the
        /// timer is stopped once 254 or limitLevelMin is reached. The first tick of a hold sends
        /// the 159/9 command before the level; later ticks send only the new level.
        /// </summary>
        public void DimAction(object state)
        {
            try
            {
                if (running == true)
                    return;

                running = true;

                switch (dimDirection)
                {
                    case TypeDimDirection.Up:
                        if (actualLevel < 254)
                        {
                            DaliSequence dimSeq = new DaliSequence(TypePriority.PpM_Menu);
                            actualLevel++;
                            if (!dimMode)
                                dimSeq.AddTwoByteCommand(159, 9);
                            dimSeq.AddTwoByteCommand(158, actualLevel);

                            if (localGearContainerRegulation != null)
                                localGearContainerRegulation.daliPortContainer.SendDaliSequence(dimSeq, portMaskExistGear);
                            UpdateActualLevel();
                        }
                        else
                        {
                            if (dimTimer != null)
                            {
                                dimTimer.Dispose();
                                dimTimer = null;
                            }
                        }
                        break;
                    case TypeDimDirection.Down:
                        if (actualLevel > limitLevelMin)
                        {
                            DaliSequence dimSeq = new DaliSequence(TypePriority.PpM_Menu);
                            actualLevel--;
                            if (!dimMode)
                                dimSeq.AddTwoByteCommand(159, 9);
                            dimSeq.AddTwoByteCommand(158, actualLevel);
                            if (localGearContainerRegulation != null)
                                localGearContainerRegulation.daliPortContainer.SendDaliSequence(dimSeq, portMaskExistGear);

                            UpdateActualLevel();
                        }
                        else
                        {
                            if (dimTimer != null)
                            {
                                dimTimer.Dispose();
                                dimTimer = null;
                            }
                        }
                        break;
                    default:
                        break;
                }

                // After the first tick dimMode is true, so MouseUp skips its single step and the
                // periodic scan waits. Instead, each tick starts its own input device scan to keep
                // the sensor reading current while dimming.
                running = false;
                dimMode = true;
                if (flagMeasurementRunning)
                {
                    ScanManagerPorts scanManager = new ScanManagerPorts(dataItemList,
                            localInputDeviceContainer, daliUnit.daliPortContainer, 255,
                            new ScanResultEventHandler(DlgMeasurementResult), null, 0);
                    scanManager.Start();
                }

            }
            catch { }
        }
        // Anzeige Aktion in Werteliste (eine Zeile für Dimmer, einstellen z.B. 75%)
        private delegate void TypeDlgUpdate();
        /// <summary>
        /// Called from timer threads as well as from the UI thread. Invoke marshals the grid update
        /// and blocks the caller until the UI thread has run it.
        /// </summary>
        private void UpdateActualLevel()
        {
            if (this.InvokeRequired)
            {
                TypeDlgUpdate d = new TypeDlgUpdate(DlgUpdateActualLevel);
                this.Invoke(d, null);
            }
            else
            {
                DlgUpdateActualLevel();
            }
        }
        /// <summary>
        /// Writes actualLevel as a dim-curve percentage string into the ReferenceBallast row.
        /// </summary>
        private void DlgUpdateActualLevel()
        {
            string valStr = "";

            valStr = DaliUtil.DimmkurveDaliToPercentString(actualLevel);

            dataGridView_Values.Rows[(int)RowValues.ReferenceBallast].Cells[(int)ColumsValues.Value].Value = valStr;
        }

        /// <summary>
        /// Cancel closes through the same teardown as every other exit.
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            CloseDialog(DialogResult.Cancel);
        }

        //Messung starten
        private void button_SetPoint_Click(object sender, EventArgs e)
        {
            // The mode decides between the two-point measurement and the direct twilight capture.
            try
            {
                if (this.mode == TypeMode.Regulation)
                {
                    TakeSetPoint();
                }
                else
                {
                    TakeTwiligtValue();
                }
            }
            catch { }
        }

        /// <summary>
        /// First half of the Regulation measurement. It saves the current level and the sensor
        /// average as S1, sends 159 with 0 to the regulation ports, sets actualLevel to 0 and
        /// schedules DlgSetpointLow.
        /// </summary>
        private void TakeSetPoint()
        {
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, this.mode.ToString() + " start adjustment: " + functionName);

            setPoint_Level = actualLevel;
            setPoint_Sensor = lastAverageValuePercent;

            actualLevel = 0;
            DaliSequence dimSeq = new DaliSequence(TypePriority.PpM_Menu);

            dimSeq.AddTwoByteCommand(159, 0);
            if (localGearContainerRegulation != null)
                localGearContainerRegulation.daliPortContainer.SendDaliSequence(dimSeq, portMaskExistGear);

            // DlgSetpointLow takes the second reading when this 5 s one-shot timer fires.
            delayTimer = new System.Threading.Timer(new TimerCallback(DlgSetpointLow),
                    null, 5000, Timeout.Infinite);          // one-time timeout event

            StatusLabel(Common.Resource.GetString("IDS_AdjRegStateLightlevel_GotoMinAndWait"));
            UpdateActualLevel();
        }

        //Messung starten, 5sec kurz warten
        public void DlgSetpointLow(object state)
        {
            // Second half of the measurement, running on a timer thread. It takes S2, sends the
            // saved level again, and derives the reference values from B1, S1, S2 and the geometry
            // factor G.
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            // Ausgabestring vorbereiten;
            StringBuilder message = new StringBuilder();
            bool flagError = false;
            double B1 = 0;
            double B2 = 0;
            double S1 = 0;
            double S2 = 0;
            double G = 0;
            double SR = 0;
            double BR = 0;

            // S2 is read before the level is restored, while the gear is still at 0.
            setPoint_SensorLow = lastAverageValuePercent;

            actualLevel = setPoint_Level;
            DaliSequence dimSeq = new DaliSequence(TypePriority.PpM_Menu);
            dimSeq.AddTwoByteCommand(158, actualLevel);
            if (localGearContainerRegulation != null)
                localGearContainerRegulation.daliPortContainer.SendDaliSequence(dimSeq, portMaskExistGear);

            UpdateActualLevel();

            B1 = DaliUtil.DimmkurveDaliToPercent(setPoint_Level);
            B2 = 0;
            S1 = setPoint_Sensor;
            S2 = setPoint_SensorLow;
            G = this.result_geometrieFactor;

            Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Parameter B1 = " + B1.ToString() + ", B2 = " + B2.ToString() + ", S1 = " + S1.ToString() + ", S2 = " + S2.ToString() + ", G = " + G.ToString());
            // With B2 = 0 this reduces to BR = S2. The exception is B1 = 0, where 0 / 0 yields NaN
            // and the measurement fails with "Wrong gear level".
            BR = S2 + B2 * (S1 - S2) / (B1 - B2);
            if (double.IsInfinity(BR) || double.IsNaN(BR))
            {
                flagError = true;
                message.Append(Common.Resource.GetString("IDS_LightLevelMeasurementError"));
                message.Append(Environment.NewLine);
                message.Append(Environment.NewLine);
                message.Append("Wrong gear level");
                Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Error in calculation of F, gear level not changed");
            }
            else
            {
                // SR = S1 - S2 + S2 / G, rounded to a whole percent. Example: S1 = 60, S2 = 20, G
                // = 2 gives 60 - 20 + 10 = 50. G = 1 gives SR = S1, and G = 0 with S2 > 0 makes SR
                // infinite, which is caught below.
                SR = Math.Round(S1 - BR + BR / G, 0);

                // BR is reused and now holds the ballast percentage B1 * SR / (S1 - S2), rounded
                // to two decimals. Example: B1 = 80, SR = 50 and S1 - S2 = 40 give 100.
                BR = Math.Round(B1 * SR / (S1 - BR), 2);

                if (double.IsInfinity(SR) || double.IsNaN(SR) || SR <= 0)
                {
                    flagError = true;
                    message.Append(Common.Resource.GetString("IDS_LightLevelMeasurementError"));
                    message.Append(Environment.NewLine);
                    message.Append(Environment.NewLine);
                    message.Append(Common.Resource.GetString("IDS_SensorValueInvalid"));
                    Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Calculated sensor value invalid or < 0");
                }

                if (double.IsInfinity(BR) || double.IsNaN(BR) || BR <= 0)
                {
                    flagError = true;
                    message.Append(Common.Resource.GetString("IDS_LightLevelMeasurementError"));
                    message.Append(Environment.NewLine);
                    message.Append(Environment.NewLine);
                    message.Append(Common.Resource.GetString("IDS_ReferenceBallastValueInvalid"));
                    Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Calculated gear value invalid or < 0");
                }

                // A sensor difference below 1 % is rejected. From 1 % up to below 5 %, only a
                // warning is logged.
                if (S1 - S2 < 1)
                {
                    flagError = true;
                    message.Append(Common.Resource.GetString("IDS_LightLevelMeasurementError"));
                    message.Append(Environment.NewLine);
                    message.Append(Environment.NewLine);
                    message.Append(Common.Resource.GetString("IDS_SensorLevelDifferenceInsufficient"));
                    Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Difference sensor value below 10.");
                }
                else if (S1 - S2 < 5)
                {
                    Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.WARNING, LogbookTypes.Logging.FILE, "Low Sensor level difference", (S1 - S2).ToString());
                }
            }

            // The state goes back to Normal before the outcome is reported, so the controls are
            // enabled in both cases.
            DlgState = DiaglogState.Normal;

            // On error the dialog stays open for another attempt, and the stored results are left
            // unchanged.
            if (flagError)
            {
                StatusLabel(Common.Resource.GetString("IDS_LightLevelMeasurementError"));
                MsgBox(message.ToString(), Common.Resource.GetString("IDS_MeasureLightLevel"));
                return;
            }

            if (!flagError)
            {
                // Stored results are rounded to one decimal, so the example's BR becomes 100.0.
                result_referenceOk = true;
                this.result_referenceSensorValue = Math.Round(SR, 1);
                result_referenceBallastValue = Math.Round(BR, 1);

                message.Append(Common.Resource.GetString("IDS_LightLevelMeasurementFinished"));
                message.Append(Environment.NewLine);
                message.Append(System.Environment.NewLine);
                message.Append(Common.Resource.GetString("IDS_RegulationActivate"));
                // A ballast value above 100 % adds a hint to the message.
                if (BR > 100)
                {
                    message.Append(Environment.NewLine);
                    message.Append(System.Environment.NewLine);
                    message.Append(Common.Resource.GetString("IDS_LightlevelAdditionalLight"));
                }

                Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Result SR = " + SR.ToString() + ", BR = " + BR.ToString());
                MsgBox(message.ToString(), Common.Resource.GetString("IDS_MeasureLightLevel"));
                CloseDialog(DialogResult.OK);
            }
        }


        /// <summary>
        /// Accepts the current average only if it is positive and not overloaded. It then stores
        /// that average with the current level as a dim-curve percentage and closes with OK.
        /// </summary>
        private void TakeTwiligtValue()
        {
            if (lastAverageValuePercent > 0 && lastAverageOverloaded == false)
            {
                this.result_referenceSensorValuePercent = lastAverageValuePercent;
                this.result_referenceBallastValue = DaliUtil.DimmkurveDaliToPercent(actualLevel);
                this.result_referenceOk = true;
                CloseDialog(DialogResult.OK);

            }
            else
            {
                MsgBox("Ungültiger Sensorwert", "Achtung");
            }
        }

        //Berechnung manuell
        private void button_CheckAndCalculateG_Click(object sender, EventArgs e)
        {
            CheckGeometry();
        }

        /// <summary>
        /// Estimates a geometry factor from the supplied reference and the current level and
        /// reading. The result is only shown in a message box and never stored.
        /// </summary>
        private void CheckGeometry()
        {
            if (lastAverageOverloaded == false)
            {
                if (actual_referenceOk == true)
                {
                    // The current gear percentage must be below the reference ballast value, and
                    // the sensor must read at least the reference value. With positive reference
                    // values, these checks keep G at 1 or above.
                    double BRKorridor = DaliUtil.DimmkurveDaliToPercent(actualLevel);

                    if (BRKorridor >= actual_referenceBallastValue)
                    {
                        MessageBox.Show("Plausibility Error - Gear on the same or higher level than in the darkness.");
                        return;
                    }

                    if (actual_referenceSensorValue > lastAverageValuePercent)
                    {
                        MessageBox.Show("On the senor is less light than in the darkness, use G = 1 (regulation on constant sensor value).");
                        return;
                    }

                    // G = (L - Sref) / (((Bref - B) / Bref) * Sref) + 1, where L is the current
                    // average. Example: Sref = 20, Bref = 80, B = 40 and L = 30 give 10 / (0.5 *
                    // 20) + 1 = 2.
                    double G = (lastAverageValuePercent - actual_referenceSensorValue) / (((actual_referenceBallastValue - BRKorridor) / actual_referenceBallastValue) * actual_referenceSensorValue) + 1;
                    G = Math.Round(G, 1);



                    string message = "Sensorgeomentriefaktor: " + G.ToString();

                    // A factor above 20 is reported as out of range, and one above 10 as weak
                    // coupling.
                    if (G > 20.0)
                    {
                        message += Environment.NewLine + "Outside of range!";
                        MessageBox.Show(message);
                        return;
                    }

                    if (G > 10.0)
                    {
                        message += Environment.NewLine + "Insufficient coupling between light source and sensor.";
                        MessageBox.Show(message);
                        return;
                    }

                    MessageBox.Show(message);
                }
            }
        }
        // Element Steuerung
        private delegate void TypeDlgControlsEnable();
        /// <summary>
        /// Marshals to ControlsEnableInvoke on the UI thread. DlgState's setter calls this from
        /// timer threads too.
        /// </summary>
        private void ControlsEnable()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeDlgControlsEnable d = new TypeDlgControlsEnable(ControlsEnableInvoke);
                    this.Invoke(d);
                }
                else
                {
                    ControlsEnableInvoke();
                }
            }
            catch { }
        }

        /// <summary>
        /// Only the Normal state enables Up, Down, the measure button and the values grid; every
        /// other state disables them.
        /// </summary>
        private void ControlsEnableInvoke()
        {
            try
            {
                bool flagEnable = false;
                if (DlgState == DiaglogState.Normal)
                    flagEnable = true;
                button_Down.Enabled = flagEnable;
                button_Up.Enabled = flagEnable;
                button_SetPoint.Enabled = flagEnable;
                dataGridView_Values.Enabled = flagEnable;
            }
            catch { }
        }


        /// <summary>
        /// Opens the geometry factor dialog modally with the current gear, unit, port mask and
        /// level.
        /// </summary>
        private void StartMeasurementGeometry()
        {
            try
            {
                // The field stays set while the dialog is modal, so live averages reach it. It is
                // reset afterwards, whatever the outcome.
                regelungGeometriefaktorForm = new AppRegelungGeometriefaktorForm();
                regelungGeometriefaktorForm.SetData(localGearContainerRegulation, daliUnit, this.portMaskExistGear, actualLevel);
                // Only an OK with a valid factor is taken over; otherwise the earlier factor
                // stays.
                if (regelungGeometriefaktorForm.ShowDialog() == DialogResult.OK && regelungGeometriefaktorForm.Result_geometrieFactorOk)
                {
                    result_geometrieFactorOk = true;
                    result_geometrieFactor = regelungGeometriefaktorForm.Result_geometrieFactor;
                    if (mode == TypeMode.Regulation)
                    {
                        dataGridView_Values.Rows[(int)RowValues.Geometry].Cells[(int)ColumsValues.Value].Value = result_geometrieFactor.ToString("F01");
                    }

                    // Geschäftslogik

                    if (this.GeometrieFaktor == RegulationSetPoint.geometryDefault)
                    {
                        buttonImage = GetImage("LightBulb162");
                    }
                    else
                    {
                        buttonImage = GetImage("LightBulb163");
                    }
                    dataGridView_Values.Invalidate();
                }
                regelungGeometriefaktorForm = null;
                ControlsEnable();
            }
            catch { }
        }


        private void toolStripButton_OtherLightOff_Click(object sender, EventArgs e)
        {
            SetLevelAllOtherGear(0);

        }

        private void toolStripButton_OtherLightOn_Click(object sender, EventArgs e)
        {
            SetLevelAllOtherGear(254);

        }


        /// <summary>
        /// Sets every gear of the unit that is not in the regulation set to parLevel with fade time
        /// 1: 0 from the off button, 254 from the on button. Nothing happens without a change
        /// manager.
        /// </summary>
        private void SetLevelAllOtherGear(byte parLevel)
        {
            if (this.changeManager != null)
            {
                ChangeItemContainer changeItemContainer = new ChangeItemContainer();

                for (int i = 0; i < this.daliUnit.controlGearContainer.Count; i++)
                {
                    DaliControlGear.ControlGear con = this.daliUnit.controlGearContainer.GetElement(i) as DaliControlGear.ControlGear;
                    if (con != null)
                        if (!this.localGearContainerRegulation.Contains(con))
                        {
                            changeItemContainer.Add(new ChangeItem(con, "fadeTime", 1));
                            changeItemContainer.Add(new ChangeItem(con, "level", parLevel));
                        }


                }

                // When every gear belongs to the regulation set, no change action is started.
                if (changeItemContainer.Count > 0)
                {
                    ChangeManagerAgentPorts agent = new ChangeManagerAgentPorts(daliUnit.PortSize, null);
                    agent.AddChangeItemContainer(0, changeItemContainer, false);
                    // No progress object or result handler is given, so this change reports
                    // nothing back to the form.
                    agent.InitChangeAction(this.changeManager, null, 0, null);

                    agent.StartChangeAction();
                }

            }
        }

        // Results
        private delegate void TypeDlgCloseDialog(DialogResult parDialogResult);
        /// <summary>
        /// Invoked synchronously from timer or scan threads, so the teardown runs on the UI thread.
        /// </summary>
        private void CloseDialog(DialogResult parDialogResult)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeDlgCloseDialog d = new TypeDlgCloseDialog(DlgCloseDialog);
                    this.Invoke(d, new object[] { parDialogResult });
                }
                else
                {
                    DlgCloseDialog(parDialogResult);
                }
            }
            catch { }
        }
        /// <summary>
        /// Stops the dim and delay timers and the measurement cycle, detaches the input device
        /// listener, and calls ClearContainer on both local containers before it sets the result
        /// and closes. measurementTimer may fire once more; with the flag cleared, that tick
        /// disposes it.
        /// </summary>
        private void DlgCloseDialog(DialogResult parDialogResult)
        {
            try
            {
                if (dimTimer != null)
                {
                    dimTimer.Dispose();
                    dimTimer = null;
                }

                if (delayTimer != null)
                {
                    delayTimer.Dispose();
                    delayTimer = null;
                }

                flagMeasurementRunning = false;

                if (messageListener != null && localInputDeviceContainer != null)
                    messageListener.Disconnect(localInputDeviceContainer);

                localGearContainerRegulation.ClearContainer();
                localInputDeviceContainer.ClearContainer();

                DialogResult = parDialogResult;
                Close();
            }
            catch { }
        }

        /// <summary>
        /// Hosts the progress control and a status label in the status strip. It must run before
        /// ConfigGear, which assigns progressControl_Search.Progress.
        /// </summary>
        private void AddStatusControls()
        {
            try
            {
                progressControl_Search = new Common.Controls.ProgressControl();
                progressControl_Search.BackColor = Color.Transparent;
                progressHost = new ToolStripControlHost(progressControl_Search);
                statusLabel = new ToolStripLabel();
                statusLabel.BackColor = Color.Transparent;
                statusStrip1.Items.Add(progressHost);
                statusStrip1.Items.Add(statusLabel);
            }
            catch { }
        }

        private delegate void TypeDlgStatusLabel(string txt1);
        /// <summary>
        /// Sets the status strip text from any thread. Invoke blocks the calling thread until the
        /// UI thread has applied it.
        /// </summary>
        private void StatusLabel(string txt1)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeDlgStatusLabel d = new TypeDlgStatusLabel(StatusLabelInvoke);
                    this.Invoke(d, new object[] { txt1 });
                }
                else
                {
                    StatusLabelInvoke(txt1);
                }
            }
            catch { }
        }
        private void StatusLabelInvoke(string txt1)
        {
            try
            {
                statusLabel.Text = txt1;
            }
            catch { }
        }

        /// <summary>
        /// Custom-draws the button columns. The two text rows show only the background, so no
        /// button appears there. The Geometry row gets a button with a 16 px icon at
        /// pictureOffsetLeft, centred vertically; a 30 px cell places it 7 px down.
        /// </summary>
        private void dataGridView_Values_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex == (int)ColumsValues.Button) && e.RowIndex != -1)
                {
                    switch (e.RowIndex)
                    {
                        case (int)RowValues.ReferenceBallast:
                        case (int)RowValues.SensorAverageValue:
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Background);
                            e.Handled = true;
                            break;

                        default:
                            if ((e.RowIndex == (int)RowValues.Geometry) && (mode == TypeMode.Regulation))
                            {
                                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                                if (buttonImage != null)
                                {
                                    Point point = new Point(e.CellBounds.Location.X, e.CellBounds.Location.Y);
                                    point.X += this.pictureOffsetLeft;
                                    point.Y += (e.CellBounds.Height - 16) / 2;
                                    e.Graphics.DrawImage(buttonImage, point);
                                }
                                e.Handled = true;
                            }
                            break;

                    }
                }

                // The check column follows the same pattern, drawing the query image in the
                // Geometry row.
                if (flagGCheck && (e.ColumnIndex == (int)ColumsValues.ButtonCheck) && e.RowIndex != -1)
                {
                    switch (e.RowIndex)
                    {
                        case (int)RowValues.ReferenceBallast:
                        case (int)RowValues.SensorAverageValue:
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Background);
                            e.Handled = true;
                            break;

                        default:
                            if ((e.RowIndex == (int)RowValues.Geometry))
                            {
                                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                                if (buttonImage != null)
                                {
                                    Point point = new Point(e.CellBounds.Location.X, e.CellBounds.Location.Y);
                                    point.X += this.pictureOffsetLeft;
                                    point.Y += (e.CellBounds.Height - 16) / 2;
                                    e.Graphics.DrawImage(buttonQueryImage, point);
                                }
                                e.Handled = true;
                            }
                            break;

                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// The Geometry row's button opens the geometry dialog. When flagGCheck is set, its check
        /// button runs CheckGeometry.
        /// </summary>
        private void dataGridView_Values_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex == (int)ColumsValues.Button) && e.RowIndex != -1)
                {
                    if (e.RowIndex == (int)RowValues.Geometry)
                    {
                        this.StartMeasurementGeometry();
                    }
                }

                if (flagGCheck && (e.ColumnIndex == (int)ColumsValues.ButtonCheck) && e.RowIndex != -1)
                {
                    if (e.RowIndex == (int)RowValues.Geometry)
                    {
                        this.CheckGeometry();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows or hides the grids panel on each click.
        /// </summary>
        private void toolStripButton_ExtendedSettings_Click(object sender, EventArgs e)
        {
            try
            {
                showExtendedSettings = !showExtendedSettings;
                panel_Top.Visible = showExtendedSettings;
            }
            catch { }
        }

        private delegate void MsgBoxDelegate(string parText, string parCaption, MessageBoxButtons parButtons, MessageBoxIcon parIcon);

        private void MsgBox(string parText, string parCaption)
        {
            MsgBox(parText, parCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }
        /// <summary>
        /// From a non-UI thread the box is queued with BeginInvoke, and the caller continues
        /// without waiting for the user.
        /// </summary>
        private void MsgBox(string parText, string parCaption, MessageBoxButtons parButtons, MessageBoxIcon parIcon)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MsgBoxDelegate(MsgBox), new object[] { parText, parCaption, parButtons, parIcon });
                    return;
                }
                MessageBox.Show(parText, parCaption, parButtons, parIcon);
            }
            catch { }
        }

        /// <summary>
        /// Loads an image into the cache on first request and returns whether the id is now cached.
        /// A failed load is not remembered, so it is retried on every request.
        /// </summary>
        private bool AddImage(string parImageId)
        {
            bool ok1 = false;
            try
            {
                ok1 = imageList.ContainsKey(parImageId);
                if (!ok1)
                {
                    Image image = Common.Resource.GetBitmap(parImageId, "LibrarySyrovio");
                    if (image != null)
                    {
                        imageList.Add(parImageId, image);
                        ok1 = true;
                    }
                }
            }
            catch { }
            return ok1;
        }

        /// <summary>
        /// Returns the cached image, or null when it cannot be loaded.
        /// </summary>
        private Image GetImage(string parImageId)
        {
            Image image = null;
            try
            {
                if ((AddImage(parImageId)))
                {
                    image = imageList[parImageId];
                }
            }
            catch { }
            return image;
        }


        /// <summary>
        /// Reuses the unit's change manager if one is registered under its XML name. Otherwise it
        /// creates one and adds it to the unit, so later calls find it. Returns null without a
        /// unit.
        /// </summary>
        private ConfigurationChangeManger GetConfigurationChangeManger()
        {
            if (daliUnit != null)
            {
                ConfigurationChangeManger changeManager = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
                if (changeManager == null)
                {
                    changeManager = new ConfigurationChangeManger(daliUnit);
                    daliUnit.Add(changeManager);
                }
                return changeManager;
            }
            return null;
        }

        /// <summary>
        /// Disposes the designer components, then the form.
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
        /// Designer layout. It creates the controls and wires mouse down and up on the dim buttons,
        /// the cancel and measure clicks, the values grid's cell click and painting, the three tool
        /// buttons, and the form's Load and FormClosed events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(AppRegulationForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_Up = new System.Windows.Forms.Button();
            this.button_Down = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl_Comment = new System.Windows.Forms.TabControl();
            this.tabPage_Values = new System.Windows.Forms.TabPage();
            this.dataGridView_Values = new System.Windows.Forms.DataGridView();
            this.tabPage_Sensors = new System.Windows.Forms.TabPage();
            this.dataGridView_SensorValues = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_SetPoint = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ExtendedSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_OtherLightOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_OtherLightOn = new System.Windows.Forms.ToolStripButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl_Comment.SuspendLayout();
            this.tabPage_Values.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Values)).BeginInit();
            this.tabPage_Sensors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SensorValues)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(373, 12);
            this.button_Up.Margin = new System.Windows.Forms.Padding(4);
            this.button_Up.Name = "button_Up";
            this.button_Up.Size = new System.Drawing.Size(340, 166);
            this.button_Up.TabIndex = 0;
            this.button_Up.Text = "IDS_Up";
            this.button_Up.UseVisualStyleBackColor = true;
            this.button_Up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_DimUp_MouseDown);
            this.button_Up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_DimUp_MouseUp);
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(9, 12);
            this.button_Down.Margin = new System.Windows.Forms.Padding(4);
            this.button_Down.Name = "button_Down";
            this.button_Down.Size = new System.Drawing.Size(340, 166);
            this.button_Down.TabIndex = 1;
            this.button_Down.Text = "IDS_Down";
            this.button_Down.UseVisualStyleBackColor = true;
            this.button_Down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_DimDown_MouseDown);
            this.button_Down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_DimDown_MouseUp);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(373, 192);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(340, 42);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "IDS_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.panel_Top);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 27);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(743, 596);
            this.flowLayoutPanel1.TabIndex = 233;
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.Transparent;
            this.panel_Top.Controls.Add(this.groupBox1);
            this.panel_Top.Location = new System.Drawing.Point(4, 4);
            this.panel_Top.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(728, 327);
            this.panel_Top.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabControl_Comment);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(717, 311);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // tabControl_Comment
            // 
            this.tabControl_Comment.Controls.Add(this.tabPage_Values);
            this.tabControl_Comment.Controls.Add(this.tabPage_Sensors);
            this.tabControl_Comment.Location = new System.Drawing.Point(8, 23);
            this.tabControl_Comment.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl_Comment.Name = "tabControl_Comment";
            this.tabControl_Comment.SelectedIndex = 0;
            this.tabControl_Comment.Size = new System.Drawing.Size(703, 281);
            this.tabControl_Comment.TabIndex = 2;
            // 
            // tabPage_Values
            // 
            this.tabPage_Values.Controls.Add(this.dataGridView_Values);
            this.tabPage_Values.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Values.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Values.Name = "tabPage_Values";
            this.tabPage_Values.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Values.Size = new System.Drawing.Size(695, 252);
            this.tabPage_Values.TabIndex = 3;
            this.tabPage_Values.Text = "IDS_Values";
            this.tabPage_Values.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Values
            // 
            this.dataGridView_Values.AllowUserToAddRows = false;
            this.dataGridView_Values.AllowUserToDeleteRows = false;
            this.dataGridView_Values.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView_Values.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Values.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Values.Location = new System.Drawing.Point(4, 4);
            this.dataGridView_Values.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView_Values.Name = "dataGridView_Values";
            this.dataGridView_Values.Size = new System.Drawing.Size(687, 244);
            this.dataGridView_Values.TabIndex = 239;
            this.dataGridView_Values.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Values_CellClick);
            this.dataGridView_Values.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_Values_CellPainting);
            // 
            // tabPage_Sensors
            // 
            this.tabPage_Sensors.Controls.Add(this.dataGridView_SensorValues);
            this.tabPage_Sensors.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Sensors.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Sensors.Name = "tabPage_Sensors";
            this.tabPage_Sensors.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Sensors.Size = new System.Drawing.Size(695, 252);
            this.tabPage_Sensors.TabIndex = 0;
            this.tabPage_Sensors.Text = "IDS_Sensors";
            this.tabPage_Sensors.UseVisualStyleBackColor = true;
            // 
            // dataGridView_SensorValues
            // 
            this.dataGridView_SensorValues.AllowUserToAddRows = false;
            this.dataGridView_SensorValues.AllowUserToDeleteRows = false;
            this.dataGridView_SensorValues.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView_SensorValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SensorValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_SensorValues.Location = new System.Drawing.Point(4, 4);
            this.dataGridView_SensorValues.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView_SensorValues.Name = "dataGridView_SensorValues";
            this.dataGridView_SensorValues.Size = new System.Drawing.Size(687, 244);
            this.dataGridView_SensorValues.TabIndex = 233;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_Cancel);
            this.panel1.Controls.Add(this.button_SetPoint);
            this.panel1.Controls.Add(this.button_Down);
            this.panel1.Controls.Add(this.button_Up);
            this.panel1.Location = new System.Drawing.Point(4, 339);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(728, 242);
            this.panel1.TabIndex = 1;
            // 
            // button_SetPoint
            // 
            this.button_SetPoint.Location = new System.Drawing.Point(9, 192);
            this.button_SetPoint.Margin = new System.Windows.Forms.Padding(4);
            this.button_SetPoint.Name = "button_SetPoint";
            this.button_SetPoint.Size = new System.Drawing.Size(340, 42);
            this.button_SetPoint.TabIndex = 9;
            this.button_SetPoint.Text = "IDS_MeasureLightLevel";
            this.button_SetPoint.UseVisualStyleBackColor = true;
            this.button_SetPoint.Click += new System.EventHandler(this.button_SetPoint_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Location = new System.Drawing.Point(0, 623);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(743, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 235;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ExtendedSettings,
            this.toolStripButton_OtherLightOff,
            this.toolStripButton_OtherLightOn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(743, 27);
            this.toolStrip1.TabIndex = 236;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_ExtendedSettings
            // 
            this.toolStripButton_ExtendedSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ExtendedSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ExtendedSettings.Image")));
            this.toolStripButton_ExtendedSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ExtendedSettings.Name = "toolStripButton_ExtendedSettings";
            this.toolStripButton_ExtendedSettings.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_ExtendedSettings.ToolTipText = "IDS_ExtendedSettings";
            this.toolStripButton_ExtendedSettings.Click += new System.EventHandler(this.toolStripButton_ExtendedSettings_Click);
            // 
            // toolStripButton_OtherLightOff
            // 
            this.toolStripButton_OtherLightOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_OtherLightOff.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_OtherLightOff.Image")));
            this.toolStripButton_OtherLightOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_OtherLightOff.Name = "toolStripButton_OtherLightOff";
            this.toolStripButton_OtherLightOff.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_OtherLightOff.ToolTipText = "IDS_ExtendedSettings";
            this.toolStripButton_OtherLightOff.Click += new System.EventHandler(this.toolStripButton_OtherLightOff_Click);
            // 
            // toolStripButton_OtherLightOn
            // 
            this.toolStripButton_OtherLightOn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_OtherLightOn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_OtherLightOn.Image")));
            this.toolStripButton_OtherLightOn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_OtherLightOn.Name = "toolStripButton_OtherLightOn";
            this.toolStripButton_OtherLightOn.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton_OtherLightOn.Text = "toolStripButton1";
            this.toolStripButton_OtherLightOn.Click += new System.EventHandler(this.toolStripButton_OtherLightOn_Click);
            // 
            // AppRegulationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(743, 645);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppRegulationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IDS_AdjustRegulation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AppRegulationForm_FormClosed);
            this.Load += new System.EventHandler(this.AppRegulationForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabControl_Comment.ResumeLayout(false);
            this.tabPage_Values.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Values)).EndInit();
            this.tabPage_Sensors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SensorValues)).EndInit();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
