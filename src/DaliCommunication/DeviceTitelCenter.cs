/*
 * Looks up a device title by GTIN and serial number across every registered unit and returns the
 * first valid title text it finds, or null when no unit has one.
 */
using System;

using Common;

namespace DaliCommunication
{
    public class DeviceTitelCenter
    {
        public static GenerateGearTitleHandler dlgGenerateGearTitle = null;
        public static String SearchDeviceTitel(String xGtin, String xSerialNumber)
        {
            foreach (DaliUnit_Base rx_xUnit in DaliUnitCenter.daliUnitContainer)
            {
                DaliUnit_BaseExtended xDaliUnit = rx_xUnit as DaliUnit_BaseExtended;
                if (xDaliUnit != null)
                {
                    if (xDaliUnit.deviceTitelContainer != null)
                    {
                        DeviceTitel devTitel;
                        // The third argument 0 is passed unchanged. A unit whose entry exists but
                        // whose title is not valid is skipped, and the search goes on with the
                        // next unit.
                        devTitel = xDaliUnit.deviceTitelContainer.GetDevice(xGtin, xSerialNumber, 0);
                        if (devTitel != null)
                        {
                            if (devTitel.titel.Valid == true)
                            {
                                return devTitel.titel.Text;
                            }
                        }
                    }
                }
            }
            return null;
        }
    }
}
