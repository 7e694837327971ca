/*
 * Shows a progress animation while it reconfigures input couplers on selected DALI ports, then
 * closes itself. SetData supplies the application, port mask, selected input types, optional
 * device filter and clear flag, and must run before the form is shown. Load then starts a 200 ms
 * one-shot timer whose callback starts the work off the UI thread. The work is a chain of
 * callbacks: a SYROVIO stage scans the filtered input channels and sends one batch of setting
 * changes based on the results, then an IEC stage does the same for control instances. Each step
 * is started from the previous step's completion handler, and every ending goes through CloseForm,
 * which first waits 500 ms if one of two listed movement sensors was changed.
 */
#region Using Directives
using System;
using System.Timers;
using System.Threading;
using System.Windows.Forms;


using Common;
#endregion

namespace DaliApplication.Forms
    {
    public partial class NamingInputConfigDelayForm : Form
        {
        public NamingInputConfigDelayForm()
            {
            InitializeComponent();
            }

        private void NamingInputConfigDelayForm_Load(object sender, EventArgs e)
            {
            this.Text = "Update configuration";

            // The activity animation runs until DlgCloseForm stops it.
            this.progressControl.StartShowDefaultActivity();
            // Fires once, 200 ms after Load, because the period is Timeout.Infinite. The callback
            // runs on a thread-pool thread, which is why later label updates go through Invoke.
            // Storing the timer in delayTimer keeps it referenced, so it is not collected before
            // it fires.
            this.delayTimer = new System.Threading.Timer(DlgDelayTimer, null, 200, System.Threading.Timeout.Infinite);
            }
        public void DlgDelayTimer(Object state)
            {
            // Runs on the timer's thread-pool thread, not on the UI thread.
            this.EnableCouplerEvent();
            }

        /// <summary>
        /// Runs after any close, including the one from DlgCloseForm, and releases the filtered
        /// scan containers built by the two stages. Either container is still null if its stage
        /// never ran.
        /// </summary>
        private void SelectDaliUnitDelayForm_FormClosed(object sender, FormClosedEventArgs e)
            {
            if (this.tempInputChannelContainer != null)
                {
                this.tempInputChannelContainer.ClearContainer();
                this.tempInputChannelContainer = null;
                }
            if (this.tempControlInstanceContainer != null)
                {
                this.tempControlInstanceContainer.ClearContainer();
                this.tempControlInstanceContainer = null;
                }
            }

        /// <summary>
        /// Bit flags tested with &amp;. The Button, Movement and LightLevel bits decide which
        /// coupler kinds are scanned and which settings are changed.
        /// </summary>
        private TypeInputSingleType inputTypeSelect = TypeInputSingleType.Button;
        /// <summary>
        /// Obtained or created in SetData, then passed to every change action.
        /// </summary>
        private DaliCommunication.ConfigurationChangeManger changeManagerPorts;
        /// <summary>
        /// Optional caller filter. When set, it alone decides which devices CheckFilter_Syrovio and
        /// CheckFilter_Iec accept.
        /// </summary>
        private Common.Controls.FilterActionHandler dlgFilterAppInput;
        // appApplication
        private AppApplication application;
        // port mask
        private byte portMask = 0xFF;

        /// <summary>
        /// When true, each stage marks its scanned items invalid on the whole container before
        /// scanning.
        /// </summary>
        private bool flagClearData = true;
        /// <summary>
        /// Set in the SYROVIO scan handler when a movement coupler with one of two listed gtin
        /// values gets changes. It makes CloseForm wait 500 ms before closing.
        /// </summary>
        private bool flagUseSensorCoupler = false;

        private Common.Progress progress;
        /// <summary>
        /// Kept in fields so the one-shot timers stay referenced until they fire. delayTimerClose
        /// is disposed again in DlgDelayTimerClose.
        /// </summary>
        private System.Threading.Timer delayTimer;
        private System.Threading.Timer delayTimerClose;

        private DaliCommunication.DeviceManager deviceManager = null;

        /// <summary>
        /// Filtered subsets handed to the scanners. Each is filled by its stage and cleared in the
        /// FormClosed handler.
        /// </summary>
        private DaliInputDevice.InputChannelContainer tempInputChannelContainer;
        private DaliControlDevice.ControlInstanceContainer tempControlInstanceContainer;

        /// <summary>
        /// Must run before the form is shown, because the timer started in Load reads the fields
        /// set here. parApplication and its daliUnit must not be null, since daliUnit is used here
        /// to look up the change manager.
        /// </summary>
        public void SetData(AppApplication parApplication, byte parPortMask, TypeInputSingleType parInputTypeSelect, Common.Controls.FilterActionHandler parDlgFilterAppInput, bool parFlagClearData)
            {
            this.inputTypeSelect = parInputTypeSelect;
            this.application = parApplication;
            this.portMask = parPortMask;
            this.dlgFilterAppInput = parDlgFilterAppInput;
            this.flagClearData = parFlagClearData;

            // create changeManagerPorts
            this.changeManagerPorts = this.application.daliUnit.GetElementByXmlName("ConfigurationChangeManger") as DaliCommunication.ConfigurationChangeManger;
            // Reuses the manager already stored in daliUnit under this XmlName. One is created and
            // added only when none exists, so later dialogs find and share the same instance.
            if (this.changeManagerPorts == null)
                {
                this.changeManagerPorts = new DaliCommunication.ConfigurationChangeManger(this.application.daliUnit);
                this.application.daliUnit.Add(this.changeManagerPorts);
                }
            }
        private byte NextTag
            {
            get
                {
                this.nextTag++;
                if (this.nextTag == 0)
                    {
                    this.nextTag = 1;
                    }
                return this.nextTag;
                }
            }
        private byte nextTag;

        /// <summary>
        /// The stage order is SYROVIO couplers first, then IEC couplers. The SYROVIO result
        /// handlers continue into the IEC stage when IEC couplers exist on the masked ports. With
        /// no daliUnit or no coupler of either kind, the form closes at once. Every path ends in
        /// CloseForm.
        /// </summary>
        private void EnableCouplerEvent()
            {
            if (this.application.daliUnit != null)
                {
                if (this.application.inputContainer.ExistCouplerSyrovio(this.portMask))
                    {
                    this.EnableCouplerEvent_Syrovio();
                    return;
                    }
                else if (this.application.inputContainer.ExistCouplerIec(this.portMask))
                    {
                    this.EnableCouplerEvent_Iec();
                    return;
                    }
                else
                    {
                    this.CloseForm();
                    return;
                    }
                }
            else
                {
                this.CloseForm();
                }
            }

        /// <summary>
        /// Marks the SYROVIO items to be read, builds the filtered channel list and starts a port
        /// scan that reports back to DlgEventMonitor_ScanResult_Syrovio. Its only caller runs on
        /// the timer thread.
        /// </summary>
        private void EnableCouplerEvent_Syrovio()
            {
            // create switch discriptor array
            Common.DataItemDiscriptorList switchDiscriptorList = new Common.DataItemDiscriptorList();
            // These four items are always read: the result handler branches on plugPlayType and
            // computes configurationId from configurationFeature.
            switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("signalMode", true));
            switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("plugPlayType", true));
            switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("configurationId", true));
            switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("configurationFeature", true));
            // Extra items depend on the selected types: Movement adds displayValue and LightLevel
            // adds inputValue.
            if ((this.inputTypeSelect & TypeInputSingleType.Movement) != 0)
                {
                switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("displayValue"));
                }
            if ((this.inputTypeSelect & TypeInputSingleType.LightLevel) != 0)
                {
                switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("inputValue"));
                }
            // SetInvalid works on the full inputChannelContainer, not only on the filtered subset
            // built below.
            if (this.flagClearData)
                this.application.daliUnit.inputChannelContainer.SetInvalid(switchDiscriptorList, null);

            // Invoke moves the label update onto the UI thread and blocks until the UI thread has
            // run it.
            this.Invoke((MethodInvoker)(() => this.labelControl_Info.Text = "Scan devices coupler SYROVIO"));
            // scan decives
            this.tempInputChannelContainer = new DaliInputDevice.InputChannelContainer(this.application.daliUnit.daliPortContainer);
            // Only channels accepted by CheckFilter_Syrovio go into the temporary container the
            // scanner works on.
            for (int i = 0; i < this.application.daliUnit.inputChannelContainer.Count; i++)
                {
                DaliInputDevice.InputChannel inputChannel = this.application.daliUnit.inputChannelContainer.GetElement(i) as DaliInputDevice.InputChannel;
                if (inputChannel != null)
                    if (this.CheckFilter_Syrovio(inputChannel))
                        this.tempInputChannelContainer.Add(inputChannel);
                }

            // The scan covers only the temporary container, on the ports selected by portMask.
            DaliCommunication.ScanManagerPorts scanManagerPorts = new DaliCommunication.ScanManagerPorts(switchDiscriptorList, this.tempInputChannelContainer, 
                this.application.daliUnit.daliPortContainer, this.portMask, new DaliCommunication.ScanResultEventHandler(DlgEventMonitor_ScanResult_Syrovio), this.progress, 0);
            scanManagerPorts.Start();
            }

        /// <summary>
        /// Handles the end of the SYROVIO scan. It builds one ChangeItemContainer from all accepted
        /// channels, keyed on plugPlayType, and starts a single change action. If the scan failed
        /// or nothing needs changing, it moves straight on to the IEC stage or closes.
        /// </summary>
        private void DlgEventMonitor_ScanResult_Syrovio(bool ok, object tag)
            {
            bool flagEndCoupler = false;

            // The handler walks the full inputChannelContainer again and reapplies the filter,
            // rather than reusing the temporary container.
            if (ok && this.application.daliUnit != null)
                if (this.application.daliUnit.inputChannelContainer.Count > 0)
                    {
                    // create change item container
                    DaliCommunication.ChangeItemContainer changeItemContainer = new DaliCommunication.ChangeItemContainer();

                    // check all input device
                    for (int i = 0; i < this.application.daliUnit.inputChannelContainer.Count; i++)
                        {
                        DaliInputDevice.InputChannel inputChannel = this.application.daliUnit.inputChannelContainer.GetElement(i) as DaliInputDevice.InputChannel;
                        // A channel gets no change items if the filter rejects it, if its
                        // plugPlayType was not read, or if plugPlayType is not 1, 2 or 3.
                        if (inputChannel != null)
                            if (this.CheckFilter_Syrovio(inputChannel))
                                if (inputChannel.plugPlayType.Valid)
                                    switch (inputChannel.plugPlayType.Wert)
                                        {
                                        // 1 = button. 2 = PIR, 3 = Lightsensor
                                        case 1:
                                            // Changes for a type are queued only when its bit is
                                            // set in inputTypeSelect, even when a caller filter
                                            // accepted the channel.
                                            if ((this.inputTypeSelect & TypeInputSingleType.Button) != 0)
                                                {
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(inputChannel, "signalMode", 1, true));
                                                // configurationId is rewritten only when the scan
                                                // read both it and configurationFeature.
                                                if (inputChannel.configurationId.Valid && inputChannel.configurationFeature.Valid)
                                                    {
                                                    int configurationId = inputChannel.configurationId.Wert;
                                                    // Rewrites the id when it shares no low three bits
                                                    // with the feature, or when bit 7 is set. Example:
                                                    // id 0x81 with feature 0x03 gives 0x81 & 0x03 & 7 =
                                                    // 1, but bit 7 is set, so the id becomes (0x81 |
                                                    // 0x03) & ~0x80 = 0x03. Id 0x01 with feature 0x03
                                                    // shares a low bit and has bit 7 clear, so no change
                                                    // is queued.
                                                    if ((7 & configurationId & inputChannel.configurationFeature.Wert) == 0 | (configurationId & 0x80) != 0)
                                                        {
                                                        configurationId |= (7 & inputChannel.configurationFeature.Wert);
                                                        configurationId &= ~0x80;
                                                        changeItemContainer.Add(new DaliCommunication.ChangeItem(inputChannel, "configurationId", configurationId, true));
                                                        }
                                                    }

                                                }
                                            break;
                                        case 2:
                                            if ((this.inputTypeSelect & TypeInputSingleType.Movement) != 0)
                                                {
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(inputChannel, "signalMode", 1, true));
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(inputChannel, "configurationId", 1, true));
                                                // Reads the gtin from the device's memory bank. If
                                                // its status is not Invalid and it matches either
                                                // listed value, displayValue 0 is added and
                                                // flagUseSensorCoupler is set.
                                                Common.StringObject sto = inputChannel.inputDevice.memoryBank.GetDataItemStringObject(new Common.DataItemDiscriptor("gtin"));
                                                if (sto.status != TypeStringObjcetState.Invalid && (sto.Text == "4008321379269"|| sto.Text == "4050821708407"))
                                                    {
                                                    changeItemContainer.Add(new DaliCommunication.ChangeItem(inputChannel, "displayValue", 0, true));
                                                    this.flagUseSensorCoupler = true;
                                                    }
                                                }
                                            break;
                                        case 3:
                                            if ((this.inputTypeSelect & TypeInputSingleType.LightLevel) != 0)
                                                {
                                                // Light sensors only get signalMode 0.
                                                // configurationId is left unchanged for them.
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(inputChannel, "signalMode", 0, true));
                                                }
                                            break;
                                        }
                        }
                    // send update data
                    if (changeItemContainer.Count > 0)
                        {
                        // create changeManagerAgent
                        DaliCommunication.ChangeManagerAgentPorts changeManagerAgent = new DaliCommunication.ChangeManagerAgentPorts(this.application.daliUnit.PortSize, null);
                        changeManagerAgent.AddChangeItemContainer(0, changeItemContainer, false);

                        this.Invoke((MethodInvoker)(() => this.labelControl_Info.Text = "Update devices coupler SYROVIO"));
                        // Completion goes to DlgEventMonitor_ChangeResult_Syrovio.
                        changeManagerAgent.InitChangeAction(this.changeManagerPorts, this.progress, 0, new DaliCommunication.ChangeManagerAgent.ChangeManagerAgentResultEventHandler(DlgEventMonitor_ChangeResult_Syrovio));
                        changeManagerAgent.StartChangeAction();
                        }
                    else
                        flagEndCoupler = true;
                    }
                else
                    flagEndCoupler = true;
            else
                flagEndCoupler = true;
            // Reached with flagEndCoupler set on a failed scan, a missing daliUnit, an empty
            // channel container, or nothing to change. When changes were sent,
            // DlgEventMonitor_ChangeResult_Syrovio continues instead.
            if (flagEndCoupler)
                if (this.application.inputContainer.ExistCouplerIec(this.portMask))
                    {
                    this.EnableCouplerEvent_Iec();
                    return;
                    }
                else
                    {
                    this.CloseForm();
                    }
            }
        /// <summary>
        /// Decides whether a channel takes part in the SYROVIO stage. A null channel is rejected.
        /// With a caller filter, only a true result accepts; false falls through to return false.
        /// Without a filter, a coupler button, PIR or light sensor AppInput is rejected when its
        /// bit is missing from inputTypeSelect. Every other channel is accepted, including one with
        /// no DeviceTitel or AppInput.
        /// </summary>
        private bool CheckFilter_Syrovio(DaliInputDevice.InputChannel inputChannel)
            {
            if (inputChannel != null)
                {
                if (this.dlgFilterAppInput != null)
                    {
                    if (this.dlgFilterAppInput(inputChannel.DeviceTitel))
                        return true;
                    }
                else
                    {
                    if (inputChannel.DeviceTitel != null && inputChannel.DeviceTitel.AppInput != null)
                        {
                        switch (inputChannel.DeviceTitel.AppInput.XmlName)
                            {
                            case "AppInput_CouplerButton":
                                if ((this.inputTypeSelect & TypeInputSingleType.Button) != TypeInputSingleType.Button)
                                    return false;
                                break;
                            case "AppInput_CouplerPir":
                                if ((this.inputTypeSelect & TypeInputSingleType.Movement) != TypeInputSingleType.Movement)
                                    return false;
                                break;
                            case "AppInput_CouplerLightSensor":
                                if ((this.inputTypeSelect & TypeInputSingleType.LightLevel) != TypeInputSingleType.LightLevel)
                                    return false;
                                break;
                            }
                        }
                    return true;
                    }
                }
            return false;
            }
        /// <summary>
        /// Handles the end of the SYROVIO change action. Neither the cancel flag nor the error
        /// container is checked: the IEC stage starts if IEC couplers exist on the masked ports,
        /// otherwise the form closes.
        /// </summary>
        public void DlgEventMonitor_ChangeResult_Syrovio(bool parCancel, Common.ErrorContainer parErrorContainer)
            {
            if (this.application.inputContainer.ExistCouplerIec(this.portMask))
                {
                this.EnableCouplerEvent_Iec();
                return;
                }
            else
                {
                this.CloseForm();
                }
            }

        /// <summary>
        /// Does the same as EnableCouplerEvent_Syrovio for IEC control instances and reports to
        /// DlgEventMonitor_ScanResult_Iec. It runs on whichever thread called it: the timer thread
        /// via EnableCouplerEvent, or the thread that delivered a SYROVIO result.
        /// </summary>
        private void EnableCouplerEvent_Iec()
            {
            // create switch discriptor array
            Common.DataItemDiscriptorList switchDiscriptorList = new Common.DataItemDiscriptorList();
            // These four items are always read, because the result handler branches on deviceType
            // and writes the other three.
            switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("deviceType", true));
            switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("eventScheme", true));
            switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("eventFilter", true));
            switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("signalMode", true));
            // Button adds p301_tShort and Movement adds the three p303 timers, matching what the
            // result handler writes for those types.
            if ((this.inputTypeSelect & TypeInputSingleType.Button) != 0)
                {
                switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("p301_tShort", true));
                }
            if ((this.inputTypeSelect & TypeInputSingleType.Movement) != 0)
                {
                switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("p303_TimerDeadtime", true));
                switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("p303_TimerReport", true));
                switchDiscriptorList.AddItem(new Common.DataItemDiscriptor("p303_TimerHold", true));
                }
            // As in the SYROVIO stage, SetInvalid covers the full controlInstanceContainer.
            if (this.flagClearData)
                this.application.daliUnit.controlInstanceContainer.SetInvalid(switchDiscriptorList, null);

            this.Invoke((MethodInvoker)(() => this.labelControl_Info.Text = "Scan devices coupler DALI 2"));
            // scan decives
            this.tempControlInstanceContainer = new DaliControlDevice.ControlInstanceContainer(this.application.daliUnit.daliPortContainer);
            // Only instances accepted by CheckFilter_Iec are scanned.
            for (int i = 0; i < this.application.daliUnit.controlInstanceContainer.Count; i++)
                {
                DaliControlDevice.ControlInstance controlInstance = this.application.daliUnit.controlInstanceContainer.GetElement(i) as DaliControlDevice.ControlInstance;
                if (controlInstance != null)
                    if (this.CheckFilter_Iec(controlInstance))
                        this.tempControlInstanceContainer.Add(controlInstance);
                }
            DaliCommunication.ScanManagerPorts scanManagerPorts = new DaliCommunication.ScanManagerPorts(switchDiscriptorList, this.tempControlInstanceContainer, 
                this.application.daliUnit.daliPortContainer, this.portMask, new DaliCommunication.ScanResultEventHandler(DlgEventMonitor_ScanResult_Iec), this.progress, 0);
            scanManagerPorts.Start();
            }

        /// <summary>
        /// Handles the end of the IEC scan. Because this is the last stage, every ending without
        /// changes calls CloseForm directly.
        /// </summary>
        private void DlgEventMonitor_ScanResult_Iec(bool ok, object tag)
            {
            if (ok && this.application.daliUnit != null)
                if (this.application.daliUnit.controlInstanceContainer.Count > 0)
                    {
                    // create change item container
                    DaliCommunication.ChangeItemContainer changeItemContainer = new DaliCommunication.ChangeItemContainer();

                    // check all control instance
                    for (int i = 0; i < this.application.daliUnit.controlInstanceContainer.Count; i++)
                        {
                        DaliControlDevice.ControlInstance controlInstance = this.application.daliUnit.controlInstanceContainer.GetElement(i) as DaliControlDevice.ControlInstance;
                        if (controlInstance != null)
                            {
                            // deviceType 2, and any value other than 1, 3 or 4, queues nothing.
                            if (this.CheckFilter_Iec(controlInstance))
                                if (controlInstance.deviceType.Valid)
                                    switch (controlInstance.deviceType.Wert)
                                        {
                                        // 1 = button. 2=pushbutton, 3 = PIR, 4 = Lightsensor
                                        case 1:
                                            if ((this.inputTypeSelect & TypeInputSingleType.Button) != 0)
                                                {
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "signalMode", 1, true));    // shortPressShortTimer
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "eventScheme", 2, true));    // send DALI
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "eventFilter", 84, true));   // short + timer
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "p301_tShort", 25, true));   // 250ms
                                                }
                                            break;
                                        case 3:
                                            if ((this.inputTypeSelect & TypeInputSingleType.Movement) != 0)
                                                {
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "signalMode", 1, true));    // shortPressShortTimer
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "eventScheme", 2, true));    // send DALI
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "eventFilter", 13, true));    // short + timer

                                                // p303_TimerHold is the only item built with the
                                                // extra true argument.
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "p303_TimerHold", 1, true, true));                  // 3sec, 01.03.2019 set fix value
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "p303_TimerDeadtime", 20, true));   // 20secs
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "p303_TimerReport", 0, true));      // on = enabled
                                                }
                                            break;
                                        case 4:
                                            if ((this.inputTypeSelect & TypeInputSingleType.LightLevel) != 0)
                                                {
                                                changeItemContainer.Add(new DaliCommunication.ChangeItem(controlInstance, "signalMode", 0, true));    // analogValue
                                                }
                                            break;
                                        }
                            }
                        }
                    // send update data
                    if (changeItemContainer.Count > 0)
                        {
                        // create changeManagerAgent
                        DaliCommunication.ChangeManagerAgentPorts changeManagerAgent = new DaliCommunication.ChangeManagerAgentPorts(this.application.daliUnit.PortSize, null);
                        // As in the SYROVIO stage, all changes go in one container under index 0
                        // and are sent in one action.
                        changeManagerAgent.AddChangeItemContainer(0, changeItemContainer, false);

                        // Completion goes to DlgEventMonitor_ChangeResult_Iec, which closes the
                        // form.
                        this.Invoke((MethodInvoker)(() => this.labelControl_Info.Text = "Update devices"));
                        changeManagerAgent.InitChangeAction(this.changeManagerPorts, this.progress, 0, new DaliCommunication.ChangeManagerAgent.ChangeManagerAgentResultEventHandler(DlgEventMonitor_ChangeResult_Iec));
                        changeManagerAgent.StartChangeAction();
                        }
                    else
                        {
                        this.CloseForm();
                        }

                    }
                else
                    {
                    this.CloseForm();
                    }
            else
                {
                this.CloseForm();
                }
            }

        /// <summary>
        /// Same rules as CheckFilter_Syrovio, applied to control instances: a null instance is
        /// rejected, and a caller filter replaces the built-in XmlName check.
        /// </summary>
        private bool CheckFilter_Iec(DaliControlDevice.ControlInstance controlInstance)
            {
            if (controlInstance != null)
                {
                if (this.dlgFilterAppInput != null)
                    {
                    if (this.dlgFilterAppInput(controlInstance.DeviceTitel))
                        return true;
                    }
                else
                    {
                    if (controlInstance.DeviceTitel != null && controlInstance.DeviceTitel.AppInput != null)
                        {
                        switch (controlInstance.DeviceTitel.AppInput.XmlName)
                            {
                            case "AppInput_CouplerButton":
                                if ((this.inputTypeSelect & TypeInputSingleType.Button) != TypeInputSingleType.Button)
                                    return false;
                                break;
                            case "AppInput_CouplerPir":
                                if ((this.inputTypeSelect & TypeInputSingleType.Movement) != TypeInputSingleType.Movement)
                                    return false;
                                break;
                            case "AppInput_CouplerLightSensor":
                                if ((this.inputTypeSelect & TypeInputSingleType.LightLevel) != TypeInputSingleType.LightLevel)
                                    return false;
                                break;
                            }
                        }
                    return true;
                    }
                }
            return false;
            }
        /// <summary>
        /// Last step of the chain: it closes the form whatever the outcome of the change action.
        /// </summary>
        public void DlgEventMonitor_ChangeResult_Iec(bool parCancel, Common.ErrorContainer parErrorContainer)
            {
            this.CloseForm();
            }

        private void EnableCouplerEvent_DaliProIoT()
            {
            if (this.application.daliUnit != null)
                {
                if (this.application.daliUnit.IsOnline())
                    {
                    if (this.deviceManager == null)
                        {
                        if (this.application.daliUnit.OnlyRest)
                            {
                            this.deviceManager = this.application.daliUnit.GetElementByXmlName("DeviceManagerRest") as DaliCommunication.DeviceManager;
                            }
                        else
                            {
                            this.deviceManager = this.application.daliUnit.GetElementByXmlName("DeviceManagerTcp") as DaliCommunication.DeviceManager;
                            }
                        }
                    if (this.deviceManager == null)
                        {
                        if (this.application.daliUnit.OnlyRest)
                            {
                            this.deviceManager = new DaliCommunication.DeviceManagerRest(this.application.daliUnit);
                            }
                        else
                            {
                            this.deviceManager = new DaliCommunication.DeviceManagerTcp(this.application.daliUnit);
                            }
                        }
                    bool button = false;
                    bool movement = false;
                    bool lightSensor = false;

                    switch (this.inputTypeSelect)
                        {
                        case TypeInputSingleType.Button:
                            button = true;
                            break;
                        case TypeInputSingleType.Movement:
                            movement = true;
                            break;
                        case TypeInputSingleType.LightLevel:
                            lightSensor = true;
                            break;
                        }

                    this.deviceManager.InverseBlinkingStart(15, button, movement, lightSensor, false, 0, new DaliCommunication.DeviceManager.InversBlinkingEventHandler(DlgInversBlinking));
                    }
                }
            }

        public void DlgInversBlinking(DaliCommunication.DeviceManager.TypeInversBlinking parTypeInversBlinking, byte parSyrovioMode, byte parPort, byte parShortAddress, byte parInstance)
            {
            }

        /// <summary>
        /// The one exit point of the chain. With flagUseSensorCoupler set, closing waits 500 ms on
        /// a one-shot timer. Otherwise DlgDelayTimerClose runs at once on the current thread.
        /// </summary>
        private void CloseForm()
            {
            if (this.flagUseSensorCoupler)
                {
                this.delayTimerClose = new System.Threading.Timer(DlgDelayTimerClose, null, 500, System.Threading.Timeout.Infinite);
                }
            else
                {
                this.DlgDelayTimerClose(null);
                }
            }

        public void DlgDelayTimerClose(Object state)
            {
            // Disposes the close timer when that timer triggered this call. It is null when
            // CloseForm called this method directly.
            if (this.delayTimerClose != null)
                {
                this.delayTimerClose.Dispose();
                this.delayTimerClose = null;
                }
            // Any exception from marshalling or closing is caught, so it does not escape onto the
            // timer or worker thread.
            try
                {
                // This may be called from a timer or scanner thread, so closing is moved onto the
                // UI thread when needed.
                if (this.InvokeRequired)
                    {
                    TypeDlgCloseForm load = new TypeDlgCloseForm(DlgCloseForm);
                    this.Invoke(load);
                    }
                else
                    {
                    this.DlgCloseForm();
                    }
                }
            catch
                {
                    // catch exception path clear
                }
            }
        private delegate void TypeDlgCloseForm();
        /// <summary>
        /// Runs on the UI thread. Close raises FormClosed, whose handler clears the temporary
        /// containers.
        /// </summary>
        private void DlgCloseForm()
            {
            this.progressControl.StopShowDefaultActivity();
            this.Close();
            }
        }
    }
