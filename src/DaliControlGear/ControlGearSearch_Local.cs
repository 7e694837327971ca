/*
 * Drives the lighting feedback used while locating control gear on a local DALI unit. It can
 * switch all gear on or off, mark a chosen selection by lighting or blinking it, and put the
 * remaining gear into a background state chosen by the backgroundLight option. Commands go either
 * as raw two-byte sequences straight to ports, when SimplifyTestFunction is set, or as named
 * changes through the unit's ConfigurationChangeManger. A one-shot System.Threading.Timer re-arms
 * itself after each tick, so the selection alternates between two actions while modeBlinkToggle
 * flips. The UI calls and the timer thread share the selection, the timer and a per-gear
 * last-action list under blinkLock. The last-action list stops an action from being resent to a
 * gear that already has it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DaliCommunication;
using Common;
using System.Threading;
using System.Windows.Forms;


namespace DaliControlGear
{
   public class ControlGearSearch_Local : ControlGearSearch
    {
     
        /// <summary>
        /// A port with more than this many valid selected gear, so at least 3, blinks through one
        /// group command per port instead of one action per gear.
        /// </summary>
        private const int conGruppLimit = 2;
        private ConfigurationChangeManger configurationChangeManger = null;
        /// <summary>
        /// True once the start sequence of a selection has been sent. A unit change or the loss of
        /// revert possibility clears it, so the next selection sends the sequence again.
        /// </summary>
        private bool modeSelect = false;
        /// <summary>
        /// Whether the selection blinks. SelectGearList sets it, StopBlinking and CancelSelectGear
        /// clear it, and the timer tick checks it before sending and again before re-arming.
        /// </summary>
        public bool blink = true;
        /// <summary>
        /// Chooses the half of the blink cycle the next tick sends. True sends recalllevelMin
        /// (levelOff for emergency gear) or the group pair ending in 6. False sends recalllevelMax
        /// or the group pair ending in 5.
        /// </summary>
        private bool modeBlinkToggle = false;
        /// <summary>
        /// Indexed by port 0 to 3. True means that port's selection blinks by one group command
        /// instead of per-gear actions.
        /// </summary>
        private bool[] blinkPortGroupFlag = new bool[4] { false, false, false, false };
        /// <summary>
        /// Milliseconds between ticks. One on/off cycle takes two ticks, so 800 gives 1.6 s per
        /// cycle.
        /// </summary>
        public int blinkInterval = 800;
        public System.Threading.Timer blinkThreadTimer = null;
        /// <summary>
        /// The last action id sent or queued for each gear, matched by reference. It is created on
        /// the first send, so it stays null until then.
        /// </summary>
        private List<GearLastAction> gearLastActionList = null;
        private ElementContainer selectedGearContainer = new ElementContainer();
        /// <summary>
        /// Used only on the SimplifyTestFunction path. It turns true after a background broadcast
        /// was sent with an empty selection, so later passes skip the broadcast until the selection
        /// is non-empty again.
        /// </summary>
        private bool flagAllGearInBackground = false;
        /// <summary>
        /// True during an update pass. The blink tick sends nothing while it is set, so tick
        /// commands do not interleave with the pass.
        /// </summary>
        private bool flagUpdateBackgroundRunning = false;
        /// <summary>
        /// Guards the timer, the selection and the last-action list between the UI and the blink tick.
        /// </summary>
        private readonly object blinkLock = new object();


        /// <summary>
        /// A mutable entry of gearLastActionList. When a gear gets a different action, actionId is
        /// overwritten in place rather than a second entry being added.
        /// </summary>
        class GearLastAction
        {
            public GearLastAction(ControlGear parGear, string parActionId)
            {
                this.gear = parGear;
                this.actionId = parActionId;
            }

            public ControlGear gear;
            public string actionId;
        }

        /// <summary>
        /// The unit and its change manager are attached later by SetDaliUnit.
        /// </summary>
        public ControlGearSearch_Local()
            :base()
        {
            this.xmlName = "ControlGearSearch_Local";
            this.name = "ControlGearSearch_Local";
        }

        /// <summary>
        /// Switching units unbinds the old unit first. An active selection is ended while the old
        /// unit is still set, and the change-message listener is removed from the old manager.
        /// Passing the unit already set does nothing.
        /// </summary>
        public override void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            if (daliUnit != parDaliUnit)
            {
                if (daliUnit != null)
                {
                    if (modeSelect)
                    {
                        // Runs against the old unit, before daliUnit is replaced.
                        SelectGear(null, false, null);
                    }
                    if (configurationChangeManger != null)
                    {
                        configurationChangeManger.RemoveDirectMessageListener(new Common.ChangeMessageEventHandler(DlgConfigurationChangeMangerChangeMessage));
                    }
                }
                // Reset on every unit change, so the new unit receives the start sequence on its
                // first selection.
                modeSelect = false;
                daliUnit = parDaliUnit;
                if (daliUnit != null)
                {
                    // Reuses the manager stored in the unit, or creates one and adds it to the
                    // unit.
                    configurationChangeManger = GetConfigurationChangeManger();
                    if (configurationChangeManger != null)
                    {
                        configurationChangeManger.AddDirectMessageListener(new Common.ChangeMessageEventHandler(DlgConfigurationChangeMangerChangeMessage), TypeMessageFilter.All, null);
                    }
                }
            }
        }

        /// <summary>
        /// Only a revertPossible change to false has an effect. It drops the selection and resets
        /// modeSelect, so the next SelectGearList starts over and sends the start sequence again.
        /// </summary>
        private void DlgConfigurationChangeMangerChangeMessage(ChangeMessage message)
        {
            if (message.type == TypeMessage.ChangeValue)
            {
                if (message.name == "revertPossible")
                {
                    if (!configurationChangeManger.RevertPossible.Wert)
                    {
                        lock (blinkLock)
                        {
                            selectedGearContainer.Clear();
                        }
                        modeSelect = false;
                    }
                }
            }
        }


        /// <summary>
        /// Forgets every remembered action, so the next pass resends everything. It also re-enables
        /// the fast-path background broadcast and stops the timer without sending update commands.
        /// </summary>
        public override void StateReset()
        {
            lock (blinkLock)
            if (gearLastActionList != null)
            {
                gearLastActionList.Clear();
            }
            flagAllGearInBackground = false;
            StopBlinking();
        }

        // Alle Geräte erleuchten
        public override int AllGearLightOn(byte parPortMask, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            // Fast path: sends one raw pair to each port whose index bit is set in parPortMask,
            // for example mask 0x05 reaches ports 0 and 2.
            if (Common.Options.GetOptionBool("SimplifyTestFunction"))
            {
                if (daliUnit != null)
                {
                    for (int i = 0; i < daliUnit.daliPortContainer.Count; i++)
                    {
                        if ((parPortMask & (1 << i)) == 0)
                        {
                            continue;
                        }
                        DaliPort port = daliUnit.daliPortContainer.GetElement(i) as DaliPort;
                        if (port != null)
                        {
                            DaliSequence sequence = new DaliSequence(TypePriority.immediately);

                            // The same pair UpdatsSelectGear sends for recalllevelMax.
                            sequence.AddTwoByteCommand(255, 5);
                            port.SendSequence(sequence);
                        }
                    }
                }
            }
            else
            {
                // Without a change manager, the normal path does nothing.
                if ((daliUnit != null) && (configurationChangeManger != null))
                {
                    // Alle Geräte heller machen
                    ChangeItemContainer changeItemContainer = new ChangeItemContainer();
                    for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
                    {
                        ControlGear gear = daliUnit.controlGearContainer.GetElement(i) as ControlGear;
                        if (gear != null)
                        {
                            // Filters by the gear's own port number. A gear on port 1 is kept for
                            // mask 0x02.
                            if ((parPortMask & (1 << gear.port.Wert)) == 0)
                            {
                                continue;
                            }
                            changeItemContainer.Add(new ChangeItem(gear, "fadeTime", 1, true));
                            changeItemContainer.Add(new ChangeItem(gear, "level", 254, true));
                        }
                    }
                    if (changeItemContainer.Count > 0)
                    {
                        DaliCommunication.ChangeManagerAgentPorts changeManagerAgent = new DaliCommunication.ChangeManagerAgentPorts(daliUnit.PortSize, null);
                        changeManagerAgent.AddChangeItemContainer(0, changeItemContainer, false);
                        changeManagerAgent.InitChangeAction(configurationChangeManger, null, 0, new DaliCommunication.ChangeManagerAgent.ChangeManagerAgentResultEventHandler(DlgAllGearLightOn_ChangeResult));
                        changeManagerAgent.StartChangeAction();
                    }
                    else
                    {
                        // When no gear matched, the handler still runs, so the raw pair is sent
                        // anyway.
                        DlgAllGearLightOn_ChangeResult(false, null);
                    }
                }
            }
            return NextRequestId;
        }

        /// <summary>
        /// Runs when the agent's change action ends, or directly when no gear matched. It sends the
        /// pair to every port through the port container, whatever the original mask, cancel flag
        /// or errors.
        /// </summary>
        public void DlgAllGearLightOn_ChangeResult(bool parCancel, Common.ErrorContainer parErrorContainer)
        {
            if (daliUnit != null)
            {
                DaliCommunication.DaliSequence sequence = new DaliSequence(TypePriority.immediately);

                sequence.AddTwoByteCommand(255, 5);
                daliUnit.daliPortContainer.SendDaliSequence(sequence);
            }
        }

        // Alle Geräte ausschalten
        public override int AllGearLightOff(byte parPortMask, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            // Mirror of AllGearLightOn with level 0 and the pair UpdatsSelectGear sends in its
            // default, levelOff case.
            if (Common.Options.GetOptionBool("SimplifyTestFunction"))
            {
                if (daliUnit != null)
                {
                    for (int i = 0; i < daliUnit.daliPortContainer.Count; i++)
                    {
                        if ((parPortMask & (1 << i)) == 0)
                        {
                            continue;
                        }
                        DaliPort port = daliUnit.daliPortContainer.GetElement(i) as DaliPort;
                        if (port != null)
                        {
                            DaliSequence sequence = new DaliSequence(TypePriority.immediately);

                            sequence.AddTwoByteCommand(255, 0);
                            port.SendSequence(sequence);
                        }
                    }
                }
            }
            else
            {
                if ((daliUnit != null) && (configurationChangeManger != null))
                {
                    // Alle Geräte dunkler machen
                    ChangeItemContainer changeItemContainer = new ChangeItemContainer();
                    for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
                    {
                        ControlGear gear = daliUnit.controlGearContainer.GetElement(i) as ControlGear;
                        if (gear != null)
                        {
                            if ((parPortMask & (1 << gear.port.Wert)) == 0)
                            {
                                continue;
                            }
                            changeItemContainer.Add(new ChangeItem(gear, "fadeTime", 1, true));
                            changeItemContainer.Add(new ChangeItem(gear, "level", 0, true));
                        }
                    }
                    if (changeItemContainer.Count > 0)
                    {
                        DaliCommunication.ChangeManagerAgentPorts changeManagerAgent = new DaliCommunication.ChangeManagerAgentPorts(daliUnit.PortSize, null);
                        changeManagerAgent.AddChangeItemContainer(0, changeItemContainer, false);
                        changeManagerAgent.InitChangeAction(configurationChangeManger, null, 0, new DaliCommunication.ChangeManagerAgent.ChangeManagerAgentResultEventHandler(DlgAllGearLightOff_ChangeResult));
                        changeManagerAgent.StartChangeAction();
                    }
                    else
                    {
                        DlgAllGearLightOff_ChangeResult(false, null);
                    }
                }
            }
            return NextRequestId;
        }

        /// <summary>
        /// Sends the off pair to all ports, regardless of the cancel flag or errors.
        /// </summary>
        public void DlgAllGearLightOff_ChangeResult(bool parCancel, Common.ErrorContainer parErrorContainer)
        {
            if (daliUnit != null)
            {
                DaliCommunication.DaliSequence sequence = new DaliSequence(TypePriority.immediately);

                sequence.AddTwoByteCommand(255, 0);
                daliUnit.daliPortContainer.SendDaliSequence(sequence);
            }
        }


        // Lampen auswählen
        public override void SelectGearList(ElementContainer parGearList, bool parBlink, ElementContainer parBackgroundList, bool parGearOnly)
        {
            // Replaces the selection and shows it. In order, it stops the old blink, restores
            // stored levels of the old selection, stores the new list, sends the display pass,
            // sends the start sequence once per selection mode, and arms the timer. Without bus
            // voltage only an info message is logged.
            if ((daliUnit != null) && (daliUnit.IsDaliVoltageOk()))
            {
                // Captured before StopBlinking clears blink, so the restore below knows whether
                // the old selection was blinking.
                bool preBlinkState = blink;
                // Blinkender Thread anhalten
                StopBlinking();
                // Hintergrund wieder heller machen, insbesondere im Fall, dass selectedGearContainer nil ist und auch wieder heller macht
                if ((preBlinkState) && (!Common.Options.PropOptionData.GetOptionBool("blinkBackground")))
                {
                    // Each old gear with a stored level gets that level back, and its last action
                    // is dropped so a later select is really sent. Gear without a stored change
                    // keep their state; 254 is only the value passed to GetStoredChange.
                    for (int i = 0; i < selectedGearContainer.Count; i++)
                    {
                        int value = 254;
                        if (configurationChangeManger.GetStoredChange(selectedGearContainer[i], "level", ref value))
                        {
                            configurationChangeManger.DoChangeWithStateCapture(selectedGearContainer[i], "level", value, null, null);
                            ClearLastAction(selectedGearContainer[i] as ControlGear);
                        }
                    }
                }
                // Blink-Status merken
                blink = parBlink;
                lock (blinkLock)
                {
                    selectedGearContainer.Clear();
                    selectedGearContainer.Add(parGearList);
                }

                // parGearOnly sends only the selected gear and leaves background gear as they are.
                if (parGearOnly)
                {
                    UpdatsSelectGearOnly(true);
                }
                else
                {
                    UpdatsSelectGear(parBackgroundList, true);
                }
                // Sent only on entering selection mode. Later selections skip it until modeSelect
                // is cleared.
                if (!modeSelect)
                {
                    if (daliUnit != null)
                    {
                        DaliSequence sequence = new DaliSequence(TypePriority.immediately);

                        sequence.AddTwoByteCommand(163, 1);
                        sequence.AddTwoByteCommand(255, 46);
                        sequence.AddTwoByteCommand(255, 46);
                        daliUnit.daliPortContainer.SendDaliSequence(sequence);
                    }
                    modeSelect = true;
                }
                // Blinken einschalten

                if (blink)
                {
                    lock (blinkLock)
                    {
                    if (blinkThreadTimer != null)
                    {
                        blinkThreadTimer.Dispose();
                        blinkThreadTimer = null;
                    }
                    // One-shot timer with period Infinite. The first tick fires after
                    // blinkInterval ms, and each tick disposes the timer and creates the next one.
                    blinkThreadTimer = new System.Threading.Timer(DlgBlinkTimerThread, null, blinkInterval, System.Threading.Timeout.Infinite);
                    }
                    // When the select action is recalllevelMax, the pass above already lit the
                    // gear, so the first tick starts with the dim half. Otherwise the first tick
                    // lights them.
                    if (HelperActionGearSelect() == "recalllevelMax")
                    {
                        modeBlinkToggle = true;
                    }
                    else
                    {
                        modeBlinkToggle = false;
                    }

                    // Group blinking is used only with more than one gear. Only gear with a valid
                    // port below 4 and a short address below 255 are counted, so 3 such gear on
                    // port 1 and 2 on port 0 flag port 1 alone.
                    if ((parGearList != null) && (parGearList.Count > 1))
                    {
                        int[] gearCountPortGroop = new int[4];
                        for (int i = 0; i < selectedGearContainer.Count; i++)
                        {
                            ControlGear gear = selectedGearContainer[i] as ControlGear;
                            if ((gear != null) && (gear.port.Valid) && (gear.port.Wert < 4) && (gear.shortAddress.Valid) && (gear.shortAddress.Wert < 255))
                            {
                                gearCountPortGroop[gear.port.Wert]++;
                            }
                        }
                        for (int i = 0; i < 4; i++)
                        {
                            if (gearCountPortGroop[i] > conGruppLimit)
                            {
                                blinkPortGroupFlag[i] = true;
                            }
                            else
                            {
                                blinkPortGroupFlag[i] = false;
                            }
                            for (int j = 0; j < selectedGearContainer.Count; j++)
                            {
                                ControlGear gear = selectedGearContainer[j] as ControlGear;
                                if ((gear != null) && (gear.port.Valid) && (gear.port.Wert < 4) && (gear.shortAddress.Valid) && (gear.shortAddress.Wert < 255))
                                {
                                    // Every valid selected gear joins group_15, including gear on
                                    // ports that blink per gear.
                                    configurationChangeManger.DoChangeWithStateCapture(gear, "group_15", 1, null, null);
                                }
                            }
                        }
                        // Unselected gear on a group-blinking port leave group_15, so the group
                        // command on that port reaches only the selection.
                        for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
                        {
                            ControlGear gear = daliUnit.controlGearContainer.GetElement(i) as ControlGear;
                            if ((gear != null) && (gear.port.Valid) && (gear.port.Wert < 4) && (gear.shortAddress.Valid) && (gear.shortAddress.Wert < 255))
                            {
                                if ((blinkPortGroupFlag[gear.port.Wert] == true) && (!selectedGearContainer.Contains(gear)))
                                {
                                    configurationChangeManger.DoChangeWithStateCapture(gear, "group_15", 0, null, null);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single selected gear never uses the group path.
                        for (int i = 0; i < 4; i++)
                        {
                            blinkPortGroupFlag[i] = false;
                        }
                    }
                }
                else
                {
                    // Without blinking, no timer stays armed, and the selection keeps the select
                    // action the pass sent.
                    lock (blinkLock)
                    if (blinkThreadTimer != null)
                    {
                        blinkThreadTimer.Dispose();
                        blinkThreadTimer = null;
                    }
                }
            }
            else
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Common.Resource.GetString("IDS_DALI_Voltage_No"));
            }
        }

        /// <summary>
        /// Stops the timer without resending anything. The selection stays in whatever half the
        /// last tick left it.
        /// </summary>
        public override void StopBlinking()
        {
            StopBlinking(false);
        }

        // Blinken ausschalten
        public override void StopBlinking(bool parUpdate)
        {
            // Disposing under the lock means a tick already running finds blink false at its
            // re-arm step and creates no new timer.
            lock (blinkLock)
            {
                if (blinkThreadTimer != null)
                {
                    blinkThreadTimer.Dispose();
                    blinkThreadTimer = null;
                }
                blink = false;
            }
            // With parUpdate, each selected gear gets the select action again, so a gear left dim
            // by the last tick is lit. Gear that already have the action remembered are skipped.
            if ((parUpdate) && (daliUnit != null) && (daliUnit.IsDaliVoltageOk()) && (selectedGearContainer != null))
            {
                for (int i = 0; i < selectedGearContainer.Count; i++)
                {
                    ControlGear gear = selectedGearContainer[i] as ControlGear;

                    SendCommandAction(gear, HelperActionGearSelect());
                }
            }
        }


        // parGearList im Suchmodus auswählen
        public override void SelectGearListLightOn(ElementContainer parGearList)
        {
            // Blinking stops first, so a tick cannot overwrite these actions.
            StopBlinking();
            if ((daliUnit != null) && (daliUnit.IsDaliVoltageOk()) && (parGearList != null))
            {
                for (int i = 0; i < parGearList.Count; i++)
                {
                    ControlGear gear = parGearList[i] as ControlGear;
                    if (configurationChangeManger != null)
                    {
                        SendCommandAction(gear,"recalllevelMax");
                    }
                }
            }
        }

        // parGearList im Suchmodus nicht mehr auswählen
        public override void SelectGearListLightOff(ElementContainer parGearList)
        {
            // Blinking stops first, so a tick cannot relight these gear.
            StopBlinking();
            if ((daliUnit != null) && (daliUnit.IsDaliVoltageOk()) && (parGearList != null))
            {
                for (int i = 0; i < parGearList.Count; i++)
                {
                    ControlGear gear = parGearList[i] as ControlGear;
                    if (configurationChangeManger != null)
                    {
                        SendCommandAction(gear, "levelOff");
                    }
                }
            }

        }

        // Alle Geräte zurücksetzen, parForceSelect erzwingt, dass alle ausgewählten Geräte wieder auf normal gesetzt werden
        public override void UpdatsSelectGear(ElementContainer parBackgroundList, bool parForceSelect)
        {
            // Brings every gear of the unit to its display state. Selected gear get the select
            // action when not blinking or when forced, and the others get the background action.
            // The fast path sends at once with one broadcast for the background; otherwise the
            // actions are collected and run as one change action with a dialog.
            bool debugFaststatusMode = Common.Options.GetOptionBool("SimplifyTestFunction");

            if ((daliUnit != null) && (daliUnit.IsDaliVoltageOk()))
            {
                flagUpdateBackgroundRunning = true;

                ChangeItemContainer changeItemContainer = null;

                if (debugFaststatusMode)
                {
                    if(flagAllGearInBackground == false)
                    {
                        // Stays 0 unless some gear reports device type 7. The value goes to
                        // HelperActionGearBackground, which for backgroundLight 1 returns levelOff
                        // when it equals the Emergency type and recalllevelMin otherwise.
                        byte deviceTyp = 0;

                        for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
                        {
                            ControlGear gear = daliUnit.controlGearContainer.GetElement(i) as ControlGear;
                            if ((gear != null) && (gear.deviceType.Valid) && (gear.deviceType.Wert == 7))      // if it exists a Emergency device we take his type devcode to detect if dali version 1 or 2
                            {
                                deviceTyp = 7;
                            }
                        }

                        DaliSequence sequence = new DaliSequence(TypePriority.immediately);
                        // The broadcast reaches all gear, selection included. The per-gear loop
                        // below then resends the select action to selected gear when not blinking
                        // or when forced.
                        switch (HelperActionGearBackground(deviceTyp))
                        {
                            case "recalllevelMin":
                                sequence.AddTwoByteCommand(255, 6);
                                break;
                            case "recalllevelMax":
                                sequence.AddTwoByteCommand(255, 5);
                                break;
                            default:
                                sequence.AddTwoByteCommand(255, 0);
                                break;
                        }
                        daliUnit.daliPortContainer.SendDaliSequence(sequence);
                        if(selectedGearContainer.Count == 0)
                        {
                            flagAllGearInBackground = true;                         // If all devices are in background and new selection is empty, new send is not necessary. Only one time.
                        } 
                    }
                    else
                    {
                        if(selectedGearContainer.Count != 0)              
                        {
                            flagAllGearInBackground = false;                        // After New Selection passing there must be new background commands.
                        }
                    }
                }
                else
                {
                    // Only the change-manager path collects items. In the fast path the container
                    // stays null and MakeCommandAction is never reached.
                    changeItemContainer = new ChangeItemContainer();
                }
                for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
                {
                    ControlGear gear = daliUnit.controlGearContainer.GetElement(i) as ControlGear;
                    if (gear != null)
                    {
                        if (selectedGearContainer.Exist(gear))
                        {
                            // While blinking, selected gear are left to the timer unless
                            // parForceSelect is set.
                            if ((!blink) || (parForceSelect))
                            {
                                if (!debugFaststatusMode)
                                {
                                    MakeCommandAction(changeItemContainer, gear, HelperActionGearSelect());
                                }
                                else
                                {
                                    SendCommandAction(gear, HelperActionGearSelect());
                                }
                            }
                        }
                        else
                        {
                            // In the fast path the broadcast above already covered background
                            // gear, so nothing is sent per gear.
                            if (!debugFaststatusMode)
                            {
                                // While blinking, background gear are set only when the
                                // blinkBackground option is on.
                                if ((!blink) || (Common.Options.PropOptionData.GetOptionBool("blinkBackground")))
                                {
                                    string action;

                                    action = HelperActionGearBackground(gear.deviceType.Wert);
                                    // With showOnlyEditDevies set and a background list given,
                                    // gear outside that list get HelperActionGearNotEdit. Under
                                    // that same option it returns the select action, so those gear
                                    // look like the selection.
                                    if (Common.Options.PropOptionData.GetOptionBool("showOnlyEditDevies") && (parBackgroundList != null) && !parBackgroundList.Exist(gear))
                                    {
                                        action = HelperActionGearNotEdit(gear.deviceType.Wert);
                                    }
                                    MakeCommandAction(changeItemContainer, gear, action);
                                }
                            }

                        }
                    }

                }
                // Actions already remembered were skipped, so an unchanged display gives an empty
                // container and no change action.
                if ((!debugFaststatusMode) && (changeItemContainer.Count > 0))
                {
                    configurationChangeManger.MakeChangeActionWithDialog(changeItemContainer, (int)TypePriority.high);
                }
                flagUpdateBackgroundRunning = false;
            }
        }

        /// <summary>
        /// The same selected-gear pass as UpdatsSelectGear, but it always sends at once and never
        /// touches background gear.
        /// </summary>
        private void UpdatsSelectGearOnly(bool parForceSelect)
        {
            if ((daliUnit != null) && (daliUnit.IsDaliVoltageOk()))
            {
                flagUpdateBackgroundRunning = true;

                for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
                {
                    ControlGear gear = daliUnit.controlGearContainer.GetElement(i) as ControlGear;
                    if (gear != null)
                    {
                        if (selectedGearContainer.Exist(gear))
                        {
                            if ((!blink) || (parForceSelect))
                            {
                                SendCommandAction(gear, HelperActionGearSelect());
                            }
                        }
                    }
                }
                flagUpdateBackgroundRunning = false;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. A tick is skipped while an update pass is sending, but the
        /// timer is re-armed while blinking is on, so blinking resumes after the pass ends.
        /// </summary>
        private void DlgBlinkTimerThread(object state)
        {
            Element[] gears;
            lock (blinkLock)
            {
                // The one-shot timer that just fired is disposed here; a new one is created at the
                // end.
                if (blinkThreadTimer != null)
                {
                    blinkThreadTimer.Dispose();
                    blinkThreadTimer = null;
                }
                // The selection is copied under the lock, so sending can happen outside the lock
                // while the UI replaces the selection.
                gears = selectedGearContainer.data.ToArray();
            }
            // While an update pass runs, nothing is sent and the toggle does not flip, so the next
            // tick repeats the same half.
            if ((blink) && (!flagUpdateBackgroundRunning))
            {
                // Ensures at most one group command per port per tick, however many selected gear
                // share that port.
                bool[] gruppSendFlags = { false, false, false, false };
                for (int i = 0; i < gears.Length; i++)
                {
                    ControlGear gear = gears[i] as ControlGear;
                    if ((gear != null) && (gear.port.Valid) && (gear.port.Wert < 4) && (gear.shortAddress.Valid) && (gear.shortAddress.Wert < 255))
                    {
                        if (!blinkPortGroupFlag[gear.port.Wert])
                        {
                            if (modeBlinkToggle)
                            {
                                if (gear.deviceType.Wert != (int)DeviceTypeDali.Emergency)
                                {
                                    SendCommandAction(gear, "recalllevelMin");
                                }
                                else
                                {
                                    SendCommandAction(gear, "levelOff");        // emergency gear does not blink
                                }
                            }
                            else
                            {
                                SendCommandAction(gear, "recalllevelMax");
                            }
                        }
                        else
                        {
                            // The group command bypasses the last-action list, so the next select action must be sent.
                            ClearLastAction(gear);
                            if (!gruppSendFlags[gear.port.Wert])
                            {
                                DaliPort port = daliUnit.daliPortContainer.GetElement(gear.port.Wert) as DaliPort;
                                if (port != null)
                                {
                                    DaliSequence sequence = new DaliSequence(TypePriority.immediately);
                                    // The second bytes match those of the broadcast pairs for
                                    // recalllevelMin (6) and recalllevelMax (5).
                                    if (modeBlinkToggle)
                                    {
                                        sequence.AddTwoByteCommand(159, 6);
                                    }
                                    else
                                    {
                                        sequence.AddTwoByteCommand(159, 5);
                                    }
                                    port.SendSequence(sequence);
                                }
                                gruppSendFlags[gear.port.Wert] = true;
                            }
                        }
                    }
                }
                // Flips only after a tick that sent, so ticks alternate between the dim and bright
                // halves.
                modeBlinkToggle = !modeBlinkToggle;
            }
            lock (blinkLock)
            {
                // Re-arms only while blink is still true. StopBlinking and CancelSelectGear clear
                // blink under this same lock, so once either returns, no new timer appears.
                if (blink)
                {
                    if (blinkThreadTimer != null)
                    {
                        blinkThreadTimer.Dispose();
                    }
                    blinkThreadTimer = new System.Threading.Timer(DlgBlinkTimerThread, null, blinkInterval, System.Threading.Timeout.Infinite);
                }
            }
        }

        // Blinken ausschalten
        public override void CancelSelectGear()
        {
            // Unlike StopBlinking, this also forgets the selection. It sends nothing and leaves
            // the remembered actions and modeSelect as they are.
            lock (blinkLock)
            {
                if (blinkThreadTimer != null)
                {
                    blinkThreadTimer.Dispose();
                    blinkThreadTimer = null;
                }
                blink = false;
                selectedGearContainer.Clear();
            }
        }

        /// <summary>
        /// Does nothing without a change manager. Otherwise it stops blinking, then lets the
        /// manager continue when a revert is possible, or has the unit read and start its binary
        /// configuration.
        /// </summary>
        public override void GoOn()
        {
            if (configurationChangeManger != null)
            {
                StopBlinking();
                if (configurationChangeManger.RevertPossible.Wert)
                {
                    configurationChangeManger.GoOn(null, 0, null, null);
                }
                else
                {
                    daliUnit.configurationBinary.ReadAndStart(null);
                }
            }
        }
        /// <summary>
        /// Looks the manager up by xml name and adds a new one if it is missing, so everything
        /// using this unit shares one manager. Returns null without a unit.
        /// </summary>
        private ConfigurationChangeManger GetConfigurationChangeManger()
        {
            if (daliUnit != null)
            {
                ConfigurationChangeManger result = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;

                if (result == null)
                {
                    result = new ConfigurationChangeManger(daliUnit);
                    daliUnit.Add(result);
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// Action for selected gear. With backgroundLight 2 the selection is turned off while the
        /// background is lit; every other value lights the selection.
        /// </summary>
        string HelperActionGearSelect()
        {
            switch (Common.Options.PropOptionData.GetOptionByte("backgroundLight"))
            {
                case 0:
                    return "recalllevelMax";
                case 1:
                    return "recalllevelMax";
                case 2:
                    return "levelOff";
                default:
                    return "recalllevelMax";
            }
        }

        /// <summary>
        /// Action for background gear: 0 off, 1 dimmed to minimum (emergency gear off), 2 full on,
        /// anything else off. Paired with the select helper, the two always differ; for example
        /// option 2 gives levelOff for selected gear and recalllevelMax for the background.
        /// </summary>
        string HelperActionGearBackground(byte parDeviceType)
        {
            switch (Common.Options.PropOptionData.GetOptionByte("backgroundLight"))
            {
                case 0:
                    return "levelOff";
                case 1:
                    if (parDeviceType != (int)DeviceTypeDali.Emergency)
                        return "recalllevelMin";
                    else
                        return "levelOff";
                case 2:
                    return "recalllevelMax";
                default:
                    return "levelOff";
            }
        }

        /// <summary>
        /// Under showOnlyEditDevies, gear outside the edit list get the select action; otherwise
        /// they get the normal background action.
        /// </summary>
        string HelperActionGearNotEdit(byte parDeviceType)
        {
            if (Common.Options.PropOptionData.GetOptionBool("showOnlyEditDevies"))
            {
                return HelperActionGearSelect();
            }
            else
            {
                return HelperActionGearBackground(parDeviceType);
            }
        }

        /// <summary>
        /// After this, the next SendCommandAction or MakeCommandAction for each gear sends again,
        /// even if the action is unchanged.
        /// </summary>
        public override void ClearSendCommandActionContainer()
        {
            lock (blinkLock)
            if (gearLastActionList != null)
            {
                gearLastActionList.Clear();
            }
        }

        /// <summary>
        /// Sends parActionId to one gear at once unless the gear already has that action
        /// remembered. For example, recalllevelMax twice in a row sends once, while recalllevelMax
        /// followed by recalllevelMin updates the entry and sends. A new entry is added only when a
        /// change manager exists.
        /// </summary>
        void SendCommandAction(ControlGear parGear, string parActionId)
        {
            lock (blinkLock)
            {
            bool found = false;

            // Prüfen ob schon vorhanden
            if (gearLastActionList != null)
            {
                for (int i = 0; i < gearLastActionList.Count; i++)
                {
                    if (Object.ReferenceEquals(gearLastActionList[i].gear, parGear))
                    {
                        if (gearLastActionList[i].actionId == parActionId)
                        {
                            // Returning inside the lock releases it, and nothing is sent.
                            return;
                        }
                        gearLastActionList[i].actionId = parActionId;
                        found = true;
                        break;
                    }
                }
            }

            if (configurationChangeManger != null)
            {
                // Hinzufügen in die liste

                if (!found)
                {
                    if (gearLastActionList == null)
                    {
                        gearLastActionList = new List<GearLastAction>();
                    }
                    gearLastActionList.Add(new GearLastAction(parGear, parActionId));
                }
            }
            }
            // Sent outside the lock: the change can reach a window by Invoke.
            if (configurationChangeManger != null)
            {
                configurationChangeManger.DoChangeWithStateCapture(parGear, parActionId, 0, null, null);
            }
        }

        /// <summary>
        /// Same duplicate rule as SendCommandAction, but it adds a ChangeItem to
        /// parChangeItemContainer instead of sending. The action is remembered as soon as it is
        /// queued, before the change action runs.
        /// </summary>
        void MakeCommandAction(ChangeItemContainer parChangeItemContainer, ControlGear parGear, string parActionId)
        {
            lock (blinkLock)
            {
            bool found = false;

            // Prüfen ob schon vorhanden
            if (gearLastActionList != null)
            {
                for (int i = 0; i < gearLastActionList.Count; i++)
                {
                    if (Object.ReferenceEquals(gearLastActionList[i].gear, parGear))
                    {
                        if (gearLastActionList[i].actionId == parActionId)
                        {
                            return;
                        }
                        gearLastActionList[i].actionId = parActionId;
                        found = true;
                        break;
                    }
                }
            }

            if (configurationChangeManger != null)
            {
                ChangeItem changeItem = new ChangeItem(parGear, parActionId, 0, true, true, null, null);
                parChangeItemContainer.Add(changeItem);

                if (!found)
                {
                    if (gearLastActionList == null)
                    {
                        gearLastActionList = new List<GearLastAction>();
                    }
                    gearLastActionList.Add(new GearLastAction(parGear, parActionId));
                }
            }
            }
        }

        /// <summary>
        /// Returns the remembered action id for the gear, or null when the gear has none, the gear
        /// is null or the list does not exist yet.
        /// </summary>
        string GetLastAction(ControlGear parGear)
        {
            if ((gearLastActionList != null) && (parGear != null))
            {
                for (int i = 0; i < gearLastActionList.Count; i++)
                {
                    if (Object.ReferenceEquals(gearLastActionList[i].gear, parGear))
                    {
                        return gearLastActionList[i].actionId;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Removes the gear's entry so its next action is sent even if it equals the previous one.
        /// A null gear or a missing list does nothing.
        /// </summary>
        void ClearLastAction(ControlGear parGear)
        {
            lock (blinkLock)
            if ((gearLastActionList != null) && (parGear != null))
            {
                for (int i = 0; i < gearLastActionList.Count; i++)
                {
                    if (Object.ReferenceEquals(gearLastActionList[i].gear, parGear))
                    {
                        gearLastActionList.RemoveAt(i);
                    }
                }
            }

        }
    }
}
