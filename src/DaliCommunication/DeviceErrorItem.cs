/*
 * Describes one error, warning or info message from a device search or a configuration upload as a
 * data element with validity-tracked fields. A static descriptor list is built once by Init, and
 * the constructor looks up each field's descriptor in it, so Init must finish before any fields
 * exist. SetData_DeviceSearch and SetData_Upload translate a numeric message id and positional
 * integer parameters into the error type, the device location (class, port, short address,
 * instance) and a readable comment. GetDataItemStringObject formats port and short address for
 * display. For the "titel" item it walks up to the enclosing DeviceErrorContainer's DALI unit and
 * picks the device container that matches deviceClass.
 */
namespace DaliCommunication
{
    using Common;

    public class DeviceErrorItem : Common.ElementDataItems
    {
        /// <summary>
        /// Holds one of the ErrorConstants.ErrorType_* values (0 to 3), always written through
        /// HelperSetType.
        /// </summary>
        public ValidByte errorType;
        /// <summary>
        /// Holds one of the ErrorConstants.DeviceClass_* values. In GetDataItemStringObject it
        /// decides which container of the DALI unit is searched for the "titel" text.
        /// </summary>
        public ValidByte deviceClass;
        /// <summary>
        /// Port, short address and instance are only set, and so only Valid, when the reporting
        /// call passes non-negative values for them. Otherwise they stay invalid, and the port and
        /// short address items format as null.
        /// </summary>
        public ValidByte port;
        public ValidByte shortAddress;
        public ValidByte instance;
        public ValidString deviceGuid;
        /// <summary>
        /// Readable description chosen from the message id by SetData_DeviceSearch or
        /// SetData_Upload. Unknown ids leave it unset.
        /// </summary>
        public ValidString comment;

        /// <summary>
        /// One descriptor list shared by all instances. It is null until Init runs, and afterwards
        /// every instance's fields point at descriptors taken from it by name.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Finds the enclosing DeviceErrorContainer by its XML name and returns its DALI unit. It
        /// returns null when there is no such container, and then the "titel" lookup gives no text.
        /// </summary>
        public DaliUnit_BaseExtended PropDaliUnit
        {
            get
            {
                DeviceErrorContainer DeviceErrorContainer = this.UserGetElementByXmlName("DeviceErrorContainer") as DeviceErrorContainer;
                if (DeviceErrorContainer != null)
                {
                    return DeviceErrorContainer.PropDaliUnit;
                }

                return null;
            }
        }

        /// <summary>
        /// Builds the shared descriptor list on the first call only. Later calls find the list
        /// non-null and do nothing, so the descriptors are never duplicated.
        /// </summary>
        public static void Init()
        {
            if ((dataItemList == null))
            {
                dataItemList = new DataItemDiscriptorList();
                DataItemDiscriptor dataItemDiscriptor;

                // type
                dataItemDiscriptor = new DataItemDiscriptor("errorType", "Type", "IDS_C_Default", Common.TypeTranslation.ByList);
                // The list editor maps the stored byte to text: 0 Unknown, 1 Error, 2 Warning, 3
                // Info. These numbers match ErrorConstants.ErrorType_*, which HelperSetType
                // writes.
                DataItemEditor_ListToByte editorType = new DataItemEditor_ListToByte();
                editorType.AddItem(0, "Unknown");
                editorType.AddItem(1, "Error");
                editorType.AddItem(2, "Warning");
                editorType.AddItem(3, "Info");
                dataItemDiscriptor.DataItemEditor = editorType;
                dataItemList.AddItem(dataItemDiscriptor);

                // device class
                dataItemDiscriptor = new DataItemDiscriptor("deviceClass", "Device class", "IDS_C_Default", Common.TypeTranslation.ByList);
                // The stored class byte maps to text here: 0 Unknown, 1 ECG, 2 SYROVIO Input, 3
                // DALI 2 Input. These numbers match ErrorConstants.DeviceClass_*, which the
                // "titel" switch uses.
                DataItemEditor_ListToByte editorDeviceClass = new DataItemEditor_ListToByte();
                editorDeviceClass.AddItem(0, "Unknown");
                editorDeviceClass.AddItem(1, "ECG");
                editorDeviceClass.AddItem(2, "SYROVIO Input");
                editorDeviceClass.AddItem(3, "DALI 2 Input");
                dataItemDiscriptor.DataItemEditor = editorDeviceClass;
                dataItemList.AddItem(dataItemDiscriptor);

                // port
                dataItemList.AddItem(new DataItemDiscriptor("port", "IDS_Port", "IDS_C_Default", true));

                // short address
                dataItemList.AddItem(new DataItemDiscriptor("shortAddress", "IDS_Shortaddress", "IDS_C_Default", true));

                // instance
                dataItemList.AddItem(new DataItemDiscriptor("instance", "IDS_P_Instance", "IDS_C_Default", true));

                // device guid
                dataItemList.AddItem(new DataItemDiscriptor("deviceGuid", "IDS_P_ValidGuid", "IDS_C_Default", true));

                // comment
                dataItemDiscriptor = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
                dataItemList.AddItem(dataItemDiscriptor);
            }
        }

        /// <summary>
        /// Builds the descriptor list on first use, because every field below gets its descriptor
        /// from dataItemList.GetDataItemByName. Each field is then added to dataItems, which is how
        /// the base element finds and handles them.
        /// </summary>
        public DeviceErrorItem()
        {
            if ((dataItemList == null))
            {
                Init();
            }

            this.xmlName = "DeviceErrorItem";
            this.name = "DeviceErrorItem";

            this.errorType = new ValidByte(dataItemList.GetDataItemByName("errorType"), this);
            this.dataItems.Add(this.errorType);

            this.deviceClass = new ValidByte(dataItemList.GetDataItemByName("deviceClass"), this);
            this.dataItems.Add(this.deviceClass);

            this.port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            this.dataItems.Add(this.port);

            this.shortAddress = new ValidByte(dataItemList.GetDataItemByName("shortAddress"), this);
            this.dataItems.Add(this.shortAddress);

            this.instance = new ValidByte(dataItemList.GetDataItemByName("instance"), this);
            this.dataItems.Add(this.instance);

            this.comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
            this.dataItems.Add(this.comment);
        }

        /// <summary>
        /// Adds this type's descriptors only when deep is between 1 and deepMax. With onlyDefault
        /// it adds just three of them (errorType, deviceGuid, comment); otherwise it adds the whole
        /// list. The base call runs every time, so with deep 0 only the base contributes.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("errorType"));
                    list.AddItem(dataItemList.GetDataItemByName("deviceGuid"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            // Runs outside the depth check, so base descriptors are added at any depth.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Returns display text for a few items and leaves the rest to the base class. Port and
        /// shortAddress are formatted only when Valid. "titel" becomes the text of the matching
        /// device. When a value is invalid or the lookup fails, the case breaks out and the method
        /// returns null rather than falling back to the base class.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(DataItemDiscriptor parDiscriptor)
        {
            switch (parDiscriptor.Name)
            {
                case "port":
                    if (this.port.Valid)
                    {
                        // DaliHelper.PortToString turns the stored port number into the text shown
                        // to the user.
                        return new StringObject(DaliHelper.PortToString(this.port.Wert));
                    }

                    break;
                case "shortAddress":
                    if (this.shortAddress.Valid)
                    {
                        // When the "startWithOne" option is on, addresses are shown one-based. A
                        // stored address of 0 displays as "1", and 63 displays as "64".
                        if (Common.Options.GetOptionBool("startWithOne"))
                        {
                            // The sum is computed as an int, so a stored 255 displays as "256"
                            // instead of wrapping.
                            int temp = shortAddress.Wert + 1;
                            return new StringObject(temp.ToString());
                        }
                        else
                        {
                            return new StringObject(shortAddress.Wert.ToString());
                        }
                    }

                    break;
                // Needs both port and short address to find a device. If the DALI unit cannot be
                // found, or the class matches none of the three constants (for example
                // DeviceClass_Nothing), element stays null and the method returns null.
                case "titel":
                    if (this.port.Valid && this.shortAddress.Valid)
                    {
                        DaliUnit_BaseExtended daliUnit = this.PropDaliUnit;
                        if (daliUnit != null)
                        {
                            Element element = null;
                            // Each device class has its own container in the DALI unit, and each
                            // is searched by the same port and short address pair.
                            switch (this.deviceClass.Wert)
                            {
                                case ErrorConstants.DeviceClass_Ballast:
                                    element = daliUnit.controlGearContainer.GetDevice(this.port.Wert, this.shortAddress.Wert);
                                    break;
                                case ErrorConstants.DeviceClass_SyrovioInputDevice:
                                    element = daliUnit.inputDeviceContainer.GetDevice(this.port.Wert, this.shortAddress.Wert);
                                    break;
                                case ErrorConstants.DeviceClass_IecInputDevice:
                                    element = daliUnit.controlDeviceContainer.GetDevice(this.port.Wert, this.shortAddress.Wert);
                                    break;
                            }

                            if (element != null)
                            {
                                // The device's ToString result becomes the title text.
                                return new StringObject(element.ToString());
                            }
                        }
                    }

                    break;
                default:
                    return base.GetDataItemStringObject(parDiscriptor);
            }

            // Reached only from the port, shortAddress and "titel" cases when their data is
            // invalid or no device was found.
            return null;
        }

        /// <summary>
        /// Sets the type first, then the location, then the comment. Ids 1001, 1002, 1003 and 1006
        /// carry only the device class and port. Ids 1004, 1005, 1007 and 1100 also carry a short
        /// address in parParam_0. Fields are written only when every value they need is
        /// non-negative, so -1 marks a missing value. Any other id leaves location and comment
        /// unset, but the type is still set.
        /// </summary>
        public void SetData_DeviceSearch(string parType, int parId, int parDeviceClass, int parPort, int parParam_0, int parParam_1)
        {
            this.HelperSetType(parType);
            switch (parId)
            {
                case 1001: // addressing not possible
                case 1002: // addressing abort
                case 1003: // too many devices
                case 1006: // multi random addressing not possible
                    if (parDeviceClass >= 0
                            && parPort >= 0)
                    {
                        // The casts to byte keep only the low eight bits of the int.
                        this.deviceClass.ValidWert = (byte)parDeviceClass;
                        this.port.ValidWert = (byte)parPort;
                    }
                    break;
                case 1004: // remove multi short address
                case 1005: // multi addressing not possible
                case 1007: // missing short address, parParam_0 is Address
                case 1100: // invalid data
                    if (parDeviceClass >= 0
                            && parPort >= 0
                            && parParam_0 >= 0)
                    {
                        this.deviceClass.ValidWert = (byte)parDeviceClass;
                        this.port.ValidWert = (byte)parPort;
                        this.shortAddress.ValidWert = (byte)parParam_0;
                    }

                    break;
            }

            // A second switch on the same id chooses the comment independently of the location
            // step, so the comment is set even when the location values were negative.
            switch (parId)
            {
                case 1001:
                    this.comment.ValidText = "Repeat addressing";
                    break;
                case 1002:
                    this.comment.ValidText = "Abort addressing";
                    break;
                case 1003:
                    this.comment.ValidText = "More than 64 devices";
                    break;
                case 1004:
                    this.comment.ValidText = "Remove multi short address";
                    break;
                case 1005:
                    this.comment.ValidText = "Multi addressing";
                    break;
                case 1006:
                    this.comment.ValidText = "Multi random addressing";
                    break;
                case 1007:
                    this.comment.ValidText = "Missing device";
                    break;
                case 1100:
                    // For id 1100, parParam_1 names the property that was read. For example, 2
                    // (ScanDeviceData.Gtin) gives "Invalid DALI replay for GTIN".
                    this.comment.ValidText = "Invalid DALI replay for " + this.HelperGetInfoText_DeviceSearch(parParam_1);
                    break;
            }
        }

        /// <summary>
        /// Maps a ScanDeviceData number to a label. Several numbers share one label: both serial
        /// forms give "SerialNumber", the Part 251 and Part 252 sub-items give their group's label,
        /// and DeviceType, DeviceTypeLed, DeviceTypeColour and both DeviceType ranges give "Device
        /// Type". Any number not in the switch, such as 0 or 33 to 39, gives "Unknown".
        /// </summary>
        private string HelperGetInfoText_DeviceSearch(int parPropertyId)
        {
            switch (parPropertyId)
            {
                case (int)ScanDeviceData.DaliVersion:
                    return "DALI Version";
                case (int)ScanDeviceData.Gtin:
                    return "GTIN";
                case (int)ScanDeviceData.Serial:
                case (int)ScanDeviceData.Serial4Byte:
                    return "SerialNumber";
                case (int)ScanDeviceData.FirmwareVersion:
                    return "Firmware Version";
                case (int)ScanDeviceData.DeviceIndex:
                    return "Device Index";
                case (int)ScanDeviceData.DeviceCount:
                    return "Device Count";
                case (int)ScanDeviceData.DeviceCountIndex:
                    return "Device Count/Index";
                case (int)ScanDeviceData.DeviceType:
                case (int)ScanDeviceData.DeviceTypeLed:
                case (int)ScanDeviceData.DeviceTypeColour:
                    return "Device Type";
                case (int)ScanDeviceData.DeviceTypeColourProperties:
                    return "Colour Properties";
                case (int)ScanDeviceData.DeviceTypeP251:
                case (int)ScanDeviceData.DeviceTypeP251_OemGtin:
                case (int)ScanDeviceData.DeviceTypeP251_NominalInputPower:
                case (int)ScanDeviceData.DeviceTypeP251_ColourRenderingIndex:
                case (int)ScanDeviceData.DeviceTypeP251_ColourTemperature:
                case (int)ScanDeviceData.DeviceTypeP251_LuminaireIdentification:
                    return "Part 251 Memory Banks";
                case (int)ScanDeviceData.DeviceTypeP252:
                case (int)ScanDeviceData.DeviceTypeP252_Bank203:
                case (int)ScanDeviceData.DeviceTypeP252_Bank204:
                case (int)ScanDeviceData.DeviceTypeP252_DriverEnergyConsumptionScale:
                case (int)ScanDeviceData.DeviceTypeP252_DriverInputPowerScale:
                case (int)ScanDeviceData.DeviceTypeP252_DriverApparentEnergyConsumptionScale:
                case (int)ScanDeviceData.DeviceTypeP252_DriverInputApparentPowerScale:
                case (int)ScanDeviceData.DeviceTypeP252_LoadEnergyConsumptionScale:
                case (int)ScanDeviceData.DeviceTypeP252_LoadOutputPowerScale:
                    return "Part 252 Memory Banks";
                case (int)ScanDeviceData.DeviceTypeP253:
                    return "Part 253 Memory Banks";
                case (int)ScanDeviceData.LevelPhysMin:
                    return "Physical Min Level";
                case (int)ScanDeviceData.ChannelSize:
                    return "Channel Size";
                case (int)ScanDeviceData.ConfigurationFeature:
                    return "Configuration Feature";
                case (int)ScanDeviceData.ConfigurationId:
                    return "Configuration Value";
                case (int)ScanDeviceData.InstanceSize:
                    return "Instance Size";
                case (int)ScanDeviceData.DeviceType_0_15:
                case (int)ScanDeviceData.DeviceType_16_31:
                    return "Device Type";
                case (int)ScanDeviceData.P301_tShortMin_0_15:
                case (int)ScanDeviceData.P301_tShortMin_16_31:
                case (int)ScanDeviceData.P301_tDoubleMin_0_15:
                case (int)ScanDeviceData.P301_tDoubleMin_16_31:
                    return "Part 301 Properties";
            }

            return "Unknown";
        }

        /// <summary>
        /// Ids 1200 and 1201 both place the device using the class, the port and the short address
        /// from parParam_0. These three must all be non-negative, or none of the location fields is
        /// set. The instance from parParam_2 is added only when it is also non-negative. For 1200,
        /// parParam_1 names the rejected setting; for example, 19 (ConfigData.LevelMax) gives
        /// "Wrong parameter value in the device - Max Level".
        /// </summary>
        public void SetData_Upload(string parType, int parId, int parDeviceClass, int parPort, int parParam_0, int parParam_1, int parParam_2)
        {
            this.HelperSetType(parType);
            if (parId == 1200 || parId == 1201) // invalid data, device not exist
            {
                if (parDeviceClass >= 0
                    && parPort >= 0
                    && parParam_0 >= 0)
                {
                    this.deviceClass.ValidWert = (byte)parDeviceClass;
                    this.port.ValidWert = (byte)parPort;
                    this.shortAddress.ValidWert = (byte)parParam_0;  // parParam_0 is Address
                    // A negative parParam_2 leaves the instance invalid while the other location
                    // fields stay set.
                    if (parParam_2 >= 0)
                    {
                        this.instance.ValidWert = (byte)parParam_2;
                    }
                }
            }

            // Other ids set only the type: there is no location and no comment.
            switch (parId)
            {
                case 1200:
                    this.comment.ValidText = "Wrong parameter value in the device - " + this.HelperGetInfoText_Upload(parParam_1);
                    break;
                case 1201:
                    this.comment.ValidText = "Device not exist";
                    break;
            }
        }

        /// <summary>
        /// Maps a ConfigData number to a label. The numbers are not contiguous: 17, 23 to 29, 46 to
        /// 99 and similar gaps match no case, and like any other unlisted value they give
        /// "Unknown".
        /// </summary>
        private string HelperGetInfoText_Upload(int parPropertyId)
        {
            switch (parPropertyId)
            {
                case (int)ConfigData.Group_0:
                    return "Group 0";
                case (int)ConfigData.Group_1:
                    return "Group 1";
                case (int)ConfigData.Group_2:
                    return "Group 2";
                case (int)ConfigData.Group_3:
                    return "Group 3";
                case (int)ConfigData.Group_4:
                    return "Group 4";
                case (int)ConfigData.Group_5:
                    return "Group 5";
                case (int)ConfigData.Group_6:
                    return "Group 6";
                case (int)ConfigData.Group_7:
                    return "Group 7";
                case (int)ConfigData.Group_8:
                    return "Group 8";
                case (int)ConfigData.Group_9:
                    return "Group 9";
                case (int)ConfigData.Group_10:
                    return "Group 10";
                case (int)ConfigData.Group_11:
                    return "Group 11";
                case (int)ConfigData.Group_12:
                    return "Group 12";
                case (int)ConfigData.Group_13:
                    return "Group 13";
                case (int)ConfigData.Group_14:
                    return "Group 14";
                case (int)ConfigData.Group_15:
                    return "Group 15";
                case (int)ConfigData.LevelMin:
                    return "Min Level";
                case (int)ConfigData.LevelMax:
                    return "Max Level";
                case (int)ConfigData.LevelPowerOn:
                    return "Power On Level";
                case (int)ConfigData.LevelSysFailure:
                    return "System Failure Level";
                case (int)ConfigData.OperationMode:
                    return "Operation Mode";
                case (int)ConfigData.Scene_0:
                    return "Scene 0";
                case (int)ConfigData.Scene_1:
                    return "Scene 1";
                case (int)ConfigData.Scene_2:
                    return "Scene 2";
                case (int)ConfigData.Scene_3:
                    return "Scene 3";
                case (int)ConfigData.Scene_4:
                    return "Scene 4";
                case (int)ConfigData.Scene_5:
                    return "Scene 5";
                case (int)ConfigData.Scene_6:
                    return "Scene 6";
                case (int)ConfigData.Scene_7:
                    return "Scene 7";
                case (int)ConfigData.Scene_8:
                    return "Scene 8";
                case (int)ConfigData.Scene_9:
                    return "Scene 9";
                case (int)ConfigData.Scene_10:
                    return "Scene 10";
                case (int)ConfigData.Scene_11:
                    return "Scene 11";
                case (int)ConfigData.Scene_12:
                    return "Scene 12";
                case (int)ConfigData.Scene_13:
                    return "Scene 13";
                case (int)ConfigData.Scene_14:
                    return "Scene 14";
                case (int)ConfigData.Scene_15:
                    return "Scene 15";
                case (int)ConfigData.P202_EmergencyLevel:
                    return "P202 Emergency Level";
                case (int)ConfigData.P202_FunctionTestInterval:
                    return "P202 Function Test Interval";
                case (int)ConfigData.P202_DurationTestInterval:
                    return "P202 Duration Test Interval";
                case (int)ConfigData.P202_TestExecutionTimeout:
                    return "P202 Test Execution Timeout";
                case (int)ConfigData.P202_PrologTime:
                    return "P202 Prolog Time";
                case (int)ConfigData.P207_DimmingCurve:
                    return "P207 Dimming Curve";
                case (int)ConfigData.P208_UpSwitchOnThreshold:
                    return "P208 Up Switch On Threshold";
                case (int)ConfigData.P208_UpSwitchOffThreshold:
                    return "P208 Up Switch Off Threshold";
                case (int)ConfigData.P208_DownSwitchOnThreshold:
                    return "P208 Down Switch On Threshold";
                case (int)ConfigData.P208_DownSwitchOffThreshold:
                    return "P208 Down Switch Off Threshold";
                case (int)ConfigData.P209_MinMired:
                    return "P209 Min Mired";
                case (int)ConfigData.P209_MaxMired:
                    return "P209 Max Mired";
                case (int)ConfigData.P209_ColourScene_0_Mired:
                    return "P209 ColourScene 0 Mired";
                case (int)ConfigData.P209_ColourScene_1_Mired:
                    return "P209 ColourScene 1 Mired";
                case (int)ConfigData.P209_ColourScene_2_Mired:
                    return "P209 ColourScene 2 Mired";
                case (int)ConfigData.P209_ColourScene_3_Mired:
                    return "P209 ColourScene 3 Mired";
                case (int)ConfigData.P209_ColourScene_4_Mired:
                    return "P209 ColourScene 4 Mired";
                case (int)ConfigData.P209_ColourScene_5_Mired:
                    return "P209 ColourScene 5 Mired";
                case (int)ConfigData.P209_ColourScene_6_Mired:
                    return "P209 ColourScene 6 Mired";
                case (int)ConfigData.P209_ColourScene_7_Mired:
                    return "P209 ColourScene 7 Mired";
                case (int)ConfigData.P209_ColourScene_8_Mired:
                    return "P209 ColourScene 8 Mired";
                case (int)ConfigData.P209_ColourScene_9_Mired:
                    return "P209 ColourScene 9 Mired";
                case (int)ConfigData.P209_ColourScene_10_Mired:
                    return "P209 ColourScene 10 Mired";
                case (int)ConfigData.P209_ColourScene_11_Mired:
                    return "P209 ColourScene 11 Mired";
                case (int)ConfigData.P209_ColourScene_12_Mired:
                    return "P209 ColourScene 12 Mired";
                case (int)ConfigData.P209_ColourScene_13_Mired:
                    return "P209 ColourScene 13 Mired";
                case (int)ConfigData.P209_ColourScene_14_Mired:
                    return "P209 ColourScene 14 Mired";
                case (int)ConfigData.P209_ColourScene_15_Mired:
                    return "P209 ColourScene 15 Mired";
                case (int)ConfigData.P209_ColourScene_0_Rgb:
                    return "P209 ColourScene 0 RGB";
                case (int)ConfigData.P209_ColourScene_1_Rgb:
                    return "P209 ColourScene 1 RGB";
                case (int)ConfigData.P209_ColourScene_2_Rgb:
                    return "P209 ColourScene 2 RGB";
                case (int)ConfigData.P209_ColourScene_3_Rgb:
                    return "P209 ColourScene 3 RGB";
                case (int)ConfigData.P209_ColourScene_4_Rgb:
                    return "P209 ColourScene 4 RGB";
                case (int)ConfigData.P209_ColourScene_5_Rgb:
                    return "P209 ColourScene 5 RGB";
                case (int)ConfigData.P209_ColourScene_6_Rgb:
                    return "P209 ColourScene 6 RGB";
                case (int)ConfigData.P209_ColourScene_7_Rgb:
                    return "P209 ColourScene 7 RGB";
                case (int)ConfigData.P209_ColourScene_8_Rgb:
                    return "P209 ColourScene 8 RGB";
                case (int)ConfigData.P209_ColourScene_9_Rgb:
                    return "P209 ColourScene 9 RGB";
                case (int)ConfigData.P209_ColourScene_10_Rgb:
                    return "P209 ColourScene 10 RGB";
                case (int)ConfigData.P209_ColourScene_11_Rgb:
                    return "P209 ColourScene 11 RGB";
                case (int)ConfigData.P209_ColourScene_12_Rgb:
                    return "P209 ColourScene 12 RGB";
                case (int)ConfigData.P209_ColourScene_13_Rgb:
                    return "P209 ColourScene 13 RGB";
                case (int)ConfigData.P209_ColourScene_14_Rgb:
                    return "P209 ColourScene 14 RGB";
                case (int)ConfigData.P209_ColourScene_15_Rgb:
                    return "P209 ColourScene 15 RGB";
                case (int)ConfigData.P209_ColourScene_0_Waf:
                    return "P209 ColourScene 0 WAF";
                case (int)ConfigData.P209_ColourScene_1_Waf:
                    return "P209 ColourScene 1 WAF";
                case (int)ConfigData.P209_ColourScene_2_Waf:
                    return "P209 ColourScene 2 WAF";
                case (int)ConfigData.P209_ColourScene_3_Waf:
                    return "P209 ColourScene 3 WAF";
                case (int)ConfigData.P209_ColourScene_4_Waf:
                    return "P209 ColourScene 4 WAF";
                case (int)ConfigData.P209_ColourScene_5_Waf:
                    return "P209 ColourScene 5 WAF";
                case (int)ConfigData.P209_ColourScene_6_Waf:
                    return "P209 ColourScene 6 WAF";
                case (int)ConfigData.P209_ColourScene_7_Waf:
                    return "P209 ColourScene 7 WAF";
                case (int)ConfigData.P209_ColourScene_8_Waf:
                    return "P209 ColourScene 8 WAF";
                case (int)ConfigData.P209_ColourScene_9_Waf:
                    return "P209 ColourScene 9 WAF";
                case (int)ConfigData.P209_ColourScene_10_Waf:
                    return "P209 ColourScene 10 WAF";
                case (int)ConfigData.P209_ColourScene_11_Waf:
                    return "P209 ColourScene 11 WAF";
                case (int)ConfigData.P209_ColourScene_12_Waf:
                    return "P209 ColourScene 12 WAF";
                case (int)ConfigData.P209_ColourScene_13_Waf:
                    return "P209 ColourScene 13 WAF";
                case (int)ConfigData.P209_ColourScene_14_Waf:
                    return "P209 ColourScene 14 WAF";
                case (int)ConfigData.P209_ColourScene_15_Waf:
                    return "P209 ColourScene 15 WAF";
                case (int)ConfigData.SyncGroup:
                    return "Synch Group";
                case (int)ConfigData.CheckGroup:
                    return "Check Group";
                case (int)ConfigData.ConfigurationId:
                    return "Configuration Value";  // for Absolute Input Value Device
                case (int)ConfigData.SignalEnable:
                    return "Signal Enable";
                case (int)ConfigData.EventScheme:
                    return "Event Scheme";
                case (int)ConfigData.EventFilter:
                    return "Event Filter";
                case (int)ConfigData.EventPriority:
                    return "Event Priority";
                case (int)ConfigData.P301_tShort:
                    return "P301 tShort";
                case (int)ConfigData.P301_tDouble:
                    return "P301 tDouble";
                case (int)ConfigData.P302_TimerDeadtime:
                    return "P302 TimerDeadtime";
                case (int)ConfigData.P302_TimerReport:
                    return "P302_TimerReport";
                case (int)ConfigData.P303_TimerDeadtime:
                    return "P303 TimerDeadtime";
                case (int)ConfigData.P303_TimerHold:
                    return "P303 TimerHold";
                case (int)ConfigData.P303_TimerReport:
                    return "P303 TimerReport";
            }

            return "Unknown";
        }

        /// <summary>
        /// Matches the exact, case-sensitive strings "Error", "Warning" and "Info". Any other text,
        /// including null, takes the default branch and stores ErrorType_Unknown, so errorType is
        /// always Valid after either SetData method.
        /// </summary>
        private void HelperSetType(string parType)
        {
            switch (parType)
            {
                case "Error":
                    this.errorType.ValidWert = ErrorConstants.ErrorType_Error;
                    break;
                case "Warning":
                    this.errorType.ValidWert = ErrorConstants.ErrorType_Warning;
                    break;
                case "Info":
                    this.errorType.ValidWert = ErrorConstants.ErrorType_Info;
                    break;
                default:
                    this.errorType.ValidWert = ErrorConstants.ErrorType_Unknown;
                    break;
            }
        }

        /// <summary>
        /// DeviceClass_* values are compared with deviceClass.Wert in the "titel" switch.
        /// ErrorType_* values are written by HelperSetType. Both sets use the same 0 to 3 numbers
        /// as the list editors in Init, so changing one means changing the other.
        /// </summary>
        public class ErrorConstants
        {
            public const int DeviceClass_Nothing = 0;
            public const int DeviceClass_Ballast = 1;
            public const int DeviceClass_SyrovioInputDevice = 2;
            public const int DeviceClass_IecInputDevice = 3;

            public const int ErrorType_Unknown = 0;
            public const int ErrorType_Error = 1;
            public const int ErrorType_Warning = 2;
            public const int ErrorType_Info = 3;
        }

        /// <summary>
        /// Setting numbers that arrive in parParam_1 of SetData_Upload for id 1200. Only
        /// HelperGetInfoText_Upload uses them, to choose a label, so a number that arrives but is
        /// missing here shows as "Unknown".
        /// </summary>
        private enum ConfigData
        {
            Nothing = 0,
            /// <summary>
            /// Group_0 to Group_15 are 1 to 16, one above the group number. For example, Group_5 is
            /// 6.
            /// </summary>
            Group_0 = 1,
            Group_1 = 2,
            Group_2 = 3,
            Group_3 = 4,
            Group_4 = 5,
            Group_5 = 6,
            Group_6 = 7,
            Group_7 = 8,
            Group_8 = 9,
            Group_9 = 10,
            Group_10 = 11,
            Group_11 = 12,
            Group_12 = 13,
            Group_13 = 14,
            Group_14 = 15,
            Group_15 = 16,
            LevelMin = 18,
            LevelMax = 19,
            LevelPowerOn = 20,
            LevelSysFailure = 21,
            OperationMode = 22,
            /// <summary>
            /// Scene_n is 30 + n, so Scene_15 is 45.
            /// </summary>
            Scene_0 = 30,
            Scene_1 = 31,
            Scene_2 = 32,
            Scene_3 = 33,
            Scene_4 = 34,
            Scene_5 = 35,
            Scene_6 = 36,
            Scene_7 = 37,
            Scene_8 = 38,
            Scene_9 = 39,
            Scene_10 = 40,
            Scene_11 = 41,
            Scene_12 = 42,
            Scene_13 = 43,
            Scene_14 = 44,
            Scene_15 = 45,
            P202_EmergencyLevel = 100,
            P202_FunctionTestInterval = 101,
            P202_DurationTestInterval = 102,
            P202_TestExecutionTimeout = 103,
            P202_PrologTime = 104,
            P207_DimmingCurve = 110,
            P208_UpSwitchOnThreshold = 120,
            P208_UpSwitchOffThreshold = 121,
            P208_DownSwitchOnThreshold = 122,
            P208_DownSwitchOffThreshold = 123,
            P209_MinMired = 130,
            P209_MaxMired = 131,
            /// <summary>
            /// Each colour scene has three consecutive blocks: Mired is 132 + n, Rgb is 148 + n and
            /// Waf is 300 + n. For example, scene 10 gives 142, 158 and 310.
            /// </summary>
            P209_ColourScene_0_Mired = 132,
            P209_ColourScene_1_Mired = 133,
            P209_ColourScene_2_Mired = 134,
            P209_ColourScene_3_Mired = 135,
            P209_ColourScene_4_Mired = 136,
            P209_ColourScene_5_Mired = 137,
            P209_ColourScene_6_Mired = 138,
            P209_ColourScene_7_Mired = 139,
            P209_ColourScene_8_Mired = 140,
            P209_ColourScene_9_Mired = 141,
            P209_ColourScene_10_Mired = 142,
            P209_ColourScene_11_Mired = 143,
            P209_ColourScene_12_Mired = 144,
            P209_ColourScene_13_Mired = 145,
            P209_ColourScene_14_Mired = 146,
            P209_ColourScene_15_Mired = 147,
            P209_ColourScene_0_Rgb = 148,
            P209_ColourScene_1_Rgb = 149,
            P209_ColourScene_2_Rgb = 150,
            P209_ColourScene_3_Rgb = 151,
            P209_ColourScene_4_Rgb = 152,
            P209_ColourScene_5_Rgb = 153,
            P209_ColourScene_6_Rgb = 154,
            P209_ColourScene_7_Rgb = 155,
            P209_ColourScene_8_Rgb = 156,
            P209_ColourScene_9_Rgb = 157,
            P209_ColourScene_10_Rgb = 158,
            P209_ColourScene_11_Rgb = 159,
            P209_ColourScene_12_Rgb = 160,
            P209_ColourScene_13_Rgb = 161,
            P209_ColourScene_14_Rgb = 162,
            P209_ColourScene_15_Rgb = 163,
            P209_ColourScene_0_Waf = 300,
            P209_ColourScene_1_Waf = 301,
            P209_ColourScene_2_Waf = 302,
            P209_ColourScene_3_Waf = 303,
            P209_ColourScene_4_Waf = 304,
            P209_ColourScene_5_Waf = 305,
            P209_ColourScene_6_Waf = 306,
            P209_ColourScene_7_Waf = 307,
            P209_ColourScene_8_Waf = 308,
            P209_ColourScene_9_Waf = 309,
            P209_ColourScene_10_Waf = 310,
            P209_ColourScene_11_Waf = 311,
            P209_ColourScene_12_Waf = 312,
            P209_ColourScene_13_Waf = 313,
            P209_ColourScene_14_Waf = 314,
            P209_ColourScene_15_Waf = 315,
            SyncGroup = 316,
            CheckGroup = 317,
            /// <summary>
            /// From 500 upward the numbers describe input-device settings rather than control-gear
            /// ones.
            /// </summary>
            ConfigurationId = 500,
            SignalEnable = 501,
            EventScheme = 502,
            EventFilter = 503,
            EventPriority = 504,
            P301_tShort = 505,
            P301_tDouble = 506,
            P302_TimerDeadtime = 507,
            P302_TimerReport = 508,
            P303_TimerDeadtime = 509,
            P303_TimerHold = 510,
            P303_TimerReport = 511
        }

        /// <summary>
        /// Property numbers that arrive in parParam_1 of SetData_DeviceSearch for id 1100. Only
        /// HelperGetInfoText_DeviceSearch reads them, and 33 to 39 have no entry, so those give
        /// "Unknown".
        /// </summary>
        private enum ScanDeviceData
        {
            DaliVersion = 1,
            Gtin = 2,
            Serial = 3,
            Serial4Byte = 4,
            FirmwareVersion = 5,
            DeviceIndex = 6,
            DeviceCount = 7,
            DeviceCountIndex = 8,
            DeviceType = 9,
            DeviceTypeLed = 10,
            DeviceTypeColour = 11,
            DeviceTypeColourProperties = 12,
            DeviceTypeP251 = 13,
            DeviceTypeP251_OemGtin = 14,
            DeviceTypeP251_NominalInputPower = 15,
            DeviceTypeP251_ColourRenderingIndex = 16,
            DeviceTypeP251_ColourTemperature = 17,
            DeviceTypeP251_LuminaireIdentification = 18,
            DeviceTypeP252 = 19,
            DeviceTypeP252_Bank203 = 20,
            DeviceTypeP252_Bank204 = 21,
            DeviceTypeP252_DriverEnergyConsumptionScale = 22,
            DeviceTypeP252_DriverInputPowerScale = 23,
            DeviceTypeP252_DriverApparentEnergyConsumptionScale = 24,
            DeviceTypeP252_DriverInputApparentPowerScale = 25,
            DeviceTypeP252_LoadEnergyConsumptionScale = 26,
            DeviceTypeP252_LoadOutputPowerScale = 27,
            DeviceTypeP253 = 28,
            LevelPhysMin = 29,
            ChannelSize = 30,
            ConfigurationFeature = 31,
            ConfigurationId = 32,
            /// <summary>
            /// The Part 301 minimum-time items come in pairs split by instance range (0–15 and
            /// 16–31), and each pair shares one label.
            /// </summary>
            InstanceSize = 40,
            DeviceType_0_15 = 41,
            DeviceType_16_31 = 42,
            P301_tShortMin_0_15 = 43,
            P301_tShortMin_16_31 = 44,
            P301_tDoubleMin_0_15 = 45,
            P301_tDoubleMin_16_31 = 46,
        }
    }
}
