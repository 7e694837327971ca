/*
 * Measures how much a set of relays changes the readings of light sensors, as a step-by-step
 * dialog. SetData collects the sensor input channels of a twilight condition before the form is
 * shown, and Load enables Start only when that produced a channel container on an online unit.
 * Start saves the current relay states and runs a timer. Each tick advances timeStep, and fixed
 * tick numbers open the relays, scan the sensors, close the relays, scan again, and compare the
 * two averages. Finish, or Cancel while the timer runs, stops the timer and returns the relays to
 * their saved states.
 */
using System;
using System.Windows.Forms;
using Common;
using CytaVik.Professional;
using DaliApplication.Forms;
using ViewBoxes;
using DaliInputDevice;
using DaliCommunication;
using Common.Controls;

namespace DaliApplication.Forms
{
    public partial class RelayTwilightForm : System.Windows.Forms.Form
    {
        private Button btn_OK;
        private Button btn_Cancel;

        ValidBool relayState = new ValidBool();

        AppAction_TwilightCondition_Relay twilightConditionRelay = null;
        AppApplication application = null;
        private Common.Controls.LabelControl labelControl_Info;
        private Timer timer;
        private Button btn_Start;
        private Common.Controls.ProgressControl progressControl;
        InputChannelContainer localInputChannelContainer = null;
        DataItemDiscriptorList dataItemList = null;
        Common.Progress progres = null;
        /// <summary>
        /// Saved relay states, indexed like the condition's elements. Entries stay null for
        /// elements that are not relays or have no relay, and RelayRecoverState skips those
        /// entries.
        /// </summary>
        ValidBool[] relayStates = null;
        /// <summary>
        /// Averaged raw sensor readings with all relays opened and with all relays closed; each is
        /// -1 until its step has run.
        /// </summary>
        int lightLevel_Open = -1;
        int lightLevel_Close = -1;
        /// <summary>
        /// Result of the last successful run as a percentage of 65535, rounded to one decimal;
        /// stays -1 until a run finishes successfully.
        /// </summary>
        double sensorDeltaProcent = -1;

        /// <summary>
        /// Set by SetData when a sensor channel was found but the unit was not online; Load then
        /// keeps Start disabled.
        /// </summary>
        bool flagErrorNoConnection = false;

        /// <summary>
        /// Helper für das Empfangen von Nachrichten
        /// </summary>
        public MessageListenerHelper messageListenerHelper_Input = null;

        /// <summary>
        /// Tick counter. The constants below are the tick numbers at which timer_Tick acts, and the
        /// ticks in between only advance the progress bar, which leaves several ticks between
        /// starting a scan (10, 40) and reading its values (20, 50).
        /// </summary>
        int timeStep = 0;
        private const int conTimeStep_Off = 1;
        private const int conTimeStep_OffMeasure = 10;
        private const int conTimeStep_On = 20;
        private const int conTimeStep_OnMeasure = 40;
        private const int conTimeStep_Finish = 50;

        public double SensorDeltaProcent
        {
            get { return sensorDeltaProcent; }
        }


        public RelayTwilightForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run after SetData, because it reads the channel container and the error flag that
        /// SetData fills.
        /// </summary>
        private void GroupTitleForm_Load(object sender, EventArgs e)
        {
            btn_OK.Text = Resource.GetString("IDS_OK");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");

            btn_OK.Visible = false;
            btn_Start.Visible = true;

            if (flagErrorNoConnection || localInputChannelContainer == null)
            {
                btn_Start.Enabled = false;
            }
            else
            {
                btn_Start.Enabled = true;
            }
        }

        /// <summary>
        /// Disconnects the message listener only if one was assigned from outside; nothing in this
        /// class assigns it.
        /// </summary>
        private void RelayTwilightForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (messageListenerHelper_Input != null)
            {
                messageListenerHelper_Input.Disconnect();
            }
        }

        /// <summary>
        /// Walks the condition's users and keeps those that are coupler light sensors with a real
        /// input channel, adding each channel to one container bound to the unit's port container.
        /// The container is created on the first such channel, and only if the unit is online;
        /// while it is still null, each later channel repeats the online check, and an offline
        /// result sets flagErrorNoConnection.
        /// </summary>
        public void SetData(AppAction_TwilightCondition_Relay parTwilightConditionRelay)
        {
            twilightConditionRelay = parTwilightConditionRelay;

            if (twilightConditionRelay != null)
            {
                for (int i = 0; i < twilightConditionRelay.UserCount; i++)
                {
                    AppInput_CouplerLightSensor appInput_CouplerLightSensor = twilightConditionRelay.UserGetElement(i) as AppInput_CouplerLightSensor;
                    if (appInput_CouplerLightSensor != null)
                    {
                        InputChannel inputChannel = appInput_CouplerLightSensor.RealInputChannel;
                        if (inputChannel != null)
                        {
                            if (localInputChannelContainer == null)
                            {
                                application = twilightConditionRelay.Application;
                                if (application != null && application.daliUnit != null && application.daliUnit.IsOnline())
                                {
                                    localInputChannelContainer = new InputChannelContainer(application.daliUnit.daliPortContainer);
                                }
                                else
                                {
                                    flagErrorNoConnection = true;
                                }
                            }
                            if (localInputChannelContainer != null)
                            {
                                localInputChannelContainer.Add(inputChannel);
                            }
                        }
                    }
                }
            }
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            StartProcess();
        }

        /// <summary>
        /// Takes a snapshot per element index. StartProcess calls it before any relay is switched,
        /// so that Finish and CancelProcess can restore the relays afterwards.
        /// </summary>
        private void RelayStoreState()
        {
            if (twilightConditionRelay != null && twilightConditionRelay.Count > 0)
            {
                relayStates = new ValidBool[twilightConditionRelay.Count];

                for (int i = 0; i < twilightConditionRelay.Count; i++)
                {
                    AppOutput_Relay appOutputRelay = twilightConditionRelay.GetElement(i) as AppOutput_Relay;
                    if (appOutputRelay != null)
                    {
                        Relay relay = appOutputRelay.GetElementByXmlName("Relay") as Relay;
                        if (relay != null)
                        {
                            relayStates[i] = new ValidBool();
                            relayStates[i].SetValidBool = relay.state;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores each saved valid state: true closes the relay and false opens it. It relies on
        /// relayStates having been filled by RelayStoreState for the same element count.
        /// </summary>
        private void RelayRecoverState()
        {
            if (twilightConditionRelay != null && twilightConditionRelay.Count > 0)
            {
                for (int i = 0; i < twilightConditionRelay.Count; i++)
                {
                    AppOutput_Relay appOutputRelay = twilightConditionRelay.GetElement(i) as AppOutput_Relay;
                    if (appOutputRelay != null)
                    {
                        Relay relay = appOutputRelay.GetElementByXmlName("Relay") as Relay;
                        if (relay != null && relayStates[i] != null && relayStates[i].Valid)
                        {
                            if (relayStates[i].Wert)
                            {
                                relay.Close();
                            }
                            else
                            {
                                relay.Open();
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Opens every relay of the condition; twilightConditionRelay must be set, because there is
        /// no null check here.
        /// </summary>
        private void RelayOpen()
        {
            for (int i = 0; i < twilightConditionRelay.Count; i++)
            {
                AppOutput_Relay appOutputRelay = twilightConditionRelay.GetElement(i) as AppOutput_Relay;
                if (appOutputRelay != null)
                {
                    Relay relay = appOutputRelay.GetElementByXmlName("Relay") as Relay;
                    if (relay != null)
                    {
                        relay.Open();
                    }
                }
            }
        }

        private void RelayClose()
        {
            for (int i = 0; i < twilightConditionRelay.Count; i++)
            {
                AppOutput_Relay appOutputRelay = twilightConditionRelay.GetElement(i) as AppOutput_Relay;
                if (appOutputRelay != null)
                {
                    Relay relay = appOutputRelay.GetElementByXmlName("Relay") as Relay;
                    if (relay != null)
                    {
                        relay.Close();
                    }
                }
            }
        }

        /// <summary>
        /// OK is visible only after a successful measurement. It just ends the dialog with OK and
        /// leaves SensorDeltaProcent for the caller to read.
        /// </summary>
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            // Stops a run in progress and restores the relays before the dialog closes.
            CancelProcess();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Start stays disabled during the run and is re-enabled only by a failed Finish. The
        /// progress object has one bar with 50 steps, one per tick, so the bar is full when tick 50
        /// computes the result. Resetting timeStep lets a retry after a failure begin again at the
        /// first step.
        /// </summary>
        private void StartProcess()
        {
            btn_Start.Enabled = false;

            RelayStoreState();

            progres = new Progress();
            progres.SetSize(1);
            progres.SetStepCount(0, conTimeStep_Finish);
            progressControl.Progress = progres;

            timeStep = 0;
            timer.Enabled = true;
        }

        /// <summary>
        /// Restores the relays only while a run is active; once the timer is stopped, Finish has
        /// already restored them.
        /// </summary>
        private void CancelProcess()
        {
            if (timer.Enabled)
            {
                timer.Enabled = false;
                RelayRecoverState();
            }
        }

        /// <summary>
        /// On success, OK replaces Start. On failure, the error text is shown and Start is enabled
        /// again for a retry.
        /// </summary>
        private void Finish(bool parOk, string parErrorText)
        {
            timer.Enabled = false;

            RelayRecoverState();

            if (parOk)
            {
                btn_OK.Visible = true;
                btn_Start.Visible = false;
            }
            else
            {
                labelControl_Info.Text = parErrorText;
                btn_OK.Visible = false;
                btn_Start.Visible = true;
                btn_Start.Enabled = true;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            int count = 0;
            // Incremented before the switch, so the first tick is step 1; count starts at zero on
            // every tick.
            timeStep++;
            progres.SetStepNext(0);

            switch (timeStep)
            {
                case conTimeStep_Off:
                    {
                        RelayOpen();
                        labelControl_Info.Text = "Open Relay";
                    }
                    break;

                case conTimeStep_OffMeasure:
                    {
                        // Descriptor list that requests only "inputValue". It is created once here
                        // and reused by the second scan at step 40.
                        if (dataItemList == null)
                        {
                            dataItemList = new DataItemDiscriptorList();
                            dataItemList.list.Add(new DataItemDiscriptor("inputValue"));
                        }

                        // Marking the values invalid first means the Valid checks at step 20 pass
                        // only for values delivered by this scan.
                        localInputChannelContainer.SetInvalid(dataItemList, null);

                        ScanManagerPorts scanManager = new ScanManagerPorts(dataItemList,
                                                                            localInputChannelContainer,
                                                                            application.daliUnit.daliPortContainer,
                                                                            255,
                                                                            null,
                                                                            null, 0);
                        scanManager.Start();
                    }
                    labelControl_Info.Text = "Start light measurement";
                    break;

                // Averages with integer division over every channel, and one channel without a
                // valid value aborts the whole run. For example, readings 3000 and 3001 give 6001
                // / 2 = 3000. The relays are then closed so that the next scan sees their light.
                case conTimeStep_On:
                    lightLevel_Open = 0;
                    for (int i = 0; i < localInputChannelContainer.Count; i++)
                    {
                        InputChannel inputChannel = localInputChannelContainer[i] as InputChannel;

                        if (inputChannel != null)
                        {
                            if (!inputChannel.inputValue.Valid)
                            {
                                Finish(false, "No result from sensor " + inputChannel.DeviceTitel.TitelFull.Text);
                                return;
                            }
                            lightLevel_Open += inputChannel.inputValue.Wert;
                            count++;
                        }
                    }
                    if (count > 0)
                    {
                        lightLevel_Open = lightLevel_Open / count;
                    }
                    else
                    {
                        Finish(false, "No valid sensor value");
                        return;
                    }

                    RelayClose();
                    labelControl_Info.Text = "Close Relay";
                    break;

                case conTimeStep_OnMeasure:
                    // Same scan as step 10, and it depends on the dataItemList created there.
                    localInputChannelContainer.SetInvalid(dataItemList, null);

                    ScanManagerPorts scanManager1 = new ScanManagerPorts(dataItemList,
                                                                        localInputChannelContainer,
                                                                        application.daliUnit.daliPortContainer,
                                                                        255,
                                                                        null,
                                                                        null, 0);
                    scanManager1.Start();
                    labelControl_Info.Text = "Start light measurement";
                    break;

                // Same averaging as step 20, this time for the readings with the relays closed.
                case conTimeStep_Finish:
                    lightLevel_Close = 0;
                    for (int i = 0; i < localInputChannelContainer.Count; i++)
                    {
                        InputChannel inputChannel = localInputChannelContainer[i] as InputChannel;

                        if (inputChannel != null)
                        {
                            if (!inputChannel.inputValue.Valid)
                            {
                                Finish(false, "No result from sensor " + inputChannel.DeviceTitel.TitelFull.Text);
                                return;
                            }
                            lightLevel_Close += inputChannel.inputValue.Wert;
                            count++;
                        }
                    }
                    if (count > 0)
                    {
                        lightLevel_Close = lightLevel_Close / count;
                    }
                    else
                    {
                        Finish(false, "No valid sensor value");
                        return;
                    }

                    int diff = lightLevel_Close - lightLevel_Open;

                    // The difference is expressed as a percentage of 65535. For example, open
                    // 10000 and closed 16553 give diff 6553, and 655300 / 65535 ≈ 9.999 rounds to
                    // 10.0. The result is negative when the closed readings are lower.
                    sensorDeltaProcent = Math.Round((diff * 100d) / 65535d, 1);

                    labelControl_Info.Text = "Result: Own light " + sensorDeltaProcent.ToString() + " % of the sensor value.";
                    Finish(true, string.Empty);
                    break;
            }
        }
    }
}
