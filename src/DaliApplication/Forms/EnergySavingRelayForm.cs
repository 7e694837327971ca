/*
 * Detects which DALI ballasts are powered through each of up to four energy-saving relays, K1 to
 * K4. The user ticks relays and presses Start. The device application is stopped, every ticked
 * relay is closed, and after a 2 second delay all gear is scanned to record a baseline of gears
 * that report a valid level. Each ticked relay is then opened in turn, with another 2 second wait,
 * and gears whose level stops being valid are assigned to that relay. At the end the relays are
 * set back, the original levels are written back through a ChangeManager, and a count per relay is
 * printed. Control passes through scan callbacks and timer threads, which share relayScanIndex and
 * the per-gear arrays as state.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Common;
using DaliCommunication;
using DaliControlGear;

namespace DaliApplication.Forms
{
    public partial class EnergySavingRelayForm : Form
    {
        /// <summary>
        /// Number of relay slots. Relays are addressed by 1-based ids from 1 to conRelaisCount,
        /// while per-relay arrays use index id - 1.
        /// </summary>
        private const byte conRelaisCount = 4;
        /// <summary>
        /// Set by Start and cleared only in DlgFinish; while it is true, a further Start click is
        /// ignored.
        /// </summary>
        private bool relayScanRunning;
        private AppApplication application;
        /// <summary>
        /// Holds 0 during the baseline scan with all relays closed, then the 1-based id of the
        /// relay currently opened. Finished also walks it onward past the last relay.
        /// </summary>
        private byte relayScanIndex;

        /// <summary>
        /// Indexed [port, shortAddress] with 64 addresses per port. Filled in the baseline pass and
        /// read again when a gear is assigned to a relay, to queue the restore of its level.
        /// </summary>
        private ValidByte[,] originalLevel;
        private bool[,] relayScanBallastExist;
        private bool[,] relayScanBallastChange;

        /// <summary>
        /// Relay position to apply in Finished: true closes the relay, false opens it. Starts as
        /// the real relay state read in Load and turns true for each relay found to feed at least
        /// one gear.
        /// </summary>
        private bool[] relayState;
        /// <summary>
        /// Number of gears found per relay, at index id - 1, printed in DlgFinish.
        /// </summary>
        private byte[] resultDeviceCount;

        /// <summary>
        /// One-shot timer that drives each 2 second wait; its callbacks run on a thread-pool
        /// thread, not the UI thread.
        /// </summary>
        private System.Threading.Timer relayDelayTimer;
        /// <summary>
        /// True while SetCheckBoxChecked changes a box, so the CheckedChanged handlers skip writing
        /// the value back to the relay output.
        /// </summary>
        private bool self;
        /// <summary>
        /// Set in Finished; from then on UpdateStartButton leaves the Start button as it is, so a
        /// completed run cannot be restarted from this form.
        /// </summary>
        private bool finished;

        /// <summary>
        /// Descriptor list that asks scans for only the "level" item; it is built once and reused
        /// across runs.
        /// </summary>
        private DataItemDiscriptorList scanDataItemListList;
        /// <summary>
        /// Gears not yet assigned to a relay: filled by the baseline pass and shrunk as each relay
        /// claims its gears.
        /// </summary>
        private ControlGearContainer localControlGearContainer;
        /// <summary>
        /// Pending level writes that restore each assigned gear's baseline level; they are applied
        /// in DlgFinish.
        /// </summary>
        private ChangeItemContainer changeItemContainer;

        /// <summary>
        /// Used to marshal EnableOkButton onto the UI thread.
        /// </summary>
        private delegate void TypeDlgEnableOkButton(bool parEnable);

        public EnergySavingRelayForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the four checkboxes from the relay outputs. A relay that is in use, or has a
        /// "ViewBox" element, is locked out: its energy-save flag is cleared and any gear
        /// assignment pointing at it is removed. It also records the current real relay positions
        /// for the final restore, and Start is offered only when the DALI voltage is OK.
        /// </summary>
        private void EnergySavingRelayForm_Load(object sender, EventArgs e)
        {
            EnableOkButton(true);

            if (application != null)
            {
                for (byte i = 0; i < conRelaisCount; i++)
                {
                    byte outIndex = (byte)(i + 1);
                    AppOutput_Relay output = application.RelaySearch(outIndex);
                    if (output != null)
                    {
                        bool relayUsed = output.IsUsed;
                        // A "ViewBox" element counts as in use even when IsUsed is false.
                        if (output.UserGetElementByXmlName("ViewBox") != null)
                            relayUsed = true;

                        if (relayUsed == false)
                        {
                            SetCheckBoxEnable(outIndex, true);
                            SetCheckBoxChecked(outIndex, output.energySaveRelay.Wert);
                        }
                        else
                        {
                            SetCheckBoxEnable(outIndex, false);
                            output.energySaveRelay.ValidWert = false;
                            // Gear outputs that still point at this locked relay lose that
                            // assignment.
                            foreach (AppOutput apparOutput in application.outputContainer)
                            {
                                AppOutput_BLGear appOutput_BLGear = apparOutput as AppOutput_BLGear;
                                if (appOutput_BLGear != null
                                    && appOutput_BLGear.relayIndex.Wert == outIndex)
                                    appOutput_BLGear.relayIndex.Clear();
                            }

                            SetCheckBoxChecked(outIndex, false);
                        }
                    }
                }

                relayState = new bool[conRelaisCount];
                for (byte n = 0; n < conRelaisCount; n++)
                {
                    AppOutput_Relay output = application.RelaySearch((byte)(n + 1));
                    // A relay with no real relay or an invalid state keeps false, so Finished
                    // opens it unless a scan finds gear on it.
                    if (output != null && output.RealRelay != null && output.RealRelay.state.Valid)
                        relayState[n] = output.RealRelay.state.Wert;
                }
                resultDeviceCount = new byte[conRelaisCount];

                if (application.daliUnit != null
                    && application.daliUnit.IsDaliVoltageOk())
                {
                    UpdateStartButton();
                }
                else
                {
                    EnableOkButton(true);
                    textOutControl.TextOut("DaliUnit nicht betriebsbereit!");
                }
            }
            else
            {
                // Without an application every box is disabled and unchecked, which leaves only
                // Close usable.
                for (byte i = 0; i < conRelaisCount; i++)
                {
                    SetCheckBoxEnable((byte)(i + 1), false);
                    SetCheckBoxChecked((byte)(i + 1), false);
                }
                EnableOkButton(true);
            }
        }

        /// <summary>
        /// Must be called before the form loads, because Load and every handler read application.
        /// </summary>
        public void SetData(AppApplication parApplication)
        {
            application = parApplication;
        }

        /// <summary>
        /// Ids outside 1 to 4 are ignored.
        /// </summary>
        private void SetCheckBoxEnable(byte parRelaisId, bool parEnabled)
        {
            switch (parRelaisId)
            {
                case 1:
                    checkBoxField_K1.EnabledSave = parEnabled;
                    break;
                case 2:
                    checkBoxField_K2.EnabledSave = parEnabled;
                    break;
                case 3:
                    checkBoxField_K3.EnabledSave = parEnabled;
                    break;
                case 4:
                    checkBoxField_K4.EnabledSave = parEnabled;
                    break;
            }
        }

        /// <summary>
        /// Wraps the change in self so that the resulting CheckedChanged event does not write the
        /// value back into the relay output.
        /// </summary>
        private void SetCheckBoxChecked(byte parRelaisId, bool parChecked)
        {
            self = true;
            switch (parRelaisId)
            {
                case 1:
                    checkBoxField_K1.CheckedSave = parChecked;
                    break;
                case 2:
                    checkBoxField_K2.CheckedSave = parChecked;
                    break;
                case 3:
                    checkBoxField_K3.CheckedSave = parChecked;
                    break;
                case 4:
                    checkBoxField_K4.CheckedSave = parChecked;
                    break;
            }
            self = false;
        }

        /// <summary>
        /// A user toggle copies the box into the relay's energy-save flag. That flag later decides
        /// which relays are closed, scanned and restored.
        /// </summary>
        private void checkBoxField_K1_CheckedChanged(object sender, EventArgs e)
        {
            if (self) return;

            AppOutput_Relay output = application.RelaySearch(1);
            if (output != null)
                output.energySaveRelay.ValidWert = checkBoxField_K1.Checked;

            UpdateStartButton();
        }

        private void checkBoxField_K2_CheckedChanged(object sender, EventArgs e)
        {
            if (self) return;

            AppOutput_Relay output = application.RelaySearch(2);
            if (output != null)
                output.energySaveRelay.ValidWert = checkBoxField_K2.Checked;

            UpdateStartButton();
        }

        private void checkBoxField_K3_CheckedChanged(object sender, EventArgs e)
        {
            if (self) return;

            AppOutput_Relay output = application.RelaySearch(3);
            if (output != null)
                output.energySaveRelay.ValidWert = checkBoxField_K3.Checked;

            UpdateStartButton();
        }

        private void checkBoxField_K4_CheckedChanged(object sender, EventArgs e)
        {
            if (self) return;

            AppOutput_Relay output = application.RelaySearch(4);
            if (output != null)
                output.energySaveRelay.ValidWert = checkBoxField_K4.Checked;

            UpdateStartButton();
        }

        /// <summary>
        /// Goes through InvokeUtil because it is also called from scan callbacks and timer threads.
        /// </summary>
        private void SetLabelNoDeviceVisible(byte parRelaisId, bool parVisible)
        {
            switch (parRelaisId)
            {
                case 1:
                    InvokeUtil.SetSaveVisible(label_NoDevice_K1, parVisible);
                    break;
                case 2:
                    InvokeUtil.SetSaveVisible(label_NoDevice_K2, parVisible);
                    break;
                case 3:
                    InvokeUtil.SetSaveVisible(label_NoDevice_K3, parVisible);
                    break;
                case 4:
                    InvokeUtil.SetSaveVisible(label_NoDevice_K4, parVisible);
                    break;
            }
        }

        /// <summary>
        /// Start is enabled only if at least one relay is ticked and the DALI voltage is OK; with
        /// all four boxes unticked it stays disabled whatever the voltage.
        /// </summary>
        private void UpdateStartButton()
        {
            if (finished) return;

            bool enableStart = false;
            if (checkBoxField_K1.Checked
                || checkBoxField_K2.Checked
                || checkBoxField_K3.Checked
                || checkBoxField_K4.Checked)
            {
                if (application.daliUnit != null
                    && application.daliUnit.IsDaliVoltageOk())
                    enableStart = true;
            }
            btn_Start.Enabled = enableStart;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Called from timer and scan callbacks as well as from the UI thread; Invoke blocks until
        /// the UI thread has applied the change.
        /// </summary>
        private void EnableOkButton(bool parEnable)
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableOkButton dlg = new TypeDlgEnableOkButton(DlgEnableOkButton);
                Invoke(dlg, new object[] { parEnable });
            }
            else
                btn_Ok.Enabled = parEnable;
        }

        private void DlgEnableOkButton(bool parEnable)
        {
            btn_Ok.Enabled = parEnable;
        }

        /// <summary>
        /// Begins a run: locks both buttons, hides the no-device markers, sizes the per-gear arrays
        /// to ports x 64 and asks the device to stop its application. The run continues in
        /// DlgApplicationStopResult.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            if (relayScanRunning) return;

            if (application.daliUnit.IsDaliVoltageOk() == false)
            {
                EnableOkButton(true);
                textOutControl.TextOut("DaliUnit nicht betriebsbereit!");
            }
            else
            {
                relayScanRunning = true;

                btn_Start.Enabled = false;
                EnableOkButton(false);

                InvokeUtil.SetSaveVisible(label_NoDevice_K1, false);
                InvokeUtil.SetSaveVisible(label_NoDevice_K2, false);
                InvokeUtil.SetSaveVisible(label_NoDevice_K3, false);
                InvokeUtil.SetSaveVisible(label_NoDevice_K4, false);

                relayScanIndex = 0;

                // Fresh arrays for each run, so levels from an earlier run are not carried into
                // this one.
                originalLevel
                    = new ValidByte[application.daliUnit.daliPortContainer.Count, 64];
                relayScanBallastExist
                    = new bool[application.daliUnit.daliPortContainer.Count, 64];
                relayScanBallastChange
                    = new bool[application.daliUnit.daliPortContainer.Count, 64];

                application.daliUnit.ApplicationStop(true, null, new UserProcessResultEventHandler(DlgApplicationStopResult));
            }
        }

        /// <summary>
        /// Runs when the stop request completes. Closing every ticked relay powers all of its gear.
        /// Clearing the relayIndex of every gear output discards old assignments, so only this
        /// run's results remain. The 2 second delay lets the gear power up before the baseline
        /// scan.
        /// </summary>
        public void DlgApplicationStopResult(TypeResult parTypeResult, Object parTag)
        {
            if (application.daliUnit.ApplicationIsStopped())
            {
                textOutControl.TextOut("Gerät angehalten.");

                for (byte i = 0; i < conRelaisCount; i++)
                {
                    AppOutput_Relay relay = application.RelaySearch((byte)(i + 1));
                    if (relay != null && relay.energySaveRelay.Wert)
                    {
                        if (relay.RealRelay != null)
                            relay.RealRelay.Close();
                    }
                }

                foreach (AppOutput output in application.outputContainer)
                {
                    AppOutput_BLGear appOutput_BLGear = output as AppOutput_BLGear;
                    if (appOutput_BLGear != null)
                        appOutput_BLGear.relayIndex.Clear();
                }

                // The containers are created on the first run and emptied on later runs.
                if (localControlGearContainer == null)
                    localControlGearContainer = new ControlGearContainer(application.daliUnit.daliPortContainer);
                else
                    localControlGearContainer.ClearContainerOnly();

                if (changeItemContainer == null)
                    changeItemContainer = new ChangeItemContainer();
                else
                    changeItemContainer.ClearContainer();

                if (scanDataItemListList == null)
                {
                    scanDataItemListList = new DataItemDiscriptorList();
                    scanDataItemListList.AddItem(new DataItemDiscriptor("level"));
                }

                relayDelayTimer = new System.Threading.Timer(this.DlgEnergyRelayBallastScanStart,
                                                               null,
                                                               2000,
                                                               System.Threading.Timeout.Infinite);
                textOutControl.TextOut("Alle Relais ein - 2 Sekunden warten...");
            }
            else
            {
                // When the stop fails, only OK is re-enabled and the scan never starts.
                textOutControl.TextOut("Gerät konnte nicht angehalten werden.");
                textOutControl.TextOut("Vorgang abgebrochen.");
                EnableOkButton(true);
            }
        }

        /// <summary>
        /// Timer callback on a thread-pool thread. It disposes the one-shot timer first. With index
        /// 0 it scans the full gear container for the baseline; otherwise it scans only the gears
        /// not yet assigned, and goes straight to Finished once none are left. A Scan that returns
        /// false is passed to DlgScanLevelResult as a failure, so the run still ends.
        /// </summary>
        public void DlgEnergyRelayBallastScanStart(Object state)
        {
            if (relayDelayTimer != null)
            {
                relayDelayTimer.Dispose();
                relayDelayTimer = null;
            }

            if (relayScanIndex == 0)
            {
                textOutControl.TextOut("Alle existierende EVG suchen...");
                if (!application.daliUnit.controlGearContainer.Scan(255,
                                                               scanDataItemListList,
                                                               null,
                                                               new ScanResultEventHandler(DlgScanLevelResult)))
                    DlgScanLevelResult(false, null);
            }
            else
            {
                if (localControlGearContainer.Count == 0)
                    Finished();
                else
                {
                    textOutControl.TextOut("EVG für Relais " + relayScanIndex.ToString() + " suchen...");
                    if (!localControlGearContainer.Scan(255,
                                                   scanDataItemListList,
                                                   null,
                                                   new ScanResultEventHandler(DlgScanLevelResult)))
                        DlgScanLevelResult(false, null);
                }
            }
        }

        /// <summary>
        /// Handles each scan result. In the baseline pass, every gear that answers with a valid
        /// level is recorded with that level and added to the local container. In a relay pass, a
        /// gear with no valid level lost power when the relay opened: it is assigned to that relay,
        /// a restore of its baseline level is queued, and it is removed so that later relays cannot
        /// claim it.
        /// </summary>
        public void DlgScanLevelResult(bool ok, Object tag)
        {
            byte lostCounter = 0;

            if (ok)
            {
                for (byte port = 0; port < application.daliUnit.daliPortContainer.Count; port++)
                    for (byte adr = 0; adr < 64; adr++)
                        relayScanBallastChange[port, adr] = false;

                if (relayScanIndex == 0)
                {
                    foreach (ControlGear gear in application.daliUnit.controlGearContainer)
                    {
                        if (gear.level.Valid)
                        {
                            originalLevel[gear.port.Wert, gear.shortAddress.Wert] = new ValidByte(gear.level.Wert);
                            localControlGearContainer.Add(gear);
                        }
                    }
                }
                else
                {
                    // Walks backwards because matching gears are deleted from the container inside
                    // the loop.
                    for (int index = localControlGearContainer.Count - 1; index >= 0; index--)
                    {
                        ControlGear gear = localControlGearContainer.GetElement(index) as ControlGear;
                        if (gear != null)
                        {
                            if (gear.level.Valid == false)
                            {
                                if (gear.DeviceTitel != null)
                                {
                                    // The gear output is looked up through the device title first,
                                    // then by port and short address.
                                    AppOutput_BLGear output = gear.DeviceTitel.UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
                                    if (output == null)
                                        output = application.GetOutput_Gear(gear.port.Wert, gear.shortAddress.Wert);
                                    if (output != null)
                                    {
                                        output.relayIndex.ValidWert = relayScanIndex;
                                        textOutControl.TextOut("EVG " + output.Titel?.ToString() + ": an K" + relayScanIndex.ToString());
                                    }
                                }

                                // The baseline pass is the only place gears enter
                                // localControlGearContainer, so this entry was stored with a valid
                                // level.
                                byte oldLevel = originalLevel[gear.port.Wert, gear.shortAddress.Wert].Wert;
                                changeItemContainer.Add(new ChangeItem(gear, "level", oldLevel));

                                localControlGearContainer.Delete(gear);
                                lostCounter++;
                            }
                        }
                    }
                }

                // Example: opening K2 makes 3 gears stop answering, so lostCounter is 3,
                // resultDeviceCount[1] becomes 3 and relayState[1] becomes true, and Finished
                // closes K2 again.
                if (relayScanIndex > 0)
                {
                    textOutControl.TextOut("K" + relayScanIndex.ToString() + " -> " + lostCounter.ToString() + " EVG");

                    resultDeviceCount[relayScanIndex - 1] = lostCounter;

                    bool disable = false;
                    if (lostCounter == 0)
                    {
                        disable = true;
                        SetLabelNoDeviceVisible(relayScanIndex, true);
                    }
                    else
                        relayState[relayScanIndex - 1] = true;
                    // Passes disable as the enabled flag, so the box is enabled when no gear was
                    // found and disabled when some were.
                    SetCheckBoxEnable(relayScanIndex, disable);
                }

                // Moves on to the next relay, or to Finished when none is left.
                EnergyRelayScanStep();
            }
            else
            {
                // A failed scan ends the run as a finished one does: relays set back, levels
                // written back and OK enabled.
                textOutControl.TextOut("Vorgang abgebrochen.");
                Finished();
            }
        }

        /// <summary>
        /// Advances relayScanIndex to the next ticked relay that has a real relay, then opens it.
        /// Relays opened earlier stay open; their gears were already removed from the local
        /// container, so only gear on the newly opened relay can newly go missing. When RelaySearch
        /// returns null, the loop stops and Finished is called.
        /// </summary>
        public void EnergyRelayScanStep()
        {
            AppOutput_Relay relay;
            do
            {
                relayScanIndex++;
                relay = application.RelaySearch(relayScanIndex);
                if (relay == null)
                {
                    Finished();
                    return;
                }
            }
            while (relay.energySaveRelay.Wert == false || relay.RealRelay == null);

            // Opening the relay cuts power to its gear, and the 2 second wait lets that gear drop
            // out before the rescan.
            relay.RealRelay.Open();
            textOutControl.TextOut("");
            textOutControl.TextOut("Relais " + relayScanIndex.ToString() + " aus - 2 Sekunden warten...");

            relayDelayTimer = new System.Threading.Timer(this.DlgEnergyRelayBallastScanStart,
                                                           null,
                                                           2000,
                                                           System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Ends a run, whether it succeeded or failed. Ticked relays from the current index up to 4
        /// get the no-device marker and an enabled box. Each ticked relay is then put back as
        /// relayState says, and after another 2 seconds DlgFinish writes the levels back.
        /// </summary>
        private void Finished()
        {
            finished = true;

            // Example: if the local container ran empty when relay 2 was next, relays 2 to 4 are
            // marked here when they are ticked.
            while (relayScanIndex <= conRelaisCount)
            {
                AppOutput_Relay relay = application.RelaySearch(relayScanIndex);
                if (relay != null && relay.energySaveRelay.Wert)
                {
                    SetLabelNoDeviceVisible(relayScanIndex, true);
                    SetCheckBoxEnable(relayScanIndex, true);
                }
                relayScanIndex++;
            }

            // relayState is allocated in Load only when an application was set.
            if (relayState != null)
            {
                for (byte i = 0; i < 4; i++)
                {
                    AppOutput_Relay relay = application.RelaySearch((byte)(i + 1));
                    if (relay != null && relay.energySaveRelay.Wert)
                    {
                        if (relay.RealRelay != null)
                        {
                            if (relayState[i])
                                relay.RealRelay.Close();
                            else
                                relay.RealRelay.Open();
                        }
                    }
                }
            }
            textOutControl.TextOut("System recovery - 2 Sekunden warten...");

            relayDelayTimer = new System.Threading.Timer(this.DlgFinish,
                                                           null,
                                                           2000,
                                                           System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Runs on a timer thread after the recovery delay. It applies the queued level restores
        /// through the change manager, prints one count line per ticked relay, re-enables OK and
        /// clears relayScanRunning.
        /// </summary>
        public void DlgFinish(Object state)
        {
            // There is nothing to restore when no gear was assigned to any relay.
            if (changeItemContainer.Count > 0)
            {
                ChangeManager changeManager = GetChangeManager();
                if (changeManager != null)
                    changeManager.DoChange(changeItemContainer, false, null, null);
            }

            textOutControl.TextOut("");
            for (byte i = 1; i <= conRelaisCount; i++)
            {
                AppOutput_Relay relay2 = application.RelaySearch(i);
                if (relay2 != null
                    && relay2.energySaveRelay.Wert)
                    textOutControl.TextOut("K" + i.ToString() + " - " + resultDeviceCount[i - 1].ToString() + " Device");
            }

            textOutControl.TextOut("");
            textOutControl.TextOut("Fertig");
            EnableOkButton(true);

            relayScanRunning = false;
        }

        /// <summary>
        /// Returns the daliUnit's existing "ChangeManager" element, or creates and registers one on
        /// first use so that later calls reuse it. Returns null when there is no application or
        /// unit.
        /// </summary>
        private ChangeManager GetChangeManager()
        {
            if (application != null && application.daliUnit != null)
            {
                ChangeManager changeManager = application.daliUnit.GetElementByXmlName("ChangeManager") as ChangeManager;
                if (changeManager == null)
                {
                    changeManager = new ChangeManager(application.daliUnit, 255);
                    application.daliUnit.Add(changeManager);
                }
                return changeManager;
            }
            else
                return null;
        }
    }
}
