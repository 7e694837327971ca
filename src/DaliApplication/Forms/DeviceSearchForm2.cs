/*
 * Runs a device search from a modal form by passing control through a chain of completion
 * callbacks from the unit's containers, each of which starts the next step or ends the run. The
 * fields portMaskGear, portMaskCouplerSyrovio, portMaskCouplerIec, flagControlGear,
 * flagInputDevice and state are shared by all steps, so each callback reads what the earlier ones
 * left behind. Callbacks and timers can arrive off the UI thread, so title, HTML and button
 * updates pass through helpers that use Invoke or BeginInvoke. The finishing branches run the same
 * tail: titles for untitled gears, data capture, the HTML report, and EnableOkButtonAndGoOn, which
 * resumes the controller and switches the buttons. SetData must run before the form loads, because
 * Load reads the application it stores.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Threading;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Modal dialog that drives one search run in this order: optional port choice, voltage and
    /// firmware checks, controller stop, and removal of stale inputs per port. Then come gear
    /// addressing and scan, the coupler search on the Syrovio ports, the search on the Iec ports,
    /// and the report. Each step is started from the previous step's callback, so the order can
    /// only change by rewiring those callbacks.
    /// </summary>
    public class DeviceSearchForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer component container; the Dispose override releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label_ProgressTitle;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        /// <summary>
        /// Shows the Progress object of whichever container is busy; DlgEnableOkButtonAndGoOn and
        /// the cancel handler set it back to null.
        /// </summary>
        private Common.Controls.ProgressControl progressControl;
        private System.Windows.Forms.Panel panel_Center;
        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.Panel panel_Bottom;
        /// <summary>
        /// Shows the generated HTML report, and at the end it is also handed to
        /// errorContainer.OpenResultDialog.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser;
        /// <summary>
        /// Hidden in the designer; its click handler builds the report again from the current data.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btn_Close;
        /// <summary>
        /// Hidden in the designer and made visible only when CheckFirmwareVersion fails; its click
        /// closes the dialog with DialogResult.Retry.
        /// </summary>
        private System.Windows.Forms.Button btn_FirmwareUpdate;
        /// <summary>
        /// When checked, ShowResult returns before building anything; the designer creates it
        /// hidden.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_DontShowReport;
        private System.Windows.Forms.Button btn_StartSearch;
        private System.Windows.Forms.CheckBox checkBox_Port_D;
        private System.Windows.Forms.CheckBox checkBox_Port_C;
        private System.Windows.Forms.CheckBox checkBox_Port_B;
        /// <summary>
        /// Bits 0 to 3 of every port mask map to the check boxes for ports A to D, both in the load
        /// code and in GetCheckBoxPortMask.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_Port_A;
        private System.Windows.Forms.Button btn_AllOn;
        private System.Windows.Forms.Button btn_AllOff;
        private Common.Controls.LabelControl labelControl_PortD;
        private Common.Controls.LabelControl labelControl_PortC;
        private Common.Controls.LabelControl labelControl_PortB;
        /// <summary>
        /// These four labels show the configured coupler mode of each port, only for input searches
        /// and only when the port's mode value is valid.
        /// </summary>
        private Common.Controls.LabelControl labelControl_PortA;
        /// <summary>
        /// Becomes visible at start when visiblePresetConfig is set, but is enabled only at the end
        /// of a run that leaves devices that are not located.
        /// </summary>
        private System.Windows.Forms.Button btn_OpenPreselectConfig;
        /// <summary>
        /// Read by the caller after the dialog closes; it is true only when the form was left
        /// through btn_OpenPreselectConfig.
        /// </summary>
        public bool FlagPresetConfig { get { return flagPresetConfig; } }

        /// <summary>
        /// Port bits for the gear search, bit 0 for port A up to bit 3 for port D. Load replaces
        /// the 0x0F start value, and btn_StartSearch_Click can only narrow it further.
        /// </summary>
        private uint portMaskGear = 0x0000000F;
        /// <summary>
        /// Port bits for the input searches. Load sets it to the unit's default mask, the start
        /// button replaces it with the checked ports, and StartSearch splits it into the Syrovio
        /// and Iec masks.
        /// </summary>
        private uint portMaskCoupler = 0x0000000F;
        /// <summary>
        /// Starts true and nothing in this class changes it, so GoOn resumes a stopped controller
        /// whether or not it was playing before the search.
        /// </summary>
        private bool flagGoOnInAnyCase = true;

        /// <summary>
        /// Names the step whose completion callback is pending. btn_Cancel_Click uses it to choose
        /// which container to abort, and Nothing means no step is running.
        /// </summary>
        private TypeState state;

        /// <summary>
        /// Set from application.daliUnit in DlgStartSearchAction or by the light buttons; once it
        /// is not null, the close handler sends its abort sequence and resumes the controller.
        /// </summary>
        private DaliCommunication.DaliUnit_BaseExtended daliUnit;
        private AppApplication application;

        /// <summary>
        /// The kinds of device to search, taken from SetData. Error paths clear both flags so that
        /// the report and the not-located check leave those kinds out.
        /// </summary>
        private bool flagControlGear;
        private bool flagInputDevice;

        /// <summary>
        /// Subsets of portMaskCoupler computed in StartSearch. A zero mask skips the matching
        /// search, and the report omits its rows.
        /// </summary>
        private uint portMaskCouplerSyrovio;
        private uint portMaskCouplerIec;

        /// <summary>
        /// True when only one kind is searched; Load then shows the port check boxes and waits for
        /// the start button instead of searching at once.
        /// </summary>
        private bool flagPortSelector;

        /// <summary>
        /// The controller's play flag captured just before ApplicationStop, for GoOn to consult.
        /// </summary>
        private bool playState;

        /// <summary>
        /// Scan item list for gears, built on first use and reused by later gear scans through this
        /// form.
        /// </summary>
        private Common.DataItemDiscriptorList gearScanList;

        /// <summary>
        /// Set once suspendStart has been broadcast, so that suspendStop is only sent after a
        /// matching start.
        /// </summary>
        private bool flagSendSuspend;

        /// <summary>
        /// Forwards add messages from the gear container to DlgMessageGearAdd so that the title
        /// shows a live count; created once and connected again at each gear search start.
        /// </summary>
        public Common.MessageListenerHelper messageListenerHelper_Gear;
        /// <summary>
        /// Same role for the input device container during the Syrovio search, feeding
        /// DlgMessageInputDeviceAdd; it is disconnected in DlgSearchInputDeviceResult.
        /// </summary>
        public Common.MessageListenerHelper messageListenerHelper_Input;

        /// <summary>
        /// Collects the error containers returned by each addressing step and is passed into each
        /// scan; its result dialog opens at the end unless the dialog was cancelled.
        /// </summary>
        private Common.ErrorContainer errorContainer = new Common.ErrorContainer(true);

        /// <summary>
        /// Fetched on the first light button click and reused for later clicks.
        /// </summary>
        private DaliControlGear.ControlGearSearch controlGearSearch;

        /// <summary>
        /// One-shot timer that waits one second after the voltage re-check before the search goes
        /// on.
        /// </summary>
        private System.Threading.Timer checkVoltageTimer;
        /// <summary>
        /// One-shot half-second timer that starts the input searches when no gear search runs.
        /// </summary>
        private System.Threading.Timer delayedCouplerSearchTimer;

        /// <summary>
        /// Backing field of FlagPresetConfig.
        /// </summary>
        private bool flagPresetConfig;

        /// <summary>
        /// SetData must be called before the form is shown, because Load uses application without a
        /// null check.
        /// </summary>
        public DeviceSearchForm2()
        {
            InitializeComponent();
        }

        /*----------------------------------------------------------------------------------------*/

        private void CheckDeviceForm_Load(object sender, System.EventArgs e)
        {
            // Window and button texts come from the resource table each time the form loads.
            Text = Common.Resource.GetString("IDS_LP_DeviceSearch");

            btn_AllOn.Text = Common.Resource.GetString("IDS_L_LightOn");
            btn_AllOff.Text = Common.Resource.GetString("IDS_L_LightOff");

            btn_Cancel.Text = Common.Resource.GetString("IDS_B_Cancel");
            btn_Ok.Text = Common.Resource.GetString("IDS_B_Ok");
            btn_Close.Text = Common.Resource.GetString("IDS_B_Close");

            // Ok and the preset button stay disabled until DlgEnableOkButtonAndGoOn finds devices
            // that are not located; Close appears only when a run ends.
            btn_Ok.Enabled = false;
            btn_OpenPreselectConfig.Enabled = false;
            btn_Close.Visible = false;
            // Cancelling goes through btn_Cancel, so the progress control's own cancel button is
            // hidden.
            progressControl.HideCancelButton = true;
            // The report panel stays hidden until SetHtmlDlg fills it.
            panel_Center.Visible = false;

            AppApplicationCenter.applicationContainer.StoreActualState();

            // The coupler search starts from every port the unit reports in its default mask.
            portMaskCoupler = application.DaliUnit.DefaultPortMask;

            // Gears are limited to the broadcast mask within the default ports. Example: broadcast
            // mask 0x0F and default mask 0x03 give a gear mask of 0x03.
            portMaskGear = application.defaultParameter.PortMaskBroadcastGear;
            portMaskGear &= application.DaliUnit.DefaultPortMask;

            // With both kinds requested the selector is skipped and the search starts at once on
            // the default ports.
            if (!flagPortSelector)
            {
                StartSearch();
            }
            else
            {
                // The selector shows the gear mask, or the coupler mask when inputs are searched;
                // flagPortSelector means only one of the two kinds is requested.
                uint actPortMask = portMaskGear;
                if (flagInputDevice)
                {
                    actPortMask = portMaskCoupler;
                }

                /*----------*/

                checkBox_Port_A.Visible = true;
                // For input searches each port label shows its coupler mode text; the three auto
                // variants share one text, and any other mode text leaves the label text
                // unchanged.
                if (flagInputDevice)
                {
                    if (application.defaultParameter.couplerModePort_A.Valid)
                    {
                        labelControl_PortA.Visible = true;
                        switch (application.defaultParameter.couplerModePort_A.Text)
                        {
                            case "CouplerModeSyrovio":
                                labelControl_PortA.Text = Common.Resource.GetString("IDS_V_CouplerModeSyrovio");
                                break;
                            case "CouplerModeIec":
                                labelControl_PortA.Text = Common.Resource.GetString("IDS_V_CouplerModeIec");
                                break;
                            case "CouplerModeAuto":
                            case "CouplerModeAutoSyrovio":
                            case "CouplerModeAutoIec":
                                labelControl_PortA.Text = Common.Resource.GetString("IDS_V_CouplerModeAuto");
                                break;
                        }
                    }
                }

                // Port B repeats the port A logic. In this branch A and B are always shown, while
                // C and D depend on PortSize.
                checkBox_Port_B.Visible = true;
                if (flagInputDevice)
                {
                    if (application.defaultParameter.couplerModePort_B.Valid)
                    {
                        labelControl_PortB.Visible = true;
                        switch (application.defaultParameter.couplerModePort_B.Text)
                        {
                            case "CouplerModeSyrovio":
                                labelControl_PortB.Text = Common.Resource.GetString("IDS_V_CouplerModeSyrovio");
                                break;
                            case "CouplerModeIec":
                                labelControl_PortB.Text = Common.Resource.GetString("IDS_V_CouplerModeIec");
                                break;
                            case "CouplerModeAuto":
                            case "CouplerModeAutoSyrovio":
                            case "CouplerModeAutoIec":
                                labelControl_PortB.Text = Common.Resource.GetString("IDS_V_CouplerModeAuto");
                                break;
                        }
                    }
                }

                // Example: a unit with PortSize 2 hides the C and D boxes and never sets their
                // labels.
                if (application.DaliUnit.PortSize >= 3)
                {
                    checkBox_Port_C.Visible = true;
                    if (flagInputDevice)
                    {
                        if (application.defaultParameter.couplerModePort_C.Valid)
                        {
                            labelControl_PortC.Visible = true;
                            switch (application.defaultParameter.couplerModePort_C.Text)
                            {
                                case "CouplerModeSyrovio":
                                    labelControl_PortC.Text = Common.Resource.GetString("IDS_V_CouplerModeSyrovio");
                                    break;
                                case "CouplerModeIec":
                                    labelControl_PortC.Text = Common.Resource.GetString("IDS_V_CouplerModeIec");
                                    break;
                                case "CouplerModeAuto":
                                case "CouplerModeAutoSyrovio":
                                case "CouplerModeAutoIec":
                                    labelControl_PortC.Text = Common.Resource.GetString("IDS_V_CouplerModeAuto");
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    checkBox_Port_C.Visible = false;
                }

                if (application.DaliUnit.PortSize >= 4)
                {
                    checkBox_Port_D.Visible = true;
                    if (flagInputDevice)
                    {
                        if (application.defaultParameter.couplerModePort_D.Valid)
                        {
                            labelControl_PortD.Visible = true;
                            switch (application.defaultParameter.couplerModePort_D.Text)
                            {
                                case "CouplerModeSyrovio":
                                    labelControl_PortD.Text = Common.Resource.GetString("IDS_V_CouplerModeSyrovio");
                                    break;
                                case "CouplerModeIec":
                                    labelControl_PortD.Text = Common.Resource.GetString("IDS_V_CouplerModeIec");
                                    break;
                                case "CouplerModeAuto":
                                case "CouplerModeAutoSyrovio":
                                case "CouplerModeAutoIec":
                                    labelControl_PortD.Text = Common.Resource.GetString("IDS_V_CouplerModeAuto");
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    checkBox_Port_D.Visible = false;
                }

                /*----------*/

                if ((actPortMask & 0x00000001) != 0)
                {
                    // Ports outside the mask are unchecked and disabled, so GetCheckBoxPortMask
                    // can only return a subset of actPortMask. Example: mask 0x05 leaves A and C
                    // checked and enabled, and B and D greyed out.
                    checkBox_Port_A.Checked = true;
                    checkBox_Port_A.Enabled = true;
                }
                else
                {
                    checkBox_Port_A.Checked = false;
                    checkBox_Port_A.Enabled = false;
                }

                if ((actPortMask & 0x00000002) != 0)
                {
                    checkBox_Port_B.Checked = true;
                    checkBox_Port_B.Enabled = true;
                }
                else
                {
                    checkBox_Port_B.Checked = false;
                    checkBox_Port_B.Enabled = false;
                }

                if ((actPortMask & 0x00000004) != 0)
                {
                    checkBox_Port_C.Checked = true;
                    checkBox_Port_C.Enabled = true;
                }
                else
                {
                    checkBox_Port_C.Checked = false;
                    checkBox_Port_C.Enabled = false;
                }

                if ((actPortMask & 0x00000008) != 0)
                {
                    checkBox_Port_D.Checked = true;
                    checkBox_Port_D.Enabled = true;
                }
                else
                {
                    checkBox_Port_D.Checked = false;
                    checkBox_Port_D.Enabled = false;
                }

                // The light buttons act on all gears through a ControlGearSearch and are hidden
                // again once the search starts.
                btn_AllOn.Visible = true;
                btn_AllOff.Visible = true;

                // The title is cleared and Start takes Ok's place, so nothing runs until
                // btn_StartSearch_Click.
                SetProgressTitle(string.Empty);
                btn_Ok.Visible = false;
                btn_OpenPreselectConfig.Visible = false;
                btn_StartSearch.Visible = true;

                btn_StartSearch.Focus();
            }
        }

        /// <summary>
        /// Runs however the form closes. It aborts any gear or input addressing still running,
        /// sends a two-command sequence to all ports, stops the spy recording when extended logging
        /// is on, and resumes the controller. While daliUnit is null, meaning neither the search
        /// start nor a light button was reached, it does nothing.
        /// </summary>
        private void CheckDeviceForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (daliUnit != null)
            {
                daliUnit.controlGearContainer.AddressingAbort(true);
                daliUnit.inputDeviceContainer.AddressingAbort(true);

                DaliCommunication.DaliSequence seq = new DaliCommunication.DaliSequence();
                // The same three-byte command is queued twice, in the same way as seq1 in
                // DlgStopProcessResult, which differs only in its last byte.
                seq.AddThreeByteCommand(255, 192, 42);
                seq.AddThreeByteCommand(255, 192, 42);
                daliUnit.daliPortContainer.SendDaliSequence(seq);

                // Matches the spyStartRecord broadcast sent in DlgStartSearchAction under the same
                // option.
                if (application.applicationOptions.extemdedLog.Wert == true)
                {
                    Common.BroadcastMessageCenter.Send(this, "spyStopRecord");
                }

                // GoOn checks the play flag itself, so this call does not depend on whether a run
                // already ended through DlgEnableOkButtonAndGoOn.
                GoOn();
            }
        }
        /*----------------------------------------------------------------------------------------*/

        public void SetData(AppApplication parApplication, bool parFlagControlGear, bool parFlagInputDevice)
        {
            // Stores the application and the requested kinds; these must be set before Load runs.
            application = parApplication;
            flagControlGear = parFlagControlGear;
            flagInputDevice = parFlagInputDevice;

            // Example: gear only (true, false) or inputs only (false, true) turn the port selector
            // on, while both true leave it off so Load searches at once. Both false also turn it
            // on, and the search then stops with the Nothing to do title.
            if ((!flagControlGear) || (!flagInputDevice))
            {
                flagPortSelector = true;
            }
        }

        /// <summary>
        /// Builds the port mask from the check boxes, bit 0 for A up to bit 3 for D. Example: A and
        /// C checked give 0x05, and nothing checked gives 0. Without the selector it returns 0x0F.
        /// </summary>
        private uint GetCheckBoxPortMask()
        {
            uint retMask = 0;

            if (flagPortSelector)
            {
                if (checkBox_Port_A.Checked)
                {
                    retMask |= 0x00000001;
                }

                if (checkBox_Port_B.Checked)
                {
                    retMask |= 0x00000002;
                }

                if (checkBox_Port_C.Checked)
                {
                    retMask |= 0x00000004;
                }

                if (checkBox_Port_D.Checked)
                {
                    retMask |= 0x00000008;
                }
            }
            else
            {
                retMask = 0x0000000F;
            }

            return retMask;
        }

        /// <summary>
        /// Returns whether the unit's firmware version is accepted; on refusal it shows the reason
        /// in the title and logs it. The 2P unit type skips the check. Examples: 3.72 and 3.90
        /// pass; 3.71 and 2.90 fail as too old; 4.80 fails as too new.
        /// </summary>
        private bool CheckFirmwareVersion()
        {
            if (daliUnit is CytaVik.Professional.DaliUnit_Professional_2P)
            {
                return true;
            }

            string errorMessage;

            // A missing major or minor number counts as no version, before any comparison is made.
            if ((!application.daliUnit.daliUnitProperties.versionMajor.Valid) || (!application.daliUnit.daliUnitProperties.versionMinor.Valid))
            {
                errorMessage = Common.Resource.GetString("IDS_E_CancelVersion");
                SetProgressTitle(errorMessage);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "No valid version");
                return false;
            }
            // Major and minor are compared separately, so the minor must be at least 72 whatever
            // the major is.
            if ((application.daliUnit.daliUnitProperties.versionMajor.Wert < 3) || (application.daliUnit.daliUnitProperties.versionMinor.Wert < 72))
            {
                errorMessage = Common.Resource.GetString("IDS_FirmwareVersionTooOld");
                SetProgressTitle(errorMessage);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Firmware to low");
                return false;
            }

            if (application.daliUnit.daliUnitProperties.versionMajor.Wert > 3)
            {
                errorMessage = Common.Resource.GetString("IDS_FirmwareVersionTooNew");
                SetProgressTitle(errorMessage);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Firmware to high");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Start button handler for the selector mode. An empty selection closes the dialog without
        /// searching. Example: gear mask 0x03 and checked mask 0x06 give a gear mask of 0x02 and a
        /// coupler mask of 0x06.
        /// </summary>
        private void btn_StartSearch_Click(object sender, System.EventArgs e)
        {
            uint actPortMask = GetCheckBoxPortMask();
            if (actPortMask == 0)
            {
                Close();
                return;
            }

            // The gear mask is intersected so it keeps the broadcast limit from Load, while the
            // coupler mask takes the selection as it is.
            portMaskGear &= actPortMask;
            portMaskCoupler = actPortMask;

            // The port selection is frozen once the search starts.
            checkBox_Port_A.Enabled = false;
            checkBox_Port_B.Enabled = false;
            checkBox_Port_C.Enabled = false;
            checkBox_Port_D.Enabled = false;
            btn_AllOn.Visible = false;
            btn_AllOff.Visible = false;

            btn_Ok.Visible = true;
            // The preset button becomes visible here but stays disabled until the end of the run.
            if (application.applicationOptions.visiblePresetConfig.Wert)
            {
                btn_OpenPreselectConfig.Visible = true;
            }

            btn_StartSearch.Visible = false;
            btn_StartSearch.Enabled = false;

            StartSearch();
        }

        /*----------------------------------------------------------------------------------------*/

        private void StartSearch()
        {
            // Checks whether the line voltage or any port's voltage reads false. If so, it asks
            // the ports to measure again and continues after one second; otherwise it continues at
            // once. DlgStartSearchAction judges the values again, so a voltage still missing after
            // the re-check ends the run there.
            bool searchVoltage = false;

            // Example: coupler mask 0x07 with Syrovio default 0x03 and Iec default 0x0C gives
            // Syrovio 0x03 and Iec 0x04.
            portMaskCouplerSyrovio = portMaskCoupler & application.defaultParameter.PortMaskCouplerSyrovio;
            portMaskCouplerIec = portMaskCoupler & application.defaultParameter.PortMaskCouplerIec;

            // With no unit, no check is made and DlgStartSearchAction reports the missing unit.
            if (application.daliUnit != null)
            {
                if (!application.daliUnit.daliUnitProperties.lineVoltage.Wert)
                {
                    searchVoltage = true;
                }
                else
                {
                    // Entries that are not a DaliPort are skipped, and the first port without
                    // voltage is enough to trigger the re-check.
                    for (int i = 0; i < application.daliUnit.daliPortContainer.Count; i++)
                    {
                        DaliCommunication.DaliPort port = application.daliUnit.daliPortContainer.GetElement(i) as DaliCommunication.DaliPort;
                        if (port != null)
                        {
                            if (!port.daliVoltage.Wert)
                            {
                                searchVoltage = true;
                                break;
                            }
                        }
                    }
                }
            }

            if (searchVoltage)
            {
                application.daliUnit.daliPortContainer.CheckDaliVoltage();

                // A timer left over from an earlier start is disposed before the new one replaces
                // it.
                if (checkVoltageTimer != null)
                {
                    checkVoltageTimer.Dispose();
                    checkVoltageTimer = null;
                }
                // Fires once after 1000 ms, since Timeout.Infinite turns off repeats; the callback
                // runs on a thread-pool thread.
                checkVoltageTimer = new System.Threading.Timer(DlgCheckVoltageTimer, null, 1000, Timeout.Infinite);
            }
            else
            {
                StartSearchAction();
            }
        }

        /// <summary>
        /// Timer callback: drops the one-shot timer and goes on through StartSearchAction, which
        /// moves the work to the UI thread.
        /// </summary>
        private void DlgCheckVoltageTimer(object state)
        {
            if (checkVoltageTimer != null)
            {
                checkVoltageTimer.Dispose();
                checkVoltageTimer = null;
            }

            StartSearchAction();
        }

        /// <summary>
        /// Runs DlgStartSearchAction on the UI thread. Invoke waits until it finishes, so the timer
        /// thread blocks until the stop request has been sent.
        /// </summary>
        private void StartSearchAction()
        {
            if (InvokeRequired)
            {
                TypeDlgStartSearchAction StartSearchFaction = new TypeDlgStartSearchAction(DlgStartSearchAction);
                Invoke(StartSearchFaction);
            }
            else
            {
                DlgStartSearchAction();
            }
        }

        /// <summary>
        /// Final checks before the controller is stopped: a unit is present, something is to be
        /// searched, the firmware is accepted, and line and port voltages are present. Each failure
        /// sets the title and ends the run; success broadcasts suspendStart and asks the unit to
        /// stop, continuing in DlgStopProcessResult.
        /// </summary>
        private void DlgStartSearchAction()
        {
            string actTitle = string.Empty;

            SetProgressTitle(actTitle);

            if (application.daliUnit == null)
            {
                actTitle = Common.Resource.GetString("IDS_Error") + ": No DaliUnit, aborted.";
                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "No DaliUnit");
                ErrorAndEnableOkButtonAndGoOn();
                return;
            }
            // From here the close handler treats the search as begun.
            daliUnit = application.daliUnit;

            // Reachable only when SetData received two false flags.
            if ((!flagControlGear) && (!flagInputDevice))
            {
                actTitle = Common.Resource.GetString("IDS_Error") + ": Nothing to do.";
                SetProgressTitle(actTitle);
                ErrorAndEnableOkButtonAndGoOn();
                return;
            }

            // A firmware failure does not call EnableOkButtonAndGoOn, because the controller has
            // not been stopped yet; the dialog is left with the firmware update button and Cancel.
            if (!CheckFirmwareVersion())
            {
                btn_FirmwareUpdate.Visible = true;
                btn_Ok.Visible = false;
                btn_OpenPreselectConfig.Visible = false;
                btn_StartSearch.Visible = false;
                return;
            }

            // The line voltage is read again after the possible re-check, and false ends the run.
            if (!daliUnit.daliUnitProperties.lineVoltage.Wert)
            {
                actTitle = Common.Resource.GetString("IDS_Error") + ": " + Common.Resource.GetString("IDS_I_NoLineVoltage");
                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "No line voltage");
                ErrorAndEnableOkButtonAndGoOn();
                return;
            }
            // Example: ports 1 and 3 without voltage give a title that lists both, each with the
            // IDS_Port prefix and named by PortToString, and a log line that lists the two names
            // separated by a comma.
            StringBuilder voltageText = null;
            StringBuilder voltagePort = null;
            for (int i = 0; i < daliUnit.daliPortContainer.Count; i++)
            {
                DaliCommunication.DaliPort port = daliUnit.daliPortContainer.GetElement(i) as DaliCommunication.DaliPort;
                if (port != null)
                {
                    if (!port.daliVoltage.Wert)
                    {
                        // The first port without voltage opens both builders; later ports add a
                        // separator first.
                        if (voltageText == null)
                        {
                            voltageText = new StringBuilder();
                            voltageText.Append(Common.Resource.GetString("IDS_I_NoDaliVoltage"));
                            voltageText.Append(" (");

                            voltagePort = new StringBuilder();
                        }
                        else
                        {
                            voltageText.Append(", ");
                            voltagePort.Append(", ");
                        }

                        voltageText.Append(Common.Resource.GetString("IDS_Port"));
                        voltageText.Append(" ");
                        voltageText.Append(Common.DaliHelper.PortToString((byte)i));

                        voltagePort.Append(Common.DaliHelper.PortToString((byte)i));
                    }
                }
            }
            // A builder that is not null means at least one port failed.
            if (voltageText != null)
            {
                voltageText.Append(")");

                actTitle = Common.Resource.GetString("IDS_Error") + ": " + voltageText.ToString();
                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "No DALI voltage port " + voltagePort.ToString());
                ErrorAndEnableOkButtonAndGoOn();
            }
            else
            {
                // Set before the broadcast so that each later exit through EnableOkButtonAndGoOn
                // or Cancel sends the matching suspendStop.
                flagSendSuspend = true;
                Common.BroadcastMessageCenter.Send(this, "suspendStart");

                if (application.applicationOptions.extemdedLog.Wert == true)
                {
                    Common.BroadcastMessageCenter.Send(this, "spyStartRecord");
                }

                // Captured before the stop, because afterwards the play flag no longer shows the
                // earlier state.
                playState = daliUnit.configurationBinary.play.Wert;

                // The search continues in DlgStopProcessResult once the stop result is known.
                daliUnit.ApplicationStop(true, null, new DaliCommunication.UserProcessResultEventHandler(DlgStopProcessResult));
            }
        }

        /// <summary>
        /// Handles the stop result. On success it clears stale input data per port, sends a
        /// sequence to all ports, and then starts gear addressing or, without gears, arms the
        /// coupler timer. A failed stop ends the run with an error title and no search.
        /// </summary>
        private void DlgStopProcessResult(DaliCommunication.TypeResult parTypeResult, object parTag)
        {
            if (parTypeResult == DaliCommunication.TypeResult.Ok)
            {
                progressControl.StartShowDefaultActivity();

                Common.Options.PropOptionData.generateAutoTitel.ValidWert = false;

                // Cleanup runs only for input searches and only for port numbers below PortSize.
                if ((flagInputDevice) && (daliUnit.PortSize > 0))
                {
                    for (byte port = 0; port < application.daliUnit.PortSize; port++)
                    {
                        bool typeSyrovio = false;
                        bool typeIec = false;
                        // Example: port 2 with Syrovio mask 0x03 and Iec mask 0x04: 1L << 2 is 4,
                        // so typeSyrovio is false and typeIec is true.
                        if ((portMaskCouplerSyrovio & (1L << port)) != 0)
                        {
                            typeSyrovio = true;
                        }
                        if ((portMaskCouplerIec & (1L << port)) != 0)
                        {
                            typeIec = true;
                        }

                        bool cleanSyrovio = false;
                        bool cleanIec = false;

                        // Chooses which sequence a port gets. A preferred mode wins, with Syrovio
                        // checked before Iec; without a preference, a port in exactly one mask
                        // gets that mode's sequence, and a port in both masks or neither gets
                        // none.
                        if (application.defaultParameter.CouplerModePreferred(port, false))
                        {
                            cleanSyrovio = true;
                        }
                        else if (application.defaultParameter.CouplerModePreferred(port, true))
                        {
                            cleanIec = true;
                        }
                        else if (typeSyrovio != typeIec)
                        {
                            if (typeSyrovio)
                            {
                                cleanSyrovio = true;
                            }
                            if (typeIec)
                            {
                                cleanIec = true;
                            }
                        }

                        /*----- Syrovio -----*/

                        if (!typeIec)
                        {
                            // Remove the coupler devices first from the AppInputContainer. Otherwise AppInput will not be removed.
                            for (int i = application.inputContainer.Count - 1; i >= 0; i--)
                            {
                                // Runs only for ports outside the Iec mask. Inputs bound to a
                                // control instance on this port are destroyed, counting down from
                                // the end so removals do not shift entries not yet visited; then
                                // the control devices on the port follow.
                                AppInput actInput = application.inputContainer.GetElement(i) as AppInput;
                                if (actInput != null)
                                {
                                    DaliControlDevice.ControlInstance actInstance = actInput.RealControlInstance;
                                    if ((actInstance != null) && (actInstance.controlDevice != null))
                                    {
                                        if (actInstance.controlDevice.port.Wert == port)
                                        {
                                            // Inputs tied to a coupler title are removed together
                                            // with it through DesignDestroyInputCoupler; the
                                            // others are disconnected before they are destroyed.
                                            DaliCommunication.DeviceTitel instanceCoupler = actInput.ConnectCouplerDeviceTitel;
                                            if (instanceCoupler != null)
                                            {
                                                application.DesignDestroyInputCoupler(instanceCoupler, true);
                                            }
                                            else
                                            {
                                                application.DesignDisconnectInput(actInput);
                                                application.DesignDestroyInput(actInput);
                                            }
                                        }
                                    }
                                }
                            }

                            // After the inputs, every control device on this port is destroyed,
                            // including those no input refers to.
                            application.daliUnit.controlDeviceContainer.DestroyAllDeviceOnPort(port);
                        }
                        if (cleanSyrovio)
                        {
                            // Sent to this port only, and only when GetElement yields a DaliPort.
                            DaliCommunication.DaliSequence seq = new DaliCommunication.DaliSequence(true);
                            seq.AddThreeByteCommand(193, 48, 178);  // Clear advances coupler
                            seq.AddThreeByteCommand(193, 49, 178);
                            seq.AddThreeByteCommand(255, 254, 24);
                            seq.AddThreeByteCommand(255, 254, 24);
                            DaliCommunication.DaliPort actPort = daliUnit.daliPortContainer.GetElement(port) as DaliCommunication.DaliPort;
                            if (actPort != null)
                            {
                                actPort.SendSequence(seq);
                            }
                        }

                        /*----- Iec -----*/

                        if (!typeSyrovio)
                        {
                            // Remove the inputDevices first from the AppInputContainer. Otherwise AppInput will not be removed.
                            for (int i = application.inputContainer.Count - 1; i >= 0; i--)
                            {
                                // Mirror of the block above for ports outside the Syrovio mask.
                                // Inputs bound to input channels on this port are removed, then
                                // every input device on it. A port in neither mask loses both
                                // kinds; a port in both masks keeps both.
                                AppInput actInput = application.inputContainer.GetElement(i) as AppInput;
                                if (actInput != null)
                                {
                                    DaliInputDevice.InputChannel actChannel = actInput.RealInputChannel;
                                    if ((actChannel != null) && (actChannel.inputDevice != null))
                                    {
                                        if (actChannel.inputDevice.port.Wert == port)
                                        {
                                            DaliCommunication.DeviceTitel instanceCoupler = actInput.ConnectCouplerDeviceTitel;
                                            if (instanceCoupler != null)
                                            {
                                                application.DesignDestroyInputCoupler(instanceCoupler, true);
                                            }
                                            else
                                            {
                                                application.DesignDisconnectInput(actInput);
                                                application.DesignDestroyInput(actInput);
                                            }
                                        }
                                    }
                                }
                            }

                            // After their inputs, every input device on this port is destroyed.
                            application.daliUnit.inputDeviceContainer.DestroyAllDeviceOnPort(port);
                        }
                        if (cleanIec)
                        {
                            // Like the Syrovio sequence, this three-command sequence goes to this
                            // port only.
                            DaliCommunication.DaliSequence seq = new DaliCommunication.DaliSequence(true);
                            seq.AddThreeByteCommand(0xc1, 0x30, 0x00);
                            seq.AddThreeByteCommand(0xff, 0xfe, 0x18);
                            seq.AddThreeByteCommand(0xff, 0xfe, 0x18);
                            DaliCommunication.DaliPort actPort = daliUnit.daliPortContainer.GetElement(port) as DaliCommunication.DaliPort;
                            if (actPort != null)
                            {
                                actPort.SendSequence(seq);
                            }
                        }
                    }
                }

                // After the per-port cleanup, a two-command sequence goes to all ports through the
                // container before any addressing starts.
                DaliCommunication.DaliSequence seq1 = new DaliCommunication.DaliSequence();
                seq1.AddThreeByteCommand(255, 192, 41);
                seq1.AddThreeByteCommand(255, 192, 41);
                daliUnit.daliPortContainer.SendDaliSequence(seq1);

                if (flagControlGear)
                {
                    // The title shows the current gear count, and DlgMessageGearAdd refreshes it
                    // as gears are added.
                    string actTitle = Common.Resource.GetString("IDS_I_SearchGear") + " ( " + daliUnit.controlGearContainer.Count.ToString() + " )";
                    SetProgressTitle(actTitle);
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Search dialog", "Search gear");

                    progressControl.Progress = daliUnit.controlGearContainer.Progress;
                    // Clearing the cancel flag lets btn_Cancel_Click set it again for this run.
                    application.cancelGearSearch.ValidWert = false;
                    // state is set before AddressingStart, so a cancel during addressing aborts
                    // the gear container.
                    state = TypeState.GearAdressing;

                    // Only gear data on the ports in portMaskGear is marked invalid before
                    // addressing.
                    daliUnit.controlGearContainer.SetInvalid(null, null, portMaskGear);

                    if (messageListenerHelper_Gear == null)
                    {
                        messageListenerHelper_Gear = new Common.MessageListenerHelper(this, new Common.ChangeMessageEventHandler(DlgMessageGearAdd), Common.TypeMessageFilter.OnlyAddRemove, null, "SearchDialog");
                    }
                    // SingleConnect is called on each run, so a repeated run reuses the same
                    // helper.
                    messageListenerHelper_Gear.SingleConnect(daliUnit.controlGearContainer);

                    // A false return is treated as a failed start, and the run ends with both
                    // flags cleared.
                    if (!daliUnit.controlGearContainer.AddressingStart(portMaskGear, true, (DaliCommunication.TypeAddressingProtocol)31, false, false, DlgSearchControlGearResult))
                    {
                        actTitle = Common.Resource.GetString("IDS_I_SearchNotPossible");
                        SetProgressTitle(actTitle);
                        Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Addressing gear");
                        ErrorAndEnableOkButtonAndGoOn();
                    }
                }
                else
                {
                    // Without a gear search, the coupler search starts after half a second
                    // through the timer callback below.
                    delayedCouplerSearchTimer = new System.Threading.Timer(DlgDelayedStartCouplerSearchTimer, null, 500, Timeout.Infinite);
                }
            }
            else
            {
                // A failed stop still goes through EnableOkButtonAndGoOn, which sends suspendStop
                // and resumes the controller.
                string actTitle = Common.Resource.GetString("IDS_E_ControllerStop");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Stop not possible");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Timer callback for the input-only path. It disposes the timer and then calls itself
        /// again on the UI thread through Invoke; the second entry finds the field null and goes
        /// straight on to the search start.
        /// </summary>
        private void DlgDelayedStartCouplerSearchTimer(object state)
        {
            if (delayedCouplerSearchTimer != null)
            {
                delayedCouplerSearchTimer.Dispose();
                delayedCouplerSearchTimer = null;
            }

            // The searches touch controls, so they run on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new TimerCallback(DlgDelayedStartCouplerSearchTimer), new object[] { state });
                return;
            }

            // A zero Syrovio mask goes straight to the Iec search. That search ends the run by
            // itself when the Iec mask is zero as well.
            if (portMaskCouplerSyrovio == 0)
            {
                StartSearchControlDevice();
            }
            else
            {
                StartSearchCoupler();
            }
        }

        /// <summary>
        /// Updates the gear count in the title for add messages from the gear container; removal
        /// messages and other sources are ignored.
        /// </summary>
        private void DlgMessageGearAdd(Common.ChangeMessage message)
        {
            if (message != null)
            {
                if ((message.type == Common.TypeMessage.AddElement) && (message.source == daliUnit.controlGearContainer))
                {
                    string actTitle = Common.Resource.GetString("IDS_I_SearchGear") + " ( " + daliUnit.controlGearContainer.Count.ToString() + " )";
                    SetProgressTitle(actTitle);
                }
            }
        }

        /// <summary>
        /// Handles the gear addressing result. It merges the returned errors and then scans the
        /// found gears for the items in gearScanList. No gears, or a scan that does not start, go
        /// straight to DlgScanControlGearResult with ok true, so the input searches can still run.
        /// </summary>
        public void DlgSearchControlGearResult(bool ok, object tag, Common.ErrorContainer parErrorContainer)
        {
            string actTitle;

            // Addressing has ended, so a cancel before the next step starts aborts no container.
            state = TypeState.Nothing;

            errorContainer.AddErrorContainer(parErrorContainer);

            if (ok)
            {
                if (daliUnit.controlGearContainer.Count > 0)
                {
                    // The list is built once; whether the IotBoard items are included is settled
                    // at that first build.
                    if (gearScanList == null)
                    {
                        gearScanList = new Common.DataItemDiscriptorList();
                        gearScanList.AddItem(new Common.DataItemDiscriptor("deviceType"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("levelPhysMin"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("levelMin"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("levelMax"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("fadeTime"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("xGtin"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("xSerialNumber"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("randomAddress"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("firmwareVersion"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("p207_DimmingCurve"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("p209_Version"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("p209_ColourTypeFeature"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("p209_PhysMinMired"));
                        gearScanList.AddItem(new Common.DataItemDiscriptor("p209_PhysMaxMired"));
                        if ((application.daliUnit != null) && (application.daliUnit.IotBoard))
                        {
                            gearScanList.AddItem(new Common.DataItemDiscriptor("p252_Detected"));
                            gearScanList.AddItem(new Common.DataItemDiscriptor("p252_Bank203Exist"));
                            gearScanList.AddItem(new Common.DataItemDiscriptor("p252_Bank204Exist"));
                            gearScanList.AddItem(new Common.DataItemDiscriptor("GMB_PmdDriverEnergyConsumptionScale"));
                            gearScanList.AddItem(new Common.DataItemDiscriptor("GMB_PmdDriverInputPowerScale"));
                            gearScanList.AddItem(new Common.DataItemDiscriptor("GMB_PmdDriverApparentEnergyConsumptionScale"));
                            gearScanList.AddItem(new Common.DataItemDiscriptor("GMB_PmdDriverInputApparentPowerScale"));
                            gearScanList.AddItem(new Common.DataItemDiscriptor("GMB_PmdLoadEnergyConsumptionScale"));
                            gearScanList.AddItem(new Common.DataItemDiscriptor("GMB_PmdLoadOutputPowerScale"));
                            gearScanList.AddItem(new Common.DataItemDiscriptor("p253_Detected"));
                        }
                    }

                    actTitle = Common.Resource.GetString("IDS_I_GearIdentification");
                    SetProgressTitle(actTitle);
                    state = TypeState.GearScan;

                    // Only the gear ports are scanned; a false return is logged as no gear on the
                    // selected ports.
                    if (!daliUnit.controlGearContainer.Scan(portMaskGear, gearScanList, errorContainer, DlgScanControlGearResult))
                    {
                        actTitle = Common.Resource.GetString("IDS_I_SearchFinish");

                        SetProgressTitle(actTitle);
                        Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "No gear on selected port existing");
                        DlgScanControlGearResult(true, tag);
                    }
                }
                else
                {
                    actTitle = Common.Resource.GetString("IDS_I_SearchFinish");

                    SetProgressTitle(actTitle);
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "No gear existing");
                    DlgScanControlGearResult(true, tag);
                }
            }
            else
            {
                // On failure the flags stay set, so DlgEnableOkButtonAndGoOn still checks for
                // gears that are not located.
                actTitle = Common.Resource.GetString("IDS_I_GearSearchError");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Addressing gear result");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Handles the gear scan result. On success it marks gears as scanned and passes to the
        /// Syrovio search, or to the Iec search when the Syrovio mask is zero; with neither it
        /// finishes the run. ready stays true only when no further search starts.
        /// </summary>
        public void DlgScanControlGearResult(bool ok, object tag)
        {
            bool ready = true;

            state = TypeState.Nothing;

            if (ok)
            {
                application.flagGearScanned = true;

                string actTitle = Common.Resource.GetString("IDS_I_SearchFinish");
                SetProgressTitle(actTitle);

                if (flagInputDevice)
                {
                    if (portMaskCouplerSyrovio != 0)
                    {
                        StartSearchCoupler();
                        ready = false;
                    }
                    else if (portMaskCouplerIec != 0)
                    {
                        StartSearchControlDevice();
                        ready = false;
                    }
                }

                if (ready)
                {
                    // FixGearProblems, the capture, the report and EnableOkButtonAndGoOn form the
                    // finishing tail that the later completion handlers repeat.
                    FixGearProblems();

                    // ------------------ Begin Capture data -----------------
                    application.CaptureInputAndOutput(daliUnit);
                    // ------------------- End Capture data ------------------

                    ShowResult();
                    EnableOkButtonAndGoOn();
                }
            }
            else
            {
                string actTitle = Common.Resource.GetString("IDS_I_GearSearchError");
                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Read gear properties");
                EnableOkButtonAndGoOn();
            }
        }

        private void StartSearchCoupler()
        {
            // Starts addressing of input devices on the Syrovio ports. It is reached from the
            // gear scan result or from the delayed timer. With nothing to do, it only finishes the
            // run.
            if ((flagInputDevice) && (portMaskCouplerSyrovio != 0))
            {
                string actTitle = Common.Resource.GetString("IDS_I_SearchCoupler") + " (" + Common.Resource.GetString("IDS_V_CouplerModeSyrovio") + ")";
                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Search dialog", "Start search coupler");

                // During the Syrovio search the progress control follows the input device
                // container.
                progressControl.Progress = daliUnit.inputDeviceContainer.Progress;
                // Reset so that btn_Cancel_Click can flag a coupler cancel for this run.
                application.cancelCouplerSearch.ValidWert = false;
                state = TypeState.InputDeviceAdressing;

                // Only the Syrovio ports are invalidated; the Iec ports belong to the control
                // device search.
                daliUnit.inputDeviceContainer.SetInvalid(null, null, portMaskCouplerSyrovio);

                if (messageListenerHelper_Input == null)
                {
                    messageListenerHelper_Input = new Common.MessageListenerHelper(this, new Common.ChangeMessageEventHandler(DlgMessageInputDeviceAdd), Common.TypeMessageFilter.OnlyAddRemove, null, "SearchDialog");
                }
                messageListenerHelper_Input.SingleConnect(daliUnit.inputDeviceContainer);

                // Every port with a preferred coupler mode gets its setting sequence, including
                // ports outside the Syrovio mask.
                for (byte i = 0; i < daliUnit.PortSize; i++)
                {
                    // Ports whose GetElement is not a DaliPort get no setting sequence.
                    DaliCommunication.DaliPort port = daliUnit.daliPortContainer.GetElement(i) as DaliCommunication.DaliPort;
                    if (port != null)
                    {
                        if (application.defaultParameter.CouplerModePreferred(i, false))
                        {
                            DaliCommunication.DaliSequence seq = new DaliCommunication.DaliSequence(true);
                            seq.AddThreeByteCommand(193, 48, 130);  // Set advances coupler
                            seq.AddThreeByteCommand(193, 49, 130);
                            seq.AddThreeByteCommand(255, 254, 24);
                            seq.AddThreeByteCommand(255, 254, 24);
                            port.SendSequence(seq);
                        }
                        else if (application.defaultParameter.CouplerModePreferred(i, true))
                        {
                            DaliCommunication.DaliSequence seq = new DaliCommunication.DaliSequence(true);
                            seq.AddThreeByteCommand(0xc1, 0x30, 0x00);
                            seq.AddThreeByteCommand(0xff, 0xfe, 0x18);
                            seq.AddThreeByteCommand(0xff, 0xfe, 0x18);
                            port.SendSequence(seq);
                        }
                    }
                }

                // Addressing covers only the Syrovio mask, although the setting sequences above
                // went to every port with a preference.
                if (!daliUnit.inputDeviceContainer.AddressingStart(portMaskCouplerSyrovio, true, (DaliCommunication.TypeAddressingProtocol)31, false, false, DlgSearchInputDeviceResult))
                {
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Addressing coupler");
                    actTitle = Common.Resource.GetString("IDS_I_SearchNotPossible");
                    SetProgressTitle(actTitle);
                    ErrorAndEnableOkButtonAndGoOn();
                }
            }
            else
            {
                // With inputs off or a zero Syrovio mask, the run finishes here without a report.
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Same as DlgMessageGearAdd, for the input device container and the coupler title.
        /// </summary>
        private void DlgMessageInputDeviceAdd(Common.ChangeMessage message)
        {
            if (message != null)
            {
                if ((message.type == Common.TypeMessage.AddElement) && (message.source == daliUnit.inputDeviceContainer))
                {
                    string actTitle = Common.Resource.GetString("IDS_I_SearchCoupler") + " ( " + daliUnit.inputDeviceContainer.Count.ToString() + " )";
                    SetProgressTitle(actTitle);
                }
            }
        }

        /// <summary>
        /// Handles the Syrovio addressing result. The listener is disconnected first, so no more
        /// count updates arrive. With no input devices it moves to the Iec search or finishes;
        /// otherwise it starts the channelSize scan on the Syrovio ports.
        /// </summary>
        public void DlgSearchInputDeviceResult(bool ok, object tag, Common.ErrorContainer parErrorContainer)
        {
            messageListenerHelper_Input.Disconnect();

            state = TypeState.Nothing;

            errorContainer.AddErrorContainer(parErrorContainer);

            if (ok)
            {
                // Count covers the whole input device container, not just the Syrovio ports.
                if (daliUnit.inputDeviceContainer.Count == 0)
                {
                    if (portMaskCouplerIec != 0)
                    {
                        StartSearchControlDevice();
                    }
                    else
                    {
                        string actTitle = Common.Resource.GetString("IDS_I_SearchFinish");
                        SetProgressTitle(actTitle);
                        Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Search dialog", "No coupler existing");
                        FixGearProblems();

                        // ------------------ Begin Capture data -----------------
                        application.CaptureInputAndOutput(daliUnit);
                        // ------------------- End Capture data ------------------

                        ShowResult();
                        EnableOkButtonAndGoOn();
                    }
                }
                else
                {
                    // The Syrovio property scans form a fixed chain: channelSize, then device
                    // identity, then plugPlayType, then channel configuration. Each scan is
                    // started from the previous result, and a failure in any of them ends the
                    // search.
                    Common.DataItemDiscriptorList inputDeviceScanList = new Common.DataItemDiscriptorList();
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("channelSize"));

                    string actTitle = Common.Resource.GetString("IDS_I_CouplerIdentification");
                    SetProgressTitle(actTitle);
                    state = TypeState.InputDeviceScan;

                    // A scan that does not start ends the run with the report rather than with an
                    // error.
                    if (!daliUnit.inputDeviceContainer.Scan(portMaskCouplerSyrovio, inputDeviceScanList, errorContainer, DlgScanChannelSizeDeviceResult))
                    {
                        actTitle = Common.Resource.GetString("IDS_I_SearchFinish");
                        SetProgressTitle(actTitle);
                        Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Search dialog", "No coupler on select port existing");
                        FixGearProblems();

                        // ------------------ Begin Capture data -----------------
                        application.CaptureInputAndOutput(daliUnit);
                        // ------------------- End Capture data ------------------

                        ShowResult();
                        EnableOkButtonAndGoOn();
                    }
                }
            }
            else
            {
                // The error title names the Syrovio mode, and the Iec search is not attempted
                // after this failure.
                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError") + " (" + Common.Resource.GetString("IDS_V_CouplerModeSyrovio") + ")";

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Addressing coupler result 1");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Handles the channelSize scan result. An empty container finishes the run; otherwise it
        /// reads identity items on the Syrovio ports and continues in DlgScanInputDeviceResult.
        /// </summary>
        public void DlgScanChannelSizeDeviceResult(bool ok, object tag)
        {
            state = TypeState.Nothing;

            if (ok)
            {
                if (daliUnit.inputDeviceContainer.Count == 0)
                {
                    string actTitle = Common.Resource.GetString("IDS_I_SearchFinish");
                    SetProgressTitle(actTitle);
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Search dialog", "No coupler existing");
                    FixGearProblems();

                    // ------------------ Begin Capture data -----------------
                    application.CaptureInputAndOutput(daliUnit);
                    // ------------------- End Capture data ------------------

                    ShowResult();
                    EnableOkButtonAndGoOn();
                }
                else
                {
                    Common.DataItemDiscriptorList inputDeviceScanList = new Common.DataItemDiscriptorList();
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("deviceCount"));
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("deviceIndex"));
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("gtin"));
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("serialNumber"));
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("randomAddress"));
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("firmwareVersion"));
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("currentConsumption"));
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("panelGtin"));
                    inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("panelSerialNumber"));

                    string actTitle = Common.Resource.GetString("IDS_I_CouplerIdentification");
                    SetProgressTitle(actTitle);
                    state = TypeState.InputDeviceScan;
                    
                    daliUnit.inputDeviceContainer.Scan(portMaskCouplerSyrovio, inputDeviceScanList, errorContainer, DlgScanInputDeviceResult);
                }
            }
            else
            {
                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Addressing coupler result 2");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Handles the identity scan result; on success it reads plugPlayType on the Syrovio ports
        /// and continues in DlgScanInputChannelPlugPlayResult.
        /// </summary>
        public void DlgScanInputDeviceResult(bool ok, object tag)
        {
            state = TypeState.Nothing;

            if (ok)
            {
                Common.DataItemDiscriptorList inputDeviceScanList = new Common.DataItemDiscriptorList();
                inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("plugPlayType"));

                string actTitle = Common.Resource.GetString("IDS_I_CouplerIdentification");
                SetProgressTitle(actTitle);
                state = TypeState.InputDeviceScan;

                daliUnit.inputDeviceContainer.Scan(portMaskCouplerSyrovio, inputDeviceScanList, errorContainer, DlgScanInputChannelPlugPlayResult);
            }
            else
            {
                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Reading input device properties");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Handles the plugPlayType scan result. Channels without a plug-and-play type are removed
        /// before the channel configuration is read, so only typed channels are scanned and later
        /// counted by GetCouplerInputTypeCount.
        /// </summary>
        public void DlgScanInputChannelPlugPlayResult(bool ok, object tag)
        {
            state = TypeState.Nothing;

            if (ok)
            {
                {
                    daliUnit.inputChannelContainer.RemoveChannelsWithoutPlugAndPlayType();

                    Common.DataItemDiscriptorList inputScanList = new Common.DataItemDiscriptorList();
                    inputScanList.AddItem(new Common.DataItemDiscriptor("configurationFeature"));
                    inputScanList.AddItem(new Common.DataItemDiscriptor("configurationId"));
                    inputScanList.AddItem(new Common.DataItemDiscriptor("signalMode"));
                    inputScanList.AddItem(new Common.DataItemDiscriptor("quiescentMode"));

                    string actTitle = Common.Resource.GetString("IDS_I_PropertyIdentification");
                    SetProgressTitle(actTitle);
                    state = TypeState.InputDeviceScan;

                    daliUnit.inputDeviceContainer.Scan(portMaskCouplerSyrovio, inputScanList, errorContainer, DlgScanInputChannelResult, true);
                }
            }
            else
            {
                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Reading plug&play type");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Last Syrovio step. On success it marks couplers as scanned, has the application clean up
        /// button couplers using errorContainer, and then starts the Iec search or finishes. On
        /// failure after a gear search it clears flagInputDevice, so the report and the not-located
        /// check cover gears only, and shows the gear report under an error title.
        /// </summary>
        public void DlgScanInputChannelResult(bool ok, object tag)
        {
            state = TypeState.Nothing;

            if (ok)
            {
                application.flagCouplerScanned = true;

                application.CleanUpDamageButtonCoupler(errorContainer);

                if (portMaskCouplerIec != 0)
                {
                    StartSearchControlDevice();
                }
                else
                {
                    string actTitle = Common.Resource.GetString("IDS_I_SearchFinish");

                    SetProgressTitle(actTitle);
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Device search finish");
                    FixGearProblems();

                    // ------------------ Begin Capture data -----------------
                    application.CaptureInputAndOutput(daliUnit);
                    // ------------------- End Capture data ------------------

                    ShowResult();
                    EnableOkButtonAndGoOn();
                }
            }
            else
            {
                if (flagControlGear)
                {
                    // Example: with both kinds searched and this scan failing, the report has no
                    // coupler rows or sections, and Ok depends only on gears that are not located.
                    flagInputDevice = false;
                    FixGearProblems();

                    // ------------------ Begin Capture data -----------------
                    application.CaptureInputAndOutput(daliUnit);
                    // ------------------- End Capture data ------------------

                    ShowResult();
                }

                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Reading input channels");
                EnableOkButtonAndGoOn();
            }
        }

        private void StartSearchControlDevice()
        {
            // Starts addressing of control devices on the Iec ports, following the same step
            // pattern as the Syrovio search. A zero Iec mask only finishes the run.
            if (portMaskCouplerIec != 0)
            {
                string actTitle = Common.Resource.GetString("IDS_I_SearchCoupler") + " (" + Common.Resource.GetString("IDS_V_CouplerModeIec") + ")";
                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Search dialog", "Start search control device coupler");

                // Progress follows the control device container, and no count listener is attached
                // in this search.
                progressControl.Progress = daliUnit.controlDeviceContainer.Progress;
                state = TypeState.ControlDeviceAdressing;

                // Only the Iec ports are invalidated and then addressed.
                daliUnit.controlDeviceContainer.SetInvalid(null, null, portMaskCouplerIec);

                if (!daliUnit.controlDeviceContainer.AddressingStart(portMaskCouplerIec, true, (DaliCommunication.TypeAddressingProtocol)31, false, false, DlgSearchControlDeviceResult))
                {
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Addressing control device");
                    actTitle = Common.Resource.GetString("IDS_I_SearchNotPossible");
                    SetProgressTitle(actTitle);
                    ErrorAndEnableOkButtonAndGoOn();
                }
            }
            else
            {
                // The callers other than the timer check the Iec mask first, so this branch is met
                // only when both coupler masks are zero on the input-only path; the run ends
                // without a report.
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Handles the Iec addressing result. It merges errors and then finishes if no control
        /// devices exist or if the instanceSize scan does not start; otherwise that scan continues
        /// in DlgScanInstanceSizeDeviceResult.
        /// </summary>
        public void DlgSearchControlDeviceResult(bool ok, object tag, Common.ErrorContainer parErrorContainer)
        {
            state = TypeState.Nothing;

            errorContainer.AddErrorContainer(parErrorContainer);

            if (ok)
            {
                if (daliUnit.controlDeviceContainer.Count == 0)
                {
                    string actTitle = Common.Resource.GetString("IDS_I_SearchFinish");
                    SetProgressTitle(actTitle);
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Search dialog", "No control device existing");
                    FixGearProblems();

                    // ------------------ Begin Capture data -----------------
                    application.CaptureInputAndOutput(daliUnit);
                    // ------------------- End Capture data ------------------

                    ShowResult();
                    EnableOkButtonAndGoOn();
                }
                else
                {
                    Common.DataItemDiscriptorList controlDeviceScanList = new Common.DataItemDiscriptorList();
                    controlDeviceScanList.AddItem(new Common.DataItemDiscriptor("instanceSize"));

                    string actTitle = Common.Resource.GetString("IDS_I_CouplerIdentification");
                    SetProgressTitle(actTitle);
                    state = TypeState.ControlDeviceScan;

                    // A scan that does not start ends the run with the report rather than with an
                    // error.
                    if (!daliUnit.controlDeviceContainer.Scan(portMaskCouplerIec, controlDeviceScanList, errorContainer, DlgScanInstanceSizeDeviceResult))
                    {
                        actTitle = Common.Resource.GetString("IDS_I_SearchFinish");
                        SetProgressTitle(actTitle);
                        Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Search dialog", "No control device on select port existing");
                        FixGearProblems();

                        // ------------------ Begin Capture data -----------------
                        application.CaptureInputAndOutput(daliUnit);
                        // ------------------- End Capture data ------------------

                        ShowResult();
                        EnableOkButtonAndGoOn();
                    }
                }
            }
            else
            {
                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError") + " (" + Common.Resource.GetString("IDS_V_CouplerModeIec") + ")";

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Addressing coupler result 1");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Handles the instanceSize result. With devices present, it reads identity items on the
        /// Iec ports and continues in DlgScanControlDeviceResult; an empty container finishes the
        /// run.
        /// </summary>
        public void DlgScanInstanceSizeDeviceResult(bool ok, object tag)
        {
            state = TypeState.Nothing;

            if (ok)
            {
                if (daliUnit.controlDeviceContainer.Count == 0)
                {
                    string actTitle = Common.Resource.GetString("IDS_I_SearchFinish");
                    SetProgressTitle(actTitle);
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Search dialog", "No control device existing");
                    FixGearProblems();

                    // ------------------ Begin Capture data -----------------
                    application.CaptureInputAndOutput(daliUnit);
                    // ------------------- End Capture data ------------------

                    ShowResult();
                    EnableOkButtonAndGoOn();
                }
                else
                {
                    Common.DataItemDiscriptorList controlDeviceList = new Common.DataItemDiscriptorList();
                    controlDeviceList.AddItem(new Common.DataItemDiscriptor("deviceCount"));
                    controlDeviceList.AddItem(new Common.DataItemDiscriptor("deviceIndex"));
                    controlDeviceList.AddItem(new Common.DataItemDiscriptor("gtin"));
                    controlDeviceList.AddItem(new Common.DataItemDiscriptor("serialNumber"));
                    controlDeviceList.AddItem(new Common.DataItemDiscriptor("randomAddress"));
                    controlDeviceList.AddItem(new Common.DataItemDiscriptor("firmwareVersion"));
                    controlDeviceList.AddItem(new Common.DataItemDiscriptor("version"));

                    string actTitle = Common.Resource.GetString("IDS_I_CouplerIdentification");
                    SetProgressTitle(actTitle);
                    state = TypeState.ControlDeviceScan;

                    daliUnit.controlDeviceContainer.Scan(portMaskCouplerIec, controlDeviceList, errorContainer, DlgScanControlDeviceResult);
                }
            }
            else
            {
                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Addressing coupler result 2");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Handles the identity result; on success it reads deviceType and continues in
        /// DlgScanInputInstanceDeviceTypeResult.
        /// </summary>
        public void DlgScanControlDeviceResult(bool ok, object tag)
        {
            state = TypeState.Nothing;

            if (ok)
            {
                Common.DataItemDiscriptorList inputDeviceScanList = new Common.DataItemDiscriptorList();
                inputDeviceScanList.AddItem(new Common.DataItemDiscriptor("deviceType"));

                string actTitle = Common.Resource.GetString("IDS_I_CouplerIdentification");
                SetProgressTitle(actTitle);
                state = TypeState.ControlDeviceScan;

                daliUnit.controlDeviceContainer.Scan(portMaskCoupler, inputDeviceScanList, errorContainer, DlgScanInputInstanceDeviceTypeResult);
            }
            else
            {
                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Reading input device properties");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Handles the deviceType result, whose values GetControlDeviceInputTypeCount later counts;
        /// on success it reads signalMode and quiescentMode on the Iec ports and continues in
        /// DlgScanInputInstanceResult.
        /// </summary>
        public void DlgScanInputInstanceDeviceTypeResult(bool ok, object tag)
        {
            state = TypeState.Nothing;

            if (ok)
            {
                Common.DataItemDiscriptorList inputDeviceList = new Common.DataItemDiscriptorList();

                inputDeviceList.AddItem(new Common.DataItemDiscriptor("signalMode"));
                inputDeviceList.AddItem(new Common.DataItemDiscriptor("quiescentMode"));

                string actTitle = Common.Resource.GetString("IDS_I_PropertyIdentification");
                SetProgressTitle(actTitle);
                state = TypeState.ControlDeviceScan;

                daliUnit.controlDeviceContainer.Scan(portMaskCouplerIec, inputDeviceList, errorContainer, DlgScanInputInstanceResult, true);
            }
            else
            {
                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Reading device type");
                EnableOkButtonAndGoOn();
            }
        }

        /// <summary>
        /// Last Iec step. Success runs the finishing tail; failure mirrors
        /// DlgScanInputChannelResult and shows a gear-only report when gears were searched.
        /// </summary>
        public void DlgScanInputInstanceResult(bool ok, object tag)
        {
            state = TypeState.Nothing;

            if (ok)
            {
                string actTitle = Common.Resource.GetString("IDS_I_SearchFinish");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Device search finish");
                FixGearProblems();

                // ------------------ Begin Capture data -----------------
                application.CaptureInputAndOutput(daliUnit);
                // ------------------- End Capture data ------------------

                ShowResult();
                EnableOkButtonAndGoOn();
            }
            else
            {
                if (flagControlGear)
                {
                    flagInputDevice = false;
                    FixGearProblems();

                    // ------------------ Begin Capture data -----------------
                    application.CaptureInputAndOutput(daliUnit);
                    // ------------------- End Capture data ------------------

                    ShowResult();
                }

                string actTitle = Common.Resource.GetString("IDS_I_CouplerSearchError");

                SetProgressTitle(actTitle);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Search dialog", "Reading input channels");
                EnableOkButtonAndGoOn();
            }
        }

        /*----------------------------------------------------------------------------------------*/

        private void ShowResult()
        {
            // Builds the HTML report: an overview of counts, a gear table grouped by statistic
            // item, a coupler table, and an inputs table by type. Sections for kinds not searched
            // are left out, and a checked DontShowReport box skips the whole report.
            if (checkBox_DontShowReport.Checked)
            {
                return;
            }

            // countChannel is reused for each row of the inputs table.
            int countChannel = 0;
            string reportHtml = string.Empty;
            Common.ReportSection reportOverview = null;
            Common.ReportSection reportSection = null;
            Common.ReportSectionRow reportRow = null;

            Common.ReportSection reportContainer = null;

            // The statistic container, when present, is told the device read has finished before
            // the statistics are computed.
            AppStatisticContainer statisticContainer = application.GetElementByXmlName("AppStatisticContainer") as AppStatisticContainer;
            if (statisticContainer != null)
            {
                statisticContainer.ReadDaliDeviceFinish();
            }

            // Gears are grouped from the gear container, while Syrovio and Iec couplers are both
            // grouped from deviceTitelContainer by their own statistic classes.
            DaliCommunication.DeviceDataStatisticContainer controlGearStatisticContainer = DaliControlGear.DeviceDataStatistic_Gear.CalculateStatistic(daliUnit.controlGearContainer, false);
            DaliCommunication.DeviceDataStatisticContainer inputDeviceStatisticContainer = DaliInputDevice.DeviceDataStatistic_InputDevice.CalculateStatistic(daliUnit.deviceTitelContainer, true);
            DaliCommunication.DeviceDataStatisticContainer controlInstanceStatisticContainer = DaliControlDevice.DeviceDataStatistic_ControlDevice.CalculateStatistic(daliUnit.deviceTitelContainer, true);

            /*----- Overview -----*/

            reportContainer = new Common.ReportSection();

            // Each top-level section is a titled wrapper without its own table of contents; the
            // table section inside it holds the rows.
            reportOverview = new Common.ReportSection(Common.ReportSection.SectionStyle.none, false);
            reportOverview.Title = Common.Resource.GetString("IDS_L_Overview");
            reportOverview.TableOfContents = false;
            reportContainer.AddSubSection(reportOverview);

            reportSection = new Common.ReportSection(Common.ReportSection.SectionStyle.Table, true);
            reportSection.Title = string.Empty;
            reportSection.TableOfContents = true;
            reportOverview.AddSubSection(reportSection);

            reportRow = new Common.ReportSectionRow();
            reportRow.AddText(Common.Resource.GetString("IDS_L_DeviceClass"), true);
            reportRow.AddText(Common.Resource.GetString("IDS_Amount"), true);
            reportSection.AddRow(reportRow);

            // Rows appear only for the kinds searched, and coupler rows only when their mask is
            // not zero.
            if (flagControlGear)
            {
                reportRow = new Common.ReportSectionRow();
                reportRow.AddText(Common.Resource.GetString("IDS_Ballast"));
                reportRow.AddText(controlGearStatisticContainer.TotalQuantity().ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                reportSection.AddRow(reportRow);
            }

            if (flagInputDevice)
            {
                if (portMaskCouplerSyrovio != 0)
                {
                    reportRow = new Common.ReportSectionRow();
                    // The SYROVIO prefix is a fixed string rather than a resource text.
                    reportRow.AddText("SYROVIO - " + Common.Resource.GetString("IDS_Coupler"));
                    reportRow.AddText(inputDeviceStatisticContainer.TotalQuantity().ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    reportSection.AddRow(reportRow);

                    reportRow = new Common.ReportSectionRow();
                    reportRow.AddText("SYROVIO - " + Common.Resource.GetString("IDS_Inputs"));
                    // Sums Syrovio input channels with plug-and-play types 1 to 5. Type 5 counts
                    // here but has no row in the inputs table further down, so the two totals can
                    // differ.
                    int countInput = 0;
                    countInput += GetCouplerInputTypeCount(1);
                    countInput += GetCouplerInputTypeCount(2);
                    countInput += GetCouplerInputTypeCount(3);
                    countInput += GetCouplerInputTypeCount(4);
                    countInput += GetCouplerInputTypeCount(5);
                    reportRow.AddText(countInput.ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    reportSection.AddRow(reportRow);
                }

                if (portMaskCouplerIec != 0)
                {
                    reportRow = new Common.ReportSectionRow();
                    reportRow.AddText(Common.Resource.GetString("IDS_V_CouplerModeIec") + " - " + Common.Resource.GetString("IDS_Coupler"));
                    reportRow.AddText(controlInstanceStatisticContainer.TotalQuantity().ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    reportSection.AddRow(reportRow);

                    reportRow = new Common.ReportSectionRow();
                    reportRow.AddText(Common.Resource.GetString("IDS_V_CouplerModeIec") + " - " + Common.Resource.GetString("IDS_Inputs"));
                    // Iec inputs count control instances of device types 1, 3 and 4, the same
                    // types used in the inputs table below. Example: two of type 1 and one of type
                    // 4 give 3.
                    int countControlInstance = 0;
                    countControlInstance += GetControlDeviceInputTypeCount(1);
                    countControlInstance += GetControlDeviceInputTypeCount(3);
                    countControlInstance += GetControlDeviceInputTypeCount(4);
                    reportRow.AddText(countControlInstance.ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    reportSection.AddRow(reportRow);
                }
            }

            /*----- Ballast -----*/

            if (flagControlGear)
            {
                reportOverview = new Common.ReportSection(Common.ReportSection.SectionStyle.none, false);
                reportOverview.Title = Common.Resource.GetString("IDS_Ballast");
                reportOverview.TableOfContents = false;
                reportContainer.AddSubSection(reportOverview);

                // A null or empty statistic gives a single no-gear row in place of the table.
                if ((controlGearStatisticContainer != null) && (controlGearStatisticContainer.Count > 0))
                {
                    reportSection = new Common.ReportSection(Common.ReportSection.SectionStyle.Table, true);
                    reportSection.Title = string.Empty;
                    reportSection.TableOfContents = true;
                    reportOverview.AddSubSection(reportSection);

                    reportRow = new Common.ReportSectionRow();
                    reportRow.AddText(Common.Resource.GetString("IDS_Amount"), true);
                    reportRow.AddText(Common.Resource.GetString("IDS_P_DaliVersion"), true);
                    reportRow.AddText(Common.Resource.GetString("IDS_P_Gtin"), true);
                    reportRow.AddText(Common.Resource.GetString("IDS_P_FirmwareVersion"), true);
                    reportRow.AddText(Common.Resource.GetString("IDS_P_GtinText"), true);
                    reportRow.AddText(Common.Resource.GetString("IDS_P_Comment"), true);
                    reportSection.AddRow(reportRow);

                    // One row per statistic item, showing its count and the identity values its
                    // gears share.
                    for (int i = 0; i < controlGearStatisticContainer.Count; i++)
                    {
                        DaliCommunication.DeviceDataStatisticItem statisticItem = controlGearStatisticContainer.GetItemByIndex(i);

                        reportRow = new Common.ReportSectionRow();
                        reportRow.AddText(statisticItem.Count.ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        reportRow.AddText(statisticItem.DaliVersion, false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        reportRow.AddText(statisticItem.Gtin);
                        reportRow.AddText(statisticItem.FirmwareVersion, false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        reportRow.AddText(statisticItem.Title);
                        // The states NoGtinSupport and Valid leave the comment cell empty;
                        // MissingData and InvalidGtin put the no-device-info text there.
                        switch (statisticItem.State)
                        {
                            case DaliCommunication.TypeDeviceDataState.NoGtinSupport:
                            case DaliCommunication.TypeDeviceDataState.Valid:
                                reportRow.AddText(string.Empty);
                                break;
                            case DaliCommunication.TypeDeviceDataState.MissingData:
                            case DaliCommunication.TypeDeviceDataState.InvalidGtin:
                                reportRow.AddText(Common.Resource.GetString("IDS_I_NoDeviceInfo"));
                                break;
                        }
                        reportSection.AddRow(reportRow);
                    }
                }
                else
                {
                    reportRow = new Common.ReportSectionRow();
                    reportRow.AddText(Common.Resource.GetString("IDS_I_GearNotExisiting"));
                    reportOverview.AddRow(reportRow);
                }
            }

            /*----- Coupler -----*/

            if (flagInputDevice)
            {
                reportOverview = new Common.ReportSection(Common.ReportSection.SectionStyle.none, false);
                reportOverview.Title = Common.Resource.GetString("IDS_Coupler");
                reportOverview.TableOfContents = false;
                reportContainer.AddSubSection(reportOverview);

                // The table appears when either coupler statistic has items; otherwise a single
                // no-coupler row is added.
                if (((inputDeviceStatisticContainer != null) && (inputDeviceStatisticContainer.Count > 0)) ||
                    ((controlInstanceStatisticContainer != null) && (controlInstanceStatisticContainer.Count > 0)))
                {
                    reportSection = new Common.ReportSection(Common.ReportSection.SectionStyle.Table, false);
                    reportSection.Title = string.Empty;
                    reportSection.TableOfContents = true;
                    reportOverview.AddSubSection(reportSection);

                    reportRow = new Common.ReportSectionRow();
                    reportRow.AddText(Common.Resource.GetString("IDS_Amount"), true);
                    reportRow.AddText(Common.Resource.GetString("IDS_P_Gtin"), true);
                    reportRow.AddText(Common.Resource.GetString("IDS_P_FirmwareVersion"), true);
                    reportRow.AddText(Common.Resource.GetString("IDS_P_GtinText"), true);
                    reportRow.AddText("DALI", true);
                    reportRow.AddText(Common.Resource.GetString("IDS_Comment"), true);
                    reportSection.AddRow(reportRow);

                    // Only items in the Valid state are listed, with the fixed SYROVIO text in the
                    // DALI column.
                    for (int i = 0; i < inputDeviceStatisticContainer.Count; i++)
                    {
                        DaliCommunication.DeviceDataStatisticItem statisticItem = inputDeviceStatisticContainer.GetItemByIndex(i);
                        if (statisticItem.State == DaliCommunication.TypeDeviceDataState.Valid)
                        {
                            reportRow = new Common.ReportSectionRow();
                            reportRow.AddText(statisticItem.Count.ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                            reportRow.AddText(statisticItem.Gtin);
                            reportRow.AddText(statisticItem.FirmwareVersion, false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                            reportRow.AddText(statisticItem.Title);
                            reportRow.AddText("SYROVIO");
                            reportRow.AddText(string.Empty);
                            reportSection.AddRow(reportRow);
                        }
                    }
                    // Iec items get a note only for the Con4 DaliProType when
                    // CheckIfSyrovioDali2Sensor returns false for their GTIN: users with ExpertIII
                    // access see Experimental, others the not-supported text.
                    for (int i = 0; i < controlInstanceStatisticContainer.Count; i++)
                    {
                        DaliCommunication.DeviceDataStatisticItem statisticItem = controlInstanceStatisticContainer.GetItemByIndex(i);
                        if (statisticItem.State == DaliCommunication.TypeDeviceDataState.Valid)
                        {
                            reportRow = new Common.ReportSectionRow();
                            reportRow.AddText(statisticItem.Count.ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                            reportRow.AddText(statisticItem.Gtin);
                            reportRow.AddText(statisticItem.FirmwareVersion, false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                            reportRow.AddText(statisticItem.Title);
                            reportRow.AddText(Common.Resource.GetString("IDS_V_CouplerModeIec"));
                            if (application != null)
                            {
                                if (application.DaliProType == DaliCommunication.TypeFilterDaliPro.Con4)
                                {
                                    if (!DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.CheckIfSyrovioDali2Sensor(statisticItem.Gtin))
                                    {
                                        if (Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertIII))
                                        {
                                            reportRow.AddText("Experimental");
                                        }
                                        else
                                        {
                                            reportRow.AddText(Common.Resource.GetString("IDS_V_NotSupported"));
                                        }
                                    }
                                    else
                                    {
                                        reportRow.AddText(string.Empty);
                                    }
                                }
                                else
                                {
                                    reportRow.AddText(string.Empty);
                                }
                            }
                            else
                            {
                                reportRow.AddText(string.Empty);
                            }
                            reportSection.AddRow(reportRow);
                        }
                    }

                    // The inputs section is added at the top level of the report, next to the
                    // coupler section rather than inside it.
                    reportOverview = new Common.ReportSection(Common.ReportSection.SectionStyle.Table, false);
                    reportOverview.Title = Common.Resource.GetString("IDS_Inputs");
                    reportOverview.TableOfContents = false;
                    reportContainer.AddSubSection(reportOverview);

                    reportSection = new Common.ReportSection(Common.ReportSection.SectionStyle.Table, true);
                    reportSection.Title = string.Empty;
                    reportSection.TableOfContents = true;
                    reportOverview.AddSubSection(reportSection);

                    reportRow = new Common.ReportSectionRow();
                    reportRow.AddText(Common.Resource.GetString("IDS_Amount"), true);
                    reportRow.AddText(Common.Resource.GetString("IDS_P_PlugPlayType"), true);
                    reportSection.AddRow(reportRow);

                    // Each row adds the matching Syrovio plug-and-play type and Iec device type:
                    // buttons 1 and 1, movement 2 and 3, light sensors 3 and 4. Example: two
                    // Syrovio buttons and three Iec buttons give one row of 5, and a zero total
                    // gives no row.
                    countChannel = GetCouplerInputTypeCount(1);
                    countChannel += GetControlDeviceInputTypeCount(1);
                    if (countChannel > 0)
                    {
                        reportRow = new Common.ReportSectionRow();
                        reportRow.AddText(countChannel.ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        reportRow.AddText(Common.Resource.GetString("IDS_Button"));
                        reportSection.AddRow(reportRow);
                    }

                    countChannel = GetCouplerInputTypeCount(2);
                    countChannel += GetControlDeviceInputTypeCount(3);
                    if (countChannel > 0)
                    {
                        reportRow = new Common.ReportSectionRow();
                        reportRow.AddText(countChannel.ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        reportRow.AddText(Common.Resource.GetString("IDS_L_InputMovement"));
                        reportSection.AddRow(reportRow);
                    }

                    countChannel = GetCouplerInputTypeCount(3);
                    countChannel += GetControlDeviceInputTypeCount(4);
                    if (countChannel > 0)
                    {
                        reportRow = new Common.ReportSectionRow();
                        reportRow.AddText(countChannel.ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        reportRow.AddText(Common.Resource.GetString("IDS_Lightsensor"));
                        reportSection.AddRow(reportRow);
                    }

                    // Encoders come from Syrovio type 4 only, and type 5 is shown nowhere in this
                    // table.
                    countChannel = GetCouplerInputTypeCount(4);
                    if (countChannel > 0)
                    {
                        reportRow = new Common.ReportSectionRow();
                        reportRow.AddText(countChannel.ToString(), false, Common.ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        reportRow.AddText(Common.Resource.GetString("IDS_Encoders"));
                        reportSection.AddRow(reportRow);
                    }
                }
                else
                {
                    reportRow = new Common.ReportSectionRow();
                    reportRow.AddText(Common.Resource.GetString("IDS_I_CouplerNotExisiting"));
                    reportOverview.AddRow(reportRow);
                }
            }

            /*-------------------------*/

            if (reportContainer != null)
            {
                // The generated HTML goes to SetHtml, which also makes the centre panel visible.
                Common.ReportGeneratorHTML generator = new Common.ReportGeneratorHTML();
                reportHtml = generator.GenerateHTML(reportContainer);

                SetHtml(reportHtml);
            }
        }

        /*------------------------------------*/

        private void btn_Ok_Click(object sender, System.EventArgs e)
        {
            // Runs CleanUpImportShortEd2SerialNumber before closing with OK, as the preset and
            // Close buttons also do.
            application.CleanUpImportShortEd2SerialNumber();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_OpenPreselectConfig_Click(object sender, EventArgs e)
        {
            // Set before Close so that the caller can read it through FlagPresetConfig.
            flagPresetConfig = true;
            application.CleanUpImportShortEd2SerialNumber();
            DialogResult = DialogResult.OK;
            Close();
        }

        /*----------------------------------------------------------------------------------------*/

        private void ErrorAndEnableOkButtonAndGoOn()
        {
            // Clearing both flags before finishing makes DlgEnableOkButtonAndGoOn skip the
            // not-located checks, so Ok stays hidden after an error.
            flagControlGear = false;
            flagInputDevice = false;
            EnableOkButtonAndGoOn();
        }

        /// <summary>
        /// Ends a run. After a cancel it only resumes the controller; otherwise the UI update runs
        /// on the UI thread, queued with BeginInvoke so the calling callback thread does not wait
        /// for it.
        /// </summary>
        private void EnableOkButtonAndGoOn()
        {
            if (DialogResult != DialogResult.Cancel)
            {
                if (InvokeRequired)
                {
                    TypeDlgEnableOkButtonAndGoOn EnableOkButtonAndGoOnFaction = new TypeDlgEnableOkButtonAndGoOn(DlgEnableOkButtonAndGoOn);
                    BeginInvoke(EnableOkButtonAndGoOnFaction);
                }
                else
                {
                    DlgEnableOkButtonAndGoOn();
                }
            }
            else
            {
                GoOn();
            }
        }

        /// <summary>
        /// Shows Ok, relabelled GoOn, and the preset button only when requested kinds still have
        /// devices that are not located, and otherwise hides both. Then it swaps Cancel for Close,
        /// clears the progress, resumes the controller, ends the suspend broadcast, and opens the
        /// error results unless cancelled.
        /// </summary>
        private void DlgEnableOkButtonAndGoOn()
        {
            // Example: a gear-only run with a gear not located shows the GoOn button; the same run
            // with every gear located hides it and leaves only Close.
            if ((flagControlGear && application.CheckExistingNotLocatedGears()) || (flagInputDevice && application.CheckExistingNotLocatedInputs()))
            {
                btn_Ok.Text = Common.Resource.GetString("IDS_B_GoOn");
                btn_Ok.Enabled = true;
                btn_OpenPreselectConfig.Enabled = true;
            }
            else
            {
                btn_Ok.Enabled = false;
                btn_Ok.Visible = false;
                btn_OpenPreselectConfig.Enabled = false;
                btn_OpenPreselectConfig.Visible = false;
            }

            btn_Close.Visible = true;
            btn_Cancel.Visible = false;

            progressControl.Progress = null;
            progressControl.StopShowDefaultActivity();

            DisableCancelButton();
            GoOn();

            if (flagSendSuspend)
            {
                Common.BroadcastMessageCenter.Send(this, "suspendStop", Common.ChangeMessage.IndexCounter);
            }

            // Checked again because, with BeginInvoke, a cancel can set DialogResult between
            // queuing this call and running it.
            if (DialogResult != DialogResult.Cancel)
            {
                errorContainer.OpenResultDialog(webBrowser, true);
            }
        }

        /// <summary>
        /// Aborts the current step according to state, sets the matching cancel flag, ends the
        /// suspend broadcast and closes with Cancel. If a step was still pending, the
        /// IDS_I_InvalidDeviceData message is shown after the form has closed.
        /// </summary>
        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            progressControl.Progress = null;
            progressControl.StopShowDefaultActivity();

            // Addressing steps are aborted on their container, while scan steps are cancelled
            // through the container's Progress.
            switch (state)
            {
                case TypeState.GearAdressing:
                    application.cancelGearSearch.ValidWert = true;
                    daliUnit.controlGearContainer.AddressingAbort(true);
                    break;
                case TypeState.GearScan:
                    application.cancelGearSearch.ValidWert = true;
                    daliUnit.controlGearContainer.Progress.CancelAction();
                    break;
                case TypeState.InputDeviceAdressing:
                    application.cancelCouplerSearch.ValidWert = true;
                    daliUnit.inputDeviceContainer.AddressingAbort(true);
                    break;
                case TypeState.InputDeviceScan:
                    application.cancelCouplerSearch.ValidWert = true;
                    daliUnit.inputDeviceContainer.Progress.CancelAction();
                    break;
                case TypeState.ControlDeviceAdressing:
                    daliUnit.controlDeviceContainer.AddressingAbort(true);
                    break;
                case TypeState.ControlDeviceScan:
                    application.cancelCouplerSearch.ValidWert = true;
                    daliUnit.controlDeviceContainer.Progress.CancelAction();
                    break;
            }

            if (flagSendSuspend)
            {
                Common.BroadcastMessageCenter.Send(this, "suspendStop", Common.ChangeMessage.IndexCounter);
            }
            
            // With Cancel set, later callbacks skip title updates, and EnableOkButtonAndGoOn only
            // resumes the controller.
            DialogResult = DialogResult.Cancel;

            // Close raises FormClosed, which aborts gear and input addressing again, sends its
            // sequence and resumes the controller.
            Close();

            if (state != TypeState.Nothing)
            {
                MessageBox.Show(Common.Resource.GetString("IDS_I_InvalidDeviceData"));
            }
        }

        /// <summary>
        /// Disables Cancel on the UI thread, and waits with Invoke when called from another thread.
        /// </summary>
        private void DisableCancelButton()
        {
            if (InvokeRequired)
            {
                TypeDlgDisableCancelButton DisableCancelButtonFaction = new TypeDlgDisableCancelButton(DlgDisableCancelButton);
                Invoke(DisableCancelButtonFaction);
            }
            else
            {
                btn_Cancel.Enabled = false;
            }
        }

        private void DlgDisableCancelButton()
        {
            btn_Cancel.Enabled = false;
        }

        /// <summary>
        /// The Abort set here replaces the OK that the button's DialogResult property sets before
        /// Click is raised, so callers can tell Close apart from Ok.
        /// </summary>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            application.CleanUpImportShortEd2SerialNumber();
            DialogResult = DialogResult.Abort;

            Close();
        }

        /*----------------------------------------------------------------------------------------*/

        private void GoOn()
        {
            // Resumes the controller through configurationBinary.GoOn only while play is off.
            // Example: with play on nothing is sent; with play off it resumes, because
            // flagGoOnInAnyCase is true even when playState was false.
            if ((daliUnit != null) && (daliUnit.configurationBinary != null))
            {
                if (!daliUnit.configurationBinary.play.Wert)
                {
                    if ((playState) || (flagGoOnInAnyCase))
                    {
                        daliUnit.configurationBinary.GoOn(null);
                    }
                }
            }
        }

        /*----------------------------------------------------------------------------------------*/

        public int GetCouplerInputTypeCount(byte parPlugPlayType)
        {
            // Counts channels in inputChannelContainer whose plugPlayType is valid and equal to
            // the argument; channels with an invalid type are never counted.
            int counter = 0;

            for (int i = 0; i < daliUnit.inputChannelContainer.Count; i++)
            {
                DaliInputDevice.InputChannel actRealChannel = daliUnit.inputChannelContainer.GetElement(i) as DaliInputDevice.InputChannel;

                if (actRealChannel != null)
                {
                    if (actRealChannel.plugPlayType.Valid)
                    {
                        if (actRealChannel.plugPlayType.Wert == parPlugPlayType)
                        {
                            counter++;
                        }
                    }
                }
            }

            return counter;
        }

        public int GetControlDeviceInputTypeCount(byte parDeviceType)
        {
            // Counts control instances of the given device type. With ignoreButtonsInSensors on, a
            // type-1 instance on a channel above 0 is left out when its device's GTIN has no short
            // name in the IecCoupler data and the device's instance 0 is type 3 or 4. Example: a
            // device with instance 0 of type 3 and instance 1 of type 1 adds 1 to type 3 and 0 to
            // type 1.
            int counter = 0;

            for (int i = 0; i < daliUnit.controlInstanceContainer.Count; i++)
            {
                DaliControlDevice.ControlInstance actRealInstance = daliUnit.controlInstanceContainer.GetElement(i) as DaliControlDevice.ControlInstance;

                if (actRealInstance != null)
                {
                    if (actRealInstance.deviceType.Valid)
                    {
                        if (actRealInstance.deviceType.Wert == parDeviceType)
                        {
                            if ((actRealInstance.channel.Wert > 0) && (actRealInstance.deviceType.Wert == 1) && (application.applicationOptions.ignoreButtonsInSensors.Wert))
                            {
                                string gtin = actRealInstance.controlDevice.GetDataItemString("gtin");
                                string name = DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DaliCommunication.DeviceDataProviderItem.DeviceClass.IecCoupler, gtin);
                                if (string.IsNullOrEmpty(name))
                                {
                                    // Only the device's first instance is examined to decide the
                                    // exclusion.
                                    DaliControlDevice.ControlInstance actRealInstance0 = actRealInstance.controlDevice.controlInstanceContainer.GetElement(0) as DaliControlDevice.ControlInstance;
                                    if (actRealInstance0 != null)
                                    {
                                        if ((actRealInstance0.deviceType.Wert == 3) || (actRealInstance0.deviceType.Wert == 4))
                                        {
                                            continue;
                                        }
                                    }
                                }
                            }
                            counter++;
                        }
                    }
                }
            }

            return counter;
        }

        /*----------------------------------------------------------------------------------------*/

        private void SetProgressTitle(string parText)
        {
            // Skips the update once cancelled, moves it to the UI thread with Invoke when needed,
            // and ignores any exception the update throws.
            if (DialogResult != DialogResult.Cancel)
            {
                try
                {
                    // InvokeRequired is asked of the label while Invoke runs on the form; both
                    // belong to the same UI thread.
                    if (label_ProgressTitle.InvokeRequired)
                    {
                        TypeDlgString dlg = new TypeDlgString(TypeDlgStringDlg);
                        Invoke(dlg, new object[] { parText });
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
        }

        private void TypeDlgStringDlg(string parText)
        {
            label_ProgressTitle.Text = parText;
        }

        private void SetHtml(string parHtml)
        {
            // Same pattern as SetProgressTitle for the report HTML, but without the cancel check.
            try
            {
                if (webBrowser.InvokeRequired)
                {
                    TypeDlgString dlg = new TypeDlgString(SetHtmlDlg);
                    Invoke(dlg, new object[] { parHtml });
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
            // The panel is made visible first, so the report area appears with the new document.
            panel_Center.Visible = true;
            webBrowser.DocumentText = parHtml;
        }

        /// <summary>
        /// Closes the form through the browser control's thread; exceptions from the invoke or from
        /// Close are ignored.
        /// </summary>
        private void CloseDialog(string parText)
        {
            try
            {
                if (webBrowser.InvokeRequired)
                {
                    TypeDlgString dlg = new TypeDlgString(CloseDialogDlg);
                    webBrowser.Invoke(dlg, new object[] { parText });
                }
                else
                {
                    CloseDialogDlg(parText);
                }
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

        /// <summary>
        /// Hidden designer button that builds the report again on demand.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            ShowResult();
        }

        /// <summary>
        /// Closes with DialogResult.Retry, which differs from the results of the other exits.
        /// </summary>
        private void btn_FirmwareUpdate_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// For each gear without a DeviceTitel, creates a ControlGear title from its port and short
        /// address. Only when GenerateAutoTitel succeeds is the title marked existing, added to
        /// deviceTitelContainer and attached to the gear, an invalid device type set to 0, a change
        /// message sent and the new name logged; a failed generation leaves the gear untitled.
        /// </summary>
        private void FixGearProblems()
        {
            if (daliUnit != null)
            {
                for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
                {
                    DaliControlGear.ControlGear actGear = daliUnit.controlGearContainer.GetElement(i) as DaliControlGear.ControlGear;
                    if (actGear != null)
                    {
                        DaliCommunication.DeviceTitel titel = actGear.DeviceTitel;
                        if (titel == null)
                        {
                            // Example: a gear on port 1 with short address 5 gets a title keyed by
                            // port 1 and address 5, whose text GenerateAutoTitel fills in.
                            titel = new DaliCommunication.DeviceTitel(DaliCommunication.TypeDeviceTitelClass.ControlGear, actGear.port.Wert, actGear.shortAddress.Wert);
                            if (daliUnit.deviceTitelContainer.GenerateAutoTitel(titel))
                            {
                                titel.existing.ValidWert = true;
                                daliUnit.deviceTitelContainer.Add(titel);

                                if (!actGear.deviceType.Valid)
                                {
                                    actGear.deviceType.ValidWert = 0;
                                }

                                actGear.Add(titel);
                                actGear.SendChangeMessage("titel");
                                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Make dummy gear name", titel.Titel.Text + " : " + Common.DaliHelper.PortToString(actGear.port.Wert) + "-" + actGear.shortAddress.Wert.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches all gears on. It also sets daliUnit, so closing the form later runs the close
        /// handler's abort and resume even if no search ran.
        /// </summary>
        private void btn_AllOn_Click(object sender, EventArgs e)
        {
            daliUnit = application.daliUnit;
            if (daliUnit != null)
            {
                if (controlGearSearch == null)
                {
                    controlGearSearch = daliUnit.GetControlGearSearch(false);
                }
                if (controlGearSearch != null)
                {
                    controlGearSearch.AllGearLightOn();
                }
            }
        }

        /// <summary>
        /// Counterpart of btn_AllOn_Click, sharing the same cached ControlGearSearch.
        /// </summary>
        private void btn_AllOff_Click(object sender, EventArgs e)
        {
            daliUnit = application.daliUnit;
            if (daliUnit != null)
            {
                if (controlGearSearch == null)
                {
                    controlGearSearch = daliUnit.GetControlGearSearch(false);
                }
                if (controlGearSearch != null)
                {
                    controlGearSearch.AllGearLightOff();
                }
            }
        }
        /*----------------------------------------------------------------------------------------*/

        private enum TypeState
        {
            /// <summary>
            /// Nothing means no step is pending; each completion callback sets it first.
            /// </summary>
            Nothing,
            GearAdressing,
            GearScan,
            /// <summary>
            /// The InputDevice states cover the Syrovio search and the ControlDevice states the Iec
            /// search.
            /// </summary>
            InputDeviceAdressing,
            InputDeviceScan,
            ControlDeviceAdressing,
            ControlDeviceScan
        }

        /// <summary>
        /// Delegates that run the helpers on the UI thread through Invoke or BeginInvoke.
        /// </summary>
        private delegate void TypeDlgStartSearchAction();
        private delegate void TypeDlgString(string parText);
        private delegate void TypeDlgEnableOkButtonAndGoOn();
        private delegate void TypeDlgDisableCancelButton();

        /// <summary>
        /// Releases the designer components and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: the top panel holds the title, progress and port selection, the centre
        /// panel the report browser, and the bottom panel the buttons. Ok, Start and Firmware
        /// Update share one position and code shows one of them at a time; with no control box, the
        /// dialog is left through its buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ProgressTitle = new System.Windows.Forms.Label();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.panel_Center = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.labelControl_PortD = new Common.Controls.LabelControl();
            this.labelControl_PortC = new Common.Controls.LabelControl();
            this.labelControl_PortB = new Common.Controls.LabelControl();
            this.labelControl_PortA = new Common.Controls.LabelControl();
            this.btn_AllOff = new System.Windows.Forms.Button();
            this.btn_AllOn = new System.Windows.Forms.Button();
            this.checkBox_Port_D = new System.Windows.Forms.CheckBox();
            this.checkBox_Port_C = new System.Windows.Forms.CheckBox();
            this.checkBox_Port_B = new System.Windows.Forms.CheckBox();
            this.checkBox_Port_A = new System.Windows.Forms.CheckBox();
            this.progressControl = new Common.Controls.ProgressControl();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.btn_OpenPreselectConfig = new System.Windows.Forms.Button();
            this.checkBox_DontShowReport = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_FirmwareUpdate = new System.Windows.Forms.Button();
            this.btn_StartSearch = new System.Windows.Forms.Button();
            this.panel_Center.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_ProgressTitle
            // 
            this.label_ProgressTitle.AutoSize = true;
            this.label_ProgressTitle.Location = new System.Drawing.Point(15, 15);
            this.label_ProgressTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ProgressTitle.Name = "label_ProgressTitle";
            this.label_ProgressTitle.Size = new System.Drawing.Size(17, 16);
            this.label_ProgressTitle.TabIndex = 1;
            this.label_ProgressTitle.Text = "...";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Ok.Enabled = false;
            this.btn_Ok.Location = new System.Drawing.Point(19, 18);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(201, 39);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(787, 18);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(201, 39);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "IDS_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // panel_Center
            // 
            this.panel_Center.AutoSize = true;
            this.panel_Center.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Center.BackColor = System.Drawing.Color.Transparent;
            this.panel_Center.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Center.Controls.Add(this.webBrowser);
            this.panel_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Center.Location = new System.Drawing.Point(0, 97);
            this.panel_Center.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Center.MinimumSize = new System.Drawing.Size(791, 416);
            this.panel_Center.Name = "panel_Center";
            this.panel_Center.Size = new System.Drawing.Size(1011, 469);
            this.panel_Center.TabIndex = 25;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Margin = new System.Windows.Forms.Padding(4);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(1009, 467);
            this.webBrowser.TabIndex = 2;
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.Transparent;
            this.panel_Top.Controls.Add(this.labelControl_PortD);
            this.panel_Top.Controls.Add(this.labelControl_PortC);
            this.panel_Top.Controls.Add(this.labelControl_PortB);
            this.panel_Top.Controls.Add(this.labelControl_PortA);
            this.panel_Top.Controls.Add(this.btn_AllOff);
            this.panel_Top.Controls.Add(this.btn_AllOn);
            this.panel_Top.Controls.Add(this.checkBox_Port_D);
            this.panel_Top.Controls.Add(this.checkBox_Port_C);
            this.panel_Top.Controls.Add(this.checkBox_Port_B);
            this.panel_Top.Controls.Add(this.checkBox_Port_A);
            this.panel_Top.Controls.Add(this.label_ProgressTitle);
            this.panel_Top.Controls.Add(this.progressControl);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(1011, 97);
            this.panel_Top.TabIndex = 26;
            // 
            // labelControl_PortD
            // 
            this.labelControl_PortD.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_PortD.Location = new System.Drawing.Point(892, 34);
            this.labelControl_PortD.Name = "labelControl_PortD";
            this.labelControl_PortD.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_PortD.SaveEnabled = true;
            this.labelControl_PortD.Size = new System.Drawing.Size(102, 23);
            this.labelControl_PortD.TabIndex = 48;
            this.labelControl_PortD.Text = "xx";
            this.labelControl_PortD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl_PortD.Visible = false;
            // 
            // labelControl_PortC
            // 
            this.labelControl_PortC.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_PortC.Location = new System.Drawing.Point(780, 34);
            this.labelControl_PortC.Name = "labelControl_PortC";
            this.labelControl_PortC.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_PortC.SaveEnabled = true;
            this.labelControl_PortC.Size = new System.Drawing.Size(102, 23);
            this.labelControl_PortC.TabIndex = 47;
            this.labelControl_PortC.Text = "xx";
            this.labelControl_PortC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl_PortC.Visible = false;
            // 
            // labelControl_PortB
            // 
            this.labelControl_PortB.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_PortB.Location = new System.Drawing.Point(668, 34);
            this.labelControl_PortB.Name = "labelControl_PortB";
            this.labelControl_PortB.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_PortB.SaveEnabled = true;
            this.labelControl_PortB.Size = new System.Drawing.Size(102, 23);
            this.labelControl_PortB.TabIndex = 46;
            this.labelControl_PortB.Text = "xx";
            this.labelControl_PortB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl_PortB.Visible = false;
            // 
            // labelControl_PortA
            // 
            this.labelControl_PortA.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_PortA.Location = new System.Drawing.Point(560, 36);
            this.labelControl_PortA.Name = "labelControl_PortA";
            this.labelControl_PortA.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_PortA.SaveEnabled = true;
            this.labelControl_PortA.Size = new System.Drawing.Size(102, 23);
            this.labelControl_PortA.TabIndex = 45;
            this.labelControl_PortA.Text = "xx";
            this.labelControl_PortA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl_PortA.Visible = false;
            // 
            // btn_AllOff
            // 
            this.btn_AllOff.Location = new System.Drawing.Point(243, 15);
            this.btn_AllOff.Margin = new System.Windows.Forms.Padding(4);
            this.btn_AllOff.Name = "btn_AllOff";
            this.btn_AllOff.Size = new System.Drawing.Size(201, 41);
            this.btn_AllOff.TabIndex = 44;
            this.btn_AllOff.Text = "Off";
            this.btn_AllOff.UseVisualStyleBackColor = true;
            this.btn_AllOff.Visible = false;
            this.btn_AllOff.Click += new System.EventHandler(this.btn_AllOff_Click);
            // 
            // btn_AllOn
            // 
            this.btn_AllOn.Location = new System.Drawing.Point(19, 15);
            this.btn_AllOn.Margin = new System.Windows.Forms.Padding(4);
            this.btn_AllOn.Name = "btn_AllOn";
            this.btn_AllOn.Size = new System.Drawing.Size(201, 41);
            this.btn_AllOn.TabIndex = 43;
            this.btn_AllOn.Text = "On";
            this.btn_AllOn.UseVisualStyleBackColor = true;
            this.btn_AllOn.Visible = false;
            this.btn_AllOn.Click += new System.EventHandler(this.btn_AllOn_Click);
            // 
            // checkBox_Port_D
            // 
            this.checkBox_Port_D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Port_D.AutoSize = true;
            this.checkBox_Port_D.Location = new System.Drawing.Point(903, 11);
            this.checkBox_Port_D.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Port_D.Name = "checkBox_Port_D";
            this.checkBox_Port_D.Size = new System.Drawing.Size(64, 20);
            this.checkBox_Port_D.TabIndex = 42;
            this.checkBox_Port_D.Text = "Port D";
            this.checkBox_Port_D.UseVisualStyleBackColor = true;
            this.checkBox_Port_D.Visible = false;
            // 
            // checkBox_Port_C
            // 
            this.checkBox_Port_C.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Port_C.AutoSize = true;
            this.checkBox_Port_C.Location = new System.Drawing.Point(791, 11);
            this.checkBox_Port_C.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Port_C.Name = "checkBox_Port_C";
            this.checkBox_Port_C.Size = new System.Drawing.Size(63, 20);
            this.checkBox_Port_C.TabIndex = 41;
            this.checkBox_Port_C.Text = "Port C";
            this.checkBox_Port_C.UseVisualStyleBackColor = true;
            this.checkBox_Port_C.Visible = false;
            // 
            // checkBox_Port_B
            // 
            this.checkBox_Port_B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Port_B.AutoSize = true;
            this.checkBox_Port_B.Location = new System.Drawing.Point(679, 11);
            this.checkBox_Port_B.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Port_B.Name = "checkBox_Port_B";
            this.checkBox_Port_B.Size = new System.Drawing.Size(63, 20);
            this.checkBox_Port_B.TabIndex = 40;
            this.checkBox_Port_B.Text = "Port B";
            this.checkBox_Port_B.UseVisualStyleBackColor = true;
            this.checkBox_Port_B.Visible = false;
            // 
            // checkBox_Port_A
            // 
            this.checkBox_Port_A.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Port_A.AutoSize = true;
            this.checkBox_Port_A.Location = new System.Drawing.Point(567, 11);
            this.checkBox_Port_A.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Port_A.Name = "checkBox_Port_A";
            this.checkBox_Port_A.Size = new System.Drawing.Size(63, 20);
            this.checkBox_Port_A.TabIndex = 39;
            this.checkBox_Port_A.Text = "Port A";
            this.checkBox_Port_A.UseVisualStyleBackColor = true;
            this.checkBox_Port_A.Visible = false;
            // 
            // progressControl
            // 
            this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(16, 60);
            this.progressControl.Margin = new System.Windows.Forms.Padding(4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(979, 25);
            this.progressControl.TabIndex = 24;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            this.progressControl.Visible = false;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_OpenPreselectConfig);
            this.panel_Bottom.Controls.Add(this.checkBox_DontShowReport);
            this.panel_Bottom.Controls.Add(this.button1);
            this.panel_Bottom.Controls.Add(this.btn_Close);
            this.panel_Bottom.Controls.Add(this.btn_Cancel);
            this.panel_Bottom.Controls.Add(this.btn_FirmwareUpdate);
            this.panel_Bottom.Controls.Add(this.btn_Ok);
            this.panel_Bottom.Controls.Add(this.btn_StartSearch);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(0, 566);
            this.panel_Bottom.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(1011, 73);
            this.panel_Bottom.TabIndex = 27;
            // 
            // btn_OpenPreselectConfig
            // 
            this.btn_OpenPreselectConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_OpenPreselectConfig.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OpenPreselectConfig.Enabled = false;
            this.btn_OpenPreselectConfig.Location = new System.Drawing.Point(243, 18);
            this.btn_OpenPreselectConfig.Margin = new System.Windows.Forms.Padding(4);
            this.btn_OpenPreselectConfig.Name = "btn_OpenPreselectConfig";
            this.btn_OpenPreselectConfig.Size = new System.Drawing.Size(201, 39);
            this.btn_OpenPreselectConfig.TabIndex = 19;
            this.btn_OpenPreselectConfig.Text = "Prepared Configuration";
            this.btn_OpenPreselectConfig.UseVisualStyleBackColor = true;
            this.btn_OpenPreselectConfig.Visible = false;
            this.btn_OpenPreselectConfig.Click += new System.EventHandler(this.btn_OpenPreselectConfig_Click);
            // 
            // checkBox_DontShowReport
            // 
            this.checkBox_DontShowReport.AutoSize = true;
            this.checkBox_DontShowReport.Location = new System.Drawing.Point(677, 18);
            this.checkBox_DontShowReport.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_DontShowReport.Name = "checkBox_DontShowReport";
            this.checkBox_DontShowReport.Size = new System.Drawing.Size(130, 20);
            this.checkBox_DontShowReport.TabIndex = 16;
            this.checkBox_DontShowReport.Text = "Don\'t show report";
            this.checkBox_DontShowReport.UseVisualStyleBackColor = true;
            this.checkBox_DontShowReport.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(569, 18);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 6;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Close.Location = new System.Drawing.Point(801, 18);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(201, 39);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_FirmwareUpdate
            // 
            this.btn_FirmwareUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_FirmwareUpdate.Location = new System.Drawing.Point(19, 18);
            this.btn_FirmwareUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.btn_FirmwareUpdate.Name = "btn_FirmwareUpdate";
            this.btn_FirmwareUpdate.Size = new System.Drawing.Size(201, 39);
            this.btn_FirmwareUpdate.TabIndex = 15;
            this.btn_FirmwareUpdate.Text = "Firmware Update";
            this.btn_FirmwareUpdate.UseVisualStyleBackColor = true;
            this.btn_FirmwareUpdate.Visible = false;
            this.btn_FirmwareUpdate.Click += new System.EventHandler(this.btn_FirmwareUpdate_Click);
            // 
            // btn_StartSearch
            // 
            this.btn_StartSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_StartSearch.Location = new System.Drawing.Point(19, 18);
            this.btn_StartSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btn_StartSearch.Name = "btn_StartSearch";
            this.btn_StartSearch.Size = new System.Drawing.Size(201, 39);
            this.btn_StartSearch.TabIndex = 17;
            this.btn_StartSearch.Text = "Start";
            this.btn_StartSearch.UseVisualStyleBackColor = true;
            this.btn_StartSearch.Visible = false;
            this.btn_StartSearch.Click += new System.EventHandler(this.btn_StartSearch_Click);
            // 
            // DeviceSearchForm2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = false;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1011, 639);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Center);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1027, 686);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1027, 40);
            this.Name = "DeviceSearchForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Devices";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CheckDeviceForm_FormClosed);
            this.Load += new System.EventHandler(this.CheckDeviceForm_Load);
            this.panel_Center.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
