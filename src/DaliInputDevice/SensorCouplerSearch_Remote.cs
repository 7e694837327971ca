/*
 * Highlights a chosen input channel or control device by asking the unit's device manager to show
 * it, given the device's port and short address, instead of sending bus commands itself. The
 * selection only starts while the unit is online, and modeSelect follows the manager's reply.
 * UnselectAllCoupler and GoOn ask the manager to stop showing, and CancelSelectCoupler only resets
 * local state.
 */
using System;
using Common;
using DaliCommunication;
using DaliControlDevice;
using DaliInputDevice;

namespace DaliInputDevice
{
    public class SensorCouplerSearch_Remote : SensorCouplerSearch
    {
        Boolean modeSelect = false;
        InputChannel selectInputChannel = null;
        ControlInstance selectControlInstance = null;

        public SensorCouplerSearch_Remote()
        {
            this.xmlName = "SensorCouplerSearch_Remote";
            this.name = "SensorCouplerSearch_Remote";
        }

        public override void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            if (this.daliUnit != parDaliUnit)
            {
                if (this.daliUnit != null)
                {
                    if (this.modeSelect)
                    {
                        this.UnselectAllCoupler();
                    }
                }
                this.modeSelect = false;
                this.daliUnit = parDaliUnit;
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
            // When the unit is missing or offline, nothing is sent and the selection state is left
            // unchanged.
            if ((this.daliUnit != null) && (this.daliUnit.IsOnline()))
            {
                DeviceManager deviceManager = this.daliUnit.GetMakeDeviceManager();
                Byte portValue;
                Byte address;
                // An input channel takes precedence when both arguments are given; with neither,
                // any active display is stopped.
                if (parPirInputChannel != null)
                {
                    this.selectInputChannel = parPirInputChannel;
                    portValue = this.selectInputChannel.inputDevice.port.Wert;
                    address = this.selectInputChannel.inputDevice.shortAddress.Wert;
                }
                else if (parControlInstance != null)
                {
                    this.selectControlInstance = parControlInstance;
                    portValue = this.selectControlInstance.controlDevice.port.Wert;
                    address = this.selectControlInstance.controlDevice.shortAddress.Wert;
                }
                else
                {
                    this.UnselectAllCoupler();
                    return;
                }
                // Selection mode is on only if the manager accepted the start; 900 is passed on
                // unchanged.
                this.modeSelect = deviceManager.ShowSensorStart(portValue, address, 900);
            }
        }

        public override void UnselectAllCoupler()
        {
            if (this.modeSelect)
            {
                if ((this.daliUnit != null) && (this.daliUnit.IsOnline()))
                {
                    DeviceManager deviceManager = this.daliUnit.GetMakeDeviceManager();
                    deviceManager.ShowSensorStop();
                }
            }
            // Cleared even when the unit is offline and no stop could be sent; the selected
            // channel and instance are kept.
            this.modeSelect = false;
        }

        public override void CancelSelectCoupler()
        {
            modeSelect = false;
            selectInputChannel = null;
            selectControlInstance = null;
        }

        public override void GoOn()
        {
            this.UnselectAllCoupler();
        }
    }
}
