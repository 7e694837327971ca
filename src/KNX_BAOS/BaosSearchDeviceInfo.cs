/*
 * Holds one found device's address, port, serial, MAC and name, and formats them into a single
 * display line.
 */
namespace KNX_BAOS
{
    public class BaosSearchDeviceInfo
    {
        public string ipAddress = string.Empty;
        public ushort ipPort = 0;
        public string serialNumber = string.Empty;
        public string macAddress = string.Empty;
        public string deviceName = string.Empty;
        public string DeviceInfo
        {
            get
            {
                // An empty ipAddress gives "No Device". Name and MAC are shown only when both are
                // non-empty; otherwise both print as "-", while the serial is still shown.
                if (ipAddress != string.Empty)
                {
                    if ((deviceName != string.Empty) && (macAddress != string.Empty))
                    {
                        return ipAddress + "    (" + deviceName + ", MAC: " + macAddress + ", Serial: " + serialNumber + ")";
                    }
                    else
                        return ipAddress + "    (-, MAC: -, Serial: " + serialNumber + ")";
                }
                return "No Device";
            }
        }

        public BaosSearchDeviceInfo(string parIpAddress, ushort parIpPort, string parSerialNumber, string parMacAddress, string parDeviceName)
        {
            ipAddress = parIpAddress;
            ipPort = parIpPort;
            serialNumber = parSerialNumber;
            macAddress = parMacAddress;
            deviceName = parDeviceName;
        }
    }
}
