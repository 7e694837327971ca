/*
 * Holds a DALI unit's identity and status values (versions, serials, GTIN, feature mask, spy mode,
 * line voltage, network and Wi-Fi data) as validity-tracked data items, and derives capacities and
 * display strings from them. Values arrive three ways: decoded from DaliEvents in
 * SetReceiveDaliEvent, read from JSON by the two Helper...ByJson methods, or taken from adapter
 * option replies requested by GoOnline and SetDaylightSavingTime. Init must run before any of
 * this, because it creates every field and registers it in dataItems. On first use it also builds
 * the static descriptor list that all instances share. Derived items that have no field of their
 * own, such as firmwareVersion and gtinInfo, are rendered on demand by GetDataItemStringObject.
 */
using System;
using System.Linq;
using System.Text;

namespace DaliCommunication
{
     public class DaliUnitProperties : Common.ElementDataItems
    {
        /// <summary>
        /// GTINs are compared as exact text against gtin.Text by ProductTitle and the capacity
        /// properties. A GTIN outside this set gets each property's fallback value.
        /// </summary>
        public const string ConGtinProfessional = "4008321478948";
        public const string ConGtinProfessionalRtc = "4008321710871";
        public const string ConGtinMagic = "4008321582768";
        public const string ConGtinMagicInv = "6977078997416";
        public const string ConGtinProfessional_2P = "4062172114189";
        public const string ConGtinProfessional_2P_Ldv = "4052899627079";
        public const string ConGtinProfessional_2P_Ldv2 = "4058075841888";
        public const string ConGtinProfessional_2P_Inv = "6977078993692";

        /// <summary>
        /// Returns the display title for a known GTIN. It returns an empty string when gtin is not
        /// valid or matches none of the constants. Some pairs of GTINs map to the same title.
        /// </summary>
        public string ProductTitle
        {
            get
            {
                if (gtin.Valid)
                {
                    switch (gtin.Text)
                    {
                        case ConGtinProfessional:
                            return "DALI Professional";
                         case ConGtinProfessionalRtc:
                            return "DALI Professional RTC";
                        case ConGtinMagic:
                        case ConGtinMagicInv:
                            return "DALI Magic";
                        case ConGtinProfessional_2P:
                        case ConGtinProfessional_2P_Inv:
                            return "DALI PRO 2 IoT";
                        case ConGtinProfessional_2P_Ldv:
                            return "DALI PRO 2 IoT IXTETO";
                        case ConGtinProfessional_2P_Ldv2:
                            return "FLEX CU IoT DALI-2 HCL TW";
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Built once by InitClass and shared by every instance. It holds descriptors for the
        /// stored fields and also for derived items that have no field, such as firmwareVersion,
        /// gtinInfo and mcFirmwareVersion.
        /// </summary>
        public static Common.DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Stays null when the instance comes from the simulation constructor. The spy, option and
        /// JSON-state methods reach ports and the adapter through it.
        /// </summary>
        public DaliUnit_Base daliUnit;

        public Common.ValidUInt16 versionMinor;
        public Common.ValidUInt16 versionMajor;
        public Common.ValidUInt16 versionPatch;
        public Common.ValidString serialNumber;			// DALI SERIAL + MAC
        public Common.ValidString daliSerialNumber;			// DALI SERIAL
        /// <summary>
        /// A 64-bit feature mask. IfFeatureEnabled reads bits 0, 1, 2 and 24, and
        /// FeatureAccessRight reads the low 32 bits.
        /// </summary>
        public Common.ValidUInt64 feature;
        /// <summary>
        /// The GTIN is held as a string of decimal digits, and every capacity property below
        /// switches on its exact text.
        /// </summary>
        public Common.ValidString gtin;
        public Common.ValidUInt16 hardwareId;
        public Common.ValidUInt16 productId;
        /// <summary>
        /// Spy mode: 0 is off, 1 is signal only and 2 is on, as written by the spy methods and
        /// SetReceiveDaliEvent.
        /// </summary>
        public Common.ValidByte spy;
        public Common.ValidBool lineVoltage;
        public Common.ValidBool daylightSavingTimeEnabled;
        public Common.ValidString ipAddress;

        /// <summary>
        /// Filled from JSON. For units without the IoT board, GetDataItemStringObject derives the
        /// MAC from serialNumber instead of using this field.
        /// </summary>
        public Common.ValidString macAddress;
        public Common.ValidString wifiSsid;
        public Common.ValidString wifiKey;

        /// <summary>
        /// A second version triple, parsed from the daliFwVersion JSON property and printed by
        /// McVersion.
        /// </summary>
        public Common.ValidUInt16 mcVersionMinor;
        public Common.ValidUInt16 mcVersionMajor;
        public Common.ValidUInt16 mcVersionPatch;

        /// <summary>
        /// Formats major.minor.patch, with minor and patch padded to two digits. A missing major
        /// shows "?", a missing minor "??" and a missing patch "0". Example: 3, 7, 5 gives
        /// "3.07.05".
        /// </summary>
        public string Version
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (versionMajor.Valid)
                {
                    sb.Append(versionMajor.Wert.ToString());
                }
                else
                {
                    sb.Append("?");
                }
                sb.Append(".");
                if (versionMinor.Valid)
                {
                    sb.Append(versionMinor.Wert.ToString("00"));
                }
                else
                {
                    sb.Append("??");
                }
                sb.Append(".");
                if (versionPatch.Valid)
                {
                    sb.Append(versionPatch.Wert.ToString("00"));
                }
                else
                {
                    sb.Append("0");
                }
                return sb.ToString();           
            }
        }
        /// <summary>
        /// Packs the version into one number: patch in the low 16 bits, minor from bit 16 and major
        /// from bit 24. It reads Wert without checking validity, so use it together with
        /// VersionNumberValid. Example: 3.67.5 gives 0x03430005.
        /// </summary>
        public UInt32 VersionNumber
        {
            get
            {
                return (UInt32)((versionPatch.Wert | ((versionMinor.Wert) << 16) | (versionMajor.Wert << 24)));
            }
        }
        /// <summary>
        /// True only when all three parts are valid. Init makes versionPatch valid at 0, so in
        /// practice major and minor usually decide the result.
        /// </summary>
        public bool VersionNumberValid
        {
            get
            {
                if (versionMajor.Valid && versionMinor.Valid && versionPatch.Valid)
                    return true;
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Same layout as Version, except that bit 15 of the patch is a flag. The flag is masked
        /// off before printing and, when it is set, a marker is appended. Example: patch 0x8005
        /// prints as "05" followed by the marker.
        /// </summary>
        public string McVersion
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (mcVersionMajor.Valid)
                {
                    sb.Append(mcVersionMajor.Wert.ToString());
                }
                else
                {
                    sb.Append("?");
                }
                sb.Append(".");
                if (mcVersionMinor.Valid)
                {
                    sb.Append(mcVersionMinor.Wert.ToString("00"));
                }
                else
                {
                    sb.Append("??");
                }
                sb.Append(".");
                if (mcVersionPatch.Valid)
                {
                    UInt16 ui16 = mcVersionPatch.Wert;
                    ui16 &= 0x7fff;
                    sb.Append(ui16.ToString("00"));
                    if ((mcVersionPatch.Wert & 0x8000) != 0)
                    {
                        sb.Append(ui16.ToString(" *"));
                    }
                }
                else
                {
                    sb.Append("0");
                }
                return sb.ToString();           
            }
        }

        /// <summary>
        /// Major and minor only, and empty unless both are valid.
        /// </summary>
        public string VersionShort
        {
            get
            {
                string str = string.Empty;
                if ((versionMajor.Valid) && (versionMinor.Valid))
                {
                    str = versionMajor.ToString() + "." + versionMinor.ToString("00");
                }
                return str;
            }
        }

        /// <summary>
        /// Casts the low 32 bits of the feature mask to AccessRight, so any higher feature bits are
        /// dropped.
        /// </summary>
        public Common.AccessRight FeatureAccessRight
        {
            get
            {
                return (Common.AccessRight)(UInt32)feature.Wert;
            }
        }

        public Common.ValidUInt64 Feature
        {
            get
            {
                return feature;
            }
        }
               

        /// <summary>
        /// True only for mode 2. Mode 1 (signal only) counts as not enabled.
        /// </summary>
        public bool SpyEnabled
        {
            get
            {
                if (spy.Wert == 2)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only the RTC GTIN qualifies, and the version is not checked.
        /// </summary>
        public bool IsSupportRtc
        {
            get
            {
                if ((gtin.Valid) && (gtin.Text == ConGtinProfessionalRtc))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Parses the serial text as hexadecimal, so the 16-digit string built from a Serial event
        /// fits in 64 bits. Returns 0 when the serial is not valid. Example: "00000000000000FF"
        /// gives 255.
        /// </summary>
        public UInt64 SerialNumberAsNumber
        {
            get
            {
                if (serialNumber.Valid)
                {
                    return UInt64.Parse(serialNumber.Text, System.Globalization.NumberStyles.HexNumber);
                }
                else
                    return 0;
            }
        }



        /// <summary>
        /// A capacity table keyed by GTIN and major version. Professional gives 1000 for major 2
        /// and 2000 for major 3. The RTC GTIN gives 2000. The four 2P GTINs give 8000 from version
        /// 1.17 on and 2000 otherwise. Any other GTIN, an invalid GTIN or an invalid major gives 0.
        /// </summary>
        public int VolatileVariableCount
        {
            get
            {
                if ((gtin.Valid) && (versionMajor.Valid))
                {
                    switch (gtin.Text)
                    {
                        case ConGtinProfessional:
                            switch (versionMajor.Wert)
                            {
                                case 2:
                                    return 1000;
                                case 3:
                                    return 2000;
                            }
                            break;
                        case ConGtinProfessionalRtc:
                            return 2000;
                        case ConGtinProfessional_2P:
                        case ConGtinProfessional_2P_Ldv:
                        case ConGtinProfessional_2P_Ldv2:
                        case ConGtinProfessional_2P_Inv:
                            if ((versionMajor.Wert == 1) && (versionMinor.Wert >= 17))
                                return 8000;
                            else
                                return 2000;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// True in exactly the cases where VolatileVariableCount returns 8000: one of the 2P GTINs
        /// with major 1 and minor 17 or higher.
        /// </summary>
        public bool VolatileVariableCountChangeable
        {
            get
            {
                if ((gtin.Valid) && (versionMajor.Valid) && (versionMinor.Valid))
                {
                    switch (gtin.Text)
                    {
                        case ConGtinProfessional_2P:
                        case ConGtinProfessional_2P_Ldv:
                        case ConGtinProfessional_2P_Ldv2:
                        case ConGtinProfessional_2P_Inv:
                            if ((versionMajor.Wert == 1) && (versionMinor.Wert >= 17))
                                return true;
                            break;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Professional gives 100 for major 2 and 200 for major 3. The RTC GTIN and all 2P GTINs
        /// give 200. Every other case gives 0, including a Professional unit with any other major.
        /// </summary>
        public int PersitentVariableCount
        {
            get
            {
                if ((gtin.Valid) && (versionMajor.Valid))
                {
                    switch (gtin.Text)
                    {
                        case ConGtinProfessional:
                            switch (versionMajor.Wert)
                            {
                                case 2:
                                    return 100;
                                case 3:
                                    return 200;
                            }
                            break;
                        case ConGtinProfessionalRtc:
                            return 200;
                        case ConGtinProfessional_2P:
                        case ConGtinProfessional_2P_Ldv:
                        case ConGtinProfessional_2P_Ldv2:
                        case ConGtinProfessional_2P_Inv:
                            return 200;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Unlike the other capacity properties, the fallback here is 400 rather than 0, and it
        /// also covers an invalid GTIN or version. For Professional and RTC, version 3.67 is the
        /// only one that reaches 500. The 2P GTINs give 1000 from version 1.17 on and 500
        /// otherwise. Example: Professional 2.x gives 200.
        /// </summary>
        public int EventListCount
        {
            get
            {
                if ((gtin.Valid) && (versionMajor.Valid) && (versionMinor.Valid))
                {
                    switch (gtin.Text)
                    {
                        case ConGtinProfessional:
                            switch (versionMajor.Wert)
                            {
                                case 2:
                                    return 200;
                                case 3:
                                    if (versionMinor.Wert == 67)
                                        return 500;
                                    else
                                        return 400;
                            }
                            break;
                        case ConGtinProfessionalRtc:
                            if ((versionMajor.Wert == 3) && (versionMinor.Wert == 67))
                                return 500;
                            else
                                return 400;
                        case ConGtinProfessional_2P:
                        case ConGtinProfessional_2P_Ldv:
                        case ConGtinProfessional_2P_Ldv2:
                        case ConGtinProfessional_2P_Inv:
                            if ((versionMajor.Wert == 1) && (versionMinor.Wert >= 17))
                                return 1000;
                            else
                                return 500;
                          default:
                            break;
                    }
                }
                return 400;
            }
        }

        /// <summary>
        /// Overridable. Every known GTIN with a valid major gives 6000, and anything else gives 0.
        /// </summary>
        public virtual int StepCount
        {
            get
            {
                if ((gtin.Valid) && (versionMajor.Valid))
                {
                    switch (gtin.Text)
                    {
                        case ConGtinProfessional:
                        case ConGtinProfessionalRtc:
                        case ConGtinProfessional_2P:
                        case ConGtinProfessional_2P_Ldv:
                        case ConGtinProfessional_2P_Ldv2:
                        case ConGtinProfessional_2P_Inv:
                            return 6000;
                    }
                }
                return 0;
            }
        }

        #region Constructor

        /// <summary>
        /// Fills the static dataItemList, and the null check makes later calls do nothing. Items
        /// built with an explicit descriptor carry resource identifiers and a flag, while AddItem
        /// takes the name only. firmwareVersion, gtinInfo and mcFirmwareVersion have no backing
        /// field and are produced by GetDataItemStringObject.
        /// </summary>
        public void InitClass()
        {
            if (dataItemList == null)
            {
                Common.DataItemDiscriptor did = null;
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.AddItem("versionMinor");
                dataItemList.AddItem("versionMajor");
                dataItemList.AddItem("versionPatch");

                dataItemList.AddItem("feature");
                dataItemList.AddItem("hardwareId");
                dataItemList.AddItem("productId");
                dataItemList.AddItem("spy");
                dataItemList.AddItem("lineVoltage");
                did = new Common.DataItemDiscriptor("ipAddress", "IDS_P_Address", "IDS_C_Default", true);
                dataItemList.AddItem(did);
                dataItemList.AddItem("daylightSavingTimeEnabled");
                did = new Common.DataItemDiscriptor("firmwareVersion", "IDS_P_FirmwareVersion", "IDS_C_Default", true);
                dataItemList.AddItem(did);
                did = new Common.DataItemDiscriptor("serialNumber", "IDS_P_SerialNumber", "IDS_C_Default", true);
                dataItemList.AddItem(did);
                did = new Common.DataItemDiscriptor("daliSerialNumber", "IDS_P_DaliSerialNumber", "IDS_C_Default", true);
                dataItemList.AddItem(did);
                did = new Common.DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_Default", true);
                dataItemList.AddItem(did);
                did = new Common.DataItemDiscriptor("gtinInfo", "IDS_P_GtinInfo", "IDS_C_Default", true);
                dataItemList.AddItem(did);
                did = new Common.DataItemDiscriptor("macAddress", "IDS_P_MacAddress", "IDS_C_Default", true);
                dataItemList.list.Add(did);
                did = new Common.DataItemDiscriptor("wifiSsid", "IDS_P_WifiSsid", "IDS_C_Default", true);
                dataItemList.list.Add(did);
                did = new Common.DataItemDiscriptor("wifiKey", "IDS_P_WifiKey", "IDS_C_Default", true);
                dataItemList.list.Add(did);
                dataItemList.AddItem("mcVersionMinor");
                dataItemList.AddItem("mcVersionMajor");
                dataItemList.AddItem("mcVersionPatch");
                did = new Common.DataItemDiscriptor("mcFirmwareVersion", "IDS_P_McFirmwareVersion", "IDS_C_Default", true);
                dataItemList.AddItem(did);
            }
        }

        /// <summary>
        /// Creates each field with this element as owner and adds it to dataItems. Both
        /// constructors call this method, so none of the fields used below is null afterwards.
        /// </summary>
        public void Init()
        {
            xmlName = "DaliUnitProperties";
            name = "Properties";

            if (dataItemList == null)
            {
                InitClass();
            }
            versionMinor = new Common.ValidUInt16(new Common.DataItemDiscriptor("versionMinor"), this);
            dataItems.Add(versionMinor);
            versionMajor = new Common.ValidUInt16(new Common.DataItemDiscriptor("versionMajor"), this);
            dataItems.Add(versionMajor);
            versionPatch = new Common.ValidUInt16(new Common.DataItemDiscriptor("versionPatch"), this);
            // versionPatch is the only field given a valid default (0). As a result, a version
            // reported with only major and minor still makes VersionNumberValid true.
            versionPatch.ValidWert = 0;
            dataItems.Add(versionPatch);
            serialNumber = new Common.ValidString(new Common.DataItemDiscriptor("serialNumber"), this);
            dataItems.Add(serialNumber);
            daliSerialNumber = new Common.ValidString(new Common.DataItemDiscriptor("daliSerialNumber"), this);
            dataItems.Add(daliSerialNumber);
            feature = new Common.ValidUInt64(new Common.DataItemDiscriptor("feature"), this);
            dataItems.Add(feature);
            gtin = new Common.ValidString(new Common.DataItemDiscriptor("gtin"), this);
            dataItems.Add(gtin);
            hardwareId = new Common.ValidUInt16(new Common.DataItemDiscriptor("hardwareId"), this);
            dataItems.Add(hardwareId);
            productId = new Common.ValidUInt16(new Common.DataItemDiscriptor("productId"), this);
            dataItems.Add(productId);
            spy = new Common.ValidByte(new Common.DataItemDiscriptor("spy"), this);
            dataItems.Add(spy);
            lineVoltage = new Common.ValidBool(new Common.DataItemDiscriptor("lineVoltage"), this);
            dataItems.Add(lineVoltage);
            ipAddress = new Common.ValidString(new Common.DataItemDiscriptor("ipAddress"), this);
            dataItems.Add(ipAddress);
            macAddress = new Common.ValidString(new Common.DataItemDiscriptor("macAddress"), this);
            dataItems.Add(macAddress);
            wifiSsid = new Common.ValidString(new Common.DataItemDiscriptor("wifiSsid"), this);
            dataItems.Add(wifiSsid);
            wifiKey = new Common.ValidString(new Common.DataItemDiscriptor("wifiKey"), this);
            dataItems.Add(wifiKey);
            daylightSavingTimeEnabled = new Common.ValidBool(new Common.DataItemDiscriptor("daylightSavingTimeEnabled"), this);
            dataItems.Add(daylightSavingTimeEnabled);
            mcVersionMinor = new Common.ValidUInt16(new Common.DataItemDiscriptor("mcVersionMinor"), this);
            dataItems.Add(mcVersionMinor);
            mcVersionMajor = new Common.ValidUInt16(new Common.DataItemDiscriptor("mcVersionMajor"), this);
            dataItems.Add(mcVersionMajor);
            mcVersionPatch = new Common.ValidUInt16(new Common.DataItemDiscriptor("mcVersionPatch"), this);
            dataItems.Add(mcVersionPatch);
        }

        /// <summary>
        /// Live constructor: it ties the properties to a unit so that the spy, option and
        /// JSON-state calls can reach its ports and adapter.
        /// </summary>
        public DaliUnitProperties(DaliCommunication.DaliUnit_Base daliUnit)
        {
            this.daliUnit = daliUnit;
            Init();
        }

        /// <summary>
        /// Simulation constructor: it leaves daliUnit null and sets only GTIN and version, which is
        /// enough for the capacity properties. Example: ConGtinProfessional with 3.67 gives an
        /// EventListCount of 500.
        /// </summary>
        public DaliUnitProperties(String parGtin, UInt16 parVersionMajor, UInt16 parVersionMinor)
        {
            Init();
            SimulateDaliUnit(parGtin, parVersionMajor, parVersionMinor);
        }

        #endregion


        #region Datenaustausch


        /// <summary>
        /// When versionMajor changes on this element, a change is also raised for the derived
        /// firmwareVersion item, so anything showing the formatted version refreshes. The message
        /// is then passed to the base handler in every case.
        /// </summary>
        public override void SendMessage(Common.ChangeMessage message)
        {
            if ((message.element == this) && (message.type == Common.TypeMessage.ChangeValue))
            {
                if (message.name == "versionMajor") // set version richtig
                {
                    SendChangeMessage("firmwareVersion");
                }
            }
            base.SendMessage(message);
        }

        /// <summary>
        /// Looks in the static list first and falls back to the base class only for names not
        /// defined here.
        /// </summary>
        public override Common.DataItemDiscriptor GetDataItemDiscriptorByName(String parName)
        { //lokal da
            Common.DataItemDiscriptor result = dataItemList.GetDataItemByName(parName);
            if (result != null)
                return result;
            return base.GetDataItemDiscriptorByName(parName);
        }

        /// <summary>
        /// Adds this class's descriptors, and then the base ones, only while deep lies between 1
        /// and deepMax. Outside that range nothing is added.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, Boolean onlyDefault, int deep, int deepMax) //lokal da
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                list.AddList(dataItemList);
                base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
            }
        }

        /// <summary>
        /// Renders the items that need more than the raw value: the spy mode as text, the feature
        /// mask as hex, and the derived GTIN title and version strings. All other names go to the
        /// base class.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "spy":
                    // Any value other than 1 or 2, including 0, shows as off.
                    switch (spy.Wert)
                    {
                        case 1:
                            return (new Common.StringObject("Only Signal"));
                        case 2:
                            return (new Common.StringObject("On"));
                        default:
                            return (new Common.StringObject("Off"));
                    }
                case "feature":
                    if (feature.Valid)
                    {
                        return new Common.StringObject("0x" + feature.ToString("X8"));
                    }
                    return null;
                case "gtinInfo":
                    return (new Common.StringObject(ProductTitle));
               case "firmwareVersion":
                    // The validity passed along depends on major and minor only, so a missing
                    // patch still yields a valid string ending in "0".
                    return (new Common.StringObject(Version, versionMajor.Valid & versionMinor.Valid));
                case "mcFirmwareVersion":
                    return (new Common.StringObject(McVersion, mcVersionMajor.Valid & mcVersionMinor.Valid));
                // Without the IoT board, the MAC is derived from the serial, which must then hold
                // at least 16 hex characters. With the IoT board, the stored macAddress is shown
                // only when the unit supports the OnlyRest feature. Every other case returns null.
                case "macAddress":
                    if (daliUnit.IotBoard == false)
                    {
                        if (serialNumber.Valid)
                        {
                            StringBuilder sb = new StringBuilder();
                            // Reads the serial's bytes from the end backwards and clears the
                            // lowest bit of the first MAC byte. Example: serial "0011223344556677"
                            // gives "76:66:55:44:33:22". The serial's first two bytes are not
                            // used.
                            byte firstMac = (byte)Common.StringUtil.HexStringToUInt32(serialNumber.Text.Substring(14, 2));
                            firstMac &= 0xfe;
                            sb.Append(firstMac.ToString("X2"));
                            sb.Append(":");
                            sb.Append(serialNumber.Text.Substring(12, 2));
                            sb.Append(":");
                            sb.Append(serialNumber.Text.Substring(10, 2));
                            sb.Append(":");
                            sb.Append(serialNumber.Text.Substring(8, 2));
                            sb.Append(":");
                            sb.Append(serialNumber.Text.Substring(6, 2));
                            sb.Append(":");
                            sb.Append(serialNumber.Text.Substring(4, 2));
                            return (new Common.StringObject(sb.ToString()));
                        }
                    }
                    else
                    {
                        if (daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.OnlyRest))
                        {
                            return macAddress.ToStringObject(); 
                        }
                    }
                    return null;
                // featureText returns null here and is not passed on to the base class.
                case "featureText":
                    return null;
            }
            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// Marks GTIN and version as valid, as if a unit had reported them. All other fields stay
        /// as Init left them.
        /// </summary>
        public void SimulateDaliUnit(String parGtin, UInt16 parVersionMajor, UInt16 parVersionMinor)
        {
            gtin.ValidText =  parGtin;
            versionMajor.ValidWert = parVersionMajor;
            versionMinor.ValidWert = parVersionMinor;
        }
       
        #endregion

        #region Spy

        /// <summary>
        /// With OnlyRest, the state is set locally and the port container is asked to push it.
        /// Otherwise a spy event is sent on port 0, and spy is left unchanged here;
        /// SetReceiveDaliEvent sets it when a SpyOn event is received. Returns false when there is
        /// no unit or no port 0, and otherwise returns the send result.
        /// </summary>
        public bool SpyOn()
        {
            if (daliUnit != null)
            {
                if (daliUnit.OnlyRest)
                {
                    spy.ValidWert = 2;
                    daliUnit.daliPortContainer.RestSpyUpdateState();
                    return true;
                }
                else 
                {
                    DaliPort port = (DaliPort)daliUnit.daliPortContainer.GetElement(0);
                    if (port != null)
                    {
                        DaliEvent de = new DaliEvent((DaliCommunication.TypeDaliEventType)0x47);
                        return (port.SendDaliEvent(de, null));
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as SpyOn, for mode 1 with its own event code.
        /// </summary>
        public bool SpyOnlySignal()
        {
            if (daliUnit != null)
            {
                if (daliUnit.OnlyRest)
                {
                    spy.ValidWert = 1;
                    daliUnit.daliPortContainer.RestSpyUpdateState();
                    return true;
                }
                else
                {
                    DaliPort port = (DaliPort)daliUnit.daliPortContainer.GetElement(0);
                    if (port != null)
                    {
                        DaliEvent de = new DaliEvent((DaliCommunication.TypeDaliEventType)0x49);
                        return (port.SendDaliEvent(de, null));
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Same flow as SpyOn, for mode 0 with its own event code.
        /// </summary>
        public bool SpyOff()
        {
            if (daliUnit != null)
            {
                if (daliUnit.OnlyRest)
                {
                    spy.ValidWert = 0;
                    daliUnit.daliPortContainer.RestSpyUpdateState();
                    return true;
                }
                else
                {
                    DaliPort port = (DaliPort)daliUnit.daliPortContainer.GetElement(0);

                    if (port != null)
                    {
                        DaliEvent de = new DaliEvent((DaliCommunication.TypeDaliEventType)0x48);
                        return (port.SendDaliEvent(de, null));
                    }

                }
            }
            return false;
        }


        /// <summary>
        /// Maps 0, 1 and 2 to the matching spy method. Any other value is ignored, and the result
        /// of the call is discarded.
        /// </summary>
        public void SetSpyMode(byte parMode)
        {
            switch (parMode)
            {
                case 0:
                    SpyOff();
                    break;
                case 1:
                    SpyOnlySignal();
                    break;
                case 2:
                    SpyOn();
                    break;
            }
        }

        #endregion

        #region Daylight Saving Time

        /// <summary>
        /// Sends parameter option 13 with an inverted flag: enabling writes 0 and disabling writes
        /// 1. The reply goes to DlgDaylightSavingTimeResult, which updates
        /// daylightSavingTimeEnabled. Nothing is sent without a unit and an adapter.
        /// </summary>
        public bool SetDaylightSavingTime(bool parEnable)
        {
            if ((daliUnit != null) && (daliUnit.adapter != null))
            {
                byte[] data = new byte[1];
                if (parEnable == true)
                    data[0] = 0;
                else
                    data[0] = 1;
                byte[] buffer = Adapter.Adapter_Base.HelperSetParameterOption(13, data);
                daliUnit.adapter.OptionSendBuffered(buffer, DlgDaylightSavingTimeResult, null);
            }
		    return false;
	    }

        /// <summary>
        /// Reads option 13 from a reply with the same inverted encoding: 1 means disabled and any
        /// other value means enabled. When HelperGetParameterOption returns null, the field is
        /// cleared. The query sent by GoOnline also ends up here.
        /// </summary>
        private void DlgDaylightSavingTimeResult(byte[] data, object tag, bool timeOut)
        {
            byte[] IoT_IpList = Adapter.Adapter_Base.HelperGetParameterOption(13, data);
            if (IoT_IpList != null)
            {
                if (IoT_IpList[0] == 1)
                {
                    daylightSavingTimeEnabled.ValidWert = false;
                }
                else
                {
                    daylightSavingTimeEnabled.ValidWert = true;
                }
            }
            else
            {
                daylightSavingTimeEnabled.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Queues two option queries, option 2 for the IP address and option 13 for daylight saving
        /// time, each with its own result callback. Does nothing without a unit and an adapter.
        /// </summary>
        public void GoOnline()
        {
            byte[] buffer = null;
            if ((daliUnit != null) && (daliUnit.adapter != null))
            {
                buffer = Adapter.Adapter_Base.HelperQueryParameterOption(02);
                daliUnit.adapter.OptionSendBuffered(buffer, DlgIpAddressResult, null);

                buffer = Adapter.Adapter_Base.HelperQueryParameterOption(13);
                daliUnit.adapter.OptionSendBuffered(buffer, DlgDaylightSavingTimeResult, null);
            }
        }

        /// <summary>
        /// Formats the first four bytes of option 2 as a dotted decimal address. When no option
        /// data is found, ipAddress is left unchanged, unlike the daylight saving callback, which
        /// clears its field.
        /// </summary>
        private void DlgIpAddressResult(byte[] data, object tag, bool timeOut)
        {
            byte[] ip = Adapter.Adapter_Base.HelperGetParameterOption(02, data);
            if (ip != null)
            {
                ipAddress.ValidText = 
                    ip[0].ToString() + "." +
                    ip[1].ToString() + "." +
                    ip[2].ToString() + "." +
                    ip[3].ToString();
            }
        }


        /// <summary>
        /// Only line voltage is cleared; the identity and version values stay available while
        /// offline.
        /// </summary>
        public void GoOffline()
        {
            lineVoltage.Clear();
        }

        /// <summary>
        /// Decodes one DaliEvent into the fields, and the event type decides how b0, b1, b2,
        /// bitSize and the 32-bit time are combined. Any exception is swallowed by the outer catch,
        /// so fields updated before the failure keep their new values.
        /// </summary>
        public void SetReceiveDaliEvent(DaliEvent daliEvent)
        {
            try
            {
                String s = "";
                UInt32 tmp1;
                UInt64 tmp2;
                UInt32 tmp3;
                UInt64 tmp4;
                TypeDaliEventType type = daliEvent.type;
                switch (type)
                {
                    case TypeDaliEventType.SpyOn:
                        spy.ValidWert = 2;
                        break;
                    case TypeDaliEventType.SpyOnlySignal:
                        spy.ValidWert = 1;
                        break;
                    case TypeDaliEventType.SpyOff:
                        spy.ValidWert = 0;
                        break;
                    case DaliCommunication.TypeDaliEventType.LineVoltageOn:
                        lineVoltage.ValidWert = true;
                        break;
                    case DaliCommunication.TypeDaliEventType.LineVoltageOff:
                        lineVoltage.ValidWert = false;
                        break;
                    case TypeDaliEventType.Version:
                        {
                            // Resetting these first leaves hardwareId and productId at 0 when the
                            // event carries 0 for them, because they are made valid only for
                            // non-zero values.
                            versionMinor.Wert = 0;
                            versionMajor.Wert = 0;
                            hardwareId.Wert = 0;
                            productId.Wert = 0;
                            // Minor is b0 plus b1 shifted up by 8, and major is b2 plus bitSize
                            // shifted up by 8. Example: b0 = 67, b1 = 0, b2 = 3 and bitSize = 0
                            // give version 3.67.
                            versionMinor.ValidWert = (UInt16)(daliEvent.b0 + (daliEvent.b1 << 8));
                            versionMajor.ValidWert = (UInt16)(daliEvent.b2 + (daliEvent.bitSize << 8));
                            try
                            {
                                // hardwareId is the sum of the two low bytes of time, and
                                // productId below is the sum of the two high bytes. Example: time
                                // 0x00020003 gives hardwareId 3 and productId 2.
                                tmp1 = ((daliEvent.time & 0xff) + ((daliEvent.time & 0xff00) >> 8));
                                if (tmp1 != 0)
                                {
                                    hardwareId.ValidWert = (UInt16)tmp1;
                                }
                            }
                            catch { }
                            try
                            {
                                tmp1 = ((daliEvent.time & 0xff0000) >> 16) + ((daliEvent.time & 0xff000000) >> 24);
                                if (tmp1 != 0)
                                {
                                    productId.ValidWert = (UInt16)tmp1;
                                }
                            }
                            catch { }
                        }
                        break;
                    case TypeDaliEventType.Serial:
                        {
                            // Builds a 16-digit hex string from the four time bytes (high to low),
                            // then bitSize, b2, b1 and b0. It is valid only if at least one byte
                            // is neither 0x00 nor 0xFF.
                            bool valid = false;
                            s = s + FormatByte((byte)((daliEvent.time & 0xff000000) >> 24), ref valid);
                            s = s + FormatByte((byte)((daliEvent.time & 0xff0000) >> 16), ref valid);
                            s = s + FormatByte((byte)((daliEvent.time & 0xff00) >> 8), ref valid);
                            s = s + FormatByte((byte)((daliEvent.time & 0xff) >> 0), ref valid);
                            s = s + FormatByte(daliEvent.bitSize, ref valid);
                            s = s + FormatByte(daliEvent.b2, ref valid);
                            s = s + FormatByte(daliEvent.b1, ref valid);
                            s = s + FormatByte(daliEvent.b0, ref valid);
                            serialNumber.Text = s;
                            serialNumber.Valid = valid;
                        }
                        break;
                    // Forms a 48-bit number, with b0, b1, b2 and bitSize as the low 32 bits and
                    // the low 16 bits of time above them. It is stored as decimal text so it can
                    // be matched against the GTIN constants. Example: time 1 with all four bytes 0
                    // gives "4294967296".
                    case TypeDaliEventType.Gtin:
                        tmp2 = 0;
                        tmp3 = 0;
                        tmp3 = daliEvent.b0;
                        tmp3 |= ((UInt32)daliEvent.b1) << 8;
                        tmp3 |= ((UInt32)daliEvent.b2) << 16;
                        tmp3 |= ((UInt32)daliEvent.bitSize) << 24;
                        tmp2 = (UInt64)daliEvent.time & 0xffff;
                        tmp2 <<= 32;
                        tmp2 |= tmp3;
                        gtin.ValidText = tmp2.ToString();
                        break;
                    // Builds the 64-bit mask with time as the high 32 bits and bitSize, b2, b1, b0
                    // as the low 32. The mask is then passed to the DaliUnitContainer, found by
                    // XML name, together with this unit.
                    case TypeDaliEventType.Feature:
                        {
                            tmp4 = daliEvent.time;
                            tmp4 <<= 32;
                            tmp4 |= (UInt64)daliEvent.bitSize << 24;
                            tmp4 |= (UInt64)daliEvent.b2 << 16;
                            tmp4 |= (UInt64)daliEvent.b1 << 8;
                            tmp4 |= daliEvent.b0;
                            feature.ValidWert = tmp4;
                            if (daliUnit != null)
                            {
                                var commonContainer = daliUnit.UserGetElementByXmlName("DaliUnitContainer") as DaliUnitContainer;
                                if (commonContainer != null)
                                    commonContainer.UpdateFeature(daliUnit, tmp4);
                            }
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the byte as two hex digits and sets valid once any byte is neither 0x00 nor
        /// 0xFF. It never resets valid, so the caller must start it as false.
        /// </summary>
        private String FormatByte(byte val, ref bool valid)
        {
            valid |= ((val != 0) && (val != 0xff));
            return (val.ToString("X2"));
        }

        public void SetVersionFromString(string parVersionString)
        {
            versionMajor.Clear();
            versionMinor.Clear();
            versionPatch.Clear();

            if (parVersionString != null)
            {
                string[] strings = parVersionString.Split('.');
                if (strings.Length == 3)
                {
                    versionMajor.ValidWert = Common.StringUtil.StringToByte(strings[0]);
                    versionMinor.ValidWert = Common.StringUtil.StringToByte(strings[1]);
                    versionPatch.ValidWert = Common.StringUtil.StringToByte(strings[2]);
                }
                else
                {
                    if (strings.Length == 4)
                    {
                        versionMajor.ValidWert = Common.StringUtil.StringToByte(strings[1]);
                        versionMinor.ValidWert = Common.StringUtil.StringToByte(strings[2]);
                        versionPatch.ValidWert = Common.StringUtil.StringToByte(strings[3]);
                    }
                }
            }
        }

        /// <summary>
        /// The enum values are not bit positions; IfFeatureEnabled maps each one to its bit.
        /// </summary>
        public enum TypeFeatureEnabled
        {
            Nothing = 0,
            ApiCloud = 1,
            EmergencyLight = 2,
            RemoteAccess = 3,
            Biolux = 4,
        }

        /// <summary>
        /// Tests a single bit of the feature mask: bit 0, 1, 2 or 24. Returns false when the mask
        /// is not valid, or for Nothing. Example: mask 0x01000001 enables only ApiCloud and Biolux.
        /// </summary>
        public bool IfFeatureEnabled(TypeFeatureEnabled parFeature)
        {
            if (feature.Valid)
            {
                Byte bit = 0;
                switch (parFeature)
                {
                    case TypeFeatureEnabled.ApiCloud:
                        bit = 0;
                        break;
                    case TypeFeatureEnabled.EmergencyLight:
                        bit = 1;
                        break;
                    case TypeFeatureEnabled.RemoteAccess:
                        bit = 2;
                        break;
                    case TypeFeatureEnabled.Biolux:
                        bit = 24;
                        break;
                    default:
                        return false;
                }
                if ((feature.Wert & (((UInt64)1) << bit)) != 0)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Fills the identity fields from a device-info JSON object, with hardwareId and productId
        /// set to fixed values rather than read from the JSON. MAC, Wi-Fi SSID and Wi-Fi key are
        /// cleared when their property is null or empty. gtin and both serials take whatever
        /// GetPropertyString returns.
        /// </summary>
        public void HelperSetDeviceInfoByJson(Common.JsonItem parJsonItem)
        {
            if (parJsonItem != null)
            {
                hardwareId.ValidWert = 20;
                productId.ValidWert = 2;
                gtin.ValidText = parJsonItem.GetPropertyString("gtin");
                serialNumber.ValidText = parJsonItem.GetPropertyString("serial");
                daliSerialNumber.ValidText = parJsonItem.GetPropertyString("daliSerial");
                string str = parJsonItem.GetPropertyString("macAddress");
                if (!String.IsNullOrEmpty(str))
                    macAddress.ValidText = str;
                else
                    macAddress.Clear();
                str = parJsonItem.GetPropertyString("wifissid");
                if (!String.IsNullOrEmpty(str))
                    wifiSsid.ValidText = str;
                else
                    wifiSsid.Clear();
                str = parJsonItem.GetPropertyString("wifikey");
                if (!String.IsNullOrEmpty(str))
                    wifiKey.ValidText = str;
                else
                    wifiKey.Clear();
                // deviceVersion goes through SetVersionFromString, so a string with the wrong
                // number of parts leaves the version invalid.
                str = parJsonItem.GetPropertyString("deviceVersion");
                SetVersionFromString(str);

                // The second version is cleared before parsing, so a missing or short
                // daliFwVersion leaves it invalid. At least three dot-separated parts are needed.
                // Major and minor are set only when StringToByte succeeds, and patch takes the
                // integer value cut to 16 bits, so bit 15 can reach the flag that McVersion marks.
                mcVersionMinor.Clear();
                mcVersionMajor.Clear();
                mcVersionPatch.Clear();
                str = parJsonItem.GetPropertyString("daliFwVersion");
                if (str != null)
                {
                    var mcVersionStr = str.Split('.');
                    if ((mcVersionStr != null) && (mcVersionStr.Length >= 3))
                    {
                        Byte value = 0;
                        if (Common.StringUtil.StringToByte(mcVersionStr[0], ref value))
                            mcVersionMajor.ValidWert = value;
                        if (Common.StringUtil.StringToByte(mcVersionStr[1], ref value))
                            mcVersionMinor.ValidWert = value;
                        mcVersionPatch.ValidWert = (UInt16)Common.StringUtil.StringToInt(mcVersionStr[2]);
                    }
                }
            }
        }

        /// <summary>
        /// Applies a device-state JSON object. Any reply counts as line voltage present, ports 0
        /// and 1 take the portA and portB strings, and for extended units the running and
        /// plug-and-play flags are copied. daliUnit must be set. With parFlagOnlyUpdate, the
        /// configuration info is left alone unless plug-and-play mode is on.
        /// </summary>
        public void HelperSetDeviceStateByJson(Common.JsonItem parJsonItem, bool parFlagOnlyUpdate)
        {
            if (parJsonItem != null)
            {
                lineVoltage.ValidWert = true;

                String str;
                DaliPort port;


                port = daliUnit.daliPortContainer.GetElement(0) as DaliPort;
                if (port != null)
                {
                    str = parJsonItem.GetPropertyString("portA");
                    port.SetStateByJsonString(str);
                }


                port = daliUnit.daliPortContainer.GetElement(1) as DaliPort;
                if (port != null)
                {
                    str = parJsonItem.GetPropertyString("portB");
                    port.SetStateByJsonString(str);
                }


                DaliUnit_BaseExtended daliUnitEx = daliUnit as DaliUnit_BaseExtended;
                if (daliUnitEx != null)
                {
                    Boolean flag;

                    flag = parJsonItem.GetPropertyBool("running", false);
                    // Written only when the flag is invalid or different, so an unchanged flag is
                    // not set again.
                    if ((!daliUnitEx.configurationBinary.play.Valid) || (daliUnitEx.configurationBinary.play.Wert != flag))
                    {
                        daliUnitEx.configurationBinary.play.ValidWert = flag;
                    }

                    flag = parJsonItem.GetPropertyBool("plugAndPlayMode", false);
                    if ((!daliUnitEx.configurationBinary.plugPlayMode.Valid) || (daliUnitEx.configurationBinary.plugPlayMode.Wert != flag))
                    {
                        daliUnitEx.configurationBinary.plugPlayMode.ValidWert = flag;
                    }
                }

                {
                    // Compared against Wert only, and a missing feature property reads as 0.
                    UInt64 tmpFeature = (UInt64)parJsonItem.GetPropertyInt("feature", 0);
                    if (feature.Wert != tmpFeature)
                    {
                        feature.ValidWert = tmpFeature;
                    }
                }

                Bralatix.ConfigurationInfo configinfo = null;

                // Rebuilds the configuration info on a full update or in plug-and-play mode. First
                // every ConfigurationInfo child is destroyed, looping until the lookup finds none.
                if ((!parFlagOnlyUpdate) || ((daliUnitEx != null) && daliUnitEx.configurationBinary.plugPlayMode.Wert))
                {
                    while (true)
                    {
                        configinfo = daliUnit.GetElementByXmlName("ConfigurationInfo") as Bralatix.ConfigurationInfo;
                        if (configinfo == null)
                            break;
                        configinfo.Destroy();
                    }
                    // A new ConfigurationInfo is added only for an extended unit outside
                    // plug-and-play mode, so in that mode the unit ends up with none. Upload date
                    // and time are joined with a space and set only when both are present.
                    if ((daliUnitEx != null) && (daliUnitEx.configurationBinary.plugPlayMode.Wert == false))
                    {
                        configinfo = new Bralatix.ConfigurationInfo();
                        configinfo.guid.ValidText = parJsonItem.GetPropertyString("applicationGuid");
                        configinfo.configName.ValidText = parJsonItem.GetPropertyString("configName");
                        configinfo.creator.ValidText = parJsonItem.GetPropertyString("creator");
                        var tmpStr1 = parJsonItem.GetPropertyString("dateUpload");
                        var tmpStr2 = parJsonItem.GetPropertyString("timeUpload");
                        if ((!String.IsNullOrEmpty(tmpStr1)) && (!String.IsNullOrEmpty(tmpStr2)))
                            configinfo.timeUpload.ValidText = tmpStr1 + " " + tmpStr2;
                        daliUnit.Add(configinfo);
                    }
                }
            }
        }



    }
}
