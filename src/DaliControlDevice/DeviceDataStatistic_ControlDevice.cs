/*
 * Builds device statistics for every device title of class ControlCoupler. For each one it reads
 * version and firmware-version text from the attached ControlDevice and takes the GTIN from the
 * title. The entry is Valid only when both the GTIN and the firmware version are valid; otherwise
 * it is InvalidGtin. The firmware-version text is passed as the signal-mode value, and parOnlyReal
 * keeps only titles whose Existing flag is true.
 */
using DaliCommunication;
using Common;

namespace DaliControlDevice
{
    public class DeviceDataStatistic_ControlDevice
    {
        public static DeviceDataStatisticContainer CalculateStatistic(DeviceTitelContainer parDeviceTitelContainer, bool parOnlyReal)
        {
            DeviceDataStatisticContainer deviceDataStatisticContainer = new DeviceDataStatisticContainer();

            // Every coupler sets state in one of the two branches below, so the MissingData value
            // never reaches AddDevice.
            TypeDeviceDataState state = TypeDeviceDataState.MissingData;
            string version = string.Empty;
            string gtin = string.Empty;
            string signalMode = string.Empty;

            if (parDeviceTitelContainer != null)
            {
                for (int i = 0; i < parDeviceTitelContainer.Count; i++)
                {
                    DeviceTitel deviceTitel = parDeviceTitelContainer.GetElement(i) as DeviceTitel;
                    if (deviceTitel != null)
                    {
                        if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                        {
                            StringObject firmwareVersion = null;
                            // The values are reset for each coupler, so a title without a
                            // ControlDevice does not inherit the previous coupler's text.
                            version = string.Empty;
                            gtin = string.Empty;
                            signalMode = string.Empty;

                            ControlDevice controlDevice = deviceTitel.UserGetElementByXmlName("ControlDevice") as ControlDevice;
                            if (controlDevice != null)
                            {
                                version = controlDevice.GetDataItemString("version");
                                firmwareVersion = controlDevice.GetDataItemStringObject("firmwareVersion");
                            }

                            // A missing ControlDevice leaves firmwareVersion null. Such an entry
                            // is counted as InvalidGtin with an empty version and GTIN.
                            if ((deviceTitel.xGtin.Valid) && (firmwareVersion != null) && (firmwareVersion.IsValid))
                            {
                                state = TypeDeviceDataState.Valid;
                                gtin = deviceTitel.xGtin.Text;
                                signalMode = firmwareVersion.Text;
                            }
                            else
                            {
                                state = TypeDeviceDataState.InvalidGtin;
                            }

                            if((parOnlyReal == false) || (deviceTitel.Existing.Wert == true))
                            {
                                deviceDataStatisticContainer.AddDevice(state, version, gtin, signalMode, false, false);
                            }
                        }
                    }
                }
            }

            // The title is updated even when the input is null and the container holds no devices.
            deviceDataStatisticContainer.UpdateTitle(DeviceDataProviderItem.DeviceClass.IecCoupler, false);
            return (deviceDataStatisticContainer);
        }
    }
}
