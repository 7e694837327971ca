/*
 * Provides a WinForms control for testing one selected DALI input on a connected unit: a button,
 * switch, presence sensor or light-sensor coupler. SetDaliUnit attaches the control to a unit. It
 * makes sure the unit holds an event monitor and a configuration change manager, and it listens
 * for the unit's "play" and "isOnline" changes. SetSelection resolves the chosen AppInput to an
 * InputChannel or a ControlInstance and listens for that object's "inputValue" and "lastSendEvent"
 * changes. The Check button either pushes a test configuration through a ChangeManagerAgentPorts
 * run or starts a background poll of the real input value, and the simulate buttons send
 * three-byte commands straight to the device's port. Change notifications come back through the
 * listener helpers into UpdateInputValue and UpdateInputEvent, which redraw the level bar and the
 * event label according to the test-mode flags.
 */
using Common;
using DaliCommunication;
using DaliControlDevice;
using DaliInputDevice;
using System;
using System.Threading;
using System.Windows.Forms;

namespace DaliApplication.Controls
{
    /// <summary>
    /// Hosts two tabs: a per-input "Device Test" page and an "Event Monitor" page. The selected
    /// input is held as an InputChannel, a ControlInstance, or both, and each handler below decides
    /// for itself which one it prefers when both are set.
    /// </summary>
    public class DeviceCheck_Input_Control : UserControl
    {
        private enum TypeAutoSelectionMode
        {
            Nothing,
            Button,
            Presence,
            LightSensor
        }

        /// <summary>
        /// Application model, passed on to the state sub-control and to the dialogs. The
        /// event-monitor button reads its daliUnit rather than the field below.
        /// </summary>
        private AppApplication application;

        /// <summary>
        /// Unit under test, assigned only through SetDaliUnit. Null means no unit, and every test
        /// path checks for that before touching hardware.
        /// </summary>
        private DaliUnit_BaseExtended daliUnit;

        /// <summary>
        /// Change manager taken from, or added to, the current unit. btn_CheckInput_Click does
        /// nothing while this is null.
        /// </summary>
        private ConfigurationChangeManger changeManagerPorts;

        /// <summary>
        /// Coupler search service of the current unit, used to highlight the physical coupler of
        /// the selected input.
        /// </summary>
        private SensorCouplerSearch sensorCouplerSearch;

        /// <summary>
        /// True while a value test is active. It gates the level bar in UpdateInputValue and
        /// disables the Check button so a second poll cannot be started.
        /// </summary>
        private bool testModeSingleInputValueEnabled;

        /// <summary>
        /// Picks how the value test is drawn: on/off at 0 or 100 for a switch, or a percentage for
        /// a light sensor.
        /// </summary>
        private bool testModeSingleInputValueEnabled_Switch;

        /// <summary>
        /// True while an event test is active. It gates the visibility of the event label in
        /// UpdateInputEvent.
        /// </summary>
        private bool testModeSingleInputEventEnabled;

        /// <summary>
        /// Set after SelectCoupler succeeds, so StopShowCoupler and CancelTest call into the search
        /// service only when a highlight is actually active.
        /// </summary>
        private bool modeSelectCoupler;

        /// <summary>
        /// Listener on the unit, created lazily on the first non-null SetDaliUnit and re-pointed
        /// with SingleConnect afterwards.
        /// </summary>
        public MessageListenerHelper messageListenerHelper_DaliUnit;

        private StringContainer messageFilterList_DaliUnit;

        /// <summary>
        /// Listener on the selected channel or control instance, created lazily in SetSelection and
        /// routed to DoChangeMessageEventHandler_Input.
        /// </summary>
        public MessageListenerHelper messageListenerHelper_Input;

        /// <summary>
        /// Current selection and the objects it resolved to. SetSelection is the only writer, and
        /// the change checks there compare against these fields.
        /// </summary>
        private AppInput selectAppInput;

        private InputChannel selectedInputChannel;

        private ControlInstance selectedControlInstance;

        /// <summary>
        /// Records that this control switched the unit's spy to signal-only, so the play-state
        /// handler can switch it off again.
        /// </summary>
        private bool spyEnabled;

        /// <summary>
        /// Thread-pool timer for the value poll. It is replaced and cleared only through
        /// Interlocked.Exchange in QueryInputValueStop.
        /// </summary>
        private System.Threading.Timer scanInputTimer;

        private System.ComponentModel.IContainer components;

        private DaliInputDevice.Controls.InputDeviceEventMonitorControl inputDeviceEventMonitorControl;

        private Button btn_CheckSingleInput;

        private BSE.Windows.Forms.ProgressBar progressBar_LightSensorlevel;

        private TabControl tabControl;

        private TabPage tabPage1;

        private TabPage tabPage3;

        private Common.Controls.LabelControl labelControl_Event;

        private Button button_SimulatePresence;

        private Common.Controls.EventButtonControl eventButtonControl_SimulateButton;

        private System.Windows.Forms.Timer timer;

        private Button btn_EnableEventMonitor;

        private Button btn_Show;

        private Common.Controls.LabelControl labelControl_ModeEventMonitor;

        private Common.Controls.LabelControl labelControl_InputName;

        private Common.Controls.LabelControl labelControl_SelectInput;

        private Common.Controls.ProgressControl progressControl;

        private Button button_Simulate_SwitchOff;

        private Button button_Simulate_SwitchOn;

        private DeviceCheck_StateBralatixVariable_Control deviceCheck_StateBralatixVariable_Control;

        private Button btn_CheckDaliConfiguration;

        public DeviceCheck_Input_Control()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's fixed button and label captions with localized resource strings
        /// when the control is first loaded.
        /// </summary>
        private void DeviceCheck_Input_Control_Load(object sender, EventArgs e)
        {
            eventButtonControl_SimulateButton.ButtonText = Common.Resource.GetString("IDS_B_SimulateButton");
            button_SimulatePresence.Text = Common.Resource.GetString("IDS_B_SimulateMotion");
            button_Simulate_SwitchOn.Text = Common.Resource.GetString("IDS_B_SimulateSwitchOn");
            button_Simulate_SwitchOff.Text = Common.Resource.GetString("IDS_B_SimulateSwitchOff");
            btn_EnableEventMonitor.Text = Common.Resource.GetString("IDS_L_StartTest");
            labelControl_InputName.Text = Common.Resource.GetString("IDS_L_Input");
        }

        /// <summary>
        /// Stores the application only when it differs from the current one; nothing else is
        /// refreshed here.
        /// </summary>
        public void SetApplication(AppApplication parApplication)
        {
            if (application != parApplication)
            {
                application = parApplication;
            }
        }

        /// <summary>
        /// Does nothing when the same unit is passed again. Otherwise the state sub-control is
        /// given the unit first, and then the local wiring is rebuilt for the new unit or torn down
        /// for null.
        /// </summary>
        public void SetDaliUnit(DaliUnit_BaseExtended parDaliUnit)
        {
            if (daliUnit != parDaliUnit)
            {
                deviceCheck_StateBralatixVariable_Control.SetDaliUnit(parDaliUnit);
                daliUnit = parDaliUnit;
                if (daliUnit != null)
                {
                    changeManagerPorts = GetConfigurationChangeManger();
                    // Reuses a monitor already stored on the unit, so attaching the same unit
                    // again never adds a second monitor.
                    InputDeviceEventMonitor inputDeviceEventMonitor = daliUnit.GetElementByXmlName("InputDeviceEventMonitor") as InputDeviceEventMonitor;
                    if (inputDeviceEventMonitor == null)
                    {
                        inputDeviceEventMonitor = new InputDeviceEventMonitor();
                        // A freshly created monitor has its light-sensor filter switched on before
                        // it is added to the unit.
                        inputDeviceEventMonitor.enableFilterAgainstLightSensor = true;
                        daliUnit.Add(inputDeviceEventMonitor, TypeMessageFilter.Nothing);
                    }
                    inputDeviceEventMonitor.SetDaliUnit(daliUnit);
                    inputDeviceEventMonitorControl.SetInputDeviceEventMonitor(inputDeviceEventMonitor);
                    sensorCouplerSearch = daliUnit.GetSensorCouplerSearch(false);
                    // The helper and filter list are built once. Later calls only move the
                    // existing helper to the new unit with SingleConnect.
                    if (messageListenerHelper_DaliUnit == null)
                    {
                        messageFilterList_DaliUnit = new StringContainer();
                        messageFilterList_DaliUnit.Add("play");
                        messageFilterList_DaliUnit.Add("isOnline");
                        messageListenerHelper_DaliUnit = new MessageListenerHelper(this, DoChangeMessageEventHandler_DaliUnit, "DeviceCheck_Input");
                    }
                    messageListenerHelper_DaliUnit.SingleConnect(daliUnit);
                }
                else
                {
                    // With no unit, the change manager and monitor binding are dropped, the
                    // coupler flag is cleared without calling the search service, and the
                    // event-monitor button is re-enabled.
                    changeManagerPorts = null;
                    inputDeviceEventMonitorControl.SetInputDeviceEventMonitor(null);
                    if (messageListenerHelper_DaliUnit != null)
                    {
                        messageListenerHelper_DaliUnit.SingleConnect(null);
                    }
                    modeSelectCoupler = false;
                    btn_EnableEventMonitor.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Stops any value poll. If a coupler is highlighted, it also cancels the selection through
        /// CancelSelectCoupler, whereas StopShowCoupler uses UnselectAllCoupler instead.
        /// </summary>
        public void CancelTest()
        {
            QueryInputValueStop();
            if (modeSelectCoupler)
            {
                modeSelectCoupler = false;
                if (sensorCouplerSearch != null)
                {
                    sensorCouplerSearch.CancelSelectCoupler();
                }
            }
        }

        /// <summary>
        /// On any "play" or "isOnline" change, the test buttons are re-evaluated, the value poll is
        /// stopped and the Check button state is refreshed. If the unit is now in play state, the
        /// coupler highlight, the event test and any spy mode this control started are also ended.
        /// </summary>
        private void DoChangeMessageEventHandler_DaliUnit(Common.ChangeMessage message)
        {
            if (message.type == TypeMessage.ChangeValue)
            {
                string name = message.name;
                if (name == "play" || name == "isOnline")
                {
                    UpdateSingleInputTest();
                    QueryInputValueStop();
                    UpdateInputValueControl();
                    bool flag = false;
                    // The flag becomes true only when a unit is attached and its play value is
                    // true. A change to offline therefore stops only the poll.
                    if (daliUnit != null && daliUnit.configurationBinary.play.Wert)
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        StopShowCoupler();
                        btn_EnableEventMonitor.Enabled = true;
                        testModeSingleInputEventEnabled = false;
                        UpdateInputEvent();
                        if (spyEnabled)
                        {
                            spyEnabled = false;
                            daliUnit.daliUnitProperties.SpyOff();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Routes "inputValue" to the level bar and "lastSendEvent" to the event label, and ignores
        /// every other change name.
        /// </summary>
        private void DoChangeMessageEventHandler_Input(Common.ChangeMessage message)
        {
            if (message.type == TypeMessage.ChangeValue)
            {
                string name = message.name;
                if (!(name == "inputValue"))
                {
                    if (!(name == "lastSendEvent"))
                    {
                        return;
                    }
                }
                else
                {
                    UpdateInputValue();
                    return;
                }
                UpdateInputEvent();
            }
        }

        /// <summary>
        /// Runs only when the AppInput object itself changes. If the new input resolves to the same
        /// channel and instance as before, listeners and test modes are left as they are, and only
        /// the sub-control and the displays are refreshed.
        /// </summary>
        public void SetSelection(AppInput parAppInput)
        {
            InputChannel inputChannel = null;
            if (selectAppInput != parAppInput)
            {
                selectAppInput = parAppInput;
                if (selectAppInput != null)
                {
                    // An AppInput may resolve to a channel, a control instance, both, or neither.
                    // Each case is handled below.
                    inputChannel = parAppInput.RealInputChannel;
                    ControlInstance controlInstance = parAppInput.RealControlInstance;
                    if (selectedInputChannel != inputChannel || selectedControlInstance != controlInstance)
                    {
                        selectedInputChannel = inputChannel;
                        selectedControlInstance = controlInstance;
                        // When neither object is resolved, the input listener is disconnected, but
                        // the test flags and the Show button are still reset below.
                        if (selectedInputChannel != null || selectedControlInstance != null)
                        {
                            StopShowCoupler();
                            if (messageListenerHelper_Input == null)
                            {
                                messageFilterList_DaliUnit = new StringContainer();
                                messageFilterList_DaliUnit.Add("inputValue");
                                messageListenerHelper_Input = new MessageListenerHelper(this, DoChangeMessageEventHandler_Input, "DeviceCheck_Input");
                            }
                            // The channel wins when both exist, for both the listener target and
                            // the displayed title.
                            if (selectedInputChannel != null)
                            {
                                messageListenerHelper_Input.SingleConnect(selectedInputChannel);
                                labelControl_SelectInput.Text = selectedInputChannel.TitelFull.Text;
                            }
                            else
                            {
                                messageListenerHelper_Input.SingleConnect(selectedControlInstance);
                                labelControl_SelectInput.Text = selectedControlInstance.TitelFull.Text;
                            }
                            UpdateInputValue();
                        }
                        else if (messageListenerHelper_Input != null)
                        {
                            messageListenerHelper_Input.Disconnect();
                        }
                        // Any change of resolved objects ends running value and event tests, so a
                        // poll never keeps reading a device that is no longer selected.
                        QueryInputValueStop();
                        testModeSingleInputValueEnabled = false;
                        testModeSingleInputEventEnabled = false;
                        string xmlName = selectAppInput.XmlName;
                        // Show is offered only for PIR and light-sensor couplers, which are the
                        // two types that GetPirPartFromActualSelectItem can map to a PIR part.
                        if (xmlName == "AppInput_CouplerPir" || xmlName == "AppInput_CouplerLightSensor")
                        {
                            btn_Show.Enabled = true;
                        }
                        else
                        {
                            btn_Show.Enabled = false;
                        }
                    }
                    deviceCheck_StateBralatixVariable_Control.SetData(application, selectAppInput);
                }
                else
                {
                    // Clearing the selection resets the state from the top: event test off,
                    // resolved objects null, highlight removed, poll stopped, listener
                    // disconnected and sub-control emptied.
                    testModeSingleInputEventEnabled = false;
                    selectedInputChannel = null;
                    selectedControlInstance = null;
                    StopShowCoupler();
                    QueryInputValueStop();
                    labelControl_SelectInput.Text = string.Empty;
                    if (messageListenerHelper_Input != null)
                    {
                        messageListenerHelper_Input.Disconnect();
                    }
                    deviceCheck_StateBralatixVariable_Control.SetData();
                }
                // Runs for both a new selection and a cleared one, so buttons, the level bar and
                // the event label always match the current selection.
                UpdateSingleInputTest();
                UpdateInputValueControl();
                UpdateInputEvent();
            }
        }

        /// <summary>
        /// Hides every test button first, then shows the ones for the selected type. This happens
        /// only when the unit is online with line voltage, an object is resolved, and the input
        /// family is Dali. A light-sensor coupler gets only the Check button.
        /// </summary>
        private void UpdateSingleInputTest()
        {
            eventButtonControl_SimulateButton.Visible = false;
            button_SimulatePresence.Visible = false;
            btn_CheckSingleInput.Visible = false;
            button_Simulate_SwitchOn.Visible = false;
            button_Simulate_SwitchOff.Visible = false;
            btn_CheckDaliConfiguration.Visible = false;

            if (daliUnit != null && daliUnit.IsOnline() && daliUnit.daliUnitProperties.lineVoltage.Wert &&
                selectAppInput != null && (selectedInputChannel != null || selectedControlInstance != null) &&
                selectAppInput.InputFamily == AppInput.TypeInputFamily.Dali)
            {
                btn_CheckSingleInput.Visible = true;
                switch (selectAppInput.XmlName)
                {
                    case "AppInput_CouplerButton":
                        eventButtonControl_SimulateButton.Visible = true;
                        // "Check DALI configuration" additionally needs the input to be activated,
                        // in use, and backed by a control instance.
                        if (selectAppInput.activated.Wert && selectAppInput.IsUsed && selectAppInput.RealControlInstance != null)
                        {
                            btn_CheckDaliConfiguration.Visible = true;
                        }
                        break;
                    case "AppInput_CouplerSwitch":
                        button_Simulate_SwitchOn.Visible = true;
                        button_Simulate_SwitchOff.Visible = true;
                        break;
                    case "AppInput_CouplerPir":
                        button_SimulatePresence.Visible = true;
                        if (selectAppInput.activated.Wert && selectAppInput.IsUsed && selectAppInput.RealControlInstance != null)
                        {
                            btn_CheckDaliConfiguration.Visible = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// For button and PIR inputs, builds a list of parameter writes with the test values shown
        /// and starts an event test. For switch and light-sensor inputs, it starts the value poll
        /// instead. If both a channel and an instance are resolved, the instance list replaces the
        /// channel list. Any other type returns before the event label is cleared.
        /// </summary>
        private void btn_CheckInput_Click(object sender, EventArgs e)
        {
            if (daliUnit != null && changeManagerPorts != null)
            {
                StopShowCoupler();
                ChangeItemContainer changeItemContainer = null;
                if (daliUnit != null && daliUnit.IsOnline() && daliUnit.daliUnitProperties.lineVoltage.Wert)
                {
                    if (selectAppInput != null && (selectedInputChannel != null || selectedControlInstance != null))
                    {
                        switch (selectAppInput.XmlName)
                        {
                            case "AppInput_CouplerButton":
                                if (selectedInputChannel != null)
                                {
                                    changeItemContainer = new ChangeItemContainer();
                                    // Channel-based button: two writes on the input channel.
                                    changeItemContainer.Add(new ChangeItem(selectedInputChannel, "signalMode", 1));
                                    changeItemContainer.Add(new ChangeItem(selectedInputChannel, "configurationId", 73));
                                    testModeSingleInputEventEnabled = true;
                                }
                                if (selectedControlInstance != null)
                                {
                                    // Instance-based button: four writes on the control instance,
                                    // using the event scheme, filter and timing values listed.
                                    changeItemContainer = new ChangeItemContainer();
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "signalMode", 1));
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "eventScheme", 2));
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "eventFilter", 92));
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "p301_tShort", 25));
                                    testModeSingleInputEventEnabled = true;
                                }
                                break;
                            case "AppInput_CouplerSwitch":
                                QueryInputValueStart();
                                testModeSingleInputValueEnabled = true;
                                testModeSingleInputValueEnabled_Switch = true;
                                break;
                            case "AppInput_CouplerPir":
                                if (selectedInputChannel != null)
                                {
                                    // Channel-based PIR: the same two parameter names as the
                                    // button, with a configurationId of 1.
                                    changeItemContainer = new ChangeItemContainer();
                                    changeItemContainer.Add(new ChangeItem(selectedInputChannel, "signalMode", 1));
                                    changeItemContainer.Add(new ChangeItem(selectedInputChannel, "configurationId", 1));
                                    testModeSingleInputEventEnabled = true;
                                }
                                if (selectedControlInstance != null)
                                {
                                    // Instance-based PIR: event scheme and filter, plus the three
                                    // hold, dead-time and report timer values listed.
                                    changeItemContainer = new ChangeItemContainer();
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "signalMode", 1));
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "eventScheme", 2));
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "eventFilter", 13));
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "p303_TimerHold", 1));
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "p303_TimerDeadtime", 20));
                                    changeItemContainer.Add(new ChangeItem(selectedControlInstance, "p303_TimerReport", 0));
                                    testModeSingleInputEventEnabled = true;
                                }
                                break;
                            case "AppInput_CouplerLightSensor":
                                QueryInputValueStart();
                                testModeSingleInputValueEnabled = true;
                                testModeSingleInputValueEnabled_Switch = false;
                                break;
                            default:
                                return;
                        }
                        // Only the button and PIR branches create a list. The poll branches reach
                        // the clear and refresh steps below without starting a change run.
                        if (changeItemContainer != null && changeItemContainer.Count > 0)
                        {
                            // The agent is sized to the unit's port count, and the whole list is
                            // placed at slot 0. CheckInput_ChangeResult is called when the run
                            // ends.
                            ChangeManagerAgentPorts changeManagerAgentPorts = new ChangeManagerAgentPorts(daliUnit.PortSize, null);
                            changeManagerAgentPorts.AddChangeItemContainer(0, changeItemContainer);
                            changeManagerAgentPorts.InitChangeAction(changeManagerPorts, null, 0, CheckInput_ChangeResult);
                            changeManagerAgentPorts.StartChangeAction();
                        }
                    }
                    // Clears the last recorded event so the label starts grey and turns green only
                    // on a new event.
                    ClearInputEvent();
                    UpdateInputValue();
                }
            }
        }

        /// <summary>
        /// Ignores the cancel flag and the errors. After the configuration run, it switches the
        /// unit's spy to signal-only unless spy is already active. For example, a valid spy value
        /// of 0 or an invalid spy value triggers SpyOnlySignal, while a value of 2 leaves it
        /// unchanged.
        /// </summary>
        public void CheckInput_ChangeResult(bool parCancel, ErrorContainer parErrorContainer)
        {
            bool flag = false;
            if (daliUnit != null && daliUnit.daliUnitProperties != null)
            {
                if (daliUnit.daliUnitProperties.spy.Valid)
                {
                    if (daliUnit.daliUnitProperties.spy.Wert < 1)
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    daliUnit.daliUnitProperties.SpyOnlySignal();
                    spyEnabled = true;
                }
            }

        }

        private void DlgReceiveDaliItem(DaliItem parDaliItem)
        {
        }

        /// <summary>
        /// Clears the last event of the channel, or of the instance when there is no channel, and
        /// redraws the label. With nothing selected it does nothing.
        /// </summary>
        private void ClearInputEvent()
        {
            if (selectedInputChannel != null)
            {
                selectedInputChannel.lastSendEvent.Clear();
                UpdateInputEvent();
            }
            else if (selectedControlInstance != null)
            {
                selectedControlInstance.lastSendEvent.Clear();
                UpdateInputEvent();
            }
        }

        /// <summary>
        /// Shows the event label only during an event test. The label is green when a last event is
        /// valid and grey and empty otherwise. An event title is written only for button and switch
        /// inputs, so a PIR event shows as a green empty label. When both objects hold events, the
        /// instance is checked last and its text is the one kept.
        /// </summary>
        private void UpdateInputEvent()
        {
            if (testModeSingleInputEventEnabled && (selectedInputChannel != null || selectedControlInstance != null))
            {
                bool flag = false;
                if (selectedInputChannel != null && selectedInputChannel.lastSendEvent.Valid)
                {
                    flag = true;
                    if (selectAppInput != null && (selectAppInput.XmlName == "AppInput_CouplerButton" || selectAppInput.XmlName == "AppInput_CouplerSwitch"))
                    {
                        labelControl_Event.Text = InputDeviceEventMonitor.GetEventTitelSyrovioInputDevice(1, selectedInputChannel.lastSendEvent.Wert);
                    }
                    else
                    {
                        labelControl_Event.Text = string.Empty;
                    }
                }
                if (selectedControlInstance != null && selectedControlInstance.lastSendEvent.Valid)
                {
                    flag = true;
                    if (selectAppInput != null && (selectAppInput.XmlName == "AppInput_CouplerButton" || selectAppInput.XmlName == "AppInput_CouplerSwitch"))
                    {
                        labelControl_Event.Text = InputDeviceEventMonitor.GetEventTitelControlDevice(1, selectedControlInstance.lastSendEvent.Wert);
                    }
                    else
                    {
                        labelControl_Event.Text = string.Empty;
                    }
                }
                if (flag)
                {
                    labelControl_Event.SaveBackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    labelControl_Event.Text = string.Empty;
                    labelControl_Event.SaveBackColor = System.Drawing.Color.DarkGray;
                }
                labelControl_Event.Visible = true;
            }
            else
            {
                labelControl_Event.Visible = false;
            }
        }

        /// <summary>
        /// Clicking the event label resets it, so the user can wait for the next event.
        /// </summary>
        private void labelControl_Event_Click(object sender, EventArgs e)
        {
            ClearInputEvent();
        }

        /// <summary>
        /// Enables Check only when the resolved object has a device behind it and no value poll is
        /// running. It then refreshes both displays.
        /// </summary>
        private void UpdateInputValueControl()
        {
            bool enabled = false;
            if (((selectAppInput != null && selectedInputChannel != null && selectedInputChannel.inputDevice != null) || (selectedControlInstance != null && selectedControlInstance.controlDevice != null)) && !testModeSingleInputValueEnabled)
            {
                enabled = true;
            }
            btn_CheckSingleInput.Enabled = enabled;
            UpdateInputEvent();
            UpdateInputValue();
        }

        /// <summary>
        /// Starts the poll with a first tick after 10 ms and a tick every 1000 ms after that. A
        /// running timer is kept rather than replaced. Without a device, it stops instead and
        /// clears the flag.
        /// </summary>
        private void QueryInputValueStart()
        {
            if ((selectedInputChannel != null && selectedInputChannel.inputDevice != null) || (selectedControlInstance != null && selectedControlInstance.controlDevice != null))
            {
                testModeSingleInputValueEnabled = true;
                if (scanInputTimer == null)
                {
                    scanInputTimer = new System.Threading.Timer(DlgScanInputTimer, null, 10, 1000);
                }
            }
            else
            {
                QueryInputValueStop();
                testModeSingleInputValueEnabled = false;
            }
            UpdateInputValueControl();
        }

        /// <summary>
        /// Runs on a thread-pool thread. The selection fields are copied into locals first, so a
        /// concurrent SetSelection cannot null them between the check and the use. Unlike the UI
        /// code, this tick prefers the control instance over the channel. Each tick starts a new
        /// ScanManager_Base that reads "realInputValue" over the device's port.
        /// </summary>
        private void DlgScanInputTimer(object state)
        {
            ControlInstance controlInstance = selectedControlInstance;
            InputChannel inputChannel = selectedInputChannel;
            if (controlInstance != null && controlInstance.controlDevice != null)
            {
                ScanManager_Base scanManager_Base = new ScanManager_Base(controlInstance, controlInstance.controlDevice.DaliPort, "realInputValue");
                scanManager_Base.Start();
            }
            else if (inputChannel != null && inputChannel.inputDevice != null)
            {
                ScanManager_Base scanManager_Base2 = new ScanManager_Base(inputChannel, inputChannel.inputDevice.DaliPort, "realInputValue");
                scanManager_Base2.Start();
            }
            else QueryInputValueStop();
        }

        /// <summary>
        /// Interlocked.Exchange lets the UI thread and a timer tick stop the poll at the same time
        /// while the timer is disposed only once. Calling it when nothing is running only clears
        /// the flag.
        /// </summary>
        private void QueryInputValueStop()
        {
            System.Threading.Timer oldScanInputTimer = Interlocked.Exchange(ref scanInputTimer, null);
            if (oldScanInputTimer != null)
            {
                oldScanInputTimer.Dispose();
            }
            testModeSingleInputValueEnabled = false;
        }

        /// <summary>
        /// In switch mode, a value of 0 shows Off at 0 and any other value shows On at 100. In
        /// sensor mode, the percentage text is shown and the bar uses the rounded percentage, for
        /// example 47.6 becomes 48. When both objects are set, the instance is written last and
        /// wins.
        /// </summary>
        private void UpdateInputValue()
        {
            if (testModeSingleInputValueEnabled && (selectedInputChannel != null || selectedControlInstance != null))
            {
                if (testModeSingleInputValueEnabled_Switch)
                {
                    if (selectedInputChannel != null)
                    {
                        if (selectedInputChannel.inputValue.Wert == 0)
                        {
                            progressBar_LightSensorlevel.Text = Common.Resource.GetString("IDS_Off");
                            progressBar_LightSensorlevel.Value = 0;
                        }
                        else
                        {
                            progressBar_LightSensorlevel.Text = Common.Resource.GetString("IDS_On");
                            progressBar_LightSensorlevel.Value = 100;
                        }
                    }
                    if (selectedControlInstance != null)
                    {
                        if (selectedControlInstance.inputValue.Wert == 0)
                        {
                            progressBar_LightSensorlevel.Text = Common.Resource.GetString("IDS_Off");
                            progressBar_LightSensorlevel.Value = 0;
                        }
                        else
                        {
                            progressBar_LightSensorlevel.Text = Common.Resource.GetString("IDS_On");
                            progressBar_LightSensorlevel.Value = 100;
                        }
                    }
                }
                else
                {
                    if (selectedInputChannel != null)
                    {
                        progressBar_LightSensorlevel.Text = selectedInputChannel.RealInputValueProzent;
                        progressBar_LightSensorlevel.Value = (int)Math.Round(selectedInputChannel.RealInputValueProzentDouble, 0);
                    }
                    if (selectedControlInstance != null)
                    {
                        progressBar_LightSensorlevel.Text = selectedControlInstance.RealInputValueProzent;
                        progressBar_LightSensorlevel.Value = (int)Math.Round(selectedControlInstance.RealInputValueProzentDouble, 0);
                    }
                }
                progressBar_LightSensorlevel.Visible = true;
            }
            else
            {
                progressBar_LightSensorlevel.Text = string.Empty;
                progressBar_LightSensorlevel.Value = 0;
                progressBar_LightSensorlevel.Visible = false;
            }
        }

        /// <summary>
        /// Sends a simulated button event of value wert. For a channel, the command bytes are the
        /// device high byte, the channel number and wert. For a control instance, the second byte
        /// is the channel shifted left by two with bit 7 set, for example channel 3 gives 12 | 128
        /// = 140. In that case wert is mapped 4 to 9, 7 to 12, and anything else to 2.
        /// </summary>
        private void eventButtonControl_SimulateButton_OnButtonEvent(object sender, byte wert)
        {
            if (daliUnit != null && daliUnit.IsOnline() && daliUnit.daliUnitProperties.lineVoltage.Wert && selectAppInput != null && selectAppInput.XmlName == "AppInput_CouplerButton")
            {
                if (selectedInputChannel != null)
                {
                    DaliSequence daliSequence = new DaliSequence();
                    daliSequence.AddThreeByteCommand(selectedInputChannel.inputDevice.HighByte, selectedInputChannel.channel.Wert, wert);
                    selectedInputChannel.inputDevice.DaliPort.SendSequence(daliSequence);
                    // An informational message is shown whenever the unit is not in play state,
                    // after the command has already been sent.
                    if (!daliUnit.configurationBinary.play.Wert)
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.GetString("IDS_I_SimulationEventsRunState"));
                    }
                }
                if (selectedControlInstance != null)
                {
                    byte parB;
                    switch (wert)
                    {
                    case 4:
                        parB = 9;
                        break;
                    case 7:
                        parB = 12;
                        break;
                    default:
                        parB = 2;
                        break;
                    }
                    // The control-device path builds its sequence with the true constructor
                    // argument, unlike the input-device path above.
                    DaliSequence daliSequence2 = new DaliSequence(true);
                    daliSequence2.AddThreeByteCommand(selectedControlInstance.controlDevice.HighByte, (byte)((selectedControlInstance.channel.Wert << 2) | 128), parB);
                    selectedControlInstance.controlDevice.DaliPort.SendSequence(daliSequence2);
                    if (!daliUnit.configurationBinary.play.Wert)
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.GetString("IDS_I_SimulationEventsRunState"));
                    }
                }
            }
        }

        /// <summary>
        /// Simulates presence by sending value 1 to a channel, or, when there is no channel, value
        /// 9 to the instance address built as channel &lt;&lt; 2 | 128.
        /// </summary>
        private void button_SimulatePresence_Click(object sender, EventArgs e)
        {
            if (daliUnit != null && daliUnit.IsOnline() && daliUnit.daliUnitProperties.lineVoltage.Wert && selectAppInput != null && selectAppInput.XmlName == "AppInput_CouplerPir")
            {
                if (selectedInputChannel != null)
                {
                    DaliSequence daliSequence = new DaliSequence();
                    daliSequence.AddThreeByteCommand(selectedInputChannel.inputDevice.HighByte, selectedInputChannel.channel.Wert, 1);
                    selectedInputChannel.inputDevice.DaliPort.SendSequence(daliSequence);
                    if (!daliUnit.configurationBinary.play.Wert)
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.GetString("IDS_I_SimulationEventsRunState"));
                    }
                }
                else if (selectedControlInstance != null)
                {
                    DaliSequence daliSequence2 = new DaliSequence(true);
                    byte parB = (byte)((selectedControlInstance.channel.Wert << 2) | 128);
                    daliSequence2.AddThreeByteCommand(selectedControlInstance.controlDevice.HighByte, parB, 9);
                    selectedControlInstance.controlDevice.DaliPort.SendSequence(daliSequence2);
                    if (!daliUnit.configurationBinary.play.Wert)
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.GetString("IDS_I_SimulationEventsRunState"));
                    }
                }
            }
        }

        /// <summary>
        /// Sends value 10 to a switch channel. When no channel is resolved, the instance path sends
        /// value 1 without checking the input type.
        /// </summary>
        private void button_Simulate_SwitchOn_Click(object sender, EventArgs e)
        {
            if (daliUnit != null && daliUnit.IsOnline() && daliUnit.daliUnitProperties.lineVoltage.Wert)
            {
                if (selectAppInput != null && selectedInputChannel != null)
                {
                    if (selectAppInput.XmlName == "AppInput_CouplerSwitch")
                    {
                        DaliSequence daliSequence = new DaliSequence();
                        daliSequence.AddThreeByteCommand(selectedInputChannel.inputDevice.HighByte, selectedInputChannel.channel.Wert, 10);
                        selectedInputChannel.inputDevice.DaliPort.SendSequence(daliSequence);
                        if (!daliUnit.configurationBinary.play.Wert)
                        {
                            System.Windows.Forms.MessageBox.Show(Common.Resource.GetString("IDS_I_SimulationEventsRunState"));
                        }
                    }
                }
                else if (selectedControlInstance != null)
                {
                    DaliSequence daliSequence2 = new DaliSequence(true);
                    daliSequence2.AddThreeByteCommand(selectedControlInstance.controlDevice.HighByte, (byte)((selectedControlInstance.channel.Wert << 2) | 128), 1);
                    selectedControlInstance.controlDevice.DaliPort.SendSequence(daliSequence2);
                    if (!daliUnit.configurationBinary.play.Wert)
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.GetString("IDS_I_SimulationEventsRunState"));
                    }
                }
            }
        }

        /// <summary>
        /// The off counterpart of the switch-on handler: value 9 for a channel, or value 0 for the
        /// instance address.
        /// </summary>
        private void button_Simulate_SwitchOff_Click(object sender, EventArgs e)
        {
            if (daliUnit != null && daliUnit.IsOnline() && daliUnit.daliUnitProperties.lineVoltage.Wert)
            {
                if (selectAppInput != null && selectedInputChannel != null)
                {
                    if (selectAppInput.XmlName == "AppInput_CouplerSwitch")
                    {
                        DaliSequence daliSequence = new DaliSequence();
                        daliSequence.AddThreeByteCommand(selectedInputChannel.inputDevice.HighByte, selectedInputChannel.channel.Wert, 9);
                        selectedInputChannel.inputDevice.DaliPort.SendSequence(daliSequence);
                        if (!daliUnit.configurationBinary.play.Wert)
                        {
                            System.Windows.Forms.MessageBox.Show(Common.Resource.GetString("IDS_I_SimulationEventsRunState"));
                        }
                    }
                }
                else if (selectedControlInstance != null)
                {
                    DaliSequence daliSequence2 = new DaliSequence(true);
                    daliSequence2.AddThreeByteCommand(selectedControlInstance.controlDevice.HighByte, (byte)((selectedControlInstance.channel.Wert << 2) | 128), 0);
                    selectedControlInstance.controlDevice.DaliPort.SendSequence(daliSequence2);
                    if (!daliUnit.configurationBinary.play.Wert)
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.GetString("IDS_I_SimulationEventsRunState"));
                    }
                }
            }
        }

        /// <summary>
        /// Opens the configuration check dialog modally for the current application and input.
        /// </summary>
        private void btn_CheckDaliConfiguration_Click(object sender, EventArgs e)
        {
            DaliApplication.Forms.TestDali2SensorForm testDali2SensorForm = new DaliApplication.Forms.TestDali2SensorForm();
            testDali2SensorForm.SetData(application, selectAppInput);
            testDali2SensorForm.ShowDialog();
        }

        private void btn_Show_Click(object sender, EventArgs e)
        {
            ShowActualSelectCoupler();
        }

        /// <summary>
        /// For a channel-based input, highlights the channel of the related PIR part, so a light
        /// sensor shows its sibling PIR coupler. For an instance-based input, the instance itself
        /// is highlighted. The flag is set only when a selection call was made.
        /// </summary>
        private void ShowActualSelectCoupler()
        {
            if (selectAppInput != null)
            {
                if (selectAppInput.RealInputChannel != null)
                {
                    AppInput_CouplerPir pirPartFromActualSelectItem = GetPirPartFromActualSelectItem();
                    if (pirPartFromActualSelectItem != null)
                    {
                        InputChannel realInputChannel = pirPartFromActualSelectItem.RealInputChannel;
                        if (realInputChannel != null && realInputChannel.inputDevice != null && sensorCouplerSearch != null)
                        {
                            sensorCouplerSearch.SelectCoupler(realInputChannel);
                            modeSelectCoupler = true;
                        }
                    }
                }
                else if (selectAppInput.RealControlInstance != null && sensorCouplerSearch != null)
                {
                    sensorCouplerSearch.SelectCoupler(selectAppInput.RealControlInstance);
                    modeSelectCoupler = true;
                }
            }
        }

        /// <summary>
        /// Removes every coupler highlight, but only if this control started one.
        /// </summary>
        private void StopShowCoupler()
        {
            if (modeSelectCoupler)
            {
                modeSelectCoupler = false;
                if (sensorCouplerSearch != null)
                {
                    sensorCouplerSearch.UnselectAllCoupler();
                }
            }
        }

        /// <summary>
        /// Returns the selection itself for a PIR. For a light sensor, it finds the coupler title
        /// of the channel's device and walks its channel titles from index 0 until the lookup
        /// returns null. It returns the PIR AppInput of the first title whose deviceType is 2, and
        /// null in every other case.
        /// </summary>
        private AppInput_CouplerPir GetPirPartFromActualSelectItem()
        {
            if (selectAppInput is AppInput_CouplerPir)
            {
                return selectAppInput as AppInput_CouplerPir;
            }
            if (selectAppInput is AppInput_CouplerLightSensor appInput_CouplerLightSensor)
            {
                InputChannel realInputChannel = appInput_CouplerLightSensor.RealInputChannel;
                if (realInputChannel != null && realInputChannel.inputDevice != null)
                {
                    DeviceTitel deviceTitelByDeviceClass = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, realInputChannel.inputDevice, 0);
                    if (deviceTitelByDeviceClass != null)
                    {
                        int index = 0;
                        while (true)
                        {
                            DeviceTitel deviceTitelUserByDeviceClass = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, deviceTitelByDeviceClass, index);
                            if (deviceTitelUserByDeviceClass == null)
                            {
                                break;
                            }
                            if (deviceTitelUserByDeviceClass.deviceType.Wert == 2)
                            {
                                return deviceTitelUserByDeviceClass.UserGetElementByXmlName("AppInput_CouplerPir") as AppInput_CouplerPir;
                            }
                            index++;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Works only when the application's unit is online. It opens the naming dialog modally for
        /// Button and Movement inputs with byte.MaxValue as the second argument. Afterwards, if spy
        /// is below 1, it enables signal-only spy and records that in spyEnabled.
        /// </summary>
        private void btn_EnableEventMonitor_Click(object sender, EventArgs e)
        {
            if (application.daliUnit != null && application.daliUnit.IsOnline())
            {
                DaliApplication.Forms.NamingInputConfigDelayForm namingInputConfigDelayForm = new DaliApplication.Forms.NamingInputConfigDelayForm();
                namingInputConfigDelayForm.SetData(application, byte.MaxValue, DaliApplication.Forms.TypeInputSingleType.Button | DaliApplication.Forms.TypeInputSingleType.Movement, null, true);
                namingInputConfigDelayForm.ShowDialog();
                if (application.daliUnit.daliUnitProperties.spy.Wert < 1)
                {
                    spyEnabled = true;
                    daliUnit.daliUnitProperties.SpyOnlySignal();
                }
            }
        }

        /// <summary>
        /// Looks up the change manager stored on the unit and creates and adds one if none exists,
        /// so one instance is shared per unit. Returns null with no unit.
        /// </summary>
        private ConfigurationChangeManger GetConfigurationChangeManger()
        {
            if (daliUnit != null)
            {
                ConfigurationChangeManger configurationChangeManger = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
                if (configurationChangeManger == null)
                {
                    configurationChangeManger = new ConfigurationChangeManger(daliUnit);
                    daliUnit.Add(configurationChangeManger);
                }
                return configurationChangeManger;
            }
            return null;
        }

        /// <summary>
        /// Disposes the designer container, which owns the Forms timer, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs and wires the button, label and load handlers. The three simulate
        /// controls share the position at y=253, and Switch Off shares y=314 with the configuration
        /// check. UpdateSingleInputTest shows at most one control at each position for a given
        /// input type.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_CheckSingleInput = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.deviceCheck_StateBralatixVariable_Control = new DeviceCheck_StateBralatixVariable_Control();
            this.button_Simulate_SwitchOff = new System.Windows.Forms.Button();
            this.labelControl_SelectInput = new Common.Controls.LabelControl();
            this.labelControl_InputName = new Common.Controls.LabelControl();
            this.btn_Show = new System.Windows.Forms.Button();
            this.labelControl_Event = new Common.Controls.LabelControl();
            this.progressBar_LightSensorlevel = new BSE.Windows.Forms.ProgressBar();
            this.button_Simulate_SwitchOn = new System.Windows.Forms.Button();
            this.button_SimulatePresence = new System.Windows.Forms.Button();
            this.eventButtonControl_SimulateButton = new Common.Controls.EventButtonControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.progressControl = new Common.Controls.ProgressControl();
            this.btn_EnableEventMonitor = new System.Windows.Forms.Button();
            this.inputDeviceEventMonitorControl = new DaliInputDevice.Controls.InputDeviceEventMonitorControl();
            this.labelControl_ModeEventMonitor = new Common.Controls.LabelControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btn_CheckDaliConfiguration = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_CheckSingleInput
            // 
            this.btn_CheckSingleInput.Location = new System.Drawing.Point(6, 122);
            this.btn_CheckSingleInput.Name = "btn_CheckSingleInput";
            this.btn_CheckSingleInput.Size = new System.Drawing.Size(166, 44);
            this.btn_CheckSingleInput.TabIndex = 17;
            this.btn_CheckSingleInput.Text = "Check";
            this.btn_CheckSingleInput.UseVisualStyleBackColor = true;
            this.btn_CheckSingleInput.Click += new System.EventHandler(this.btn_CheckInput_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Location = new System.Drawing.Point(4, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(450, 615);
            this.tabControl.TabIndex = 21;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btn_CheckDaliConfiguration);
            this.tabPage1.Controls.Add(this.deviceCheck_StateBralatixVariable_Control);
            this.tabPage1.Controls.Add(this.button_Simulate_SwitchOff);
            this.tabPage1.Controls.Add(this.labelControl_SelectInput);
            this.tabPage1.Controls.Add(this.labelControl_InputName);
            this.tabPage1.Controls.Add(this.btn_Show);
            this.tabPage1.Controls.Add(this.btn_CheckSingleInput);
            this.tabPage1.Controls.Add(this.labelControl_Event);
            this.tabPage1.Controls.Add(this.progressBar_LightSensorlevel);
            this.tabPage1.Controls.Add(this.button_SimulatePresence);
            this.tabPage1.Controls.Add(this.eventButtonControl_SimulateButton);
            this.tabPage1.Controls.Add(this.button_Simulate_SwitchOn);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(442, 589);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Device Test";
            // 
            // deviceCheck_StateBralatixVariable_Control
            // 
            this.deviceCheck_StateBralatixVariable_Control.Location = new System.Drawing.Point(6, 381);
            this.deviceCheck_StateBralatixVariable_Control.Name = "deviceCheck_StateBralatixVariable_Control";
            this.deviceCheck_StateBralatixVariable_Control.Size = new System.Drawing.Size(176, 189);
            this.deviceCheck_StateBralatixVariable_Control.TabIndex = 57;
            this.deviceCheck_StateBralatixVariable_Control.Visible = false;
            // 
            // button_Simulate_SwitchOff
            // 
            this.button_Simulate_SwitchOff.Location = new System.Drawing.Point(6, 314);
            this.button_Simulate_SwitchOff.Name = "button_Simulate_SwitchOff";
            this.button_Simulate_SwitchOff.Size = new System.Drawing.Size(166, 44);
            this.button_Simulate_SwitchOff.TabIndex = 55;
            this.button_Simulate_SwitchOff.Text = "Simulate Switch Off";
            this.button_Simulate_SwitchOff.UseVisualStyleBackColor = true;
            this.button_Simulate_SwitchOff.Visible = false;
            this.button_Simulate_SwitchOff.Click += new System.EventHandler(this.button_Simulate_SwitchOff_Click);
            // 
            // labelControl_SelectInput
            // 
            this.labelControl_SelectInput.BackColor = System.Drawing.Color.White;
            this.labelControl_SelectInput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_SelectInput.Location = new System.Drawing.Point(6, 29);
            this.labelControl_SelectInput.Name = "labelControl_SelectInput";
            this.labelControl_SelectInput.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_SelectInput.SaveEnabled = true;
            this.labelControl_SelectInput.Size = new System.Drawing.Size(166, 17);
            this.labelControl_SelectInput.TabIndex = 54;
            this.labelControl_SelectInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelControl_InputName
            // 
            this.labelControl_InputName.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_InputName.Location = new System.Drawing.Point(6, 12);
            this.labelControl_InputName.Name = "labelControl_InputName";
            this.labelControl_InputName.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_InputName.SaveEnabled = true;
            this.labelControl_InputName.Size = new System.Drawing.Size(100, 17);
            this.labelControl_InputName.TabIndex = 53;
            this.labelControl_InputName.Text = "Input:";
            this.labelControl_InputName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Show
            // 
            this.btn_Show.Location = new System.Drawing.Point(6, 63);
            this.btn_Show.Name = "btn_Show";
            this.btn_Show.Size = new System.Drawing.Size(166, 44);
            this.btn_Show.TabIndex = 19;
            this.btn_Show.Text = "Show";
            this.btn_Show.UseVisualStyleBackColor = true;
            this.btn_Show.Click += new System.EventHandler(this.btn_Show_Click);
            // 
            // labelControl_Event
            // 
            this.labelControl_Event.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Event.BackColor = System.Drawing.Color.DarkGray;
            this.labelControl_Event.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_Event.Location = new System.Drawing.Point(6, 194);
            this.labelControl_Event.Name = "labelControl_Event";
            this.labelControl_Event.SaveBackColor = System.Drawing.Color.DarkGray;
            this.labelControl_Event.SaveEnabled = true;
            this.labelControl_Event.Size = new System.Drawing.Size(422, 32);
            this.labelControl_Event.TabIndex = 20;
            this.labelControl_Event.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl_Event.Visible = false;
            this.labelControl_Event.Click += new System.EventHandler(this.labelControl_Event_Click);
            // 
            // progressBar_LightSensorlevel
            // 
            this.progressBar_LightSensorlevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar_LightSensorlevel.BackgroundColor = System.Drawing.Color.Gray;
            this.progressBar_LightSensorlevel.BorderColor = System.Drawing.Color.Black;
            this.progressBar_LightSensorlevel.Location = new System.Drawing.Point(6, 182);
            this.progressBar_LightSensorlevel.Maximum = 100;
            this.progressBar_LightSensorlevel.Minimum = 0;
            this.progressBar_LightSensorlevel.Name = "progressBar_LightSensorlevel";
            this.progressBar_LightSensorlevel.Size = new System.Drawing.Size(422, 39);
            this.progressBar_LightSensorlevel.TabIndex = 19;
            this.progressBar_LightSensorlevel.Value = 0;
            this.progressBar_LightSensorlevel.ValueColor = System.Drawing.Color.Yellow;
            this.progressBar_LightSensorlevel.Visible = false;
            // 
            // button_Simulate_SwitchOn
            // 
            this.button_Simulate_SwitchOn.Location = new System.Drawing.Point(6, 253);
            this.button_Simulate_SwitchOn.Name = "button_Simulate_SwitchOn";
            this.button_Simulate_SwitchOn.Size = new System.Drawing.Size(166, 44);
            this.button_Simulate_SwitchOn.TabIndex = 56;
            this.button_Simulate_SwitchOn.Text = "Simulate Switch On";
            this.button_Simulate_SwitchOn.UseVisualStyleBackColor = true;
            this.button_Simulate_SwitchOn.Visible = false;
            this.button_Simulate_SwitchOn.Click += new System.EventHandler(this.button_Simulate_SwitchOn_Click);
            // 
            // button_SimulatePresence
            // 
            this.button_SimulatePresence.Location = new System.Drawing.Point(6, 253);
            this.button_SimulatePresence.Name = "button_SimulatePresence";
            this.button_SimulatePresence.Size = new System.Drawing.Size(166, 44);
            this.button_SimulatePresence.TabIndex = 23;
            this.button_SimulatePresence.Text = "Simulate Presence";
            this.button_SimulatePresence.UseVisualStyleBackColor = true;
            this.button_SimulatePresence.Visible = false;
            this.button_SimulatePresence.Click += new System.EventHandler(this.button_SimulatePresence_Click);
            // 
            // eventButtonControl_SimulateButton
            // 
            this.eventButtonControl_SimulateButton.ButtonText = "button";
            this.eventButtonControl_SimulateButton.Location = new System.Drawing.Point(6, 253);
            this.eventButtonControl_SimulateButton.Name = "eventButtonControl_SimulateButton";
            this.eventButtonControl_SimulateButton.Size = new System.Drawing.Size(166, 44);
            this.eventButtonControl_SimulateButton.TabIndex = 22;
            this.eventButtonControl_SimulateButton.Visible = false;
            this.eventButtonControl_SimulateButton.OnButtonEvent += new Common.Controls.ButtonEventHandler(this.eventButtonControl_SimulateButton_OnButtonEvent);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.progressControl);
            this.tabPage3.Controls.Add(this.btn_EnableEventMonitor);
            this.tabPage3.Controls.Add(this.inputDeviceEventMonitorControl);
            this.tabPage3.Controls.Add(this.labelControl_ModeEventMonitor);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(192, 74);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Event Monitor";
            // 
            // progressControl
            // 
            this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = true;
            this.progressControl.Location = new System.Drawing.Point(148, 15);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(0, 19);
            this.progressControl.TabIndex = 22;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // btn_EnableEventMonitor
            // 
            this.btn_EnableEventMonitor.Location = new System.Drawing.Point(18, 10);
            this.btn_EnableEventMonitor.Name = "btn_EnableEventMonitor";
            this.btn_EnableEventMonitor.Size = new System.Drawing.Size(114, 24);
            this.btn_EnableEventMonitor.TabIndex = 18;
            this.btn_EnableEventMonitor.Text = "Start Test";
            this.btn_EnableEventMonitor.UseVisualStyleBackColor = true;
            this.btn_EnableEventMonitor.Click += new System.EventHandler(this.btn_EnableEventMonitor_Click);
            // 
            // inputDeviceEventMonitorControl
            // 
            this.inputDeviceEventMonitorControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputDeviceEventMonitorControl.Location = new System.Drawing.Point(6, 40);
            this.inputDeviceEventMonitorControl.Name = "inputDeviceEventMonitorControl";
            this.inputDeviceEventMonitorControl.Size = new System.Drawing.Size(180, 28);
            this.inputDeviceEventMonitorControl.TabIndex = 15;
            // 
            // labelControl_ModeEventMonitor
            // 
            this.labelControl_ModeEventMonitor.BackColor = System.Drawing.Color.Pink;
            this.labelControl_ModeEventMonitor.Location = new System.Drawing.Point(6, 5);
            this.labelControl_ModeEventMonitor.Name = "labelControl_ModeEventMonitor";
            this.labelControl_ModeEventMonitor.SaveBackColor = System.Drawing.Color.Pink;
            this.labelControl_ModeEventMonitor.SaveEnabled = true;
            this.labelControl_ModeEventMonitor.Size = new System.Drawing.Size(137, 32);
            this.labelControl_ModeEventMonitor.TabIndex = 21;
            this.labelControl_ModeEventMonitor.Visible = false;
            // 
            // btn_CheckDaliConfiguration
            // 
            this.btn_CheckDaliConfiguration.Location = new System.Drawing.Point(6, 314);
            this.btn_CheckDaliConfiguration.Name = "btn_CheckDaliConfiguration";
            this.btn_CheckDaliConfiguration.Size = new System.Drawing.Size(166, 44);
            this.btn_CheckDaliConfiguration.TabIndex = 58;
            this.btn_CheckDaliConfiguration.Text = "Check DALI configuration";
            this.btn_CheckDaliConfiguration.UseVisualStyleBackColor = true;
            this.btn_CheckDaliConfiguration.Visible = false;
            this.btn_CheckDaliConfiguration.Click += new System.EventHandler(this.btn_CheckDaliConfiguration_Click);
            // 
            // DeviceCheck_Input_Control
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Name = "DeviceCheck_Input_Control";
            this.Size = new System.Drawing.Size(454, 620);
            this.Load += new System.EventHandler(this.DeviceCheck_Input_Control_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
