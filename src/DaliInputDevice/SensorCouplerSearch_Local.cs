/*
 * Highlights a chosen input channel or control device by sending bus commands directly through the
 * unit's port container. The first selection sends a broadcast sequence; each selection then
 * addresses the chosen device. For a control device, an 8 s timer repeats its identify commands
 * until the selection ends. SetDaliUnit attaches a listener to the unit's configuration change
 * manager, creating one if it is missing, and the selection is cancelled when that manager reports
 * that revert is no longer possible. UnselectAllCoupler sends the closing broadcast and drops the
 * stored "displayValueTypePir" change.
 */
using System;
using System.Linq;
using System.Threading;
using Common;
using DaliCommunication;
using DaliControlDevice;
using DaliInputDevice;

namespace DaliInputDevice
{
    public class SensorCouplerSearch_Local : SensorCouplerSearch
    {
        /// <summary>
        /// Bound to the current unit; its listener is moved when the unit changes.
        /// </summary>
        ConfigurationChangeManger configurationChangeManger = null;
        Boolean modeSelect = false;
        InputChannel selectInputChannel = null;
        ControlInstance selectControlInstance = null;
        Timer repeatIdentifyTimer = null;

        public SensorCouplerSearch_Local()
        {
            this.xmlName = "SensorCouplerSearch_Local";
            this.name = "SensorCouplerSearch_Local";
        }

        public override void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            // Setting the same unit again changes nothing. On a real change, an active selection
            // on the old unit is closed on the bus before the listener is detached.
            if (this.daliUnit != parDaliUnit)
            {
                if (this.daliUnit != null)
                {
                    if (this.modeSelect)
                    {
                        this.UnselectAllCoupler();
                    }
                    if (this.configurationChangeManger != null)
                    {
                        this.configurationChangeManger.RemoveDirectMessageListener(this.DlgConfigurationChangeMangerChangeMessage);
                    }

                }
                this.modeSelect = false;
                this.daliUnit = parDaliUnit;
                if (this.daliUnit != null)
                {
                    this.configurationChangeManger = this.GetConfigurationChangeManger();
                    if (this.configurationChangeManger != null)
                    {
                        configurationChangeManger.AddDirectMessageListener(this.DlgConfigurationChangeMangerChangeMessage, TypeMessageFilter.All, null);
                    }
                }
            }
        }

        private void DlgConfigurationChangeMangerChangeMessage(ChangeMessage message)
        {
            // Cancels only local state, with no bus traffic, because revert is no longer
            // available.
            if ((message.type == Common.TypeMessage.ChangeValue) && (message.name == "revertPossible"))
            {
                if (!this.configurationChangeManger.RevertPossible.Wert)
                {
                    this.CancelSelectCoupler();
                }
            }
        }

        public override void SelectCoupler(InputChannel parPirInputChannel)
        {
            this.SelectCoupler(parPirInputChannel, null);
        }
        public override void SelectCoupler(ControlInstance parControlInstance)
        {
            this.SelectCoupler(null, parControlInstance);
        }

        public void SelectCoupler(InputChannel parPirInputChannel, ControlInstance parControlInstance)
        {
            if ((parPirInputChannel != null) || (parControlInstance != null))
            {
                DaliCommunication.DaliSequence sequence;
                // The broadcast opening sequence goes out once per selection mode. Later
                // selections reuse it and only address the new device.
                if (!modeSelect)
                {
                    sequence = new DaliCommunication.DaliSequence(TypePriority.PriorityHigh);
                    sequence.AddThreeByteCommand(0xA3, 0xff, 0xff);
                    sequence.AddThreeByteCommand(0x85, 0xC3, 1);
                    this.daliUnit.daliPortContainer.SendDaliSequence(sequence);
                }
                this.modeSelect = true;
                if (parPirInputChannel != null)
                {
                    this.selectInputChannel = parPirInputChannel;
                    sequence = new DaliCommunication.DaliSequence(TypePriority.PriorityHigh);
                    sequence.AddThreeByteCommand(0xA3, 0xff, 0xFE);
                    sequence.AddThreeByteCommand(this.selectInputChannel.inputDevice.HighByteEins, 0xC3, 1);
                    this.selectInputChannel.inputDevice.SendSequence(sequence);
                }

                if (parControlInstance != null)
                {
                    this.selectControlInstance = parControlInstance;
                    sequence = new DaliCommunication.DaliSequence(TypePriority.PriorityHigh);
                    // The same command is queued twice in one sequence; the timer sends the
                    // identical pair.
                    sequence.AddThreeByteCommand(this.selectControlInstance.controlDevice.HighByteEins, Convert.ToByte(0xC0 | 0xFE), Convert.ToByte(0));
                    sequence.AddThreeByteCommand(this.selectControlInstance.controlDevice.HighByteEins, Convert.ToByte(0xC0 | 0xFE), Convert.ToByte(0));
                    this.selectControlInstance.controlDevice.SendSequence(sequence);

                    // Disposing the old timer first keeps a single repeat timer even when control
                    // devices are selected one after another.
                    if (this.repeatIdentifyTimer != null)
                    {                        
                        this.repeatIdentifyTimer.Dispose();
                        this.repeatIdentifyTimer = null;
                    }
                    this.repeatIdentifyTimer = new Timer(this.DlgRepeatIdentifyTimer, null, 8000, 8000);
                }
            }
            else
            {
                UnselectAllCoupler();
            }
        }

        private void DlgRepeatIdentifyTimer(Object state)
        {
            // The timer runs on a thread-pool thread, so the field is read once into a local; a
            // selection cleared in the meantime either skips the send or uses the captured
            // instance.
            ControlInstance controlInstance = this.selectControlInstance;
            if (controlInstance != null)
            {
                DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(TypePriority.PriorityHigh);
                sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, Convert.ToByte(0xC0 | 0xFE), Convert.ToByte(0));
                sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, Convert.ToByte(0xC0 | 0xFE), Convert.ToByte(0));
                controlInstance.controlDevice.SendSequence(sequence);
            }
        }

        public override void UnselectAllCoupler()
        {
            // Does nothing unless a selection is active, so the closing broadcast and the removal
            // of the stored change happen once per selection.
            if (modeSelect)
            {
                if (this.repeatIdentifyTimer != null)
                {
                    this.repeatIdentifyTimer.Dispose();
                    this.repeatIdentifyTimer = null;
                }
                DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(TypePriority.PriorityHigh);
                sequence.AddThreeByteCommand(0xA3, 0xff, 0x00);
                sequence.AddThreeByteCommand(0x85, 0xC3, 1);
                sequence.AddThreeByteCommand(0xC0 | 0x81, 0, 0);
                this.daliUnit.daliPortContainer.SendDaliSequence(sequence);

                this.configurationChangeManger.RemoveStoredChange(this.daliUnit.inputDeviceContainer, "displayValueTypePir");

                modeSelect = false;
                selectInputChannel = null;
                selectControlInstance = null;
            }
        }

        public override void CancelSelectCoupler()
        {
            // Same reset as UnselectAllCoupler, but without the bus commands or the stored-change
            // removal.
            if (this.repeatIdentifyTimer != null)
            {
                this.repeatIdentifyTimer.Dispose();
                this.repeatIdentifyTimer = null;
            }
            modeSelect = false;
            selectInputChannel = null;
            selectControlInstance = null;
        }

        public override void GoOn()
        {
            // Forwards to the manager only while a revert is possible.
            if ((this.configurationChangeManger != null) && (this.configurationChangeManger.RevertPossible.Wert))
            {
                this.configurationChangeManger.GoOn(null, 0, null, null);
            }
        }

        private ConfigurationChangeManger GetConfigurationChangeManger()
        {
            if (this.daliUnit != null)
            {
                ConfigurationChangeManger configurationChangeManger = null;
                // Reuses the unit's manager found by XML name; otherwise creates one and adds it
                // to the unit, so later lookups find it.
                configurationChangeManger = this.daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
                if (configurationChangeManger == null)
                {
                    configurationChangeManger = new ConfigurationChangeManger(this.daliUnit);
                    this.daliUnit.Add(configurationChangeManger);
                }
                return configurationChangeManger;
            }
            return null;
        }
    }
}
