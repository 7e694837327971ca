/*
 * Holds one captured device's identifiers and assignment names read from JSON. It formats them as
 * display text and matches them against another device's GTIN and serial data.
 */
using Common;
using DaliCommunication;

namespace DaliApplication
{
    public class AppCapturedDeviceItem
    {
        public string gtin;
        public string serial;
        public string oemGtin;
        public string oemSerial;
        public string title;
        public string group;
        public string zone;
        /// <summary>
        /// Starts at -1; ReadJson leaves it unchanged.
        /// </summary>
        public int deviceIndex = -1;

        public void ReadJson(JsonItem parJson)
        {
            // A null parJson leaves all fields unchanged.
            if (parJson != null)
            {
                gtin = parJson.GetPropertyString("gtin");
                serial = parJson.GetPropertyString("serial");
                oemGtin = parJson.GetPropertyString("oemGtin");
                oemSerial = parJson.GetPropertyString("oemSerial");
                title = parJson.GetPropertyString("title");
                group = parJson.GetPropertyString("group");
                zone = parJson.GetPropertyString("zone");
            }
        }

        /// <summary>
        /// Starts with "Device N", adds one indented line per non-empty field and ends with a
        /// newline; with no fields set, index 2 gives "Device 2" plus a newline.
        /// </summary>
        public string ToStringOut(int parIndex)
        {
            string newValue = string.Empty;

            newValue = "Device " + parIndex.ToString();
            if (!string.IsNullOrEmpty(gtin))
            {
                newValue += System.Environment.NewLine;
                newValue += "  GTIN: " + gtin;
            }
            if (!string.IsNullOrEmpty(serial))
            {
                newValue += System.Environment.NewLine;
                newValue += "  Serial number: " + serial;
            }
            if (!string.IsNullOrEmpty(oemGtin))
            {
                newValue += System.Environment.NewLine;
                newValue += "  OEM GTIN: " + oemGtin;
            }

            if (!string.IsNullOrEmpty(oemSerial))
            {
                newValue += System.Environment.NewLine;
                newValue += "  OEM serial number: " + oemSerial;
            }
            if (!string.IsNullOrEmpty(title))
            {
                newValue += System.Environment.NewLine;
                newValue += "  Title: " + title;
            }
            if (!string.IsNullOrEmpty(group))
            {
                newValue += System.Environment.NewLine;
                newValue += "  Group: " + group;
            }
            if (!string.IsNullOrEmpty(zone))
            {
                newValue += System.Environment.NewLine;
                newValue += "  Zone: " + zone;
            }
            newValue += System.Environment.NewLine;

            return newValue;
        }

        /// <summary>
        /// Both the product check and the serial check prefer the plain pair. They fall back to the
        /// OEM pair only when the plain value is empty on either side, and the result is false if
        /// neither pair is present on both sides. Example: if the item has a gtin but parGtin is
        /// empty, equal OEM GTINs pass the first check.
        /// </summary>
        public bool Compare(string parGtin, string parSerial, string parOemGtin, string parOemSerial)
        {
            if (!string.IsNullOrEmpty(gtin) && !string.IsNullOrEmpty(parGtin))
            {
                if (gtin != parGtin)
                    return false;
            }
            else if (!string.IsNullOrEmpty(oemGtin) && !string.IsNullOrEmpty(parOemGtin))
            {
                if (oemGtin != parOemGtin)
                    return false;
            }
            else
                return false;
            if (!string.IsNullOrEmpty(serial) && !string.IsNullOrEmpty(parSerial))
            {
                // Plain serials are compared through DeviceTitel.CompareSerialNumber, while OEM
                // serials and both GTIN kinds need exact string equality.
                if(!DeviceTitel.CompareSerialNumber(serial, parSerial))
                    return false;
            }
            else if (!string.IsNullOrEmpty(oemSerial) && !string.IsNullOrEmpty(parOemSerial))
            {
                if (oemSerial != parOemSerial)
                    return false;
            }
            else
                return false;
            return true;
        }
    }
}
