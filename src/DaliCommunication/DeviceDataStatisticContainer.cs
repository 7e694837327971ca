/*
 * Tallies devices by their exact combination of state, DALI version, GTIN, firmware version, DALI
 * data flag and emergency light flag, with one item per distinct combination. AddDevice either
 * increments a matching item or appends a new one, and TotalQuantity sums the counts. UpdateTitle
 * looks up each GTIN's product name and sets Manufacture from it, so it must run before
 * CalculateSyrovioPercentage, which counts by Manufacture.
 */
using System.Collections.Generic;

namespace DaliCommunication
{
    /// <summary>
    /// Tally of devices with the same data (one DeviceDataStatisticItem per kind).
    /// </summary>
    public class DeviceDataStatisticContainer
    {
        private readonly List<DeviceDataStatisticItem> container = new List<DeviceDataStatisticItem>();

        public int Count
        {
            get { return container.Count; }
        }

        public DeviceDataStatisticItem GetItemByIndex(int index)
        {
            // An out-of-range index returns null rather than throwing.
            if (index >= 0 && index < container.Count)
                return container[index];
            return null;
        }

        public void AddDevice(TypeDeviceDataState parState, string parDaliVersion, string parGtin, string parFirmwareVersion, bool parDaliData, bool parEmergencyLight)
        {
            foreach (DeviceDataStatisticItem item in container)
            {
                // All six fields must match; strings compare by value with ==, so two null strings
                // count as equal.
                if (item.State == parState && item.DaliVersion == parDaliVersion && item.Gtin == parGtin
                    && item.FirmwareVersion == parFirmwareVersion && item.DaliData == parDaliData && item.EmergencyLight == parEmergencyLight)
                {
                    item.DeviceFound();
                    return;
                }
            }
            // With no match, a new tally is appended, so items stay in order of first sighting.
            container.Add(new DeviceDataStatisticItem(parState, parDaliVersion, parGtin, parFirmwareVersion, parDaliData, parEmergencyLight));
        }

        public int TotalQuantity()
        {
            int total = 0;
            foreach (DeviceDataStatisticItem item in container)
                total += item.Count;
            return total;
        }

        /// <summary>
        /// Titles from the device data provider; a known product counts as the maker's own.
        /// </summary>
        public void UpdateTitle(DeviceDataProviderItem.DeviceClass parDeviceClass, bool parMultilanguage)
        {
            foreach (DeviceDataStatisticItem item in container)
            {
                string title = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("productName", parDeviceClass, item.Gtin, parMultilanguage, null);
                // A null or empty product name leaves the GTIN as the title and marks the maker as
                // unknown.
                item.ExistTitle = !string.IsNullOrEmpty(title);
                item.Title = item.ExistTitle ? title : item.Gtin;
                item.Manufacture = item.ExistTitle ? TypeManufacture.SYROVIO : TypeManufacture.Unknown;
            }
        }

        public string CalculateSyrovioPercentage()
        {
            int total = TotalQuantity();
            int own = 0;
            foreach (DeviceDataStatisticItem item in container)
            {
                if (item.Manufacture == TypeManufacture.SYROVIO)
                    own += item.Count;
            }
            // Integer division truncates, so 2 own devices out of 3 gives "66 %"; an empty
            // container gives "0 %" instead of dividing by zero.
            return (total == 0 ? 0 : own * 100 / total).ToString() + " %";
        }
    }
}
