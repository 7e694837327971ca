/*
 * Holds the short element and attribute names used when model objects are written to and read from
 * XML. AccessData, for instance, writes an element named by XmlAccessData with the attributes
 * XmlAccessIndex, XmlTitle and XmlPassword, and XmlRead looks attributes up by these exact
 * strings. Changing a value therefore stops existing XML from being read back.
 */
using System.Linq;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    public class XmlConstants
    {
        public const string XmlControlDeviceDataList = "CDDL";
        public const string XmlControlDeviceData = "CDD";
        /// <summary>
        /// Also the tag AccessData.ReadXml looks for as the end element of its record.
        /// </summary>
        public const string XmlAccessData = "AD";
        public const string XmlAccessDataList = "ADL";
        public const string XmlAccessIndex = "AI";
        public const string XmlViewData = "RD";
        public const string XmlViewDataList = "RDL";
        public const string XmlInputDataList = "IDL";
        public const string XmlOutputDataList = "ODL";
        public const string XmlControlItem = "CI";
        public const string XmlControlItemList = "CIL";
        public const string XmlIpAddress = "IpA";
        public const string XmlIpPortUdp = "IpP";
        public const string XmlConnectionIpAddress = "CIpA";
        public const string XmlGtin = "Gt";
        public const string XmlSerial = "S";
        public const string XmlDeviceIndex = "DI";
        public const string XmlDeviceType = "DT";
        public const string XmlFirmwareVersion = "FV";
        public const string XmlGuid = "Gu";
        /// <summary>
        /// XmlVersion and XmlView both hold "V", so the reading code decides from context which one
        /// an attribute with that name means.
        /// </summary>
        public const string XmlVersion = "V";
        public const string XmlType = "TY";
        public const string XmlName = "N";
        public const string XmlTitle = "T";
        public const string XmlLabel = "L";
        public const string XmlView = "V";
        /// <summary>
        /// The password is written as a plain attribute value with this name, just as it is set in
        /// AccessData.
        /// </summary>
        public const string XmlPassword = "P";
        public const string XmlAccessFlags = "AF";
        public const string XmlActualValue = "AV";
        public const string XmlButtonMode = "FM";  // FilterMode
        public const string XmlMiredShowNumericValue = "MNV";
        public const string XmlMiredMin = "MMin";
        public const string XmlMiredMax = "MMax";
        public const string XmlLevelMin = "LMin";
        public const string XmlOrder = "O";
        public const string XmlOrderId = "OID";
        public const string XmlFeedback = "F";
        public const string XmlRegion = "R";
        public const string XmlConnection = "C";
        // for view "LED"
        public const string XmlPropertyValue = "PV";
        // for view "LED"
        public const string XmlMaintenanceEnable = "ME";

        /// <summary>
        /// The names from here on are used for unit and device property data; each value still has
        /// to be unique within the element it is read from.
        /// </summary>
        public const string XmlControlDeviceDataUnit = "CDDU";
        public const string XmlUnitItemList = "UIL";
        public const string XmlUnitItem = "UI";
        public const string XmlDevicePropertyList = "DPL";
        public const string XmlDeviceProperty = "DP";
        public const string XmlGroup = "G";
        public const string XmlPort = "Port";
        public const string XmlShortAddress = "SA";
        public const string XmlPropery = "Py";
        public const string XmlProperyId = "PyI";
        public const string XmlPublicId = "PuI";
        public const string XmlItemId = "IId";
        public const string XmlFormat = "Fa";
        public const string XmlUnitString = "Us";
        public const string XmlParamA = "PA";
        public const string XmlParamB = "PB";
        public const string XmlX = "X";
        public const string XmlY = "Y";
        public const string XmlValue = "Vu";
        public const string XmlText = "Txt";
        // for exchange V31 
        public const string XmlLuminaireTitle = "LT";
        public const string XmlTwMix = "TW";
        public const string XmlRgbMix = "RGB";
        public const string XmlPart = "Part";
        public const string XmlMask = "MA";    // special for cipher 00 from DeviceProperty "Mask"
        public const string XmlTMask = "TMA";   // special for cipher 00, from TW Data "Mask"
        public const string XmlLimitMask = "LMA"; // special for cipher 00, from TW Data =  "LimitMask" 
    }
}
