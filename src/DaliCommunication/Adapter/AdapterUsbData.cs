/*
 * Pairs a USB vendor and product id with the adapter device type they identify. The constructor
 * overwrites the Simulator default.
 */
using System.Management;

namespace DaliCommunication.Adapter
{
    public class AdapterUsbData
    {
        public int vendorId;
        public int productId;

        public AdapterDevice deviceType = AdapterDevice.Simulator;

        public AdapterUsbData(int parVendorId, int parProductId, AdapterDevice parDeviceType)
        { 
            vendorId = parVendorId;
            productId = parProductId;  
            deviceType = parDeviceType;
        }
    }
}
