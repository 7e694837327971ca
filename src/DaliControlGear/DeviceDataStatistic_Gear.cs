/*
 * Builds a DeviceDataStatisticContainer that records, for each ControlGear in a container, whether
 * its version, GTIN and firmware data are present and valid. It then updates the container's title
 * for the ballast device class.
 */
using Common;
using System.Windows.Forms;
using DaliCommunication;
using static Common.StringObject;

namespace DaliControlGear
{
    public class DeviceDataStatistic_Gear
    {
        /// <summary>
        /// Each element is judged on its own, and elements that are not ControlGear are skipped. A
        /// null container gives an empty result that still gets its title.
        /// </summary>
        public static DeviceDataStatisticContainer CalculateStatistic(ControlGearContainer parGearContainer, bool parCheckEmergencyLight)
        {
            DeviceDataStatisticContainer gtinContainer = new DeviceDataStatisticContainer();
            TypeDeviceDataState deviceDataState = TypeDeviceDataState.MissingData;
            string version = string.Empty;
            string gtin = string.Empty;
            string fwVersion = string.Empty;
            bool dali2Device = false;
            bool emergencyLight = false;

            if (parGearContainer != null)
            {
                for (int i = 0; i < parGearContainer.Count; i++)
                {
                    // Reset for each element so values from the previous gear never carry over.
                    dali2Device = false;
                    emergencyLight = false;
                    deviceDataState = TypeDeviceDataState.MissingData;
                    version = string.Empty;
                    gtin = string.Empty;
                    fwVersion = string.Empty;
                    ControlGear gear = parGearContainer.GetElement(i) as ControlGear;
                    if (gear != null)
                    {
                        dali2Device = gear.IsDaliData;
                        // The emergency flag is read only when parCheckEmergencyLight is set;
                        // otherwise it stays false.
                        if (parCheckEmergencyLight)
                            emergencyLight = gear.IsEmergencyLight;
                        // Without a valid version the gear is added as MissingData with all three
                        // strings empty.
                        if (gear.version.Valid)
                        {
                            version = gear.GetDataItemString("version");
                            // A version of 0 is recorded as NoGtinSupport without reading GTIN or
                            // firmware.
                            if (gear.version.Wert == 0)
                            {
                                deviceDataState = TypeDeviceDataState.NoGtinSupport;
                                gtin = string.Empty;
                                fwVersion = string.Empty;
                            }
                            else
                            {
                                StringObject fwString = gear.GetDataItemStringObject("firmwareVersion");
                                if (fwString != null)
                                {
                                    // When the firmware text or the GTIN is not valid, the state
                                    // stays MissingData but the version string is kept.
                                    if (fwString.IsValid && gear.XGtin.Valid)
                                    {
                                        fwVersion = fwString.Text;
                                        gtin = gear.XGtin.Text;
                                        // A GTIN that fails DaliUtil.CheckGtinValid gives
                                        // InvalidGtin, and both GTIN and firmware strings are
                                        // blanked.
                                        if (DaliUtil.CheckGtinValid(gtin))
                                            deviceDataState = TypeDeviceDataState.Valid;
                                        else
                                        {
                                            deviceDataState = TypeDeviceDataState.InvalidGtin;
                                            gtin = string.Empty;
                                            fwVersion = string.Empty;
                                        }
                                    }
                                }
                                else
                                {
                                    // A missing firmwareVersion item counts as InvalidGtin.
                                    deviceDataState = TypeDeviceDataState.InvalidGtin;
                                    gtin = string.Empty;
                                    fwVersion = string.Empty;
                                }
                            }
                        }
                        gtinContainer.AddDevice(deviceDataState, version, gtin, fwVersion, dali2Device, emergencyLight);
                    }
                }
            }
            gtinContainer.UpdateTitle(DeviceDataProviderItem.DeviceClass.Ballast, true);
            return gtinContainer;
        }
    }
}
