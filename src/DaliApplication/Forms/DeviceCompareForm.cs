/*
 * Checks the DALI installation against the application's stored configuration in a modal dialog:
 * the user picks ports, the controller application is stopped, control gear and then input devices
 * are addressed and scanned, and the results are compared with the configuration. Each hardware
 * step starts asynchronously and continues in a result callback, and any failure ends in
 * EnableOkButtonAndGoOn. The state field records the running step so Cancel knows what to abort,
 * and a DialogResult of Cancel silences later UI updates. The UI helpers check InvokeRequired and
 * marshal through Invoke, so callbacks may run on any thread.
 */
namespace DaliApplication.Forms
{
    using System;
    using System.Text;

    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;

    using Common;
    using static Common.LogbookTypes;
    using DaliCommunication;
    using DaliControlGear;
    using DaliInputDevice;
    using Common.Controls;

    public class DeviceCompareForm : Form
    {
        /// <summary>
        /// Which asynchronous step is running. btn_Cancel_Click uses it to choose between aborting
        /// addressing and cancelling a scan, and each result callback resets it to Nothing first.
        /// </summary>
        private enum TypeState
        {
            Nothing,
            GearAdressing,
            GearScan,
            InputDeviceAdressing,
            InputDeviceScan
        }

        /// <summary>
        /// Set just before each addressing or scan call and cleared when its callback arrives, so
        /// Cancel while idle does nothing to the hardware.
        /// </summary>
        private TypeState state;
        /// <summary>
        /// Stays null until StartSearch passes its first check. FormClosed and GoOn test it for
        /// null, so closing before a search sends nothing to the bus.
        /// </summary>
        private DaliUnit_BaseExtended daliUnit;
        private AppApplication application;

        private bool flagControlGear;
        private bool flagInputDevice;
        /// <summary>
        /// When false, GetCheckBoxPortMask ignores the check boxes and returns all four ports.
        /// SetData sets it to true.
        /// </summary>
        private bool flagPortSelector = false;

        /// <summary>
        /// Whether the application was playing before the search. It is read in StartSearch before
        /// ApplicationStop stops it, and GoOn uses it to decide whether to resume.
        /// </summary>
        private bool playState;

        /// <summary>
        /// Bit masks of ports, with bit 0 for port A up to bit 3 for port D, so 15 means all four.
        /// btn_StartSearch_Click overwrites both before a search starts.
        /// </summary>
        private uint portMaskGear = 15u;
        private uint portMaskCoupler = 15u;

        /// <summary>
        /// Data items read from each gear during the scan. Built on the first gear search and
        /// reused on later ones.
        /// </summary>
        DataItemDiscriptorList gearScanList = null;
        /// <summary>
        /// Set only once suspendStart has been broadcast, so suspendStop is sent only as its
        /// matching counterpart.
        /// </summary>
        private bool flagSendSuspend = false;

        /// <summary>
        /// Read by GoOn next to playState when deciding whether to resume the application.
        /// </summary>
        private bool flagGoOnInAnyCase = true;

        public MessageListenerHelper messageListenerHelper_Gear;
        public MessageListenerHelper messageListenerHelper_Input;

        private DataItemDiscriptorList inputDeviceScanList = null;

        /// <summary>
        /// Gathers the error containers handed to the addressing callbacks and is passed into both
        /// scans, so the errors of all steps end up in one place.
        /// </summary>
        private ErrorContainer errorContainer = new ErrorContainer(true);

        private IContainer components = null;
        private Label label_ProgressTitle;
        private Button btn_Ok;
        private Button btn_Cancel;
        private ProgressControl progressControl;
        private Panel panel_Center;
        private Panel panel_Top;
        private Panel panel_Bottom;
        private Button button1;
        private Button btn_Close;
        private CheckBox checkBox_DontShowReport;
        private Button btn_StartSearch;
        private CheckBox checkBox_Port_D;
        private CheckBox checkBox_Port_C;
        private CheckBox checkBox_Port_B;
        private CheckBox checkBox_Port_A;
        private ListView listView;

        public DeviceCompareForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the dialog in its pre-search state: texts localised, all four ports checked, only
        /// the Start button active, and the result list hidden.
        /// </summary>
        private void DeviceCompareForm_Load(object sender, EventArgs e)
        {
            this.Text = Resource.GetString("IDS_CheckConfiguration");
            btn_Cancel.Text = Resource.GetString("IDS_B_Cancel");
            btn_Ok.Text = Resource.GetString("IDS_B_Ok");
            btn_Close.Text = Resource.GetString("IDS_B_Close");

            btn_Ok.Enabled = false;
            btn_Close.Visible = false;

            progressControl.HideCancelButton = true;

            panel_Center.Visible = false;  // erst wenn Fehler auftreten wird die Liste eingeblendet

            checkBox_Port_A.Checked = true;
            checkBox_Port_A.Visible = true;
            checkBox_Port_B.Checked = true;
            checkBox_Port_B.Visible = true;
            checkBox_Port_C.Checked = true;
            checkBox_Port_C.Visible = true;
            checkBox_Port_D.Checked = true;
            checkBox_Port_D.Visible = true;

            SetProgressTitle(string.Empty);
            btn_Ok.Visible = false;
            btn_StartSearch.Visible = true;
        }


        /// <summary>
        /// On any close, including Cancel, stops both addressing runs, sends the fixed command pair
        /// to every port and resumes the application through GoOn. It runs only if a search got far
        /// enough to set daliUnit.
        /// </summary>
        private void DeviceCompareForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.daliUnit != null)
            {
                this.daliUnit.controlGearContainer.AddressingAbort(true);
                this.daliUnit.inputDeviceContainer.AddressingAbort(true);

                // The same three-byte command is queued twice and sent as one sequence on the port
                // container.
                DaliSequence sequence = new DaliSequence();
                sequence.AddThreeByteCommand(255, 0xC0, 42);
                sequence.AddThreeByteCommand(255, 0xC0, 42); // wir wollen auch normale DALI-Geräte stoppen !!

                this.daliUnit.daliPortContainer.SendDaliSequence(sequence);

                GoOn();
            }
        }

        /// <summary>
        /// Must be called before the form is shown. StartSearch reads application without a null
        /// check, and the two flags decide which device kinds are searched.
        /// </summary>
        public void SetData(AppApplication parApplication, bool parFlagControlGear, bool parFlagInputDevice)
        {
            this.application = parApplication;

            this.flagControlGear = parFlagControlGear;
            this.flagInputDevice = parFlagInputDevice;

            this.flagPortSelector = true;
        }

        /// <summary>
        /// Builds a port bit mask from the check boxes. Example: A and C checked gives 1 | 4 = 5,
        /// and nothing checked gives 0. Without SetData the boxes are ignored and 15 is returned.
        /// </summary>
        private uint GetCheckBoxPortMask()
        {
            uint mask = 0;

            if (this.flagPortSelector)
            {
                if (this.checkBox_Port_A.Checked)
                {
                    mask |= 1u;
                }

                if (this.checkBox_Port_B.Checked)
                {
                    mask |= 2u;
                }

                if (this.checkBox_Port_C.Checked)
                {
                    mask |= 4u;
                }

                if (this.checkBox_Port_D.Checked)
                {
                    mask |= 8u;
                }
            }
            else
            {
                mask |= 1u;
                mask |= 2u;
                mask |= 4u;
                mask |= 8u;
            }

            return mask;
        }

        private void btn_StartSearch_Click(object sender, EventArgs e)
        {
            uint portMaskCheckBox = this.GetCheckBoxPortMask();

            if (portMaskCheckBox == 0) // es wurde kein Checkbox „Port“ gewählt => wir sind fertig
            {
                Close();
                return;
            }

            // Gear is searched only on ports that are both checked and enabled for gear broadcast
            // in the default parameters. Example: checkbox mask 5 and broadcast mask 3 give 5 & 3
            // = 1, so only port A. Input devices use the checkbox mask unchanged.
            this.portMaskGear = this.application.defaultParameter.PortMaskBroadcastGear;
            this.portMaskGear &= portMaskCheckBox;
            this.portMaskCoupler = portMaskCheckBox;

            // The port choice is frozen once the search starts, because the masks above have
            // already been taken from it.
            this.checkBox_Port_A.Enabled = false;
            this.checkBox_Port_B.Enabled = false;
            this.checkBox_Port_C.Enabled = false;
            this.checkBox_Port_D.Enabled = false;

            btn_Ok.Visible = true;
            btn_StartSearch.Visible = false;
            btn_StartSearch.Enabled = false;

            StartSearch();
        }

        /// <summary>
        /// Runs the precondition checks, then starts the chain. The checks are a DaliUnit present,
        /// at least one device kind requested, line voltage, and DALI voltage on every port. A
        /// failed check ends the dialog through ErrorAndEnableOkButtonAndGoOn without touching the
        /// bus. Otherwise the application is stopped and work continues in DlgStopProcessResult.
        /// </summary>
        private void StartSearch()
        {
            if (this.application.daliUnit == null)
            {
                SetProgressTitle(Resource.GetString("IDS_Error") + ": No DaliUnit, aborted.");
                ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "No DaliUnit");
                this.ErrorAndEnableOkButtonAndGoOn();

                return;
            }

            if (!this.flagControlGear && !this.flagInputDevice)
            {
                SetProgressTitle(Resource.GetString("IDS_Error") + ": Nothing to do.");
                this.ErrorAndEnableOkButtonAndGoOn();

                return;
            }

            // From here on daliUnit is set, so closing the form will abort addressing and resume
            // the application.
            this.daliUnit = this.application.daliUnit;

            // DALI-Leitung checken

            if (!this.daliUnit.daliUnitProperties.lineVoltage.Wert)
            {
                SetProgressTitle(Resource.GetString("IDS_Error") + ": " + Resource.GetString("IDS_I_NoLineVoltage"));
                ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "No line voltage");
                this.ErrorAndEnableOkButtonAndGoOn();

                return;
            }

            StringBuilder strBuilder = null;
            StringBuilder portsList = null;

            // Every port that lacks DALI voltage is listed, not just the first. Example: ports at
            // index 1 and 3 without voltage give the title one "Port x" entry each, separated by
            // ", " inside one pair of parentheses, and give the log the two port names alone.
            for (int i = 0; i < this.daliUnit.daliPortContainer.Count; i++)
            {
                DaliPort port = this.daliUnit.daliPortContainer.GetElement(i) as DaliPort;

                if ((port != null) && !port.daliVoltage.Wert)
                {
                    if (strBuilder == null)
                    {
                        strBuilder = new StringBuilder();
                        strBuilder.Append(Resource.GetString("IDS_I_NoDaliVoltage"));
                        strBuilder.Append(" (");
                        portsList = new StringBuilder();
                    }
                    else
                    {
                        strBuilder.Append(", ");
                        portsList.Append(", ");
                    }
                    strBuilder.Append(Resource.GetString("IDS_Port"));
                    strBuilder.Append(" ");
                    strBuilder.Append(DaliHelper.PortToString((byte) i));
                    portsList.Append(DaliHelper.PortToString((byte) i));
                }
            }

            if (strBuilder != null)
            {
                strBuilder.Append(")");
                SetProgressTitle(Resource.GetString("IDS_Error") + ": " + strBuilder.ToString());
                ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "No DALI voltage port " + portsList.ToString());
                this.ErrorAndEnableOkButtonAndGoOn();

                return;
            }

            // Reached only when all checks passed. From here the search owns the bus until
            // EnableOkButtonAndGoOn or Cancel broadcasts suspendStop.
            this.progressControl.StartShowDefaultActivity();

            this.flagSendSuspend = true;
            BroadcastMessageCenter.Send(this, "suspendStart");

            if (application.applicationOptions.extemdedLog.Wert)
            {
                BroadcastMessageCenter.Send(this, "spyStartRecord");
            }

            // Must be read before ApplicationStop, which changes the play flag.
            this.playState = this.daliUnit.configurationBinary.play.Wert;

            // Stops the application, then continues in DlgStopProcessResult with the outcome.
            this.daliUnit.ApplicationStop(true, null, new UserProcessResultEventHandler(DlgStopProcessResult));
        }

        /// <summary>
        /// Continues the search once the application has stopped. It first sends the fixed command
        /// pair to all ports. With control gear requested, it prepares the scan list, invalidates
        /// those items on the gear ports and starts random addressing, which ends in
        /// DlgSearchControlGearResult. Otherwise it goes straight to the input device search. A
        /// failed stop ends the dialog without clearing the device flags.
        /// </summary>
        private void DlgStopProcessResult(TypeResult parTypeResult, object parTag)
        {
            if (parTypeResult == TypeResult.Ok)
            {
                Options.PropOptionData.generateAutoTitel.ValidWert = false;  // generateAutoTitel aus

                DaliSequence sequence = new DaliSequence();
                sequence.AddThreeByteCommand(255, 0xC0, 41);
                sequence.AddThreeByteCommand(255, 0xC0, 41); // wir wollen auch normale Geräte ansprechen !!
                this.daliUnit.daliPortContainer.SendDaliSequence(sequence);

                if (this.flagControlGear)
                {
                    SetProgressTitle(Resource.GetString("IDS_I_SearchGear") + " ( " + this.daliUnit.controlGearContainer.Count.ToString() + " )");
                    ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Search dialog", "Search gear");

                    // The progress bar now follows the gear container's own progress object until
                    // EnableOkButtonAndGoOn clears it.
                    this.progressControl.Progress = this.daliUnit.controlGearContainer.Progress;

                    // Clears a cancel request left from an earlier run. Cancel sets it to true
                    // again.
                    this.application.cancelGearSearch.ValidWert = false;

                    this.state = TypeState.GearAdressing;

                    #region  data speichern
                    if (this.gearScanList == null)
                    {
                        this.gearScanList = new DataItemDiscriptorList();
                        this.gearScanList.AddItem(new DataItemDiscriptor("levelMin"));
                        this.gearScanList.AddItem(new DataItemDiscriptor("levelMax"));
                        this.gearScanList.AddItem(new DataItemDiscriptor("group0_7"));
                        this.gearScanList.AddItem(new DataItemDiscriptor("group8_15"));

                        // Scenes 0 to 15 are checked one by one, and only scenes used in the
                        // configuration are read. Example: scenes 0 and 3 used, with colour scene
                        // 3 also used, add scene_0, scene_3 and p209_ColourScene_3 between the
                        // group and mired items.
                        for (byte s = 0; s < 16; s++)
                        {
                            if (this.application.bralatixData.controlGearConfigContainer.IsSceneUsed(s))
                            {
                                string name = "scene_" + s.ToString();
                                this.gearScanList.AddItem(new DataItemDiscriptor(name));
                            }

                            if (this.application.bralatixData.controlGearConfigContainer.IsColourSceneUsed(s))
                            {
                                string name = "p209_ColourScene_" + s.ToString();
                                this.gearScanList.AddItem(new DataItemDiscriptor(name));
                            }
                        }

                        this.gearScanList.AddItem(new DataItemDiscriptor("p209_MinMired"));
                        this.gearScanList.AddItem(new DataItemDiscriptor("p209_MaxMired"));
                    }

                    this.daliUnit.controlGearContainer.SetInvalid(this.gearScanList, null, this.portMaskGear);
                    #endregion

                    // The listener is created once and reconnected with SingleConnect on every
                    // run, so the live device count in the title keeps updating.
                    if (this.messageListenerHelper_Gear == null)
                    {
                        // UI-Ausgabe (AddElement)

                        this.messageListenerHelper_Gear = new MessageListenerHelper(this, new ChangeMessageEventHandler(DlgMessageGearAdd), TypeMessageFilter.OnlyAddRemove, null, "SearchDialog");
                    }

                    this.messageListenerHelper_Gear.SingleConnect(this.daliUnit.controlGearContainer);

                    // A false return means addressing could not start, so no callback will come
                    // and the dialog ends here.
                    if (!this.daliUnit.controlGearContainer.AddressingStart(this.portMaskGear, true, TypeAddressingProtocol.RandomDali, true, true, new ResultEventHandler(DlgSearchControlGearResult)))
                    {
                        SetProgressTitle(Resource.GetString("IDS_I_SearchNotPossible"));
                        ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "Addressing gear");
                        this.ErrorAndEnableOkButtonAndGoOn();
                        return;
                    }
                }
                else
                {
                    this.StartSearchCoupler();
                }
            }
            else
            {
                SetProgressTitle(Resource.GetString("IDS_E_ControllerStop"));
                ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "Stop not possible");
                this.EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Only AddElement messages from the gear container count. The title then shows the current
        /// number of gear found.
        /// </summary>
        private void DlgMessageGearAdd(ChangeMessage message)
        {
            if ((message != null) && (message.type == TypeMessage.AddElement) && (message.source == this.daliUnit.controlGearContainer))
            {
                SetProgressTitle(Resource.GetString("IDS_I_SearchGear") + " ( " + this.daliUnit.controlGearContainer.Count.ToString() + " )");
            }
        }

        /// <summary>
        /// Called when gear addressing ends. On success with gear found, it starts the property
        /// scan on the gear ports, which ends in DlgScanControlGearResult. If no gear exists, or
        /// Scan refuses because none sits on the chosen ports, it calls that callback directly with
        /// ok = true so the input device search still runs.
        /// </summary>
        public void DlgSearchControlGearResult(bool ok, object tag, ErrorContainer parErrorContainer)
        {
            this.state = TypeState.Nothing;

            // Errors from the addressing run are kept even on success and travel with the scan.
            this.errorContainer.AddErrorContainer(parErrorContainer);

            if (ok)
            {
                if (this.daliUnit.controlGearContainer.Count > 0)
                {
                    SetProgressTitle(Resource.GetString("IDS_I_GearIdentification"));

                    this.state = TypeState.GearScan;

                    if (!this.daliUnit.controlGearContainer.Scan(this.portMaskGear, this.gearScanList, this.errorContainer, new ScanResultEventHandler(this.DlgScanControlGearResult)))
                    {
                        SetProgressTitle(Resource.GetString("IDS_I_SearchFinish"));
                        Common.ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "No gear on selected port existing");

                        DlgScanControlGearResult(true, tag);
                    }
                }
                else
                {
                    SetProgressTitle(Resource.GetString("IDS_I_SearchFinish"));
                    Common.ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "No gear existing");

                    DlgScanControlGearResult(true, tag);
                }
            }
            else
            {
                SetProgressTitle(Resource.GetString("IDS_I_GearSearchError"));
                Common.ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "Addressing gear result");
                this.EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Called after the gear scan, or directly when there was nothing to scan. It marks the
        /// gear as scanned and either moves on to input devices or finishes: placeholder titles,
        /// capture of inputs and outputs, comparison.
        /// </summary>
        public void DlgScanControlGearResult(bool ok, object tag)
        {
            this.state = TypeState.Nothing;

            if (ok)
            {
                this.application.flagGearScanned = true;

                SetProgressTitle(Resource.GetString("IDS_I_SearchFinish"));

                if (this.flagInputDevice)
                {
                    this.StartSearchCoupler();
                }
                else
                {
                    this.FixGearProblems();
                    this.application.CaptureInputAndOutput(this.daliUnit);

                    this.ShowResult();
                    this.EnableOkButtonAndGoOn();
                }
            }
            else
            {
                SetProgressTitle(Resource.GetString("IDS_I_GearSearchError"));
                Common.ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "Read gear properties");
                this.EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Input device counterpart of the gear steps in DlgStopProcessResult: it resets the cancel
        /// flag, invalidates the scan items on the coupler ports, connects the live-count listener
        /// and starts random addressing. The result arrives in DlgSearchInputDeviceResult. With
        /// input devices not requested it only finishes the dialog.
        /// </summary>
        private void StartSearchCoupler()
        {
            if (this.flagInputDevice)
            {
                SetProgressTitle(Resource.GetString("IDS_I_SearchCoupler") + " ( " + this.daliUnit.inputDeviceContainer.Count.ToString() + " )");
                Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Search dialog", "Start search coupler");

                this.progressControl.Progress = this.daliUnit.inputDeviceContainer.Progress;

                this.application.cancelCouplerSearch.ValidWert = false;

                this.state = TypeState.InputDeviceAdressing;

                #region data speichern
                // Built once and reused, like gearScanList. It is read only in the second input
                // scan, after channelSize is known.
                if (this.inputDeviceScanList == null)
                {
                    this.inputDeviceScanList = new DataItemDiscriptorList();
                    this.inputDeviceScanList.AddItem(new DataItemDiscriptor("configurationId"));
                    this.inputDeviceScanList.AddItem(new DataItemDiscriptor("signalMode"));
                    this.inputDeviceScanList.AddItem(new DataItemDiscriptor("quiescentMode"));
                }

                this.daliUnit.inputDeviceContainer.SetInvalid(this.inputDeviceScanList, null, this.portMaskCoupler);
                #endregion

                if (this.messageListenerHelper_Input == null)
                {
                    // UI-Ausgabe (AddElement)

                    this.messageListenerHelper_Input = new MessageListenerHelper(this, new ChangeMessageEventHandler(DlgMessageInputDeviceAdd), TypeMessageFilter.OnlyAddRemove, null, "SearchDialog");
                }
                this.messageListenerHelper_Input.SingleConnect(this.daliUnit.inputDeviceContainer);


                if (!this.daliUnit.inputDeviceContainer.AddressingStart(this.portMaskCoupler, true, TypeAddressingProtocol.RandomDali, true, true, new ResultEventHandler(DlgSearchInputDeviceResult)))
                {
                    Common.ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "Addressing coupler");
                    SetProgressTitle(Resource.GetString("IDS_I_SearchNotPossible"));
                    this.ErrorAndEnableOkButtonAndGoOn();
                    return;
                }
            }
            else
            {
                this.EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Counts input devices live while addressing runs, ignoring messages from any other
        /// source.
        /// </summary>
        private void DlgMessageInputDeviceAdd(ChangeMessage message)
        {
            if ((message != null) && (message.type == TypeMessage.AddElement) && (message.source == this.daliUnit.inputDeviceContainer))
            {
                SetProgressTitle(Resource.GetString("IDS_I_SearchCoupler") + " ( " + this.daliUnit.inputDeviceContainer.Count.ToString() + " )");
            }
        }


        /// <summary>
        /// Called when input device addressing ends. It disconnects the live-count listener, then
        /// reads only channelSize first, which ends in DlgScanChannelSizeDeviceResult. With no
        /// device found, or none on the chosen ports, it finishes the dialog the same way as a full
        /// run.
        /// </summary>
        public void DlgSearchInputDeviceResult(bool ok, object tag, ErrorContainer parErrorContainer)
        {
            this.messageListenerHelper_Input.Disconnect();

            this.state = TypeState.Nothing;

            this.errorContainer.AddErrorContainer(parErrorContainer);

            if (ok)
            {
                if (this.daliUnit.inputDeviceContainer.Count == 0)
                {
                    SetProgressTitle(Resource.GetString("IDS_I_SearchFinish"));
                    Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Search dialog", "No coupler existing");
                    this.FixGearProblems();
                    this.application.CaptureInputAndOutput(this.daliUnit);
                    this.ShowResult();
                    this.EnableOkButtonAndGoOn();
                }
                else
                {
                    DataItemDiscriptorList scanList = new DataItemDiscriptorList();

                    scanList.AddItem(new DataItemDiscriptor("channelSize"));

                    SetProgressTitle(Resource.GetString("IDS_I_CouplerIdentification"));

                    this.state = TypeState.InputDeviceScan;

                    if (!this.daliUnit.inputDeviceContainer.Scan(this.portMaskCoupler, scanList, this.errorContainer, new ScanResultEventHandler(this.DlgScanChannelSizeDeviceResult)))
                    {
                        SetProgressTitle(Resource.GetString("IDS_I_SearchFinish"));
                        Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Search dialog", "No coupler on select port existing");

                        this.FixGearProblems();
                        this.application.CaptureInputAndOutput(this.daliUnit);
                        this.ShowResult();
                        this.EnableOkButtonAndGoOn();
                    }
                }
            }
            else
            {
                SetProgressTitle(Resource.GetString("IDS_I_CouplerSearchError"));
                Common.ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "Addressing coupler result 1");
                this.EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Second input stage: once channel sizes are known, channels without a plug and play type
        /// are removed and the remaining items are read. That scan ends in
        /// DlgScanInputChannelResult.
        /// </summary>
        public void DlgScanChannelSizeDeviceResult(bool ok, object tag)
        {
            this.state = TypeState.Nothing;

            if (ok)
            {
                this.daliUnit.inputChannelContainer.RemoveChannelsWithoutPlugAndPlayType();

                SetProgressTitle(Resource.GetString("IDS_I_PropertyIdentification"));

                this.state = TypeState.InputDeviceScan;
                this.daliUnit.inputDeviceContainer.Scan(this.portMaskCoupler, this.inputDeviceScanList, this.errorContainer, new ScanResultEventHandler(this.DlgScanInputChannelResult), true);
            }
            else
            {
                SetProgressTitle(Resource.GetString("IDS_I_CouplerSearchError"));
                Common.ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "Reading plug&play type");
                this.EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Last step of a full run. On success it marks the couplers as scanned and finishes like
        /// the other end points. On failure it still shows the gear comparison when gear was
        /// searched, then ends with an error title.
        /// </summary>
        public void DlgScanInputChannelResult(bool ok, object tag)
        {
            this.state = TypeState.Nothing;

            if (ok)
            {
                this.application.flagCouplerScanned = true;

                SetProgressTitle(Resource.GetString("IDS_I_SearchFinish"));
                ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Device search finish");

                this.FixGearProblems();
                this.application.CaptureInputAndOutput(this.daliUnit);

                this.ShowResult();
                this.EnableOkButtonAndGoOn();
            }
            else
            {
                //Coupler konnte nicht vollständig erfasst werden: Kanäle anzeigen und VG weiter prüfen
                if (this.flagControlGear)
                {
                    this.flagInputDevice = false; //Hiermit wird verhindert das die Channel übernommen werden.
                    this.ShowResult();
                }

                SetProgressTitle(Resource.GetString("IDS_I_CouplerSearchError"));
                Common.ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Search dialog", "Reading input channels");
                this.EnableOkButtonAndGoOn();
            }
        }


        /// <summary>
        /// Compares the scanned devices with the configuration for both port masks. Only when
        /// differences are found does the result list open with one row per difference.
        /// </summary>
        private void ShowResult()
        {
            DeviceCompareFormHelper deviceCompareFormHelper = new DeviceCompareFormHelper();

            if (deviceCompareFormHelper.Compare(this.portMaskGear, this.portMaskCoupler, this.application))
            {
                SetProgressTitle(Resource.GetString("IDS_CheckConfigurationOk"));
            }
            else
            {
                SetProgressTitle(Resource.GetString("IDS_DetectedDifferences"));
                this.ShowErrorData(deviceCompareFormHelper);
            }

            this.EnableOkButtonAndGoOn();
            this.DisableCancelButton();
        }

        private delegate void TypeDlgShowErrorData(DeviceCompareFormHelper parDeviceCompareFormHelper);

        /// <summary>
        /// Marshals the list update onto the UI thread. Any exception from Invoke or the update is
        /// swallowed, so a failure only leaves the list unfilled.
        /// </summary>
        private void ShowErrorData(DeviceCompareFormHelper parDeviceCompareFormHelper)
        {
            try
            {
                if (this.listView.InvokeRequired)
                {
                    TypeDlgShowErrorData d = new TypeDlgShowErrorData(DlgShowErrorData);
                    this.Invoke(d, new object[] { parDeviceCompareFormHelper });
                }
                else
                {
                    DlgShowErrorData(parDeviceCompareFormHelper);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each call adds the seven columns again before the rows, in the order device, title,
        /// port, short address, property, value, error. Each row keeps its DeviceCompareError in
        /// Tag.
        /// </summary>
        private void DlgShowErrorData(DeviceCompareFormHelper parDeviceCompareFormHelper)
        {
            this.panel_Center.Visible = true;

            this.listView.Columns.Add(Resource.GetString("IDS_L_Device"), 70, HorizontalAlignment.Center);
            this.listView.Columns.Add(Resource.GetString("IDS_Title"), 70, HorizontalAlignment.Center);
            this.listView.Columns.Add(Resource.GetString("IDS_Port"), 70, HorizontalAlignment.Center);
            this.listView.Columns.Add(Resource.GetString("IDS_Shortaddress"), 70, HorizontalAlignment.Center);
            this.listView.Columns.Add(Resource.GetString("IDS_Property"), 70, HorizontalAlignment.Center);
            this.listView.Columns.Add(Resource.GetString("IDS_Value"), 70, HorizontalAlignment.Center);
            this.listView.Columns.Add(Resource.GetString("IDS_Error"), 170, HorizontalAlignment.Center);

            for (int i = 0; i < parDeviceCompareFormHelper.errorList.Count; i++)
            {
                DeviceCompareError error = parDeviceCompareFormHelper.errorList[i];
                ListViewItem itm = new ListViewItem(error.DeviceClass);
                itm.SubItems.Add(error.DeviceTitle);
                itm.SubItems.Add(error.DevicePort);
                itm.SubItems.Add(error.DeviceShortAddress);
                itm.SubItems.Add(error.property);
                itm.SubItems.Add(error.CorrectValueString);
                itm.SubItems.Add(error.ErrorString);
                itm.Tag = error;
                this.listView.Items.Add(itm);
            }
        }

        /// <summary>
        /// Accepts the result: the application cleans up its imported short-address and
        /// serial-number data before the dialog closes with OK.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            this.application.CleanUpImportShortEd2SerialNumber();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Error path for failures before or during the search. Clearing both flags keeps the Ok
        /// button hidden in DlgEnableOkButtonAndGoOn, since its test needs a flag to be set.
        /// </summary>
        private void ErrorAndEnableOkButtonAndGoOn()
        {
            this.flagControlGear = false; // damit der Ok-Button (Übernahme der Gear) nicht sichtbar wird
            this.flagInputDevice = false; // damit der Ok-Button (Übernahme der Gear) nicht sichtbar wird

            this.EnableOkButtonAndGoOn();
        }

        private delegate void TypeDlgEnableOkButtonAndGoOn();

        /// <summary>
        /// Common end point of every path. After Cancel it skips all UI work and only resumes the
        /// application. Otherwise it runs DlgEnableOkButtonAndGoOn on the UI thread.
        /// </summary>
        private void EnableOkButtonAndGoOn()
        {
            if (this.DialogResult != DialogResult.Cancel)
            {
                if (this.InvokeRequired)
                {
                    TypeDlgEnableOkButtonAndGoOn d = new TypeDlgEnableOkButtonAndGoOn(DlgEnableOkButtonAndGoOn);
                    this.Invoke(d);
                }
                else
                {
                    DlgEnableOkButtonAndGoOn();
                }
            }
            else
            {
                this.GoOn();
            }
        }

        private void DlgEnableOkButtonAndGoOn()
        {
            // The Ok button stays only when a requested device kind still has gear or inputs that
            // are not located. It is then relabelled "go on". In every other case only Close
            // remains.
            if (((this.flagControlGear && this.application.CheckExistingNotLocatedGears()) || (this.flagInputDevice && this.application.CheckExistingNotLocatedInputs())))
            {
                this.btn_Ok.Text = Resource.GetString("IDS_B_GoOn");
                this.btn_Ok.Enabled = true;
            }
            else
            {
                this.btn_Ok.Enabled = false;
                this.btn_Ok.Visible = false;
            }

            this.btn_Close.Visible = true;
            this.btn_Cancel.Visible = false;

            this.progressControl.Progress = null;
            this.progressControl.StopShowDefaultActivity();

            this.DisableCancelButton();

            this.GoOn();

            // Releases the suspend taken in StartSearch, only if it was actually sent.
            if (this.flagSendSuspend)
            {
                BroadcastMessageCenter.Send(this, "suspendStop", ChangeMessage.IndexCounter);
            }
        }

        /// <summary>
        /// Aborts whichever step state names, after setting that kind's cancel flag. Setting
        /// DialogResult to Cancel makes later callbacks skip their UI updates, and Close then
        /// triggers the abort and resume in FormClosed.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.progressControl.Progress = null;
            this.progressControl.StopShowDefaultActivity();

            switch (this.state)
            {
                case TypeState.Nothing:
                    break;

                case TypeState.GearAdressing:
                    this.application.cancelGearSearch.ValidWert = true;
                    this.daliUnit.controlGearContainer.AddressingAbort(true);
                    break;

                case TypeState.GearScan:
                    this.application.cancelGearSearch.ValidWert = true;
                    this.daliUnit.controlGearContainer.Progress.CancelAction();
                    break;

                case TypeState.InputDeviceAdressing:
                    this.application.cancelCouplerSearch.ValidWert = true;
                    this.daliUnit.inputDeviceContainer.AddressingAbort(true);
                    break;

                case TypeState.InputDeviceScan:
                    this.application.cancelCouplerSearch.ValidWert = true;
                    this.daliUnit.inputDeviceContainer.Progress.CancelAction();
                    break;
            }

            if (this.flagSendSuspend)
            {
                BroadcastMessageCenter.Send(this, "suspendStop", ChangeMessage.IndexCounter);
            }

            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private delegate void TypeDlgDisableCancelButton();

        /// <summary>
        /// Disables Cancel from any thread, marshalling to the UI thread when needed.
        /// </summary>
        private void DisableCancelButton()
        {
            if (this.InvokeRequired)
            {
                TypeDlgDisableCancelButton d = new TypeDlgDisableCancelButton(DlgDisableCancelButton);
                this.Invoke(d);
            }
            else
            {
                this.btn_Cancel.Enabled = false;
            }
        }

        private void DlgDisableCancelButton()
        {
            this.btn_Cancel.Enabled = false;
        }

        /// <summary>
        /// Closes with Abort, which the caller can tell apart from the OK of btn_Ok_Click.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            Close();
        }

        #region GoOn
        /// <summary>
        /// Resumes the application after the dialog, unless it is already playing or daliUnit or
        /// its configuration is missing. Called from every end path and again from FormClosed, and
        /// a call while play is already set does nothing.
        /// </summary>
        private void GoOn()
        {
            // check, in which state the play-button should be after this modal dialog
            // check der Status ob der Playbutton gestartet werden soll

            if ((this.daliUnit == null) || (this.daliUnit.configurationBinary == null))
            {
                return;
            }

            if (!this.daliUnit.configurationBinary.play.Wert)
            {
                if (this.playState || this.flagGoOnInAnyCase)
                {
                    if ((this.daliUnit != null) && (this.daliUnit.configurationBinary != null))
                    {
                        this.daliUnit.configurationBinary.GoOn(null);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Counts input channels whose plug and play type is valid and equals the argument.
        /// Example: channels with types 1, 1 and 2 plus one invalid type give 2 for argument 1. It
        /// needs daliUnit to be set.
        /// </summary>
        public int GetCouplerInputTypeCount(byte parPlugPlayType)
        {
            int count = 0;

            for (int i = 0; i < this.daliUnit.inputChannelContainer.Count; i++)
            {
                InputChannel inputChannel = this.daliUnit.inputChannelContainer.GetElement(i) as InputChannel;

                if ((inputChannel != null) && inputChannel.plugPlayType.Valid && (inputChannel.plugPlayType.Wert == parPlugPlayType))
                {
                    count++;
                }
            }

            return count;
        }

        #region set Title

        private delegate void TypeDlgString(string parText);

        /// <summary>
        /// Writes the progress title from any thread. After Cancel it writes nothing, and any
        /// exception from the update or Invoke is swallowed, so status updates never throw into the
        /// search callbacks.
        /// </summary>
        private void SetProgressTitle(string parText)
        {
            if (this.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            try
            {
                if (this.label_ProgressTitle.InvokeRequired)
                {
                    TypeDlgString d = new TypeDlgString(TypeDlgStringDlg);
                    this.Invoke(d, new object[] { parText });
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
            this.label_ProgressTitle.Text = parText;
        }

        /// <summary>
        /// Closes the form with every exception swallowed. The text argument is not used.
        /// </summary>
        private void CloseDialog(string parText)
        {
            try
            {
                CloseDialogDlg(parText);
            }
            catch
            {
            }
        }

        private void CloseDialogDlg(string parText)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }



        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gives each found gear without a title an automatically generated gear title for its port
        /// and short address. Only if generation succeeds is the title added to the container,
        /// given device type 0 when the type is invalid, attached to the gear and reported through
        /// a change message and a log entry. Otherwise the new title is dropped.
        /// </summary>
        private void FixGearProblems()
        {
            if (this.daliUnit != null)
            {
                for (int i = 0; i < this.daliUnit.controlGearContainer.Count; i++)
                {
                    ControlGear controlGear = this.daliUnit.controlGearContainer.GetElement(i) as ControlGear;

                    if (controlGear != null)
                    {
                        DeviceTitel titel = controlGear.DeviceTitel;

                        if (titel == null)
                        {
                            titel = new DeviceTitel(TypeDeviceTitelClass.Gear, controlGear.port.Wert, controlGear.shortAddress.Wert);

                            if (this.daliUnit.deviceTitelContainer.GenerateAutoTitel(titel))
                            {
                                titel.existing.ValidWert = true;
                                this.daliUnit.deviceTitelContainer.Add(titel);

                                if (!controlGear.deviceType.Valid)
                                {
                                    controlGear.deviceType.ValidWert = 0;
                                }

                                controlGear.Add(titel);
                                controlGear.SendChangeMessage("titel");
                                ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Make dummy gear name", titel.Titel.Text + " : " + DaliHelper.PortToString(controlGear.port.Wert) + "-" + controlGear.shortAddress.Wert.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel with the progress title, progress bar and port check
        /// boxes, a bottom panel with the buttons, and a filling centre panel that holds the result
        /// list. Ok and StartSearch share one location and are switched by visibility, while
        /// DeviceCompareForm_Load overrides some of the states set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ProgressTitle = new Label();
            this.btn_Ok = new Button();
            this.btn_Cancel = new Button();
            this.panel_Center = new Panel();
            this.listView = new ListView();
            this.panel_Top = new Panel();
            this.checkBox_Port_D = new CheckBox();
            this.checkBox_Port_C = new CheckBox();
            this.checkBox_Port_B = new CheckBox();
            this.checkBox_Port_A = new CheckBox();
            this.progressControl = new ProgressControl();
            this.panel_Bottom = new Panel();
            this.checkBox_DontShowReport = new CheckBox();
            this.button1 = new Button();
            this.btn_Close = new Button();
            this.btn_StartSearch = new Button();
            this.panel_Center.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();

            // label_ProgressTitle
            this.label_ProgressTitle.AutoSize = true;
            this.label_ProgressTitle.Location = new Point(15, 15);
            this.label_ProgressTitle.Margin = new Padding(4, 0, 4, 0);
            this.label_ProgressTitle.Name = "label_ProgressTitle";
            this.label_ProgressTitle.Size = new Size(16, 13);
            this.label_ProgressTitle.TabIndex = 1;
            this.label_ProgressTitle.Text = "...";

            // btn_Ok
            this.btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_Ok.DialogResult = DialogResult.OK;
            this.btn_Ok.Enabled = false;
            this.btn_Ok.Location = new Point(19, 18);
            this.btn_Ok.Margin = new Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(201, 39);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);

            // btn_Cancel
            this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(787, 18);
            this.btn_Cancel.Margin = new Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(201, 39);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "IDS_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);

            // panel_Center
            this.panel_Center.AutoSize = true;
            this.panel_Center.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel_Center.BackColor = Color.Transparent;
            this.panel_Center.BorderStyle = BorderStyle.FixedSingle;
            this.panel_Center.Controls.Add(this.listView);
            this.panel_Center.Dock = DockStyle.Fill;
            this.panel_Center.Location = new Point(0, 97);
            this.panel_Center.Margin = new Padding(4);
            this.panel_Center.MinimumSize = new Size(791, 416);
            this.panel_Center.Name = "panel_Center";
            this.panel_Center.Size = new Size(1011, 476);
            this.panel_Center.TabIndex = 25;

            // listView
            this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new Point(6, 6);
            this.listView.Margin = new Padding(4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new Size(996, 461);
            this.listView.TabIndex = 11;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = View.Details;

            // panel_Top
            this.panel_Top.BackColor = Color.Transparent;
            this.panel_Top.Controls.Add(this.checkBox_Port_D);
            this.panel_Top.Controls.Add(this.checkBox_Port_C);
            this.panel_Top.Controls.Add(this.checkBox_Port_B);
            this.panel_Top.Controls.Add(this.checkBox_Port_A);
            this.panel_Top.Controls.Add(this.label_ProgressTitle);
            this.panel_Top.Controls.Add(this.progressControl);
            this.panel_Top.Dock = DockStyle.Top;
            this.panel_Top.Location = new Point(0, 0);
            this.panel_Top.Margin = new Padding(4);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new Size(1011, 97);
            this.panel_Top.TabIndex = 26;

            // checkBox_Port_D
            this.checkBox_Port_D.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBox_Port_D.AutoSize = true;
            this.checkBox_Port_D.Location = new Point(932, 10);
            this.checkBox_Port_D.Margin = new Padding(4);
            this.checkBox_Port_D.Name = "checkBox_Port_D";
            this.checkBox_Port_D.Size = new Size(56, 17);
            this.checkBox_Port_D.TabIndex = 42;
            this.checkBox_Port_D.Text = "Port D";
            this.checkBox_Port_D.UseVisualStyleBackColor = true;

            // checkBox_Port_C
            this.checkBox_Port_C.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBox_Port_C.AutoSize = true;
            this.checkBox_Port_C.Location = new Point(851, 10);
            this.checkBox_Port_C.Margin = new Padding(4);
            this.checkBox_Port_C.Name = "checkBox_Port_C";
            this.checkBox_Port_C.Size = new Size(55, 17);
            this.checkBox_Port_C.TabIndex = 41;
            this.checkBox_Port_C.Text = "Port C";
            this.checkBox_Port_C.UseVisualStyleBackColor = true;

            // checkBox_Port_B
            this.checkBox_Port_B.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBox_Port_B.AutoSize = true;
            this.checkBox_Port_B.Location = new Point(770, 10);
            this.checkBox_Port_B.Margin = new Padding(4);
            this.checkBox_Port_B.Name = "checkBox_Port_B";
            this.checkBox_Port_B.Size = new Size(55, 17);
            this.checkBox_Port_B.TabIndex = 40;
            this.checkBox_Port_B.Text = "Port B";
            this.checkBox_Port_B.UseVisualStyleBackColor = true;

            // checkBox_Port_A
            this.checkBox_Port_A.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBox_Port_A.AutoSize = true;
            this.checkBox_Port_A.Location = new Point(688, 10);
            this.checkBox_Port_A.Margin = new Padding(4);
            this.checkBox_Port_A.Name = "checkBox_Port_A";
            this.checkBox_Port_A.Size = new Size(55, 17);
            this.checkBox_Port_A.TabIndex = 39;
            this.checkBox_Port_A.Text = "Port A";
            this.checkBox_Port_A.UseVisualStyleBackColor = true;

            // progressControl
            this.progressControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = Color.Transparent;
            this.progressControl.BorderColor = SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new Point(16, 44);
            this.progressControl.Margin = new Padding(4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = Color.Transparent;
            this.progressControl.Size = new Size(979, 25);
            this.progressControl.TabIndex = 24;
            this.progressControl.ValueColor = Color.Lime;
            this.progressControl.Visible = false;

            // panel_Bottom
            this.panel_Bottom.Controls.Add(this.checkBox_DontShowReport);
            this.panel_Bottom.Controls.Add(this.button1);
            this.panel_Bottom.Controls.Add(this.btn_Close);
            this.panel_Bottom.Controls.Add(this.btn_Cancel);
            this.panel_Bottom.Controls.Add(this.btn_Ok);
            this.panel_Bottom.Controls.Add(this.btn_StartSearch);
            this.panel_Bottom.Dock = DockStyle.Bottom;
            this.panel_Bottom.Location = new Point(0, 573);
            this.panel_Bottom.Margin = new Padding(4);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new Size(1011, 73);
            this.panel_Bottom.TabIndex = 27;

            // checkBox_DontShowReport
            this.checkBox_DontShowReport.AutoSize = true;
            this.checkBox_DontShowReport.Location = new Point(271, 18);
            this.checkBox_DontShowReport.Margin = new Padding(4);
            this.checkBox_DontShowReport.Name = "checkBox_DontShowReport";
            this.checkBox_DontShowReport.Size = new Size(109, 17);
            this.checkBox_DontShowReport.TabIndex = 16;
            this.checkBox_DontShowReport.Text = "Don't show report";
            this.checkBox_DontShowReport.UseVisualStyleBackColor = true;
            this.checkBox_DontShowReport.Visible = false;

            // button1
            this.button1.Location = new Point(569, 18);
            this.button1.Margin = new Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 28);
            this.button1.TabIndex = 6;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);

            // btn_Close
            this.btn_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_Close.DialogResult = DialogResult.OK;
            this.btn_Close.Location = new Point(801, 18);
            this.btn_Close.Margin = new Padding(4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(201, 39);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);

            // btn_StartSearch
            this.btn_StartSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_StartSearch.Location = new Point(19, 18);
            this.btn_StartSearch.Margin = new Padding(4);
            this.btn_StartSearch.Name = "btn_StartSearch";
            this.btn_StartSearch.Size = new Size(201, 39);
            this.btn_StartSearch.TabIndex = 17;
            this.btn_StartSearch.Text = "Start";
            this.btn_StartSearch.UseVisualStyleBackColor = true;
            this.btn_StartSearch.Visible = false;
            this.btn_StartSearch.Click += new EventHandler(this.btn_StartSearch_Click);

            // DeviceCompareForm
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = false;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1011, 646);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Center);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_Top);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1027, 686);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1027, 40);
            this.Name = "DeviceCompareForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Device Compare";
            this.FormClosed += new FormClosedEventHandler(this.DeviceCompareForm_FormClosed);
            this.Load += new EventHandler(this.DeviceCompareForm_Load);
            this.panel_Center.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
