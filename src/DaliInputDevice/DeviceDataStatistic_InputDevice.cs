/*
 * Builds a DeviceDataStatisticContainer for the input couplers in a DeviceTitelContainer. Each
 * title of class InputCoupler becomes one entry. Its state depends on whether an InputDevice
 * element is attached and whether its GTIN and firmware version are valid. Titles of other classes
 * are skipped. A null container gives an empty result, which still gets its title set.
 */
using DaliCommunication;
using System;

using Common;

namespace DaliInputDevice
{
    public class DeviceDataStatistic_InputDevice
    {
        /// <summary>
        /// parOnlyReal filters only titles that have an InputDevice, keeping those whose Existing
        /// flag is true. Titles without one are always counted as Virtual.
        /// </summary>
        public static DeviceDataStatisticContainer CalculateStatistic(DeviceTitelContainer parDeviceTitelContainer, bool parOnlyReal)
        {
            DeviceDataStatisticContainer container = new DeviceDataStatisticContainer();
            TypeDeviceDataState type = TypeDeviceDataState.MissingData;
            string version = String.Empty;
            string gtin = String.Empty;
            string serial = String.Empty;

            if (parDeviceTitelContainer != null)
            {
                for (int i = 0; i < parDeviceTitelContainer.Count; i++)
                {
                    DeviceTitel deviceTitel = parDeviceTitelContainer.GetElement(i) as DeviceTitel;
                    if (deviceTitel != null)
                    {
                        if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
                        {
                            InputDevice inputDevice = deviceTitel.UserGetElementByXmlName("InputDevice") as InputDevice;
                            StringObject firmwareVersion = null;
                            if (inputDevice != null) 
                            { 
                                version = inputDevice.GetDataItemString("version");
                                firmwareVersion = inputDevice.GetDataItemStringObject("firmwareVersion");
                                // When GTIN and firmware version are both valid, the firmware
                                // version text is used as the serial. If either is missing or
                                // invalid, the entry is InvalidGtin with an empty serial, even
                                // when the GTIN itself is valid.
                                if (deviceTitel.xGtin.Valid && firmwareVersion != null && firmwareVersion.IsValid)
                                {
                                    type = TypeDeviceDataState.Valid;
                                    gtin = deviceTitel.xGtin.Text;
                                    serial = firmwareVersion.Text;
                                }
                                else 
                                {
                                    type = TypeDeviceDataState.InvalidGtin; 
                                    gtin = deviceTitel.xGtin.Text;
                                    serial = String.Empty;
                                }
                                if (parOnlyReal == false || deviceTitel.Existing.Wert == true)
                                {
                                    container.AddDevice(type, version, gtin, serial, false, false);
                                }
                            }
                            else
                            {
                                // Virtual entries also reset version, because the variable is
                                // declared outside the loop and would otherwise keep the previous
                                // coupler's value.
                                type = TypeDeviceDataState.Virtual;
                                gtin = deviceTitel.xGtin.Text;
                                serial = String.Empty;
                                version = String.Empty;
                                container.AddDevice(type, version, gtin, serial, false, false);
                            }
                        }
                    }
                }
            }
            container.UpdateTitle(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, false);

            return container;
        }
    }
}
