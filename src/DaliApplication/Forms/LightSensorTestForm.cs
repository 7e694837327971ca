/*
 * Shows the application's light-sensor inputs in a list and keeps their input values current,
 * either by switching the unit's spy mode on (Monitor) or by a repeated port scan (Active Query).
 * SetData must be called with the application before the mode logic runs: it saves the current spy
 * and play state, clears old readings, binds the list and message listeners, then picks the mode.
 * In query mode ScanNext starts a scan over a local container of the selected channels, and the
 * scan's result callback schedules the next ScanNext until scanStop is set. On close the loop is
 * stopped, listeners are disconnected and the saved spy and play state are restored.
 */
using Common;
using Common.Controls;
using RadioButton = System.Windows.Forms.RadioButton;
using DaliCommunication;
using DaliControlDevice;
using DaliInputDevice;
using System;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    public partial class LightSensorTestForm : Form
    {
        private AppApplication application;
        private DataItemDiscriptorList dataItemList_Input;
        /// <summary>
        /// Holds the single "inputValue" column passed to every scan; it is built once in
        /// UpdateInputList.
        /// </summary>
        private DataItemDiscriptorList scanDataItemDiscriptorList;
        /// <summary>
        /// Filled by ScanUpdateList with the real channels or control instances of the selected
        /// sensors; reused and cleared rather than recreated between rebuilds.
        /// </summary>
        private InputDeviceContainer localInputDeviceContainer;
        private System.Threading.Timer delayTimer;
        /// <summary>
        /// Starts true, and is set again when the checkbox changes, so the next ScanNext rebuilds
        /// the scan container before scanning.
        /// </summary>
        private bool scanListUpdate = true;
        /// <summary>
        /// scanStop asks the loop to end at its next ScanNext; scanRunning keeps ScanStartLoop from
        /// starting a second loop while one is active.
        /// </summary>
        private bool scanStop;
        private bool scanRunning;
        private MessageListenerHelper messageListenerHelper_InputDevice;
        private StringContainer messageFilterList;
        private MessageListenerHelper messageListenerHelper_ControlDevice;
        /// <summary>
        /// 255 marks that no valid spy state was captured, and FormClosed skips the spy restore in
        /// that case.
        /// </summary>
        private byte storedSpyState = 255;
        private bool storedPlayState = false;

        public LightSensorTestForm()
        {
            InitializeComponent();
        }

        private void LightSensorTestForm_Load(object sender, EventArgs e)
        {
            // Setting Checked to true here raises checkBox_OnlyUsed_CheckedChanged, which
            // refreshes the list and flags the scan container for rebuild.
            Text = Resource.GetString("IDS_M_LightLevelMonitor");
            btn_Close.Text = Resource.GetString("IDS_B_Close");
            radioButton_Monitor.Text = Resource.GetString("IDS_L_Monitor");
            radioButton_Query.Text = Resource.GetString("IDS_L_Query");
            checkBox_OnlyUsed.Text = Resource.GetString("IDS_L_ShowOnlyUsedDevices");
            checkBox_OnlyUsed.Checked = true;
        }

        private void LightSensorTestForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This only sets the flag; a scan result or timer still pending calls ScanNext once
            // more, which then sees scanStop and clears scanRunning.
            ScanStopLoop();
            if (messageListenerHelper_InputDevice != null)
            {
                messageListenerHelper_InputDevice.Disconnect();
            }
            if (messageListenerHelper_ControlDevice != null)
            {
                messageListenerHelper_ControlDevice.Disconnect();
            }
            if ((application != null) && (application.daliUnit != null))
            {
                // The spy mode is written back only when one was captured in SetData and it
                // differs from the current one.
                if ((storedSpyState != 255) && (storedSpyState != application.daliUnit.daliUnitProperties.spy.Wert))
                {
                    application.daliUnit.daliUnitProperties.SetSpyMode(storedSpyState);
                }
                // The configuration was playing when the form opened, so it is resumed: through
                // GoOn when a revert is possible, otherwise by ReadAndStart, but only if the unit
                // is online, has line voltage and is not already playing.
                if (storedPlayState)
                {
                    ConfigurationChangeManger ccm = GetConfigurationChangeManger();
                    if (ccm != null)
                    {
                        if (ccm.RevertPossible.Wert)
                        {
                            ccm.GoOn(null, 0, null, null);
                        }
                        else
                        {
                            if (application.daliUnit.IsOnline() && application.daliUnit.daliUnitProperties.lineVoltage.Wert)
                            {
                                if (!application.daliUnit.configurationBinary.play.Wert)
                                {
                                    application.daliUnit.configurationBinary.ReadAndStart(application.daliUnit.adapter, null);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void SetData(AppApplication parApplication)
        {
            if (parApplication != null)
            {
                application = parApplication;

                // Clears both value histories of each light sensor's real input channel, so the
                // list starts without earlier readings.
                for (Int32 index = 0; index < application.inputContainer.Count; index++)
                {
                    AppInput_CouplerLightSensor input = application.inputContainer.GetElement(index) as AppInput_CouplerLightSensor;
                    if (input != null)
                    {
                        DaliInputDevice.InputChannel inputChannel = input.RealInputChannel;
                        if (inputChannel != null)
                        {
                            inputChannel.inputValue.Clear();
                            inputChannel.inputValueOdd.Clear();
                        }
                    }
                }

                UpdateInputList();
                if (application.daliUnit != null)
                {
                    if (application.daliUnit.daliUnitProperties.spy.Valid)
                    {
                        storedSpyState = application.daliUnit.daliUnitProperties.spy.Wert;
                    }
                    if ((application.daliUnit.configurationBinary != null) && (application.daliUnit.configurationBinary.play.Valid))
                    {
                        storedPlayState = application.daliUnit.configurationBinary.play.Wert;
                    }
                    // Pending progress actions on the input device and channel containers are
                    // cancelled before this form begins its own monitoring or scanning.
                    application.daliUnit.inputDeviceContainer.Progress.CancelAction();
                    application.daliUnit.inputChannelContainer.Progress.CancelAction();
                }
                // Monitor is checked in the designer, so the first mode chosen here is monitoring.
                CheckMode();
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UpdateInputList()
        {
            if (application != null)
            {
                // The column set is built once and reused on later calls.
                if (dataItemList_Input == null)
                {
                    dataItemList_Input = new DataItemDiscriptorList();
                    dataItemList_Input.AddItem(new DataItemDiscriptor("titelFull", "IDS_P_Title", 200));
                    DataItemDiscriptor dataItemDiscriptor = new DataItemDiscriptor("portShortAddress", "IDS_Shortaddress", 80);
                    dataItemList_Input.AddItem(dataItemDiscriptor);
                    dataItemList_Input.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UsedInRegion", 150));
                    dataItemList_Input.AddItem(new DataItemDiscriptor("realInputValueProzent", "IDS_P_RealInputValueProzent", 120));
                }

                // The container is detached first, so the columns and filter are set while nothing
                // is bound; it is then bound again with both in place.
                baseListControl_Input.SetContainer(null);

                baseListControl_Input.DataItemList = dataItemList_Input;
                baseListControl_Input.SetFilter(new FilterActionHandler(DlgBaseListControl_Input_Filter));
                baseListControl_Input.SetContainer(application.inputContainer);
                if ((application.daliUnit != null) && (application.daliUnit.inputChannelContainer != null))
                {
                    if (scanDataItemDiscriptorList == null)
                    {
                        scanDataItemDiscriptorList = new DataItemDiscriptorList();
                        scanDataItemDiscriptorList.AddItem(new DataItemDiscriptor("inputValue"));
                    }

                    // Each listener is created only once, so repeated calls add no further
                    // connections; both route to DoChangeMessageEventHandler, this one for input
                    // channels and the next for control instances.
                    if (messageListenerHelper_InputDevice == null)
                    {
                        if (messageFilterList == null)
                        {
                            messageFilterList = new StringContainer();
                            messageFilterList.Add("inputValue");
                        }
                        messageListenerHelper_InputDevice = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeMessageEventHandler), "LightSensorTestForm");
                        messageListenerHelper_InputDevice.SingleConnect(application.daliUnit.inputChannelContainer);
                    }

                    if (messageListenerHelper_ControlDevice == null)
                    {
                        if (messageFilterList == null)
                        {
                            messageFilterList = new StringContainer();
                            messageFilterList.Add("inputValue");
                        }
                        messageListenerHelper_ControlDevice = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeMessageEventHandler), "LightSensorTestForm");
                        messageListenerHelper_ControlDevice.SingleConnect(application.daliUnit.controlInstanceContainer);
                    }
                 
                }
            }
        }

        /// <summary>
        /// Only ChangeValue messages for "inputValue" are handled; the sending input channel or
        /// control instance is mapped back to its AppInput, and only that row's property is
        /// refreshed instead of the whole list.
        /// </summary>
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {
            if (message.type == TypeMessage.ChangeValue)
            {
                if (message.name == "inputValue")
                {
                    if (message.element is DaliInputDevice.InputChannel)
                    {
                        AppInput input = AppInputCouplerHelper.GetAppInputFromRealInputChannel(message.element as DaliInputDevice.InputChannel);
                        baseListControl_Input.UpdateSingleItemProperty(input, message.name);
                    }
                    else
                    {
                        if (message.element is DaliControlDevice.ControlInstance)
                        {
                            AppInput input = AppInputCouplerHelper.GetAppInputFromRealInputChannel(message.element as DaliControlDevice.ControlInstance);
                            baseListControl_Input.UpdateSingleItemProperty(input, message.name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only elements whose XmlName is "AppInput_CouplerLightSensor"; while the checkbox
        /// is checked an unused sensor is also rejected, so unchecking it shows every light sensor.
        /// </summary>
        private bool DlgBaseListControl_Input_Filter(Common.Element element)
        {
            if ((element != null) && (element.XmlName == "AppInput_CouplerLightSensor"))
            {
                AppInput input = element as AppInput;
                if (!checkBox_OnlyUsed.Checked || input.IsUsed)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Both radio buttons share this handler, and the one being unchecked raises it too; the
        /// Checked test makes CheckMode run once per switch.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if ((radioButton != null) && radioButton.Checked)
            {
                CheckMode();
            }
        }

        /// <summary>
        /// The scan container is not rebuilt here; the flag makes the next ScanNext do it, so the
        /// scanned set follows the shown rows.
        /// </summary>
        private void checkBox_OnlyUsed_CheckedChanged(object sender, EventArgs e)
        {
            baseListControl_Input.UpdateList();
            scanListUpdate = true;
        }
        /// <summary>
        /// Monitor stops the scan loop and switches spy on when its state is unknown or below 2.
        /// Query clears scanStop first, so a loop still winding down after a stop request keeps
        /// running instead of ending.
        /// </summary>
        private void CheckMode()
        {
            if (radioButton_Monitor.Checked)
            {
                ScanStopLoop();
                if ((application.daliUnit != null) && (!application.daliUnit.daliUnitProperties.spy.Valid || (application.daliUnit.daliUnitProperties.spy.Wert < 2)))
                {
                    application.daliUnit.daliUnitProperties.SpyOn();
                }
            }
            else
            {
                scanStop = false;
                ScanStartLoop();
            }
        }

        private void ScanStartLoop()
        {
            if (!scanRunning)
            {
                scanRunning = true;
                ScanNext();
            }
        }
        private void ScanStopLoop()
        {
            scanStop = true;
        }
        /// <summary>
        /// Each pass rebuilds the scan container if flagged, then starts a new ScanManagerPorts
        /// over it and the unit's ports, with DlScangMeasurementResult as the result callback.
        /// </summary>
        private void ScanNext()
        {
            if (application.daliUnit != null && !scanStop)
            {
                    if (scanListUpdate)
                    {
                        scanListUpdate = false;
                        ScanUpdateList();
                    }

                    ScanManagerPorts scanManager = new ScanManagerPorts(scanDataItemDiscriptorList, localInputDeviceContainer, application.daliUnit.daliPortContainer, 255, new ScanResultEventHandler(DlScangMeasurementResult), null, 0);
                    scanManager.Start();
            }
            else
            {
                // With no unit or a stop request, the loop ends here, and clearing scanRunning
                // lets ScanStartLoop start it again later.
                scanRunning = false;
            }

        }

        /// <summary>
        /// A successful scan waits 1000 ms on a one-shot timer (Timeout.Infinite period, no repeat)
        /// before the next pass; a failed scan retries at once.
        /// </summary>
        public void DlScangMeasurementResult(Boolean ok, object tag)
        {
            if (ok)
            {
                delayTimer = new System.Threading.Timer(DlgScanDelayTimer, null, 1000, System.Threading.Timeout.Infinite);
            }
            else
            {
                ScanNext();
            }
        }

        /// <summary>
        /// System.Threading.Timer calls this on a thread-pool thread, so ScanNext and
        /// ScanUpdateList may run off the UI thread.
        /// </summary>
        private void DlgScanDelayTimer(object state)
        {
            ScanNext();
        }

        /// <summary>
        /// Uses the same used-device rule as the list filter, so the scanned channels match the
        /// visible rows. Each sensor contributes its real input channel, or its real control
        /// instance when it has no channel.
        /// </summary>
        private void ScanUpdateList()
        {
            if (localInputDeviceContainer == null)
            {
                localInputDeviceContainer = new InputDeviceContainer();
            }
            else
            {
                localInputDeviceContainer.ClearContainer();
            }
            for (Int32 index = 0; index < application.inputContainer.Count; index++)
            {
                AppInput_CouplerLightSensor input = application.inputContainer.GetElement(index) as AppInput_CouplerLightSensor;
                if (input != null)
                {
                    if (!checkBox_OnlyUsed.Checked || input.IsUsed)
                    {
                        DaliInputDevice.InputChannel inputChannel = input.RealInputChannel;
                        if (inputChannel != null)
                        {
                            localInputDeviceContainer.Add(inputChannel);
                        }
                        else
                        {
                            DaliControlDevice.ControlInstance controlInpt = input.RealControlInstance;
                            if (controlInpt != null)
                            {
                                localInputDeviceContainer.Add(controlInpt);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks the manager up on the unit by XmlName and creates and adds one when it is missing,
        /// so later calls get the same instance; returns null when there is no unit.
        /// </summary>
        private ConfigurationChangeManger GetConfigurationChangeManger()
        {
            if (application.daliUnit != null)
            {
                ConfigurationChangeManger ccm = application.daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
                if (ccm == null)
                {
                    ccm = new ConfigurationChangeManger(application.daliUnit);
                    application.daliUnit.Add(ccm);
                }
                return ccm;
            }
            return null;
        }
    }
}
