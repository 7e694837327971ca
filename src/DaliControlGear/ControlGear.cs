/*
 * Models one DALI control gear as an element tree. The gear's short address, port, groups, levels,
 * scenes, fade settings, status bits, random address and identification data are held as
 * validity-tracked values. Child elements cover memory banks, QTI data, relationships and one
 * element per device type. Values arrive along three paths: ScanStep builds query sequences and
 * SetScanStepResult stores the replies; GetDaliItem replays observed bus traffic into the model;
 * ChangeStep turns pending property changes, kept in a lazily created change container, into
 * command sequences sent through the DaliPort. Derived views such as group bytes, the random
 * address and GTIN or serial-number text are computed on each read, and SendMessage fans single
 * value changes out to those derived names. Init must run first, because it creates every field,
 * descriptor and child element.
 */
using System;
using System.Text;
using System.Xml;
using System.Threading;
using Common;
using DaliApplication;
using DaliCommunication;

namespace DaliControlGear
{
    /// <summary>
    /// Beschreibt ein Control Gear.
    /// </summary>
    public class ControlGear : ElementDataItems // Contents all information of one control gear with the adress.
    {
        public const int BankOffset = 0x8100;   // bank type id = bank number + 0x8100 (MemoryBank_ControlGear_PmdManager)
        public static class DeviceType { public const byte Emergency = 1, CircuitBreaker = 7, Input = 0xFE; }   // DALI device types (part 202, part 208 switching); Input is no gear type
        /// <summary>
        /// Static descriptor template built once by InitClass and shared by all instances. Each
        /// instance copies it in Init and then appends its own four level descriptors. An entry
        /// added to this template therefore appears in every gear initialised afterwards, while the
        /// per-instance level entries stay out of it.
        /// </summary>
        public static Common.DataItemDiscriptorList dataItemListClass;      /// <summary>
                                                                            /// Diese Liste zegt, welche ControlDevicwe Parameter es gibt.
                                                                            /// </summary>
        public DataItemDiscriptorList dataItemList;                        /// <summary>
                                                                           /// Diese Liste zegt, welche ControlDevicwe Parameter es gibt.
                                                                           /// </summary>
        public ControlGearContainer controlGearContainer;           /// <summary>
                                                                    /// Bezugs Container.
                                                                    /// </summary>
        private DataChangeLog dataChangeLog = null;
        /// <summary>
        /// Set to the most recent reply item handled in the reply branch of GetDaliItem.
        /// </summary>
        private DaliItem lastCommand = null;

        public ValidByte port;                              /// <summary>
                                                            /// DALI-Port-Index.
                                                            /// </summary>
        public ValidByte shortAddress;                      /// <summary>
                                                            /// Shortadress.
                                                            /// </summary>
        public ValidBool[] groups = new ValidBool[16];      /// <summary>
                                                            /// Die 16 Gruppen als Array.
                                                            /// </summary>
        public ValidByte level;                             /// <summary>
                                                            /// Aktueller Level[0..254, MASK].
                                                            /// </summary>
        public ValidByte levelPhysMin;                      /// <summary>
                                                            /// Physikalisch minimaler Level[0..254, MASK].
                                                            /// </summary>
        public ValidByte levelMin;                          /// <summary>
                                                            /// Minimaler Level[0..254, MASK].
                                                            /// </summary>
        public ValidByte levelMax;                          /// <summary>
                                                            /// Maximaler Level[0..254, MASK].
                                                            /// </summary>
        public ValidByte levelPowerOn;                      /// <summary>
                                                            /// Einschalt-Level[0..254, MASK].
                                                            /// </summary>
        public ValidByte levelSysFailure;                   /// <summary>
                                                            /// Ausfall-Level[0..254, MASK].
                                                            /// </summary>
        public ValidByte[] scenes = new ValidByte[16];      /// <summary>
                                                            /// Die 16 Szenen als Array[0..254, 255(=MASK)].
                                                            /// </summary>
        public ValidByte fadeTime;                          /// <summary>
                                                            /// Fade-Time[0..15].
                                                            /// </summary>
        public ValidByte fadeRate;                          /// <summary>
                                                            /// Fade-Rate[0..15].
                                                            /// </summary>
        public ValidByte extendedFadeTime;                  /// <summary>
                                                            /// Erweiterte Fade-Time.
                                                            /// </summary>
        public ValidByte status;                            /// <summary>
                                                            /// Statusbyte
                                                            /// </summary>
        public ValidBool controlGear;                       /// <summary>
                                                            /// Bitstatus Controlgear
                                                            /// </summary>
        public ValidBool lampFailure;                       /// <summary>
                                                            /// Bitstatus Lampenausfall
                                                            /// </summary>
        public ValidBool lampPowerOn;                       /// <summary>
                                                            /// Bitstatus Lampe eingeschaltet
                                                            /// </summary>
        public ValidBool limitError;                        /// <summary>
                                                            /// Bitstatus Limitfehler
                                                            /// </summary>
        public ValidBool resetState;                        /// <summary>
                                                            /// Bitstatus Reset
                                                            /// </summary>
        public ValidBool missingShortAddress;               /// <summary>
                                                            /// Bitstatus Fehlende Shortadresse
                                                            /// </summary>
        public ValidBool powerFailure;                      /// <summary>
                                                            /// Bitstatus Netzausfall
                                                            /// </summary>
        public ValidByte version;                           /// <summary>
                                                            /// Der Versionsstand[0..255]
                                                            /// </summary>
        public ValidByte deviceType;                        /// <summary>
                                                            /// Gerätetyp [255=mehrere Gerätetypen]
                                                            /// </summary>
        public ValidByte operationMode;
        /// <summary>
        /// Store commands replayed in GetDaliItem copy their value from this register: scenes,
        /// maximum, minimum, failure and power-on level, fade time and rate, operation mode and
        /// short address. Whatever dtr holds at that moment, including its validity, is what gets
        /// stored. Cmd_33 and the Cmd_152 reply write it in this class.
        /// </summary>
        public ValidByte dtr;                               /// <summary>
                                                            /// Direct transfer register.
                                                            /// </summary>
        public ValidByte dtr1;                              /// <summary>
                                                            /// Direct transfer register 1.
                                                            /// </summary>
        public ValidByte dtr2;                              /// <summary>
                                                            /// Direct transfer register 2.
                                                            /// </summary>
        public ValidByte contentDtr;                        /// <summary>
                                                            /// Direct transfer puffer register.
                                                            /// </summary>
        public ValidByte contentDtr1;                       /// <summary>
                                                            /// Direct transfer puffer register 1.
                                                            /// </summary>
        public ValidByte contentDtr2;                       /// <summary>
                                                            /// Direct transfer puffer register 2.
                                                            /// </summary>
        public ValidByte randomHigh;                        /// <summary>
                                                            /// Random-Adresse High[0..255]
                                                            /// </summary>
        public ValidByte randomMid;                         /// <summary>
                                                            /// Random-Adresse Mid[0..255]
                                                            /// </summary>
        public ValidByte randomLow;                         /// <summary>
                                                            /// Random-Adresse Low[0..255]
                                                            /// </summary>
        public ValidByte cin;                               /// <summary>
                                                            /// Control Identification Number
                                                            /// </summary>
        public MemoryBank_ControlGear memoryBank;           /// <summary>
                                                            /// Memory-Bank
                                                            /// </summary>
        public QtiGear qti;                                 /// <summary>
                                                            /// QTI-Daten
                                                            /// </summary>
        public ControlGearRelationship controlGearRelationship; /// <summary>
                                                                /// Beziehungs-Container
                                                                /// </summary>


        public ValidBool missingReply;                      /// <summary>
                                                            /// Fehler: Verschluckte Antwort auf Abfrage.
                                                            /// </summary>
        public ValidBool invalidReply;                      /// <summary>
                                                            /// Fehler: Ungültige Antwort auf Abfrage.
                                                            /// </summary>
        public ValidInt32 lastArcPowerChangeCommand;            /// <summary>
                                                                /// Der zuletzt ausgeführte Befehl, der den LightLevel des Gerätes ändern könnte
                                                                /// Zur weiteren Verarbeitung in ControlDevice DT8 Startwert für die Farbänderung
                                                                /// </summary>
        public ValidByte lastSceneRecall;       /// <summary>
                                                /// Der zuletzt ausgeführt Scene-Recall
                                                /// </summary>
        public DimmFunction dimmFunction;    /// <summary>
                                             /// Beschreibt die minimal Dimmung entpsrechend dem DALI-Standard.
                                             /// </summary>
        public bool blockChangeMessage = false;
        /// <summary>
        /// Created on the first accepted PropertyChange. Until then, PropertyGetChangedValue,
        /// MoveChangeItem and the real-change branch of CaptureValueRange all behave as if no
        /// change is pending for this gear.
        /// </summary>
        private ChangeItemContainer changeItemContainer = null;         /// <summary>
                                                                        /// Die Container beihaltet alle Propertyveränderungen.
                                                                        /// </summary>

        #region Properties
        /// <summary>
        /// Adressbyte des Ballasts für Abfragen und Befehle (Bit 0 gesetzt).
        /// </summary>
        /// <returns></returns>
        public byte HighByteEins
        {
            get
            {
                // Shifts the short address into bits 1 to 6 and sets bit 0, the form used for
                // queries and addressed commands. Address 5 gives (5 << 1) | 1 = 0x0B. With the
                // MASK value 255 the shift gives 510, plus one is 511, and the byte cast keeps
                // 0xFF.
                return (byte)((shortAddress.Wert << 1) | 0x01);
            }
        }

        /// <summary>
        /// Adressbyte des Ballasts für Direct Arc Power (Bit 0 gelöscht).
        /// </summary>
        /// <returns></returns>
        public byte HighByte
        {
            get
            {
                // Same shift with bit 0 left clear, used by ChangeStep for the direct level frame.
                // Address 5 gives 0x0A; MASK 255 gives 510, which the byte cast cuts to 0xFE.
                return (byte)(shortAddress.Wert << 1);
            }
        }

        /// <summary>
        /// Gibt den DALI-Port zurück zu dem der Baustein gehört.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Das DaliPort-Object könnte "null" sein.
        /// </remarks>
        public DaliPort DaliPort
        {
            get
            {
                // The port is looked up by index port.Wert in the container's port container. Null
                // comes back when the gear has no container, the container has no port container,
                // or the element at that index is not a DaliPort; callers such as SendSequence and
                // ScanStep test for this.
                if (controlGearContainer != null && controlGearContainer.daliPortContainer != null)
                {

                    return controlGearContainer.daliPortContainer.GetElement(port.Wert) as DaliPort;
                }

                return null;
            }
        }

        /// <summary>
        /// Holt Zugriff auf die DeviceTitel des Bausteins.
        /// </summary>
        public DeviceTitel DeviceTitel
        {
            get
            {
                // The title child is searched by XML name on every access, so the result is null
                // until a DeviceTitel child has been added to this gear.
                return (GetElementByXmlName("DeviceTitel") as DeviceTitel);
            }
        }

        /// <summary>
        /// Titel des Devices (entspricht DeviceTitel).
        /// </summary>
        public override ValidString Titel
        {
            get
            {
                // Falls back to a new ValidString when there is no title element or it has no
                // titel value, so this property does not hand out null.
                DeviceTitel titel = DeviceTitel;
                if (titel != null && titel.titel != null)
                {
                    return titel.titel;
                }
                return new ValidString();
            }
        }

        /// <summary>
        /// Gruppenzugehörigkeit 0-7 als Byte.
        /// </summary>
        public ValidByte Group0_7
        {
            get
            {
                // Packs groups 0 to 7 into one byte, bit n for group n. The first invalid flag
                // stops the loop and yields an invalid zero byte, so partly known membership is
                // not reported as a value. Groups 0 and 3 set, with all eight valid, give 0x09.
                bool validWorking = true;
                byte byteWorking = 0;
                
                for (byte location = 0; location < 8; location++)
                {
                    if(groups[location].Valid == false)
                    {
                        validWorking = false;
                        byteWorking = 0;
                        break;
                    }

                    if(groups[location].Wert == true)
                    {
                        byteWorking |= (byte)(1 << location);
                    }
                }

                return new ValidByte(validWorking, byteWorking);
            }
        }

        /// <summary>
        /// Gruppenzugehörigkeit 8-15 als Byte.
        /// </summary>
        public ValidByte Group8_15
        {
            get
            {
                bool validWorking = true;
                byte byteWorking = 0;

                // Same rule as Group0_7 for groups 8 to 15: any invalid flag gives an invalid zero
                // byte.
                for (byte location = 8; location < 16; location++)
                {
                    if (groups[location].Valid == false)
                    {
                        validWorking = false;
                        byteWorking = 0;
                        break;
                    }

                    if (groups[location].Wert == true)
                    {
                        // In 1 << location - 8 the subtraction binds before the shift. Group 10
                        // therefore maps to bit 2, and groups 8 and 15 together give 0x81.
                        byteWorking |= (byte)(1 << location - 8);
                    }
                }

                return new ValidByte(validWorking, byteWorking);
            }
        }

        /// <summary>
        /// Random-Adresse zusammengefasst
        /// </summary>
        public ValidUInt32 RandomAddress
        {
            get
            {
                ValidUInt32 wert = new ValidUInt32();

                // The 24-bit value is assembled only when all three bytes are valid, with the high
                // byte in bits 16 to 23. High 0x12, mid 0x34 and low 0x56 give 0x123456. Otherwise
                // the default ValidUInt32 is returned untouched.
                if (randomHigh.Valid && randomMid.Valid && randomLow.Valid)
                {
                    wert.ValidWert = ((uint)randomHigh.Wert << 16) | ((uint)randomMid.Wert << 8) | randomLow.Wert;
                }

                return wert;
            }
        }

        /// <summary>
        /// Checks if device is SYROVIO
        /// </summary>
        public ValidBool IsSyrovio
        {
            get
            {
                // Three tests run in order, and the first that matches sets the result to true.
                // They are: the QTI flag valid and set; a valid QTI CIN; a 13-character gtin data
                // item beginning with one of two fixed prefixes. When none matches, the result
                // keeps its default state, since false is never assigned here.
                ValidBool returnVal = new ValidBool();

                if (qti.qti.Valid && qti.qti.Wert)
                {
                    returnVal.ValidWert = true;
                }
                else if (qti.cin.Valid)
                {
                    returnVal.ValidWert = true;
                }
                else
                {
                    StringObject gtin = GetDataItemStringObject("gtin");
                    // Only a full 13-character GTIN is compared. IndexOf(...) == 0 is a prefix
                    // test, so a prefix found later in the text does not count.
                    if (gtin != null && gtin.IsValid && gtin.Text.Length == 13)
                    {
                        if (gtin.Text.IndexOf("4008321") == 0)       // EAN 400 8321, prefix for SYROVIO
                        {
                            returnVal.ValidWert = true;
                        }
                        else if (gtin.Text.IndexOf("4050300") == 0) // EAN 405 0300, prefix for SYROVIO also
                        {
                            returnVal.ValidWert = true;
                        }
                    }
                }

                return returnVal;
            }
        }

        /// <summary>
        /// Returns the EAN-code
        /// </summary>
        public ValidString XGtin
        {
            get
            {
                // Version 0 devices take their GTIN from the QTI data. A valid but cleared QTI
                // flag gives the localized unknown text, and a set flag with a valid CIN gives the
                // CIN-derived GTIN. Any other version reads the gtin item of memory bank 0 and
                // copies it only when its status is Valid. An invalid version leaves the result at
                // its default.
                ValidString validString = new ValidString();

                if (version.Valid)
                {
                    if (version.Wert == 0)
                    {
                        if (qti.qti.Valid)
                        {
                            if (!qti.qti.Wert)
                            {
                                validString.ValidText = Resource.GetString("IDS_Unknown");
                            }
                            else if (qti.cin.Valid)
                            {
                                validString.ValidText = qti.cin.XGtin;
                            }
                        }
                    }
                    else
                    {
                        StringObject stringObject = memoryBank.GetDataItemStringObject("gtin");

                        if (stringObject != null && stringObject.status == TypeStringObjcetState.Valid)
                        {
                            validString.ValidText = stringObject.text;
                        }
                    }
                }

                return validString;
            }
        }

        /// <summary>
        /// Returns the information string of the product
        /// </summary>
        public ValidString XGtinInfo
        {
            get
            {
                // Follows the same version split as XGtin, with two differences in the version 0
                // branch: it requires CinOk rather than a valid CIN, and it writes the literal
                // text Unknown instead of a resource string.
                ValidString validString = new ValidString();

                if (version.Valid)
                {
                    if (version.Wert == 0)
                    {
                        if (qti.qti.Valid)
                        {
                            if (!qti.qti.Wert)
                            {
                                validString.ValidText = "Unknown";
                            }
                            else if (qti.cin.CinOk)
                            {
                                validString.ValidText = qti.cin.XGtinInfo;
                            }
                        }
                    }
                    else
                    {
                        // For nonzero versions the product name is looked up in the device data
                        // provider under the ballast class, keyed by the text returned from XGtin.
                        // That text is passed on as it stands even if XGtin is not valid.
                        ValidString xGtin = this.XGtin;

                        validString.ValidText = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("productName", DeviceDataProviderItem.DeviceClass.Ballast, xGtin.Text);
                    }
                }

                return validString;
            }
        }

        /// <summary>
        /// Returns the Serialnumber as string
        /// </summary>
        public ValidString XSerialNumber
        {
            get
            {
                // Serial-number text chosen by version. Version 0 uses the QTI data. Versions 8 to
                // 15 read serialNumberEd2 and, if present, deviceIndex from memory bank 0. Other
                // versions read serialNumber. The split matches how SetScanStepResult fills bank
                // bytes 11 to 18 and 25 to 26.
                ValidString validString = new ValidString();

                if (version.Valid)
                {
                    if (version.Wert == 0)
                    {
                        if (qti.qti.Valid)
                        {
                            if (!qti.qti.Wert)
                            {
                                validString.ValidText = Resource.GetString("IDS_NoSerialNumber");
                            }
                            else if (qti.cin.Valid)
                            {
                                validString.ValidText = qti.cin.ToSerialNumber();
                            }
                        }
                    }
                    else if (version.Wert >= 8 && version.Wert <= 15) // Ed2
                    {
                        // In the layout decoded by GetDataItemStringObject, version bytes 8 to 15
                        // are displayed as 2.0 to 3.3: 8 gives 2.0 and 15 gives 3.3.
                        StringObject sn = memoryBank.GetDataItemStringObject("serialNumberEd2");
                        if (sn != null && sn.status == TypeStringObjcetState.Valid)
                        {
                            // A serial-number text of MASK, 0 or one of four fixed values is not
                            // shown. The random address takes its place, written in decimal after
                            // an R_ prefix.
                            if (sn.text == "MASK"
                            || sn.text == "4294770687"
                            || sn.text == "4294836223"
                            || sn.text == "4294901759"
                            || sn.text == "4294967295"
                            || sn.text == "0"
                            )
                            {
                                // The three random-address bytes are combined high to low. For
                                // example, 0x12, 0x34 and 0x56 give 1193046, shown as R_1193046.
                                uint randomAddress = ((uint)(randomHigh.Wert << 16)) | ((uint)(randomMid.Wert << 8)) | randomLow.Wert;
                                validString.ValidText = "R_" + randomAddress.ToString();
                            }
                            else
                            {
                                // Ed2 devices append the device index from memory bank 0 after a
                                // hyphen when it is Valid, for example 123456-2. Without it, the
                                // bare serial number is used.
                                StringObject si = memoryBank.GetDataItemStringObject("deviceIndex");
                                if (si != null && si.status == TypeStringObjcetState.Valid)
                                {
                                    validString.ValidText = sn.text + "-" + si.text;
                                }
                                else
                                {
                                    validString.ValidText = sn.text;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Versions other than 0 and 8 to 15 use the plain serialNumber item, with
                        // the same placeholder handling but no device index.
                        StringObject sn = memoryBank.GetDataItemStringObject("serialNumber");
                        if (sn != null && sn.status == TypeStringObjcetState.Valid)
                        {
                            if (sn.text == "MASK"
                            || sn.text == "4294770687"
                            || sn.text == "4294836223"
                            || sn.text == "4294901759"
                            || sn.text == "4294967295"
                            || sn.text == "0"
                            )
                            {
                                uint randomAddress = ((uint)(randomHigh.Wert << 16)) | ((uint)(randomMid.Wert << 8)) | randomLow.Wert;
                                validString.ValidText = "R_" + randomAddress.ToString();
                            }
                            else
                            {
                                validString.ValidText = sn.text;
                            }
                        }
                    }
                }

                return validString;
            }
        }

        /// <summary>
        /// Reads the startWithOne option from the option data of the DALI unit. A missing
        /// container, port container or unit gives false. ToString reads the global Options value
        /// instead, so the two sources can disagree.
        /// </summary>
        public bool StartWithOne
        {
            get
            {
                if (this.controlGearContainer != null && this.controlGearContainer.daliPortContainer != null && this.controlGearContainer.daliPortContainer.daliUnit != null && this.controlGearContainer.daliPortContainer.daliUnit.optionData.GetOptionBool("startWithOne"))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// True only when both device types 51 and 52 are detected according to ExistDeviceType.
        /// </summary>
        public bool IsDaliData
        {
            get
            {
                if (ExistDeviceType(51) && ExistDeviceType(52))//DT 51 und DT 52
                {
                    return true;
                }

                return false;
            }
        }

        

        /// <summary>
        /// True when device type 1 is detected; the number matches DeviceType.Emergency.
        /// </summary>
        public bool IsEmergencyLight
        {
            get
            {
                if (ExistDeviceType(1))//DT 1 Emergency
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region Initialization
        /// <summary>
        /// Builds the shared descriptor template once; later calls do nothing because
        /// dataItemListClass is no longer null. Descriptors whose editor needs a per-instance
        /// DimmFunction are not built here but appended in Init.
        /// </summary>
        public static void InitClass(bool parFlagAll)
        {
            if (dataItemListClass == null)
            {
                dataItemListClass = new DataItemDiscriptorList();

                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 100));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("port"));
                dataItemListClass.list.Add(new DataItemDiscriptor("shortAddress", 75));

                dataItemListClass.list.Add(new DataItemDiscriptor("missingReply", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("invalidReply", 75));

                // Level and all sixteen scene entries get the DaliProcent format, the same format
                // Init sets on levelMin, levelPowerOn and levelSysFailure.
                dataItemListClass.list.Add(new DataItemDiscriptor("level", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_0", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_1", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_2", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_3", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_4", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_5", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_6", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_7", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_8", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_9", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_10", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_11", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_12", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_13", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_14", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("group_15", 75));
                // The combined groups entry carries its own resource texts and category. Its value
                // comes from GetParameterByName and its text from GetDataItemStringObject, both
                // built from the sixteen group_n flags above.
                dataItemListClass.list.Add(new DataItemDiscriptor("groups", "IDS_P_Groups", "IDS_C_GearBasic", 250, TypeDataItemDescriptorFlags.Nothing, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("levelPhysMin", 100));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_0", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_1", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_2", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_3", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_4", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_5", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_6", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_7", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_8", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_9", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_10", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_11", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_12", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_13", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_14", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("scene_15", 75, TypeDataItemFormat.DaliProcent, false, false, true));
                dataItemListClass.list.Add(new DataItemDiscriptor("fadeTime", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("fadeRate", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("extendedFadeTime", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("status", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("controlGear", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("lampFailure", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("lampPowerOn", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("limitError", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("resetState", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("missingShortAddress", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("powerFailure", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("version", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("deviceType", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("operationMode", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("dtr"));
                dataItemListClass.list.Add(new DataItemDiscriptor("dtr1"));
                dataItemListClass.list.Add(new DataItemDiscriptor("dtr2"));
                dataItemListClass.list.Add(new DataItemDiscriptor("contentDtr"));
                dataItemListClass.list.Add(new DataItemDiscriptor("contentDtr1"));
                dataItemListClass.list.Add(new DataItemDiscriptor("contentDtr2"));
                dataItemListClass.list.Add(new DataItemDiscriptor("randomHigh", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("randomMid", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("randomLow", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("lastArcPowerChangeCommand", 75));
                dataItemListClass.list.Add(new DataItemDiscriptor("lastSceneRecall", 75));
                // These two entries are added with AddItem. Their text comes from
                // GetDataItemStringObject: useInGroup is delegated to the title's group
                // application, and dT8_TW depends on the device type 8 element.
                dataItemListClass.AddItem(new Common.DataItemDiscriptor("useInGroup", 200));
                dataItemListClass.AddItem(new Common.DataItemDiscriptor("dT8_TW", 75));
            }
        }

        /// <summary>
        /// Creates everything the gear owns: its descriptor list, its child elements, and all data
        /// items with their defaults. Every constructor calls it, and dataChangeLog must already be
        /// set before that call because it is passed into the data items and several device type
        /// elements created here.
        /// </summary>
        public void Init(ControlGearContainer controlGearContainer)
        {
            DataItemDiscriptor help1 = null;
            // dataItemList is null on a new instance, so InitClass runs; the null check inside
            // InitClass keeps the shared template from being rebuilt.
            if (dataItemList == null)
            {
                InitClass(false);
            }

            // Each gear gets its own copy of the template. The level descriptors appended below
            // reference this gear's dimmFunction, and the copy keeps them out of the shared list.
            dataItemList = new DataItemDiscriptorList(dataItemListClass);
            dimmFunction = new Common.DimmFunction();

            // Each editor limits input to 0 to 255 using DALI level resolution and this instance's
            // dimmFunction, and EnableRange turns on range entry. Unlike the three level
            // descriptors that follow, levelMax is not given the DaliProcent format.
            help1 = new DataItemDiscriptor("levelMax", "IDS_P_LevelMax", "IDS_C_GearBasic", 75, TypeDataItemDescriptorFlags.ChangeItem | TypeDataItemDescriptorFlags.ViewDefault, true);
            help1.DataItemEditor = new Common.DataItemEditor_Number(0, 255, this.dimmFunction, Common.DataItemEditor_Number.TypeResolution.DaliLevel);
            help1.EnableRange = true;
            dataItemList.list.Add(help1);

            help1 = new DataItemDiscriptor("levelMin", "IDS_P_LevelMin", "IDS_C_GearBasic", 75, TypeDataItemDescriptorFlags.ChangeItem | TypeDataItemDescriptorFlags.ViewDefault, true);
            help1.DataItemEditor = new Common.DataItemEditor_Number(0, 255, this.dimmFunction, Common.DataItemEditor_Number.TypeResolution.DaliLevel);
            help1.EnableRange = true;
            help1.TypeDataItemFormat = TypeDataItemFormat.DaliProcent;
            dataItemList.list.Add(help1);

            help1 = new DataItemDiscriptor("levelPowerOn", "IDS_P_LevelPowerOn", "IDS_C_GearBasic", 100, TypeDataItemDescriptorFlags.ChangeItem | TypeDataItemDescriptorFlags.ViewDefault, true);
            help1.DataItemEditor = new Common.DataItemEditor_Number(0, 255, this.dimmFunction, Common.DataItemEditor_Number.TypeResolution.DaliLevel);
            help1.EnableRange = true;
            help1.TypeDataItemFormat = TypeDataItemFormat.DaliProcent;
            dataItemList.list.Add(help1);

            help1 = new DataItemDiscriptor("levelSysFailure", "IDS_P_LevelSysFailure", "IDS_C_GearBasic", 150, TypeDataItemDescriptorFlags.ChangeItem | TypeDataItemDescriptorFlags.ViewDefault, true);
            help1.DataItemEditor = new Common.DataItemEditor_Number(0, 255, this.dimmFunction, Common.DataItemEditor_Number.TypeResolution.DaliLevel);
            help1.EnableRange = true;
            help1.TypeDataItemFormat = TypeDataItemFormat.DaliProcent;
            dataItemList.list.Add(help1);


            xmlName = "ControlGear";
            name = "Ballast";
            this.SendChangeMessageUpdateWithAdd = true;
            this.controlGearContainer = controlGearContainer;

            // Memory bank 0 is created here and kept in memoryBank. ReadXmlElement reuses this
            // instance for XML banks with bankNumber 0 and creates other banks as new children.
            this.memoryBank = new MemoryBank_ControlGear(this, 0);
            this.Add(this.memoryBank);

            this.qti = new QtiGear(this);
            this.Add(this.qti);

            this.controlGearRelationship = new ControlGearRelationship(this);
            this.Add(this.controlGearRelationship);

            // One element per supported device type is added up front, so GetDeviceTypeElement
            // finds them immediately. Whether a type counts as present is decided by its Detected
            // value, not by the element existing. Elements built with dataChangeLog receive
            // whatever log the constructor stored.
            Add(new ControlGear201(this));
            Add(new ControlGear202(this, this.dataChangeLog));
            Add(new ControlGear203(this));
            Add(new ControlGear204(this, this.dataChangeLog));
            Add(new ControlGear205(this, this.dataChangeLog));
            Add(new ControlGear206(this, this.dataChangeLog));
            Add(new ControlGear207(this, this.dataChangeLog));
            Add(new ControlGear208(this, this.dataChangeLog));
            Add(new ControlGear209(this, this.dataChangeLog));
            Add(new ControlGear251(this));
            Add(new ControlGear252(this));
            Add(new ControlGear253(this));

            // Each data item is bound to its descriptor by name from this gear's own list and
            // appended to dataItems; SetInvalid later walks dataItems in this order.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            dataItems.Add(port);
            shortAddress = new ValidByte(dataItemList.GetDataItemByName("shortAddress"), this);
            // 255 is the MASK value. HighByteEins and HighByte turn it into 0xFF and 0xFE, the
            // text getters show MASK, and CommunicationAllowed treats it as an unaddressed gear.
            shortAddress.Wert = 0xff;
            dataItems.Add(shortAddress);

            for (byte i = 0; i < 16; i++)
            {
                groups[i] = new ValidBool(dataItemList.GetDataItemByName("group_" + i.ToString()), this, dataChangeLog);
                dataItems.Add(groups[i]);
            }

            level = new ValidByte(dataItemList.GetDataItemByName("level"), this, dataChangeLog);
            // The default of 0xFE (254) is also the value ResetCommand writes for level, levelMax,
            // levelPowerOn and levelSysFailure. Scenes start at 0xFE here, but ResetCommand resets
            // them to 255.
            level.Wert = 0xfe;
            dataItems.Add(level);
            levelPhysMin = new ValidByte(dataItemList.GetDataItemByName("levelPhysMin"), this);
            // Both the physical and the logical minimum start from the defaultLevelPhysMin option
            // rather than from a fixed number.
            levelPhysMin.Wert = Options.GetOptionByte("defaultLevelPhysMin");
            dataItems.Add(levelPhysMin);
            levelMin = new ValidByte(dataItemList.GetDataItemByName("levelMin"), this, dataChangeLog);
            levelMin.Wert = Options.GetOptionByte("defaultLevelPhysMin");
            dataItems.Add(levelMin);
            levelMax = new ValidByte(dataItemList.GetDataItemByName("levelMax"), this, dataChangeLog);
            levelMax.Wert = 0xfe;
            dataItems.Add(levelMax);
            levelPowerOn = new ValidByte(dataItemList.GetDataItemByName("levelPowerOn"), this, dataChangeLog);
            levelPowerOn.Wert = 0xfe;
            dataItems.Add(levelPowerOn);
            levelSysFailure = new ValidByte(dataItemList.GetDataItemByName("levelSysFailure"), this, dataChangeLog);
            levelSysFailure.Wert = 0xfe;
            dataItems.Add(levelSysFailure);

            for (byte i = 0; i < 16; i++)
            {
                scenes[i] = new ValidByte(dataItemList.GetDataItemByName("scene_" + i.ToString()), this, dataChangeLog);
                scenes[i].Wert = 0xfe;
                dataItems.Add(scenes[i]);
            }

            fadeTime = new ValidByte(dataItemList.GetDataItemByName("fadeTime"), this, dataChangeLog);
            fadeTime.Wert = 0;
            dataItems.Add(fadeTime);
            fadeRate = new ValidByte(dataItemList.GetDataItemByName("fadeRate"), this, dataChangeLog);
            // Fade time 0 and fade rate 7 are the same values ResetCommand restores.
            fadeRate.Wert = 7;
            dataItems.Add(fadeRate);
            extendedFadeTime = new ValidByte(dataItemList.GetDataItemByName("extendedFadeTime"), this, dataChangeLog);
            extendedFadeTime.Wert = 0;
            dataItems.Add(extendedFadeTime);
            status = new ValidByte(dataItemList.GetDataItemByName("status"), this, dataChangeLog);
            dataItems.Add(status);
            controlGear = new ValidBool(dataItemList.GetDataItemByName("controlGear"), this, dataChangeLog);
            dataItems.Add(controlGear);
            lampFailure = new ValidBool(dataItemList.GetDataItemByName("lampFailure"), this, dataChangeLog);
            dataItems.Add(lampFailure);
            lampPowerOn = new ValidBool(dataItemList.GetDataItemByName("lampPowerOn"), this, dataChangeLog);
            dataItems.Add(lampPowerOn);
            limitError = new ValidBool(dataItemList.GetDataItemByName("limitError"), this, dataChangeLog);
            dataItems.Add(limitError);
            resetState = new ValidBool(dataItemList.GetDataItemByName("resetState"), this, dataChangeLog);
            dataItems.Add(resetState);
            missingShortAddress = new ValidBool(dataItemList.GetDataItemByName("missingShortAddress"), this, dataChangeLog);
            dataItems.Add(missingShortAddress);
            powerFailure = new ValidBool(dataItemList.GetDataItemByName("powerFailure"), this, dataChangeLog);
            dataItems.Add(powerFailure);
            version = new ValidByte(dataItemList.GetDataItemByName("version"), this);
            dataItems.Add(version);
            deviceType = new ValidByte(dataItemList.GetDataItemByName("deviceType"), this);
            dataItems.Add(deviceType);
            operationMode = new ValidByte(dataItemList.GetDataItemByName("operationMode"), this);
            dataItems.Add(operationMode);
            dtr = new ValidByte(dataItemList.GetDataItemByName("dtr"), this);
            dataItems.Add(dtr);
            dtr1 = new ValidByte(dataItemList.GetDataItemByName("dtr1"), this);
            dataItems.Add(dtr1);
            dtr2 = new ValidByte(dataItemList.GetDataItemByName("dtr2"), this);
            dataItems.Add(dtr2);
            contentDtr = new ValidByte(dataItemList.GetDataItemByName("contentDtr"), this);
            dataItems.Add(contentDtr);
            contentDtr1 = new ValidByte(dataItemList.GetDataItemByName("contentDtr1"), this);
            dataItems.Add(contentDtr1);
            contentDtr2 = new ValidByte(dataItemList.GetDataItemByName("contentDtr2"), this);
            dataItems.Add(contentDtr2);
            randomHigh = new ValidByte(dataItemList.GetDataItemByName("randomHigh"), this);
            dataItems.Add(randomHigh);
            randomMid = new ValidByte(dataItemList.GetDataItemByName("randomMid"), this);
            dataItems.Add(randomMid);
            randomLow = new ValidByte(dataItemList.GetDataItemByName("randomLow"), this);
            dataItems.Add(randomLow);

            // missingReply and invalidReply are set by CheckInvalidMissingReply and cleared there
            // only when the autoResetReplayAnalyse option is on.
            missingReply = new ValidBool(dataItemList.GetDataItemByName("missingReply"), this);
            dataItems.Add(missingReply);
            invalidReply = new ValidBool(dataItemList.GetDataItemByName("invalidReply"), this);
            dataItems.Add(invalidReply);
            lastArcPowerChangeCommand = new ValidInt32(dataItemList.GetDataItemByName("lastArcPowerChangeCommand"), this);
            dataItems.Add(lastArcPowerChangeCommand);
            lastSceneRecall = new ValidByte(dataItemList.GetDataItemByName("lastSceneRecall"), this);
            dataItems.Add(lastSceneRecall);
        }

        /// <summary>
        /// Builds a gear without a change log, so the data items and device type elements receive a
        /// null log.
        /// </summary>
        public ControlGear(ControlGearContainer controlGearContainer)
        {
            this.Init(controlGearContainer);
        }

        public ControlGear(ControlGearContainer controlGearContainer, DataChangeLog dataChangeLog)
        {
            // The log is stored before Init, so the level, group, scene, fade and status items
            // created there are bound to it.
            this.dataChangeLog = dataChangeLog;
            this.Init(controlGearContainer);
        }

        public ControlGear(ControlGearContainer controlGearContainer, DataChangeLog dataChangeLog, bool makeGuid)
        {
            this.dataChangeLog = dataChangeLog;
            this.Init(controlGearContainer);

            if (makeGuid)
            {
                // With makeGuid, the guid item Init has just created receives a new random GUID in
                // its standard string form. Without it, guid stays as Init left it.
                Guid guid = System.Guid.NewGuid();
                this.guid.ValidText = guid.ToString();
            }
        }

        /// <summary>
        /// Adds derived change notifications for this gear's own value changes, then passes the
        /// incoming message to the base class. While blockChangeMessage is set, every message is
        /// dropped, including the base forwarding. ResetCommand and the group reply handling use
        /// this to replace many single notices with one.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            if (blockChangeMessage)
            {
                return;
            }

            if (message.element == this)
            {
                if (message.type == TypeMessage.ChangeValue)
                {
                    // A change to any one of the sixteen group flags also announces the combined
                    // groups value, whose value and text are computed from all the flags.
                    if (message.name == "group_0"
                        || message.name == "group_1"
                        || message.name == "group_2"
                        || message.name == "group_3"
                        || message.name == "group_4"
                        || message.name == "group_5"
                        || message.name == "group_6"
                        || message.name == "group_7"
                        || message.name == "group_8"
                        || message.name == "group_9"
                        || message.name == "group_10"
                        || message.name == "group_11"
                        || message.name == "group_12"
                        || message.name == "group_13"
                        || message.name == "group_14"
                        || message.name == "group_15"
                        )
                    {
                        SendChangeMessage("groups");
                    }
                    else if (message.name == "randomHigh"
                        || message.name == "randomMid"
                        || message.name == "randomLow"
                        )
                    {
                        // A change to any random-address byte announces randomAddress, which is
                        // assembled from all three bytes.
                        SendChangeMessage("randomAddress");
                    }
                    else if (message.name == "version"
                            || message.name == "qti"
                            || message.name == "cin"
                            || message.name == "gtin"
                            || message.name == "serialNumber"
                            )
                    {
                        // Version, QTI flag, CIN, GTIN and serial number all feed the
                        // identification getters, so the three derived names are refreshed
                        // together.
                        this.SendChangeMessage("xGtinInfo");
                        this.SendChangeMessage("xSerialNumber");
                        this.SendChangeMessage("isSyrovio");
                    }
                }
            }

            base.SendMessage(message);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Collects descriptors for this gear and, one level deeper, for its children. deep must
        /// lie in 1..deepMax, and children receive deep - 1, so a child called with deep 0 adds
        /// nothing. Without a filter the whole own list is added, then detected device types 0 to
        /// 8, then every memory bank. With a filter, the default view adds a fixed subset plus the
        /// children the filter accepts.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax, ElementFilter parElementFilter)
        {
            Common.Element element = null;
            int counter = 0;

            if (parElementFilter == null)
            {
                if (deep <= deepMax && deep > 0)
                {
                    list.AddList(dataItemList, onlyDefault);

                    // Gerätetype
                    for (byte deviceType = 0; deviceType < 9; deviceType++)
                    {
                        // Only device types 0 to 8 are visited, and only when detected; the 251 to
                        // 253 elements add nothing here.
                        if (this.ExistDeviceType(deviceType))
                        {
                            element = this.GetDeviceTypeElement(deviceType);
                            if (element != null)
                            {
                                element.FillDataItemDiscriptorList(list, onlyDefault, deep - 1, deepMax, null);
                            }
                        }
                    }

                    // MemoryBank
                    counter = 0;
                    // Memory banks are enumerated by index through GetElementByXmlName until the
                    // first null, the same pattern GetMemoryBank and the other bank helpers use.
                    while (true)
                    {
                        element = GetElementByXmlName("MemoryBank_ControlGear", counter);
                        if (element == null)
                        {
                            break;
                        }
                        element.FillDataItemDiscriptorList(list, onlyDefault, deep - 1, deepMax, null);
                        counter++;
                    }
                }
            }
            else
            {
                if (deep <= deepMax && deep > 0)
                {
                    // The filtered default view adds four columns for the gear itself, then walks
                    // the children through the filter. A non-default view adds this gear's whole
                    // list and does not visit children.
                    if (onlyDefault)
                    {
                        if (parElementFilter.IsUsable(this))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("toString"));
                            list.AddItem(dataItemList.GetDataItemByName("port"));
                            list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
                            list.AddItem(dataItemList.GetDataItemByName("level"));
                        }

                        // Gerätetype
                        for (byte deviceType = 0; deviceType < 9; deviceType++)
                        {
                            if (this.ExistDeviceType(deviceType))
                            {
                                element = this.GetDeviceTypeElement(deviceType);
                                if (element != null)
                                {
                                    if (parElementFilter.IsUsable(element))
                                    {
                                        element.FillDataItemDiscriptorList(list, onlyDefault, deep - 1, deepMax, null);
                                    }
                                }
                            }
                        }

                        // MemoryBank
                        counter = 0;
                        while (true)
                        {
                            element = GetElementByXmlName("MemoryBank_ControlGear", counter);
                            // Here an unusable bank ends the walk, so banks after the first
                            // rejected one are skipped as well.
                            if (element == null || !parElementFilter.IsUsable(element))
                            {
                                break;
                            }

                            element.FillDataItemDiscriptorList(list, onlyDefault, deep - 1, deepMax, null);
                            counter++;
                        }

                        // Relationship
                        if (parElementFilter.IsUsable(this.controlGearRelationship))
                        {
                            // The relationship child is included only in this filtered default
                            // path.
                            this.controlGearRelationship.FillDataItemDiscriptorList(list, onlyDefault, deep - 1, deepMax, null);
                        }
                    }
                    else
                    {
                        list.AddList(dataItemList);
                    }
                }
            }
        }

        /// <summary>
        /// Overload without a filter; it takes the unfiltered branch of the full method.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            this.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax, null);
        }

        /// <summary>
        /// Holt anhand des Parameternamens das ProxyElement
        /// </summary>
        /// <param name="name">Parametername</param>
        /// <returns></returns>
        public override ValidBase GetParameterByName(string name)
        {
            // Serves three computed parameters that have no data item of their own and passes
            // every other name to the base class.
            switch (name)
            {
                case "group0_7":
                    {
                        // Unlike Group0_7 and the groups case below, these two bytes use each
                        // flag's stored Wert and are marked valid whatever the flags' validity.
                        // Groups 1 and 2 set give 0x06.
                        byte groupByteWorking = 0;
                        for (byte insertPosition = 0; insertPosition < 8; insertPosition++)
                        {
                            if (groups[insertPosition].Wert == true)
                                groupByteWorking |= (byte)(1 << insertPosition);
                        }

                        return new ValidByte(true, groupByteWorking);
                    }

                case "group8_15":
                    {
                        byte groupByteWorking = 0;
                        for (byte insertPosition = 8; insertPosition < 16; insertPosition++)
                        {
                            if (groups[insertPosition].Wert == true)
                                groupByteWorking |= (byte)(1 << (insertPosition - 8));
                        }

                        return new ValidByte(true, groupByteWorking);
                    }

                case "groups":
                    {
                        // Sixteen-bit membership with bit n for group n. Any invalid flag yields
                        // an invalid zero. Groups 0 and 9 valid and set give 0x0201.
                        bool validWorking = true;
                        ushort groupsWorking = 0;

                        for (byte location = 0; location < 16; location++)
                        {
                            if (groups[location].Valid == false)
                            {
                                validWorking = false;
                                groupsWorking = 0;
                                break;
                            }

                            if (groups[location].Wert == true)
                            {
                                groupsWorking |= (ushort)(1 << location);
                            }
                        }

                        return new ValidUInt16(validWorking, groupsWorking);
                    }

                default:
                    return base.GetParameterByName(name);
            }
        }

        /// <summary>
        /// Gibt ein Parameter in der Darstellende Form als String aus.
        /// </summary>
        /// <param name="discriptor">Bechreibung des Parameters.</param>
        /// <returns>StringObject</returns>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // Produces display text for descriptors that need formatting beyond the raw value;
            // unmatched names go to the base class. A null result means there is nothing to show,
            // and CheckProperties counts that as a missing value.
            switch (discriptor.Name)
            {
                case "port":
                    {
                        return new StringObject(DaliHelper.PortToString(this.port.Wert), true);
                    }

                case "shortAddress":
                    {
                        // 255 shows as MASK. Otherwise the start-with-one option shifts the shown
                        // number by one, so stored address 0 reads 1.
                        if (this.shortAddress.Wert == 255)
                        {
                            return new StringObject("MASK", true);
                        }
                        else
                        {
                            if (this.StartWithOne)
                            {
                                // Stored addresses stay below 64, so adding one cannot overflow
                                // the byte cast.
                                byte shortAdress = (byte)(shortAddress.Wert + 1);
                                return new StringObject(shortAdress.ToString());
                            }
                            else
                            {
                                return new StringObject(shortAddress.Wert.ToString());
                            }
                        }
                    }

                case "groups":
                    {
                        // Lists the set groups separated by commas, numbered from one when
                        // StartWithOne is on; groups 0 and 3 read 1, 4. The validity flag is false
                        // if any flag is invalid, even when other groups are listed.
                        bool flagStartWithOne = this.StartWithOne;
                        bool flagOk = true;
                        StringBuilder buffer = new StringBuilder();
                        for (int i = 0; i < 16; i++)
                        {
                            if (this.groups[i].Valid && this.groups[i].Wert)
                            {
                                if (buffer.Length > 0) { buffer.Append(", "); }
                                if (flagStartWithOne)
                                {
                                    buffer.Append(i + 1);
                                }
                                else
                                {
                                    buffer.Append(i);
                                }
                            }
                            if (!this.groups[i].Valid) { flagOk = false; }
                        }
                        // A gear in no group shows a single hyphen rather than an empty string.
                        if (buffer.Length == 0) { buffer.Append("-"); }

                        return new StringObject(buffer.ToString(), flagOk);
                    }

                #region RandomAddress

                case "randomAddress":
                    // Formatting of the three random-address bytes is left to DaliHelper.
                    return DaliHelper.RandomAddressToStringObject(this.randomHigh, this.randomMid, this.randomLow);

                #endregion

                #region version

                case "version":
                    {
                        if (version.Valid)
                        {
                            // Versions 0 to 3 print as a plain number. From 4 upward the byte
                            // splits into its upper six bits and lower two bits: 9 gives 2.1 and
                            // 13 gives 3.1. An invalid version returns null.
                            if (version.Wert < 4)
                            {
                                return new StringObject(version.Wert.ToString());
                            }
                            else
                            {
                                byte verA = (byte)((252 & version.Wert) >> 2);
                                byte verB = (byte)(3 & version.Wert);
                                return new StringObject(verA.ToString() + "." + verB.ToString());
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }

                #endregion version

                #region isSyrovio

                case "isSyrovio":
                    {
                        return this.IsSyrovio.ToStringObject();
                    }
                #endregion

                #region xGtin
                case "xGtin":
                    {
                        // Version 0 returns Unknown for a cleared QTI flag, or the CIN-derived
                        // GTIN when the CIN passes CinOk. Other versions return the gtin text of
                        // memory bank 0. Every other case, including an invalid version, falls
                        // through to null.
                        if (version.Valid)
                        {
                            if (version.Wert == 0)
                            {
                                if (qti.qti.Valid)
                                {
                                    if (!qti.qti.Wert)
                                    {
                                        return new StringObject("Unknown", true);
                                    }
                                    else if (this.qti.cin.CinOk)
                                    {
                                        return new StringObject(qti.cin.XGtin, true);
                                    }
                                }
                            }
                            else
                            {
                                // The memory bank's own string object is returned, status
                                // included, so its validity passes straight through.
                                return this.memoryBank.GetDataItemStringObject("gtin");
                            }
                        }
                    }
                    return null;
                #endregion

                #region xGtinInfo
                case "xGtinInfo":
                    {
                        return this.XGtinInfo.ToStringObject();
                    }
                #endregion

                #region xSerialNumber
                case "xSerialNumber":
                    return this.XSerialNumber.ToStringObject();
                #endregion

                #region DataPool RandomAddress
                case "DPRandomAddress":
                    {
                        // Data-pool form of the random address: the three bytes joined by hyphens,
                        // each formatted by its ValidByte ToString. Any exception while building
                        // it ends in null.
                        try
                        {
                            if (randomLow.Valid && randomMid.Valid && randomHigh.Valid)
                            {
                                return new StringObject(randomHigh.ToString() + "-" + randomMid.ToString() + "-" + randomLow.ToString(), true);
                            }
                        }
                        catch { }
                    }

                    return null;
                #endregion

                #region DataPool GTIN
                case "DPGTIN":
                    {
                        try
                        {
                            // Only version.Wert is tested. Any value above 0 reads the gtin text
                            // of memory bank 0 and marks the result valid; 0 or an exception gives
                            // null.
                            if (this.version.Wert > 0)
                            {
                                return new StringObject(this.memoryBank.GetDataItemText(new DataItemDiscriptor("gtin")), true);
                            }
                            else
                            {
                                return null;
                            }
                        }
                        catch { }
                    }

                    return null;
                #endregion

                #region DataPool SerialNumber
                case "DPSerialNumber":
                    {
                        try
                        {
                            if (this.version.Valid)
                            {
                                if (this.version.Wert == 0)
                                {
                                    // Version 0 uses the QTI data-pool text, and only when the QTI
                                    // flag is valid and set and the CIN is valid.
                                    if (this.qti.qti.Valid && this.qti.qti.Wert)
                                    {
                                        if (this.qti.cin.Valid)
                                        {
                                            return new StringObject(this.qti.cin.ToStringDP(), true);
                                        }
                                    }
                                }
                                else
                                {
                                    // Other versions join the valid serialNumber bytes of memory
                                    // bank 0 with hyphens; bytes 12, 34 and 56 give 12-34-56. A
                                    // null array falls through to null.
                                    ValidByte[] gtin = null;
                                    string gtinString = "";

                                    gtin = this.memoryBank.GetDataArray("serialNumber");
                                    if (gtin != null)
                                    {
                                        for (int i = 0; i < gtin.GetLength(0); i++)
                                        {
                                            if (gtin[i].Valid)
                                            {
                                                gtinString = gtinString + gtin[i].Wert;
                                                if (i != gtin.GetLength(0) - 1)
                                                {
                                                    gtinString = gtinString + "-";
                                                }
                                            }
                                        }
                                        return new StringObject(gtinString, true);
                                    }
                                }
                            }
                        }
                        catch { }
                    }

                    return null;
                #endregion

                case "titel":
                    {
                        // Returns the title's own value as text, or null when the gear has no
                        // title child.
                        DeviceTitel titel = this.DeviceTitel;
                        if (titel != null)
                        {
                            return titel.titel.ToStringObject();
                        }
                        return null;
                    }


                #region DatatItem particular formats
                case "deviceType":
                    if (deviceType.Valid)
                    {
                        // For the multi-type marker 255, the detected types are listed by part
                        // number: types 0 to 8 print as 201 to 209, and types 49 to 52 as 250 to
                        // 253. Types 6 and 8 read 207, 209. If no type is detected, the raw value
                        // is shown.
                        if (deviceType.Wert == 255)
                        {
                            StringBuilder buffer = new StringBuilder();

                            for (byte i = 0; i < 9; i++)
                            {
                                if (ExistDeviceType(i))
                                {
                                    if (buffer.Length > 0) { buffer.Append(", "); }
                                    buffer.Append("20");
                                    buffer.Append((i + 1).ToString());
                                }
                            }

                            // ExistDeviceType has no case for 49, so this loop can only add 251 to
                            // 253.
                            for (byte i = 49; i < 53; i++)
                            {
                                if (ExistDeviceType(i))
                                {
                                    if (buffer.Length > 0) { buffer.Append(", "); }
                                    buffer.Append("2");
                                    buffer.Append((i + 1).ToString());
                                }
                            }

                            if (buffer.Length > 0)
                            {
                                return new StringObject(buffer.ToString());
                            }
                            else
                            {
                                return deviceType.ToStringObject();
                            }
                        }
                        else
                        {
                            return deviceType.ToStringObject();
                        }
                    }
                    else
                    {
                        return null;
                    }
                #endregion

                #region DatatItem in Gruppen-Applikationen
                case "useInGroup":
                    {
                        // Delegates to the AppOutput_BLGear element under the title, which
                        // supplies the group-usage text. No title, or no such element, gives null.
                        DeviceTitel titel = this.DeviceTitel;
                        if (titel != null)
                        {
                            AppOutput_BLGear app = titel.UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;

                            if (app != null)
                            {
                                return app.GetDataItemStringObject(discriptor);
                            }
                        }
                    }

                    return null;
                #endregion

                #region DatatItem DT6... DT8 Emergency
                case "dT8_TW":
                    {
                        // Shows X when the device type 8 element exists; the element's presence is
                        // tested here, not its detected flag.
                        ControlGear209 controlGear209 = this.GetDeviceTypeElement(8) as ControlGear209;
                        if (controlGear209 != null)
                        {
                            return new StringObject("X");
                        }
                    }
                    return null;
                #endregion

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }

        /// <summary>
        /// Gibt die Daten des Bausteins als String zurück.
        /// </summary>
        /// <returns>Die Ausgabe ist "Titel [Port-Adresse]". Bei Einzelplatzgeräte besteht die Port-Adresse nur aus der Short-Adresse.</returns>
        public override string ToString()
        {
            // Builds Titel [port+address]. A missing title gives ???-ECG, the port part appears
            // only when the port container holds more than one port, and MASK replaces address
            // 255. Address 4 with startWithOne on reads 05.
            StringBuilder buffer = new StringBuilder();


            DeviceTitel titel = DeviceTitel;
            if (titel != null)
            {
                buffer.Append(titel.titel.Text);
            }
            else
            {
                buffer.Append("???-ECG");
            }

            buffer.Append(" [");
            // On a single-port setup the port prefix is left out, so the bracket holds only the
            // address.
            if (this.controlGearContainer != null && this.controlGearContainer.daliPortContainer != null && controlGearContainer.daliPortContainer.Count > 1)
            {
                buffer.Append(Common.DaliHelper.PortToString(port.Wert));
            }
            if (shortAddress.Wert == 255)
            {
                buffer.Append("MASK");
            }
            else
            {
                // This reads the global Options value, not the unit option used by the
                // StartWithOne property.
                if (Options.GetOptionBool("startWithOne"))
                {
                    byte adress = (byte)(shortAddress.Wert + 1);
                    buffer.Append(adress.ToString("00"));
                }
                else
                {
                    buffer.Append(shortAddress.ToString("00"));
                }
            }
            buffer.Append("]");

            return buffer.ToString();
        }

        public override void CaptureValueRange(string parName, ref Common.ValueRange valueRange, bool parRealChanged)
        {
            // Fills valueRange with either the pending value of a change item or the current model
            // value. With parRealChanged only a queued change item counts, and only for properties
            // this gear reports in ExistProperty; nothing is captured when none is queued.
            // Otherwise the named field is captured, and names backed by memory bank or QTI data
            // are handled case by case.
            if (parRealChanged)
            {
                // PropertyContainer hat Vorrang
                if (this.ExistProperty(parName, true) && this.changeItemContainer != null)
                {
                    ChangeItem item = changeItemContainer.GetChangeItem(this, parName);
                    if (item != null)
                    {
                        valueRange.CaptureUInt32((uint)item.PropertyValue);
                    }
                }
            }
            else
            {
                switch (parName)
                {
                    case "group_0": valueRange.CaptureValidBool(groups[0]); break;
                    case "group_1": valueRange.CaptureValidBool(groups[1]); break;
                    case "group_2": valueRange.CaptureValidBool(groups[2]); break;
                    case "group_3": valueRange.CaptureValidBool(groups[3]); break;
                    case "group_4": valueRange.CaptureValidBool(groups[4]); break;
                    case "group_5": valueRange.CaptureValidBool(groups[5]); break;
                    case "group_6": valueRange.CaptureValidBool(groups[6]); break;
                    case "group_7": valueRange.CaptureValidBool(groups[7]); break;
                    case "group_8": valueRange.CaptureValidBool(groups[8]); break;
                    case "group_9": valueRange.CaptureValidBool(groups[9]); break;
                    case "group_10": valueRange.CaptureValidBool(groups[10]); break;
                    case "group_11": valueRange.CaptureValidBool(groups[11]); break;
                    case "group_12": valueRange.CaptureValidBool(groups[12]); break;
                    case "group_13": valueRange.CaptureValidBool(groups[13]); break;
                    case "group_14": valueRange.CaptureValidBool(groups[14]); break;
                    case "group_15": valueRange.CaptureValidBool(groups[15]); break;
                    case "level": valueRange.CaptureValidByte(level); break;
                    case "levelMin": valueRange.CaptureValidByte(levelMin); break;
                    case "levelMax": valueRange.CaptureValidByte(levelMax); break;
                    case "levelPhysMin": valueRange.CaptureValidByte(levelPhysMin); break;
                    case "levelPowerOn": valueRange.CaptureValidByte(levelPowerOn); break;
                    case "levelSysFailure": valueRange.CaptureValidByte(levelSysFailure); break;
                    case "fadeRate": valueRange.CaptureValidByte(fadeRate); break;
                    case "fadeTime": valueRange.CaptureValidByte(fadeTime); break;
                    case "scene_0": valueRange.CaptureValidByte(scenes[0]); break;
                    case "scene_1": valueRange.CaptureValidByte(scenes[1]); break;
                    case "scene_2": valueRange.CaptureValidByte(scenes[2]); break;
                    case "scene_3": valueRange.CaptureValidByte(scenes[3]); break;
                    case "scene_4": valueRange.CaptureValidByte(scenes[4]); break;
                    case "scene_5": valueRange.CaptureValidByte(scenes[5]); break;
                    case "scene_6": valueRange.CaptureValidByte(scenes[6]); break;
                    case "scene_7": valueRange.CaptureValidByte(scenes[7]); break;
                    case "scene_8": valueRange.CaptureValidByte(scenes[8]); break;
                    case "scene_9": valueRange.CaptureValidByte(scenes[9]); break;
                    case "scene_10": valueRange.CaptureValidByte(scenes[10]); break;
                    case "scene_11": valueRange.CaptureValidByte(scenes[11]); break;
                    case "scene_12": valueRange.CaptureValidByte(scenes[12]); break;
                    case "scene_13": valueRange.CaptureValidByte(scenes[13]); break;
                    case "scene_14": valueRange.CaptureValidByte(scenes[14]); break;
                    case "scene_15": valueRange.CaptureValidByte(scenes[15]); break;
                    // status is the only item captured through the bit-map variant; its single
                    // bits have their own cases below.
                    case "status": valueRange.CaptureValidByteBitMap(this.status); break;
                    case "controlGear": valueRange.CaptureValidBool(this.controlGear); break;
                    case "lampFailure": valueRange.CaptureValidBool(this.lampFailure); break;
                    case "lampPowerOn": valueRange.CaptureValidBool(this.lampPowerOn); break;
                    case "limitError": valueRange.CaptureValidBool(this.limitError); break;
                    case "resetState": valueRange.CaptureValidBool(this.resetState); break;
                    case "missingShortAddress": valueRange.CaptureValidBool(this.missingShortAddress); break;
                    case "powerFailure": valueRange.CaptureValidBool(this.powerFailure); break;

                    // randomAddress is taken from the combined getter, which is invalid unless all
                    // three bytes are valid.
                    case "randomAddress": valueRange.CaptureValidUInt32(this.RandomAddress); break;
                    case "version": valueRange.CaptureValidByte(version); break;
                    case "deviceType": valueRange.CaptureValidByte(deviceType); break;

                    case "gtin":
                        {
                            // For version 0 devices the GTIN and serial number do not come from
                            // memory bank 0, so the range is set invalid; other versions capture
                            // the formatted getter.
                            if (version.Valid && version.Wert == 0)
                            {
                                valueRange.SetInvalid();
                            }
                            else
                            {
                                valueRange.CaptureValidString(this.XGtin);
                            }
                        }
                        break;
                    case "serialNumber":
                        {
                            if (version.Valid && version.Wert == 0)
                            {
                                valueRange.SetInvalid();
                            }
                            else
                            {
                                valueRange.CaptureValidString(this.XSerialNumber);
                            }
                        }
                        break;
                    case "serialNumberSyrovio":
                        {
                            ValidString retval = new ValidString();
                            // The memory bank text is read first and copied only when its status
                            // is Valid. Version 0 then overrides the capture with invalid.
                            StringObject serialNumberSyrovio = this.memoryBank.GetDataItemStringObject("serialNumberSyrovio");
                            if (serialNumberSyrovio != null && serialNumberSyrovio.status == TypeStringObjcetState.Valid)
                            {
                                retval.ValidText = serialNumberSyrovio.text;
                            }

                            if (version.Valid && version.Wert == 0)
                            {
                                valueRange.SetInvalid();
                            }
                            else
                            {
                                valueRange.CaptureValidString(retval);
                            }
                        }
                        break;
                    case "lastAddress":
                        {
                            if (version.Valid && version.Wert == 0)
                            {
                                valueRange.SetInvalid();
                            }
                            else
                            {
                                ValidByte retval = new ValidByte();
                                StringObject lastAddress = this.memoryBank.GetDataItemStringObject("lastAddress");
                                if (lastAddress != null && lastAddress.status == TypeStringObjcetState.Valid)
                                {
                                    // byte.Parse turns the memory bank text into the byte value.
                                    // This case and the two after it share the pattern and leave
                                    // retval in its default state when the bank item is absent or
                                    // not Valid.
                                    retval.ValidWert = byte.Parse(lastAddress.text);
                                }
                                valueRange.CaptureValidByte(retval);
                            }
                        }
                        break;
                    case "checksum":
                        {
                            if (version.Valid && version.Wert == 0)
                            {
                                valueRange.SetInvalid();
                            }
                            else
                            {
                                ValidByte retval = new ValidByte();
                                StringObject checksum = this.memoryBank.GetDataItemStringObject("checksum");
                                if (checksum != null && checksum.status == TypeStringObjcetState.Valid)
                                {
                                    retval.ValidWert = byte.Parse(checksum.text);
                                }
                                valueRange.CaptureValidByte(retval);
                            }
                        }
                        break;
                    case "gMB_QtiLastMemoryBank":
                        {
                            if (version.Valid && version.Wert == 0)
                            {
                                valueRange.SetInvalid();
                            }
                            else
                            {
                                ValidByte retval = new ValidByte();
                                StringObject gMB_QtiLastMemoryBank = this.memoryBank.GetDataItemStringObject("gMB_QtiLastMemoryBank");
                                if (gMB_QtiLastMemoryBank != null && gMB_QtiLastMemoryBank.status == TypeStringObjcetState.Valid)
                                {
                                    retval.ValidWert = byte.Parse(gMB_QtiLastMemoryBank.text);
                                }
                                valueRange.CaptureValidByte(retval);
                            }
                        }
                        break;
                    #region xGtin
                    // xGtin and xSerialNumber use the getters directly, without the version 0
                    // exclusion used for gtin and serialNumber, because the getters handle version
                    // 0 themselves.
                    case "xGtin":
                        {
                            valueRange.CaptureValidString(this.XGtin);
                        }
                        break;
                    #endregion

                    #region xSerialNumber
                    case "xSerialNumber":
                        valueRange.CaptureValidString(this.XSerialNumber);
                        break;
                    #endregion

                    // Firmware version comes as text from memory bank 0 and, like the other
                    // bank-backed items, is invalid for version 0 devices.
                    case "firmwareVersion":
                        {
                            if (version.Valid && version.Wert == 0)
                            {
                                valueRange.SetInvalid();
                            }
                            else
                            {
                                ValidString retval = new ValidString();
                                StringObject firmwareVersion = this.memoryBank.GetDataItemStringObject("firmwareVersion");
                                if (firmwareVersion != null && firmwareVersion.status == TypeStringObjcetState.Valid)
                                {
                                    retval.ValidText = firmwareVersion.text;
                                }
                                valueRange.CaptureValidString(retval);
                            }
                        }
                        break;
                    case "cin":
                        {
                            ValidString retval = new ValidString();
                            // The CIN is shown only when the QTI flag is valid and set, the CIN is
                            // valid, and all eight bytes are valid. Otherwise an empty string
                            // explicitly marked invalid is captured.
                            if (this.qti.qti.Valid
                                && this.qti.qti.Wert
                                && this.qti.cin.Valid)
                            {
                                if (this.qti.cin[0].Valid
                                    && this.qti.cin[1].Valid
                                    && this.qti.cin[2].Valid
                                    && this.qti.cin[3].Valid
                                    && this.qti.cin[4].Valid
                                    && this.qti.cin[5].Valid
                                    && this.qti.cin[6].Valid
                                    && this.qti.cin[7].Valid
                                    )
                                {
                                    // Bytes are printed most significant first as two-digit hex
                                    // separated by spaces, with cin[7] leading. Values 0x01 to
                                    // 0x08 in cin[0..7] read 08 07 06 05 04 03 02 01.
                                    retval.ValidText =
                                        this.qti.cin[7].Wert.ToString("X2") + " "
                                        + this.qti.cin[6].Wert.ToString("X2") + " "
                                        + this.qti.cin[5].Wert.ToString("X2") + " "
                                        + this.qti.cin[4].Wert.ToString("X2") + " "
                                        + this.qti.cin[3].Wert.ToString("X2") + " "
                                        + this.qti.cin[2].Wert.ToString("X2") + " "
                                        + this.qti.cin[1].Wert.ToString("X2") + " "
                                        + this.qti.cin[0].Wert.ToString("X2")
                                        ;
                                }
                                else
                                {
                                    retval.ValidText = "";
                                    retval.Valid = false;
                                }
                            }
                            else
                            {
                                retval.ValidText = "";
                                retval.Valid = false;
                            }

                            valueRange.CaptureValidString(retval);
                        }
                        break;



                    // Names without a case here go to the base class.
                    default:
                        base.CaptureValueRange(parName, ref valueRange, parRealChanged);
                        break;
                }
            }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Gibt den Titel des Bausteins zurück.
        /// </summary>
        /// <returns></returns>
        public string GetTitel()
        {
            // Returns the title text only when the title element passes CheckTitel, otherwise an
            // empty string.
            DeviceTitel titel = DeviceTitel;
            if (titel != null && titel.CheckTitel())
            {
                return titel.titel.Text;
            }
            return "";
        }

        public Element GetDeviceTypeElement(byte deviceTypeNumber)
        {
            string xmlTitle = null;

            // Maps a device type number to its element: 0 to 8 give ControlGear201 to 209, and 50
            // to 52 give ControlGear251 to 253. Any other number leaves the name null before the
            // lookup. The element is returned whether or not its type is detected.
            switch (deviceTypeNumber)
            {
                case 0:
                    xmlTitle = "ControlGear201";
                    break;
                case 1:
                    xmlTitle = "ControlGear202";
                    break;
                case 2:
                    xmlTitle = "ControlGear203";
                    break;
                case 3:
                    xmlTitle = "ControlGear204";
                    break;
                case 4:
                    xmlTitle = "ControlGear205";
                    break;
                case 5:
                    xmlTitle = "ControlGear206";
                    break;
                case 6:
                    xmlTitle = "ControlGear207";
                    break;
                case 7:
                    xmlTitle = "ControlGear208";
                    break;
                case 8:
                    xmlTitle = "ControlGear209";
                    break;
                case 50:
                    xmlTitle = "ControlGear251";
                    break;
                case 51:
                    xmlTitle = "ControlGear252";
                    break;
                case 52:
                    xmlTitle = "ControlGear253";
                    break;
            }

            return GetElementByXmlName(xmlTitle);
        }

        public bool ExistDeviceType(byte parDeviceType)
        {
            // A type counts as present only if its element exists and its Detected value is valid
            // and true. A missing element, an invalid flag or an unsupported number gives false.
            switch (parDeviceType)
            {
                case 0:
                    ControlGear201 contolGear201 = this.GetElementByXmlName("ControlGear201") as ControlGear201;
                    if (contolGear201 != null && contolGear201.p201_Detected.Valid)
                    {
                        return contolGear201.p201_Detected.Wert;
                    }
                    break;
                case 1:
                    ControlGear202 contolGear202 = GetElementByXmlName("ControlGear202") as ControlGear202;
                    if (contolGear202 != null && contolGear202.p202_Detected.Valid)
                    {
                        return contolGear202.p202_Detected.Wert;
                    }
                    break;
                case 2:
                    ControlGear203 contolGear203 = GetElementByXmlName("ControlGear203") as ControlGear203;
                    if (contolGear203 != null && contolGear203.p203_Detected.Valid)
                    {
                        return contolGear203.p203_Detected.Wert;
                    }
                    break;
                case 3:
                    ControlGear204 contolGear204 = GetElementByXmlName("ControlGear204") as ControlGear204;
                    if (contolGear204 != null && contolGear204.p204_Detected.Valid)
                    {
                        return contolGear204.p204_Detected.Wert;
                    }
                    break;
                case 4:
                    ControlGear205 contolGear205 = GetElementByXmlName("ControlGear205") as ControlGear205;
                    if (contolGear205 != null && contolGear205.p205_Detected.Valid)
                    {
                        return contolGear205.p205_Detected.Wert;
                    }
                    break;
                case 5:
                    ControlGear206 contolGear206 = GetElementByXmlName("ControlGear206") as ControlGear206;
                    if (contolGear206 != null && contolGear206.p206_Detected.Valid)
                    {
                        return contolGear206.p206_Detected.Wert;
                    }
                    break;
                case 6:
                    ControlGear207 contolGear207 = GetElementByXmlName("ControlGear207") as ControlGear207;
                    if (contolGear207 != null && contolGear207.p207_Detected.Valid)
                    {
                        return contolGear207.p207_Detected.Wert;
                    }
                    break;
                case 7:
                    ControlGear208 contolGear208 = GetElementByXmlName("ControlGear208") as ControlGear208;
                    if (contolGear208 != null && contolGear208.p208_Detected.Valid)
                    {
                        return contolGear208.p208_Detected.Wert;
                    }
                    break;
                case 8:
                    ControlGear209 contolGear209 = GetElementByXmlName("ControlGear209") as ControlGear209;
                    if (contolGear209 != null && contolGear209.p209_Detected.Valid)
                    {
                        return contolGear209.p209_Detected.Wert;
                    }
                    break;
                case 50:
                    ControlGear251 contolGear251 = this.GetElementByXmlName("ControlGear251") as ControlGear251;
                    if (contolGear251 != null && contolGear251.p251_Detected.Valid)
                    {
                        return contolGear251.p251_Detected.Wert;
                    }
                    break;
                case 51:
                    ControlGear252 contolGear252 = this.GetElementByXmlName("ControlGear252") as ControlGear252;
                    if (contolGear252 != null && contolGear252.p252_Detected.Valid)
                    {
                        return contolGear252.p252_Detected.Wert;
                    }
                    break;
                case 52:
                    ControlGear253 contolGear253 = this.GetElementByXmlName("ControlGear253") as ControlGear253;
                    if (contolGear253 != null && contolGear253.p253_Detected.Valid)
                    {
                        return contolGear253.p253_Detected.Wert;
                    }
                    break;
            }
            return false;
        }
        public MemoryBank_ControlGear GetMemoryBank(byte parBankNumber)
        {
            // Walks the memory banks by index until GetElementByXmlName returns null and returns
            // the first bank whose bankNumber matches, or null if none does.
            int i = 0;
            while (true)
            {
                MemoryBank_ControlGear memoryBank = GetElementByXmlName("MemoryBank_ControlGear", i) as MemoryBank_ControlGear;
                if (memoryBank == null)
                {
                    break;
                }

                if (memoryBank.bankNumber == parBankNumber)
                {
                    return memoryBank;
                }

                i++;
            }

            return null;
        }

        public MemoryBank_ControlGear GetMemoryBankByBankTypeId(int parBankTypeId)
        {
            // Same walk, matched by bankTypeId. By the BankOffset rule, bank 202 has the id 0x8100
            // + 0xCA = 0x81CA.
            int i = 0;
            while (true)
            {
                MemoryBank_ControlGear memoryBank = GetElementByXmlName("MemoryBank_ControlGear", i) as MemoryBank_ControlGear;
                if (memoryBank == null)
                {
                    break;
                }

                if (memoryBank.bankTypeId == parBankTypeId)
                {
                    return memoryBank;
                }

                i++;
            }

            return null;
        }

        public bool ExistMultiPurposCenter(MemoryBank_ControlGear.TypeMultiPurposCenter parMultiPurposCenter)
        {
            // True as soon as one bank has the requested multi-purpose center type.
            int i = 0;

            while (true)
            {
                MemoryBank_ControlGear bank = GetElementByXmlName("MemoryBank_ControlGear", i) as MemoryBank_ControlGear;
                if (bank == null)
                {
                    break;
                }
                if (bank.multiPurposCenter == parMultiPurposCenter)
                {
                    return true;
                }

                i++;
            }

            return false;
        }

        public bool CheckIfMemoryBankChanged()
        {
            // True as soon as one bank reports changed data; banks after it are not checked.
            int index = 0;

            while (true)
            {
                MemoryBank_ControlGear memoryBank = GetElementByXmlName("MemoryBank_ControlGear", index) as MemoryBank_ControlGear;

                if (memoryBank == null)
                {
                    break;
                }
                else if (memoryBank.CheckAnyDataChanged())
                {
                    return true;
                }

                index++;
            }

            return false;
        }

        /// <summary>
        /// Prüft ob überhaupt mit dem DALI-Baustein kommuniziert werden darf.
        /// </summary>
        /// <returns></returns>
        public bool CommunicationAllowed()
        {
            // Decides whether scans and replayed traffic may touch this gear. In live mode an
            // address other than 255 qualifies, and a MASK gear also qualifies while the container
            // holds no addressed devices. Either way the port adapter must exist and be online. In
            // offline analysis only the address rule applies.
            if (this.controlGearContainer != null
                && !this.controlGearContainer.OfflineDataAnalyse)
            {
                if (this.shortAddress.Wert != 255 || this.controlGearContainer == null || !this.controlGearContainer.ExistAnyAddressedDevices())
                {
                    DaliPort daliPort = this.DaliPort;
                    if (daliPort != null && daliPort.adapter != null)
                    {
                        return daliPort.adapter.isOnline.Wert;
                    }
                }

                return false;
            }
            else
            {
                // With no container this branch runs, and the container test on the right makes
                // the result true for any address.
                return (this.shortAddress.Wert != 255 || this.controlGearContainer == null || !this.controlGearContainer.ExistAnyAddressedDevices());
            }
        }
        #endregion

        #region Scan

        public override Common.TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence sequence = null;
            DaliPort daliPort = null;

            // Produces the next query for the item named by the scan manager. NotPossible is
            // returned only when the port or adapter is missing or offline. Every other skip
            // returns Ok, and a built sequence is sent and reported as Run. Multi-step items keep
            // their progress in scanManager.UserIndex, which SetScanStepResult advances.
            daliPort = DaliPort;
            if (daliPort == null || daliPort.adapter == null || daliPort.adapter.isOnline.Wert == false)
            {
                return TypeQueryDataItemResult.NotPossible;
            }

            // Scans run per port, so a gear on another port reports Ok without sending anything.
            if (this.port.Wert != scanManager.Port)
            {
                return TypeQueryDataItemResult.Ok;
            }

            if (this.CommunicationAllowed() == false)
            {
                return TypeQueryDataItemResult.Ok;
            }

            // When CheckScanOnlyIfInvalid reports that this gear's items need no query, nothing is
            // sent.
            if (CheckScanOnlyIfInvalid(scanManager, dataItems))
            {
                return TypeQueryDataItemResult.Ok;
            }

            // Versions 0 and 1 are treated as having no extended fade time: the value is cleared
            // instead of queried.
            if (scanManager.GetItemName() == "extendedFadeTime"
                && version.Valid && version.Wert <= 1)
            {
                extendedFadeTime.Clear();
                return TypeQueryDataItemResult.Ok;
            }

            // The sceneNoDt8 items query the same scene bytes as scene_n but are skipped when
            // device type 8 is detected.
            if (scanManager.GetItemName() == "sceneNoDt8_0"
                 || scanManager.GetItemName() == "sceneNoDt8_1"
                 || scanManager.GetItemName() == "sceneNoDt8_2"
                 || scanManager.GetItemName() == "sceneNoDt8_3"
                 || scanManager.GetItemName() == "sceneNoDt8_4"
                 || scanManager.GetItemName() == "sceneNoDt8_5"
                 || scanManager.GetItemName() == "sceneNoDt8_6"
                 || scanManager.GetItemName() == "sceneNoDt8_7"
                 || scanManager.GetItemName() == "sceneNoDt8_8"
                 || scanManager.GetItemName() == "sceneNoDt8_9"
                 || scanManager.GetItemName() == "sceneNoDt8_10"
                 || scanManager.GetItemName() == "sceneNoDt8_11"
                 || scanManager.GetItemName() == "sceneNoDt8_12"
                 || scanManager.GetItemName() == "sceneNoDt8_13"
                 || scanManager.GetItemName() == "sceneNoDt8_14"
                 || scanManager.GetItemName() == "sceneNoDt8_15"
                )
            {
                //Nur anfragen wenn kein dT8 vorhanden
                if (this.ExistDeviceType(8))
                {
                    return TypeQueryDataItemResult.Ok;
                }
            }

            switch (scanManager.GetItemName())
            {
                #region groups
                case "groups":
                    // groups queries both halves in one sequence. SetScanStepResult reads reply 0
                    // for groups 0 to 7 and reply 1 for groups 8 to 15.
                    sequence = new DaliSequence(TypePriority.Priority4);
                    sequence.AddTwoByteCommand(HighByteEins, 0xc0); // Query group 0-7
                    sequence.AddTwoByteCommand(HighByteEins, 0xc1); // Query group 8-15
                    break;


                case "group0_7":
                case "group_0":
                case "group_1":
                case "group_2":
                case "group_3":
                case "group_4":
                case "group_5":
                case "group_6":
                case "group_7":
                    // Any single group name queries the whole byte holding it, and the result
                    // handler then refreshes all eight flags of that half.
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xc0); // Query group 0-7
                    break;

                case "group8_15":
                case "group_8":
                case "group_9":
                case "group_10":
                case "group_11":
                case "group_12":
                case "group_13":
                case "group_14":
                case "group_15":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xc1); // Query group 8-15
                    break;

                #endregion

                #region level
                case "level":
                    // These query bytes pair with the reply command numbers handled in
                    // GetDaliItem. For example, 0xa0 is 160, QueryActualLevel there, and 0xb0 to
                    // 0xbf are 176 to 191, the scene replies.
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xa0); // Query actual level
                    break;
                case "levelPhysMin":
                    // 0x9a is 154, which GetDaliItem's reply branch stores into levelPhysMin.
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x9a);
                    break;
                case "levelMin":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xa2);
                    break;
                case "levelMax":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xa1);
                    break;
                case "levelPowerOn":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xa3);
                    break;
                case "levelSysFailure":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xa4);
                    break;
                case "scene_0":
                case "sceneNoDt8_0":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb0);
                    break;
                case "scene_1":
                case "sceneNoDt8_1":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb1);
                    break;
                case "scene_2":
                case "sceneNoDt8_2":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb2);
                    break;
                case "scene_3":
                case "sceneNoDt8_3":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb3);
                    break;
                case "scene_4":
                case "sceneNoDt8_4":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb4);
                    break;
                case "scene_5":
                case "sceneNoDt8_5":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb5);
                    break;
                case "scene_6":
                case "sceneNoDt8_6":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb6);
                    break;
                case "scene_7":
                case "sceneNoDt8_7":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb7);
                    break;
                case "scene_8":
                case "sceneNoDt8_8":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb8);
                    break;
                case "scene_9":
                case "sceneNoDt8_9":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xb9);
                    break;
                case "scene_10":
                case "sceneNoDt8_10":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xba);
                    break;
                case "scene_11":
                case "sceneNoDt8_11":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xbb);
                    break;
                case "scene_12":
                case "sceneNoDt8_12":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xbc);
                    break;
                case "scene_13":
                case "sceneNoDt8_13":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xbd);
                    break;
                case "scene_14":
                case "sceneNoDt8_14":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xbe);
                    break;
                case "scene_15":
                case "sceneNoDt8_15":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xbf);
                    break;
                case "fadeRate":
                case "fadeTime":
                    // Fade time and fade rate come back in one reply byte, so either name sends
                    // the same query. The result handler splits the high nibble into fadeTime and
                    // the low nibble into fadeRate.
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xa5);
                    break;
                case "extendedFadeTime":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xa8);
                    break;
                #endregion

                #region version, deviceType
                case "version":
                    // 0x97 is 151, the version reply GetDaliItem also stores.
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x97);
                    break;

                case "deviceType":
                    // The first pass queries the device type byte. If the reply is 0xFF,
                    // SetScanStepResult sets UserIndex 1, and the next pass probes each type
                    // separately.
                    if (scanManager.UserIndex == 0)
                    {
                        sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x99);
                    }
                    else
                    {
                        // Each probe is a pair: a frame selecting a type (0x06, 0x08, 0x32, 0x33,
                        // 0x34, that is 6, 8, 50, 51, 52), then a query to this gear.
                        // SetScanStepResult maps the replies at indices 1, 3, 5, 7 and 9 to those
                        // types.
                        sequence = new DaliSequence();
                        sequence.AddTwoByteCommand(0xc1, 0x06); // Prüfe auf Device Type x 
                        sequence.AddTwoByteCommand(HighByteEins, 0xff); // Antwort: Die angesprochene Einheit
                        sequence.AddTwoByteCommand(0xc1, 0x08); // Prüfe auf Device Type x
                        sequence.AddTwoByteCommand(HighByteEins, 0xff); // Antwort: Die angesprochene Einheit
                        sequence.AddTwoByteCommand(0xc1, 0x32); // Prüfe auf Device Type x
                        sequence.AddTwoByteCommand(HighByteEins, 0xff); // Antwort: Die angesprochene Einheit
                        sequence.AddTwoByteCommand(0xc1, 0x33); // Prüfe auf Device Type x 
                        sequence.AddTwoByteCommand(HighByteEins, 0xff); // Antwort: Die angesprochene Einheit
                        sequence.AddTwoByteCommand(0xc1, 0x34); // Prüfe auf Device Type x 
                        sequence.AddTwoByteCommand(HighByteEins, 0xff); // Antwort: Die angesprochene Einheit
                    }
                    break;
                #endregion version, deviceType

                #region status
                case "status":
                    // Status and its single bits use 0x90 to 0x96 and 0x9b, which are 144 to 150
                    // and 155 in GetDaliItem's reply branch.
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x90);
                    break;

                case "controlGear":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x91);
                    break;

                case "lampFailure":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x92);
                    break;

                case "lampPowerOn":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x93);
                    break;

                case "limitError":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x94);
                    break;

                case "resetState":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x95);
                    break;

                case "missingShortAddress":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x96);
                    break;

                case "powerFailure":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x9b);
                    break;
                #endregion

                #region dtr, dtr1, dtr2
                case "dtr":
                    // The DTR queries 0x98, 0x9c and 0x9d are 152, 156 and 157 in GetDaliItem's
                    // reply branch.
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x98);
                    break;

                case "dtr1":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x9c);
                    break;

                case "dtr2":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x9d);
                    break;
                #endregion

                #region randomAddress
                case "randomHigh":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xc2);
                    break;

                case "randomMid":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xc3);
                    break;

                case "randomLow":
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xc4);
                    break;

                case "randomAddress":
                    // The combined item asks for all three bytes in one sequence, and the result
                    // handler stores replies 0, 1 and 2 as high, mid and low.
                    sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0xc2); // Random-Address High
                    sequence.AddTwoByteCommand(HighByteEins, 0xc3); // Random-Address Mid
                    sequence.AddTwoByteCommand(HighByteEins, 0xc4); // Random-Address Low
                    break;
                #endregion

                #region xGtin, xGtinUnkwon, xSerialNumber
                case "xGtin":
                case "xGtinInfo":
                case "xSerialNumber":
                    //Der Baustein kann auch ohne scan gefüllt werden
                    if (scanManager.GetItemScanOnlyIfInvalid())
                    {
                        // With mistrustExistingValues, the first pass discards the version, the
                        // QTI data and memory bank bytes 11 to 14 and 3 to 8, so they are read
                        // again rather than trusted.
                        if (scanManager.UserIndex == 0
                            && scanManager.mistrustExistingValues)
                        {
                            this.version.Clear();
                            this.qti.qti.Clear();
                            this.qti.cin.Clear();
                            this.memoryBank.ClearMemory(11, 14);
                            this.memoryBank.ClearMemory(3, 8);
                        }

                        // A known version skips the version query by jumping to UserIndex 1.
                        // Version 0 with a known QTI flag is finished if the flag is cleared or
                        // the CIN is valid; otherwise it jumps to the CIN read at 3. Other
                        // versions are finished when their bank bytes are valid: 11 to 14 for the
                        // serial number, 3 to 8 for the GTIN.
                        if (this.version.Valid)
                        {
                            scanManager.UserIndex = 1;
                            if (this.version.Wert == 0)
                            {
                                if (this.qti.qti.Valid)
                                {
                                    scanManager.UserIndex = 1;
                                    if (this.qti.qti.Wert == false)
                                    {
                                        return TypeQueryDataItemResult.Ok;
                                    }
                                    else if (this.qti.cin.Valid)
                                    {
                                        return TypeQueryDataItemResult.Ok;
                                    }
                                    else
                                    {
                                        scanManager.UserIndex = 3;
                                    }
                                }
                            }
                            else
                            {
                                if (scanManager.GetItemName() == "xSerialNumber")
                                {
                                    if (memoryBank.CheckMemoryValid(11, 14) == true)
                                    {
                                        return TypeQueryDataItemResult.Ok;
                                    }
                                }
                                else
                                {
                                    if (this.memoryBank.CheckMemoryValid(3, 8) == true)
                                    {
                                        return TypeQueryDataItemResult.Ok;
                                    }
                                }
                            }
                        }
                    }

                    // Step machine shared with SetScanStepResult. Step 0 queries the version. Step
                    // 1 reads identification data according to the version. Step 3 reads the QTI
                    // version and the CIN bytes. After the result of step 3, UserIndex is 4, the
                    // state in which SetScanStepResult stores the CIN.
                    switch (scanManager.UserIndex)
                    {
                        case 0: //Version
                            sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x97); // Query version
                            scanManager.UserIndex = 1;
                            break;
                        case 1: // Versionspacket					
                            // Without a valid version no sequence is built and UserIndex stays 1,
                            // so the item ends with Ok.
                            if (version.Valid)
                            {
                                if (version.Wert == 0) // SYROVIO
                                {
                                    sequence = new DaliSequence(TypePriority.Priority4);
                                    // The five character frames to address 0xfe are sent once per
                                    // scan manager, and the flag on the manager keeps later gears
                                    // from repeating them. The extra UserIndex step tells
                                    // SetScanStepResult that the query reply sits at index 5
                                    // rather than 0.
                                    if (!scanManager.syrovioGearFactoryModeEnabled)
                                    {
                                        sequence.AddSyrovioCommand(0xfe, Convert.ToByte('O'), false); // Mit Delay wegen Totzeit SYROVIO-Ballast
                                        sequence.AddSyrovioCommand(0xfe, Convert.ToByte('S'), false);
                                        sequence.AddSyrovioCommand(0xfe, Convert.ToByte('R'), false);
                                        sequence.AddSyrovioCommand(0xfe, Convert.ToByte('A'), false);
                                        sequence.AddSyrovioCommand(0xfe, Convert.ToByte('M'), false);
                                        scanManager.syrovioGearFactoryModeEnabled = true;
                                        scanManager.UserIndex++;
                                    }
                                    sequence.AddSyrovioCommand(HighByteEins, 0x04, false); // Query gtin bit0,1,2,3
                                }
                                else // Andere Hersteller
                                {
                                    sequence = new DaliSequence(TypePriority.Priority4);

                                    if (scanManager.GetItemName() == "xSerialNumber")
                                    {
                                        // Serial-number read from memory bank 0 starting at byte
                                        // 11 (0x0b). The two setup frames are followed by one
                                        // query per byte. Replies 2 to 5 become bank bytes 11 to
                                        // 14 in SetScanStepResult.
                                        sequence.AddTwoByteCommand(0xc3, 0x00);  //skip data transfer register
                                        sequence.AddTwoByteCommand(0xa3, 0x0b); //reference system number
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register => lsb 
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register 
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register 
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register => msb 
                                        // Ed2 devices read four more bytes, replies 6 to 9
                                        // becoming bank bytes 15 to 18. They then move to bank
                                        // byte 25 (0x19) and read two more, replies 11 and 12
                                        // becoming bytes 25 and 26.
                                        if (version.Wert >= 8 && version.Wert <= 15) //ED2
                                        {
                                            sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register => lsb 
                                            sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register 
                                            sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register 
                                            sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register => msb 
                                            sequence.AddTwoByteCommand(0xa3, 0x19); //device index
                                            sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register 
                                            sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register 
                                        }
                                    }
                                    else
                                    {
                                        // GTIN read starting at bank byte 3 (0x03): replies 2 to 7
                                        // become bank bytes 3 to 8.
                                        sequence.AddTwoByteCommand(0xc3, 0x00);  //skip data transfer register
                                        sequence.AddTwoByteCommand(0xA3, 0x03); //gtin number
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register => lsb 
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register 
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register 
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register => msb 
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register => lsb 
                                        sequence.AddTwoByteCommand(HighByteEins, 0xc5); //read data transfer register 
                                    }
                                }
                                // Ends at 2, or at 3 when the character frames were sent in this
                                // pass, so SetScanStepResult knows where the QTI reply sits.
                                scanManager.UserIndex++;
                            }
                            break;
                        case 3:
                            // Eight queries in one sequence; SetScanStepResult stores replies 0 to
                            // 7 into cin[0] to cin[7].
                            sequence = new DaliSequence(TypePriority.Priority4, HighByteEins, 0x08, false); // Query QTI-Version-Number
                            sequence.AddSyrovioCommand(HighByteEins, 0x09, false); // Query CIN 0
                            sequence.AddSyrovioCommand(HighByteEins, 0x0a, false); // Query CIN 1
                            sequence.AddSyrovioCommand(HighByteEins, 0x0b, false); // Query CIN 2
                            sequence.AddSyrovioCommand(HighByteEins, 0x0c, false); // Query CIN 3
                            sequence.AddSyrovioCommand(HighByteEins, 0x0d, false); // Query CIN 4
                            sequence.AddSyrovioCommand(HighByteEins, 0x0e, false); // Query CIN 5
                            sequence.AddSyrovioCommand(HighByteEins, 0x0f, false); // Query CIN 6
                            scanManager.UserIndex = 4;
                            break;
                    }
                    break;
                    #endregion
            }

            // Items not handled above build no sequence and end with Ok.
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return TypeQueryDataItemResult.Run;
            }
            else
            {
                return TypeQueryDataItemResult.Ok;
            }
        }

        /// <summary>
        /// Stores the replies of the sequence ScanStep sent for the same item. A true result,
        /// together with the UserIndex set here, is what the next ScanStep call works from; false
        /// ends the item. Repeats are bounded by repeatCounter against repeatCounterMax, and every
        /// repeat restarts at UserIndex 0.
        /// </summary>
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            bool faulty = false;
            switch (scanManager.GetItemName())
            {
                #region xGtin xSerialNumber
                case "xGtin":
                case "xGtinInfo":
                case "xSerialNumber":
                    switch (scanManager.UserIndex)
                    {
                        case 1: // version
                            // UserIndex 1 here means ScanStep just sent the version query. The
                            // version is stored, and true leads to step 1, the identification
                            // read.
                            this.version.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);

                            return true;
                        case 2:
                        case 3:
                            // Without a valid version nothing is stored and the item ends.
                            if (this.version.Valid)
                            {
                                if (this.version.Wert == 0)   // SYROVIO-Device
                                {
                                    // At 3 the query followed the five character frames, so its
                                    // reply is at index 5; at 2 it is at index 0. Either way the
                                    // next step is the CIN read.
                                    if (scanManager.UserIndex == 3)
                                    {
                                        this.qti.qti.ClearSetReplay(sequence.GetReplyType(5), sequence.GetReplyValue(5));
                                    }
                                    else
                                    {
                                        this.qti.qti.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                                    }
                                    scanManager.UserIndex = 3;
                                    return true;
                                }
                                else
                                {
                                    if (scanManager.GetItemName() == "xSerialNumber")
                                    {
                                        //read serial number
                                        for (byte i = 0; i < 4; i++)
                                        {
                                            // Bank bytes are written before the replies are
                                            // checked, so failed bytes are stored with their
                                            // failed reply type, and the check below decides on a
                                            // repeat.
                                            memoryBank.SetMemoryValue((byte)(11 + i), sequence.GetReplyType((byte)(2 + i)), sequence.GetReplyValue((byte)(2 + i)), true);
                                        }

                                        // Repeats are considered only when an error container is
                                        // present; without one, failed bytes are simply left in
                                        // the bank.
                                        if (scanManager.errorContainer != null)
                                        {
                                            for (byte i = 0; i < 4; i++)
                                            {
                                                if (sequence.GetReplyType((byte)(2 + i)) != TypeReply.Value)
                                                {
                                                    // One failed byte restarts the whole identification
                                                    // read from the version query, up to
                                                    // repeatCounterMax times. After that a single
                                                    // warning is added and the check loop stops.
                                                    if (scanManager.repeatCounter < scanManager.repeatCounterMax)
                                                    {
                                                        scanManager.repeatCounter++;
                                                        scanManager.UserIndex = 0;
                                                        return true;
                                                    }
                                                    else
                                                    {
                                                        scanManager.errorContainer.AddWarningIfNotExist("Not possible to read serial number", this);
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // The Ed2 bytes follow the same store-then-check order,
                                        // with replies 6 to 9 checked for repeats.
                                        if (version.Wert >= 8 && version.Wert <= 15) //ED2
                                        {
                                            //read serial number ed2 part
                                            for (byte i = 0; i < 4; i++)
                                            {
                                                memoryBank.SetMemoryValue((byte)(15 + i), sequence.GetReplyType((byte)(6 + i)), sequence.GetReplyValue((byte)(6 + i)), true);
                                            }

                                            //index of device inside gear io unit
                                            memoryBank.SetMemoryValue(25, sequence.GetReplyType(11), sequence.GetReplyValue(11), true);

                                            //number of gear unit inside gear io unit
                                            memoryBank.SetMemoryValue(26, sequence.GetReplyType(12), sequence.GetReplyValue(12), true);

                                            if (scanManager.errorContainer != null)
                                            {
                                                for (byte i = 0; i < 4; i++)
                                                {
                                                    if (sequence.GetReplyType((byte)(6 + i)) != TypeReply.Value)
                                                    {
                                                        if (scanManager.repeatCounter < scanManager.repeatCounterMax)
                                                        {
                                                            scanManager.repeatCounter++;
                                                            scanManager.UserIndex = 0;
                                                            return true;
                                                        }
                                                        else
                                                        {
                                                            scanManager.errorContainer.AddWarningIfNotExist("Not possible to read serial number Ed2 part", this);
                                                            break;
                                                        }
                                                    }
                                                }

                                                // A failing reply 11 or 12 also triggers a repeat
                                                // while repeats remain; once they are used up, only
                                                // a warning is added.
                                                if (sequence.GetReplyType(11) != TypeReply.Value)
                                                {
                                                    if (scanManager.repeatCounter < scanManager.repeatCounterMax)
                                                    {
                                                        scanManager.repeatCounter++;
                                                        scanManager.UserIndex = 0;
                                                        return true;
                                                    }
                                                    else
                                                    {
                                                        scanManager.errorContainer.AddWarningIfNotExist("Not possible to read Ed2 number of gear unit", this);
                                                        // Not fail "faulty = true;" not every device has the ed2 index and number of gear unit within gear io unit
                                                    }
                                                }
                                                if (sequence.GetReplyType(12) != TypeReply.Value)
                                                {
                                                    if (scanManager.repeatCounter < scanManager.repeatCounterMax)
                                                    {
                                                        scanManager.repeatCounter++;
                                                        scanManager.UserIndex = 0;
                                                        return true;
                                                    }
                                                    else
                                                    {
                                                        scanManager.errorContainer.AddWarningIfNotExist("Not possible to read Ed2 index of gear unit", this);
                                                        // Not fail "faulty = true;" not every device has the ed2 index and number of gear unit within gear io unit
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //read gtin
                                        for (byte i = 0; i < 6; i++)
                                        {
                                            // GTIN replies 2 to 7 land in bank bytes 3 to 8 under
                                            // the same repeat rule.
                                            memoryBank.SetMemoryValue((byte)(3 + i), sequence.GetReplyType((byte)(2 + i)), sequence.GetReplyValue((byte)(2 + i)), true);
                                        }

                                        if (scanManager.errorContainer != null)
                                        {
                                            for (byte i = 0; i < 6; i++)
                                            {
                                                if (sequence.GetReplyType((byte)(2 + i)) != TypeReply.Value)
                                                {
                                                    if (scanManager.repeatCounter < scanManager.repeatCounterMax)
                                                    {
                                                        scanManager.repeatCounter++;
                                                        scanManager.UserIndex = 0;
                                                        return true;
                                                    }
                                                    else
                                                    {
                                                        scanManager.errorContainer.AddWarningIfNotExist("Not possible to read GTIN", this);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case 4:
                            // Step 4 stores eight replies into cin[0] to cin[7]. The title
                            // container then refreshes its entry for this gear, and false ends the
                            // item.
                            for (byte i = 0; i < 8; i++)
                            {
                                this.qti.cin[i].ClearSetReplay(sequence.GetReplyType(i), sequence.GetReplyValue(i));
                            }

                            if (this.controlGearContainer != null
                                && this.controlGearContainer.deviceTitelContainer != null)
                            {
                                this.controlGearContainer.deviceTitelContainer.UpdateControlGear(this);
                            }

                            break;
                    }
                    break;
                    #endregion xGtin

                    #region deviceType
                case "deviceType":
                    switch (scanManager.UserIndex)
                    {
                        case 0:
                            // The byte is stored first. 0xFF triggers the probe pass; any other
                            // value goes to CheckDeviceType, which marks that single type as
                            // detected.
                            deviceType.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                            if (sequence.GetReplyType(0) == TypeReply.Value
                                && sequence.GetReplyValue(0) == 0xff)
                            {
                                scanManager.UserIndex = 1;
                                return true;
                            }
                            else
                            {
                                this.CheckDeviceType();
                            }
                            break;

                        case 1:
                            #region DT 6
                            // For each probed type: a timeout means not detected; a value means
                            // detected, with that value as the extended version; any other reply
                            // type means detected without a version, since -1 lies outside the 0
                            // to 255 range CheckDeviceType stores.
                            if (sequence.GetReplyType(1) == TypeReply.Timeout)
                            {
                                CheckDeviceType(6, false, -1);
                            }
                            else if (sequence.GetReplyType(1) == TypeReply.Value)
                            {
                                CheckDeviceType(6, true, sequence.GetReplyValue(1));
                            }
                            else
                            {
                                CheckDeviceType(6, true, -1);
                            }
                            #endregion

                            #region DT 8
                            if (sequence.GetReplyType(3) == TypeReply.Timeout)
                            {
                                CheckDeviceType(8, false, -1);
                            }
                            else if (sequence.GetReplyType(3) == TypeReply.Value)
                            {
                                CheckDeviceType(8, true, sequence.GetReplyValue(3));
                            }
                            else
                            {
                                CheckDeviceType(8, true, -1);
                            }
                            #endregion

                            #region DT 50
                            if (sequence.GetReplyType(5) == TypeReply.Timeout)
                            {
                                CheckDeviceType(50, false, -1);
                            }
                            else if (sequence.GetReplyType(5) == TypeReply.Value)
                            {
                                CheckDeviceType(50, true, sequence.GetReplyValue(5));
                            }
                            else
                            {
                                CheckDeviceType(50, true, -1);
                            }
                            #endregion

                            #region DT 51
                            if (sequence.GetReplyType(7) == TypeReply.Timeout)
                            {
                                CheckDeviceType(51, false, -1);
                            }
                            else if (sequence.GetReplyType(7) == TypeReply.Value)
                            {
                                CheckDeviceType(51, true, sequence.GetReplyValue(7));
                            }
                            else
                            {
                                CheckDeviceType(51, true, -1);
                            }
                            #endregion

                            #region DT 52
                            if (sequence.GetReplyType(9) == TypeReply.Timeout)
                            {
                                CheckDeviceType(52, false, -1);
                            }
                            else if (sequence.GetReplyType(9) == TypeReply.Value)
                            {
                                CheckDeviceType(52, true, sequence.GetReplyValue(9));
                            }
                            else
                            {
                                CheckDeviceType(52, true, -1);
                            }
                            #endregion
                            break;
                    }
                    break;
                    #endregion

                default:
                    // Plain items store their reply only when StoreResultNow is set. faulty
                    // records whether the stored reply was unusable and drives the repeat logic
                    // below.
                    if (scanManager.StoreResultNow)
                    {
                        switch (scanManager.GetItemName())
                        {
                            #region Groups
                            case "groups":
                                // Groups 0 to 7 are stored first; if they fail, the 8 to 15 reply
                                // is not stored. CheckGroup runs only when both halves succeed.
                                if (this.Groups_ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), false))
                                {
                                    faulty = true;
                                    if (scanManager.errorContainerTemp != null) scanManager.errorContainerTemp.AddError("Invalid DALI replay for group 0-7", this);
                                }
                                else if (this.Groups_ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1), true))
                                {
                                    faulty = true;
                                    if (scanManager.errorContainerTemp != null) scanManager.errorContainerTemp.AddError("Invalid DALI replay for group 8-15", this);
                                }
                                else
                                {
                                    CheckGroup();
                                }
                                break;
                            case "group0_7":
                            case "group_0":
                            case "group_1":
                            case "group_2":
                            case "group_3":
                            case "group_4":
                            case "group_5":
                            case "group_6":
                            case "group_7":
                                if (this.Groups_ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), false))
                                {
                                    faulty = true;
                                    if (scanManager.errorContainerTemp != null) scanManager.errorContainerTemp.AddError("Invalid DALI replay for group 0-7", this);
                                }
                                // For a single half, CheckGroup runs even after a faulty reply,
                                // and the same holds for the 8 to 15 half below.
                                CheckGroup();
                                break;
                            case "group8_15":
                            case "group_8":
                            case "group_9":
                            case "group_10":
                            case "group_11":
                            case "group_12":
                            case "group_13":
                            case "group_14":
                            case "group_15":
                                if (this.Groups_ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), true))
                                {
                                    faulty = true;
                                    if (scanManager.errorContainerTemp != null) scanManager.errorContainerTemp.AddError("Invalid DALI replay for group 8-15", this);
                                }
                                CheckGroup();
                                break;
                            #endregion

                            #region level
                            case "level":
                                // The ClearSetReplay result becomes faulty, and the temporary
                                // error container holds its message until the repeat decision
                                // below.
                                faulty = this.level.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "levelPhysMin":
                                faulty = this.levelPhysMin.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "levelMin":
                                faulty = this.levelMin.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "levelMax":
                                faulty = this.levelMax.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "levelPowerOn":
                                faulty = this.levelPowerOn.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "levelSysFailure":
                                faulty = this.levelSysFailure.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_0":
                            case "sceneNoDt8_0":
                                faulty = this.scenes[0].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_1":
                            case "sceneNoDt8_1":
                                faulty = this.scenes[1].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_2":
                            case "sceneNoDt8_2":
                                faulty = this.scenes[2].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_3":
                            case "sceneNoDt8_3":
                                faulty = this.scenes[3].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_4":
                            case "sceneNoDt8_4":
                                faulty = this.scenes[4].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_5":
                            case "sceneNoDt8_5":
                                faulty = this.scenes[5].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_6":
                            case "sceneNoDt8_6":
                                faulty = this.scenes[6].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_7":
                            case "sceneNoDt8_7":
                                faulty = this.scenes[7].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_8":
                            case "sceneNoDt8_8":
                                faulty = this.scenes[8].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_9":
                            case "sceneNoDt8_9":
                                faulty = this.scenes[9].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_10":
                            case "sceneNoDt8_10":
                                faulty = this.scenes[10].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_11":
                            case "sceneNoDt8_11":
                                faulty = this.scenes[11].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_12":
                            case "sceneNoDt8_12":
                                faulty = this.scenes[12].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_13":
                            case "sceneNoDt8_13":
                                faulty = this.scenes[13].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_14":
                            case "sceneNoDt8_14":
                                faulty = this.scenes[14].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "scene_15":
                            case "sceneNoDt8_15":
                                faulty = this.scenes[15].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;


                            case "fadeRate":
                            case "fadeTime":
                                // One reply holds both values: the low nibble is the fade rate and
                                // the high nibble the fade time, so 0x47 gives rate 7 and time 4.
                                // Only the rate result counts toward faulty.
                                faulty = this.fadeRate.ClearSetReplay(sequence.GetReplyType(0), (byte)(15 & sequence.GetReplyValue(0)), scanManager.errorContainerTemp);
                                this.fadeTime.ClearSetReplay(sequence.GetReplyType(0), (byte)(sequence.GetReplyValue(0) >> 4));
                                break;

                            case "extendedFadeTime":
                                faulty = this.extendedFadeTime.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            #endregion

                            #region version
                            case "version":
                                faulty = this.version.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;
                            #endregion

                            #region status
                            case "status":
                                {
                                    faulty = this.status.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                    // With analyseStatusByte on, the status bits are copied into
                                    // the single flags: bit 1 lamp failure, 2 lamp on, 3 limit
                                    // error, 5 reset, 6 missing short address, 7 power failure.
                                    // Bits 0 and 4 are not mapped.
                                    if (Options.GetOptionBool("analyseStatusByte") == true)
                                    {
                                        this.lampFailure.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), 1);
                                        this.lampPowerOn.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), 2);
                                        this.limitError.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), 3);
                                        this.resetState.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), 5);
                                        this.missingShortAddress.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), 6);
                                        this.powerFailure.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), 7);
                                    }
                                    break;
                                }

                            case "controlGear":
                                // The single-bit queries store their reply without setting faulty,
                                // so they never cause a repeat.
                                this.controlGear.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                                break;

                            case "lampFailure":
                                this.lampFailure.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                                break;

                            case "lampPowerOn":
                                this.lampPowerOn.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                                break;

                            case "limitError":
                                this.limitError.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                                break;

                            case "resetState":
                                this.resetState.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                                break;

                            case "missingShortAddress":
                                this.missingShortAddress.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                                break;

                            case "powerFailure":
                                this.powerFailure.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                                break;
                            #endregion

                            #region dtr, dtr1, dtr2
                            case "dtr":
                                faulty = this.dtr.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "dtr1":
                                faulty = this.dtr1.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "dtr2":
                                faulty = this.dtr2.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;
                            #endregion

                            #region randomAdress
                            case "randomHigh":
                                faulty = randomHigh.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "randomMid":
                                faulty = randomMid.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "randomLow":
                                faulty = randomLow.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                break;

                            case "randomAddress":
                                faulty = this.randomHigh.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
                                faulty = this.randomMid.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1), scanManager.errorContainerTemp);
                                faulty = this.randomLow.ClearSetReplay(sequence.GetReplyType(2), sequence.GetReplyValue(2), scanManager.errorContainerTemp);
                                break;
                                #endregion
                        }

                        // On a faulty reply the temporary errors are dropped and the item restarts
                        // while repeats remain. After the last repeat they move into the permanent
                        // error container.
                        if (faulty)
                        {
                            if (scanManager.repeatCounter < scanManager.repeatCounterMax)
                            {
                                scanManager.repeatCounter++;
                                scanManager.UserIndex = 0;
                                if (scanManager.errorContainerTemp != null)
                                {
                                    scanManager.errorContainerTemp.Clear();
                                }
                                return true;
                            }
                            else
                            {
                                if (scanManager.errorContainer != null)
                                {
                                    scanManager.errorContainer.AddErrorContainer(scanManager.errorContainerTemp);
                                    if (scanManager.errorContainerTemp != null) { scanManager.errorContainerTemp.Clear(); }
                                }
                            }
                        }
                    }
                    break;
            }
            // Every path that did not return earlier ends the item here.
            return false;
        }
        #endregion

        #region Change

        /// <summary>
        /// Queues a change for a property this gear reports through ExistProperty. The value
        /// replaces any pending one in the lazily created container, and a change message follows
        /// for that name. Unknown names return false and queue nothing.
        /// </summary>
        public override bool PropertyChange(string parPropertyName, int parPropertyValue)
        {
            if (ExistProperty(parPropertyName, true))
            {
                if (this.changeItemContainer == null)
                {
                    this.changeItemContainer = new ChangeItemContainer();
                }

                this.changeItemContainer.AddReplaceProperty(this, parPropertyName, parPropertyValue);
                this.SendChangeMessage(parPropertyName);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the pending value for the name when one is queued; otherwise the ref argument is
        /// left unchanged and false is returned.
        /// </summary>
        public override bool PropertyGetChangedValue(string parPropertyName, ref int parPropertyValue)
        {
            if (changeItemContainer != null)
            {
                ChangeItem item = changeItemContainer.GetChangeItem(this, parPropertyName);
                if (item != null)
                {
                    parPropertyValue = item.PropertyValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// In non-neutral mode the caller's container captures this gear with the filter and its
        /// count is passed back; a null container gives 0. Neutral mode is left to the base class.
        /// </summary>
        public override int PropertyCapture(ChangeItemContainer parChangeItemContainer, StringContainer parFilter, bool parNeutral)
        {
            if (!parNeutral)
            {
                int retVal = 0;
                if (parChangeItemContainer != null)
                {
                    retVal = parChangeItemContainer.Capture(this, parFilter, false);
                }
                return retVal;
            }
            else
            {
                return base.PropertyCapture(parChangeItemContainer, parFilter, true);
            }
        }

        /// <summary>
        /// Hands out queued change items for the given names, or null when nothing has ever been
        /// queued.
        /// </summary>
        public override ChangeItem MoveChangeItem(StringContainer parPropertyNames)
        {
            if (changeItemContainer != null)
            {
                return changeItemContainer.MoveChangeItem(parPropertyNames);
            }
            return null;
        }

        /// <summary>
        /// Asks each child in turn and stops at the first one that resolves the dependency.
        /// </summary>
        public override bool ChangeResolveDependency(ChangeItem parChangeItem, ref ChangeItemContainer parChangeItemContainerDependency)
        {
            for (int i = 0; i < this.Count; i++)
            {
                Element element = this.GetElement(i);

                if (element != null && element.ChangeResolveDependency(parChangeItem, ref parChangeItemContainerDependency))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The recall and off commands change the actual level, so their ids are mapped onto the
        /// level property id.
        /// </summary>
        public override string ChangeTransformPropertyId(string parPropertyId)
        {
            switch (parPropertyId)
            {
                case "recalllevelMax":
                    return "level";

                case "recalllevelMin":
                    return "level";

                case "levelOff":
                    return "level";

                default:
                    return (parPropertyId);
            }
        }

        /// <summary>
        /// Sends the command sequence for the current change item. The gear's own properties are
        /// handled here, and writeMemoryBank walks the memory banks. Anything else is offered to
        /// each child and then to the base class. Each send carries the change manager's result
        /// callback, so the outcome comes back through it.
        /// </summary>
        public override TypeChangeStepResult ChangeStep(ChangeManager parChangeManager)
        {
            DaliSequence sequence = null;
            TypeChangeStepResult retVal = TypeChangeStepResult.Nothing;

            switch (parChangeManager.ActualChangeItem.PropertyId)
            {
                #region ControlGear

                case "level":
                    {
                        sequence = new DaliSequence(TypePriority.Priority4, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));
                        // Level uses the direct frame: HighByte with bit 0 clear, followed by the
                        // level itself. Level 128 on address 5 sends 0x0A 0x80.
                        sequence.AddTwoByteCommand(this.HighByte, (byte)parChangeManager.ActualChangeItem.PropertyValue);
                        this.SendSequence(sequence);
                        return (TypeChangeStepResult.SendCommand);
                    }

                case "levelMax":
                    {
                        // Command bytes 0x2A to 0x2F are 42 to 47, the same store commands
                        // GetDaliItem replays as Cmd_42 to Cmd_47 for max level, min level,
                        // failure level, power-on level, fade time and fade rate.
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x2A);
                        return retVal;
                    }

                case "levelMin":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x2B);
                        return retVal;
                    }

                case "levelSysFailure":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x2C);
                        return retVal;
                    }

                case "levelPowerOn":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x2D);
                        return retVal;
                    }

                case "fadeTime":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x2E);
                        return retVal;
                    }

                case "fadeRate":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x2F);
                        return retVal;
                    }
                case "scene_0":
                    {
                        // Scene n uses 0x40 + n, the store-scene range that GetDaliItem maps back
                        // to scenes[n] from dtr.
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x40);
                        return retVal;
                    }
                case "scene_1":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x41);
                        return retVal;
                    }
                case "scene_2":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x42);
                        return retVal;
                    }
                case "scene_3":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x43);
                        return retVal;
                    }
                case "scene_4":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x44);
                        return retVal;
                    }
                case "scene_5":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x45);
                        return retVal;
                    }
                case "scene_6":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x46);
                        return retVal;
                    }
                case "scene_7":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x47);
                        return retVal;
                    }
                case "scene_8":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x48);
                        return retVal;
                    }
                case "scene_9":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x49);
                        return retVal;
                    }
                case "scene_10":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x4A);
                        return retVal;
                    }
                case "scene_11":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x4B);
                        return retVal;
                    }
                case "scene_12":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x4C);
                        return retVal;
                    }
                case "scene_13":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x4D);
                        return retVal;
                    }
                case "scene_14":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x4E);
                        return retVal;
                    }
                case "scene_15":
                    {
                        retVal = HelpereChangeStep_SetValue(parChangeManager, 0x4F);
                        return retVal;
                    }
                case "group_0":
                    {
                        // Group n goes to HelpereChangeStep_SetGroup, which chooses add or remove
                        // from the queued value.
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x0);
                        return retVal;
                    }
                case "group_1":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x01);
                        return retVal;
                    }
                case "group_2":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x02);
                        return retVal;
                    }
                case "group_3":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x03);
                        return retVal;
                    }
                case "group_4":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x04);
                        return retVal;
                    }
                case "group_5":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x05);
                        return retVal;
                    }
                case "group_6":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x06);
                        return retVal;
                    }
                case "group_7":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x07);
                        return retVal;
                    }
                case "group_8":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x08);
                        return retVal;
                    }
                case "group_9":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x09);
                        return retVal;
                    }
                case "group_10":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x0a);
                        return retVal;
                    }
                case "group_11":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x0b);
                        return retVal;
                    }
                case "group_12":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x0c);
                        return retVal;
                    }
                case "group_13":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x0d);
                        return retVal;
                    }
                case "group_14":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x0e);
                        return retVal;
                    }
                case "group_15":
                    {
                        retVal = HelpereChangeStep_SetGroup(parChangeManager, 0x0f);
                        return retVal;
                    }

                case "recalllevelMax":
                    {
                        sequence = new DaliSequence(TypePriority.Priority4, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));
                        // Commands 5 and 6 are Cmd_5 and Cmd_6 in GetDaliItem, which set the level
                        // to levelMax and levelMin respectively.
                        sequence.AddTwoByteCommand(this.HighByteEins, 5);
                        this.SendSequence(sequence);
                        return (TypeChangeStepResult.SendCommand);
                    }

                case "recalllevelMin":
                    {
                        sequence = new DaliSequence(TypePriority.Priority4, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));
                        sequence.AddTwoByteCommand(this.HighByteEins, 6);
                        this.SendSequence(sequence);
                        return (TypeChangeStepResult.SendCommand);
                    }

                case "levelOff":
                    {
                        sequence = new DaliSequence(TypePriority.Priority4, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));
                        // Command 0 is Cmd_0 in GetDaliItem, which sets the level to 0.
                        sequence.AddTwoByteCommand(this.HighByteEins, 0x00);
                        this.SendSequence(sequence);
                        return (TypeChangeStepResult.SendCommand);
                    }

                #endregion

                #region MemoryBanks

                case "writeMemoryBank":
                    {
                        // The helper in ChangeStepTag records which bank is in use. Banks before
                        // it are skipped. When it is reached with no recall pending, the helper is
                        // cleared and writing continues with the next bank. With no helper, the
                        // first bank starts. The first bank that sends a command becomes
                        // ActualDevice and ends this step.
                        MemoryBank.ChangeStepWriteMemoryHelper helper = parChangeManager.ChangeStepTag as MemoryBank.ChangeStepWriteMemoryHelper;
                        bool flagMemoryTag = false;
                        for (int index = 0; index < this.Count; index++)
                        {
                            MemoryBank memoryBank = this.GetElement(index) as MemoryBank;

                            if (memoryBank != null)
                            {
                                if (!flagMemoryTag)
                                {
                                    if (helper != null)
                                    {
                                        if (helper.usedBy == memoryBank)
                                        {
                                            flagMemoryTag = true;

                                            if (!helper.flagRecall)
                                            {
                                                helper.Clear();
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        flagMemoryTag = true;
                                    }
                                }

                                if (flagMemoryTag)
                                {
                                    if (memoryBank.ChangeStep_WriteMemory(parChangeManager) == TypeChangeStepResult.SendCommand)
                                    {
                                        parChangeManager.ActualDevice = memoryBank;
                                        return (TypeChangeStepResult.SendCommand);
                                    }
                                    else
                                    {
                                        // A bank with nothing to send clears the helper, and the
                                        // walk goes on with the following bank.
                                        helper = parChangeManager.ChangeStepTag as MemoryBank.ChangeStepWriteMemoryHelper;
                                        helper.Clear();
                                        flagMemoryTag = true;
                                    }
                                }
                            }
                        }
                        // When no bank sends anything, Nothing is returned.
                        return retVal;
                    }
                #endregion
            }

            // Any property not named above is offered to each child in order, and the first result
            // other than Nothing is returned.
            for (int index = 0; index < this.Count; index++)
            {
                Element element = this.GetElement(index);
                if (element != null)
                {
                    retVal = element.ChangeStep(parChangeManager);
                    if (retVal != TypeChangeStepResult.Nothing)
                    {
                        return (retVal);
                    }
                }
            }
            return base.ChangeStep(parChangeManager);
        }

        /// <summary>
        /// Writes a value through a store command. The first frame carries the value; the command
        /// then goes out twice, because DALI configuration commands take effect only when received
        /// twice in a row. levelMax 200 on address 5 sends 0xA3 0xC8, then 0x0B 0x2A twice.
        /// </summary>
        private TypeChangeStepResult HelpereChangeStep_SetValue(ChangeManager parChangeManager, byte parCommandByte)
        {
            DaliSequence sequence = null;

            sequence = new DaliSequence(TypePriority.Priority4, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));
            sequence.AddTwoByteCommand(0xa3, (byte)parChangeManager.ActualChangeItem.PropertyValue);
            sequence.AddTwoByteCommand(this.HighByteEins, parCommandByte);
            sequence.AddTwoByteCommand(this.HighByteEins, parCommandByte);
            this.SendSequence(sequence);
            return (TypeChangeStepResult.SendCommand);
        }

        private TypeChangeStepResult HelpereChangeStep_SetGroup(ChangeManager parChangeManager, byte parGroup)
        {
            DaliSequence sequence = null;

            // Group numbers above 15 send nothing and return Nothing.
            if (parGroup > 15)
            {
                return TypeChangeStepResult.Nothing;
            }

            sequence = new DaliSequence(TypePriority.Priority4, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));

            byte writeCommand;
            // A positive value adds the gear to the group (0x60 + group); zero or negative removes
            // it (0x70 + group). Adding group 10 sends 0x6A. Both ranges match the add and remove
            // branches in GetDaliItem.
            if (parChangeManager.ActualChangeItem.PropertyValue > 0)
            {
                writeCommand = (byte)(0x60 + parGroup);
            }
            else
            {
                writeCommand = (byte)(0x70 + parGroup);
            }

            // Sent twice for the same reason as in HelpereChangeStep_SetValue.
            sequence.AddTwoByteCommand(this.HighByteEins, writeCommand);
            sequence.AddTwoByteCommand(this.HighByteEins, writeCommand);
            this.SendSequence(sequence);
            return (TypeChangeStepResult.SendCommand);
        }

        /// <summary>
        /// Only memory bank writes have a result to store, and the bank named in the helper handles
        /// it; every other property returns false.
        /// </summary>
        public override bool SetChangeStepResult(ChangeManager parChangeManager, DaliSequence parSequence)
        {
            switch (parChangeManager.ActualChangeItem.PropertyId)
            {

                #region MemoryBanks

                case "writeMemoryBank":
                    {
                        MemoryBank.ChangeStepWriteMemoryHelper helper = parChangeManager.ChangeStepTag as MemoryBank.ChangeStepWriteMemoryHelper;
                        if (helper != null && helper.usedBy != null)
                        {
                            return helper.usedBy.SetChangeStepResult_WriteMemory(parChangeManager, parSequence);
                        }
                    }
                    break;
                    #endregion

            }
            return false;
        }

        public bool SendCommand(byte command)
        {
            // Single addressed command at Priority2, unlike the Priority4 used for scans and
            // changes.
            DaliSequence sequence = new DaliSequence(TypePriority.Priority2, this.HighByteEins, command);

            return this.SendSequence(sequence);
        }

        /// <summary>
        /// Returns false when the gear has no port; otherwise the port's own result is passed back.
        /// </summary>
        public bool SendSequence(DaliSequence sequence)
        {
            if (this.DaliPort != null)
            {
                return this.DaliPort.SendSequence(sequence);
            }

            return false;
        }

        /// <summary>
        /// Membership counts only if communication is allowed, the index is below 16, and the flag
        /// is valid and set.
        /// </summary>
        public bool InGroup(byte groupIndex)
        {
            return (this.CommunicationAllowed() && groupIndex < 16
                && this.groups[groupIndex].Valid && this.groups[groupIndex].Wert);
        }

        /// <summary>
        /// True if communication is allowed and at least one group flag is valid and set.
        /// </summary>
        public bool InAnyGroup()
        {
            if (this.CommunicationAllowed())
            {
                for (byte groupIndex = 0; groupIndex < 16; groupIndex++)
                {
                    if (this.groups[groupIndex].Valid && this.groups[groupIndex].Wert)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 255 means leave the level unchanged. With simulateBehavior on, a nonzero target is
        /// clamped into levelMin to levelMax, so levelMin 85 turns 40 into 85; 0 stays off.
        /// </summary>
        private void SetLevelWithLimitation(DaliItem daliItem, byte setLevel)
        {
            // Nicht ändern = 255
            if (setLevel != 255)
            {
                //####################################################Soll der Levelcheck des Teilnehmers simuliert werden
                if (Options.GetOptionBool("simulateBehavior") && setLevel > 0)
                {
                    // Level limitieren
                    if (setLevel < this.levelMin.Wert)
                    {
                        setLevel = this.levelMin.Wert;
                    }
                    else if (setLevel > this.levelMax.Wert)
                    {
                        setLevel = this.levelMax.Wert;
                    }
                }
                // Level setzen
                this.level.ValidUnchangedWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, setLevel);
            }
        }

        /// <summary>
        /// Prüft ob DaliItem zu mir gehört und wenn, dann meine Internas verändern
        /// </summary>
        /// <param name="daliItem"></param>
        public override void GetDaliItem(DaliCommunication.DaliItem daliItem, bool parIecInputDeviceMode)
        {
            // Replays one observed bus item into the model, so the gear follows commands and
            // replies it did not send. Nothing happens when communication is not allowed. Commands
            // update levels, scenes, groups and stored settings, and replies overwrite the queried
            // value. Command numbers 224 to 255 are also passed to the device type element named
            // by cmdDeviceType.
            int scene = 0;

            if (!this.CommunicationAllowed())
            {
                return;
            }

            // The reply error flags are updated before the item is interpreted.
            this.CheckInvalidMissingReply(daliItem);

            switch (daliItem.group)
            {
                #region Command

                case DaliCommunication.TypDaliItemGroup.Command:
                    {
                        // A command that needs a repetition is applied only when the item reports
                        // it was seen twice.
                        if (daliItem.IsTwice)
                        {
                            if (daliItem.twice != DaliCommunication.TypeTwice.Yes)
                            {
                                return;
                            }
                        }

                        // Scenes
                        if ((int)daliItem.cmdNr >= 0x10 && (int)daliItem.cmdNr <= 0x1F)
                        {
                            // Recall scene n (0x10 + n), so 0x13 recalls scene 3. The level
                            // follows the stored scene value only if that value is valid. The
                            // scene and the command are recorded in every case, and the device
                            // type 8 element is told about the scene.
                            scene = (int)daliItem.cmdNr - 0x10;
                            if (this.scenes[scene].Valid)
                            {
                                this.SetLevelWithLimitation(daliItem, this.scenes[scene].Wert);
                            }
                            this.lastSceneRecall.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, (byte)scene);
                            // lastArcPowerChangeCommand stores the raw command number, here 0x10
                            // to 0x1F.
                            this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;

                            ControlGear209 paterChecker = this.GetDeviceTypeElement(8) as ControlGear209;
                            if (paterChecker != null)
                            {
                                paterChecker.GotoScene((byte)scene);
                            }
                        }

                        // Store scenes
                        else if ((int)daliItem.cmdNr >= 0x40 && (int)daliItem.cmdNr <= 0x4F)
                        {
                            // Store scene n (0x40 + n) copies dtr, validity included, into
                            // scenes[n].
                            scene = (int)daliItem.cmdNr - 0x40;
                            this.scenes[scene].SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                        }

                        // Remove scenes
                        else if ((int)daliItem.cmdNr >= 0x50 && (int)daliItem.cmdNr <= 0x5F)
                        {
                            // Remove scene n writes 255, the mask value for an empty scene.
                            scene = (int)daliItem.cmdNr - 0x50;
                            this.scenes[scene].SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 0xff);
                        }

                        // Add groups
                        else if ((int)daliItem.cmdNr >= 0x60 && (int)daliItem.cmdNr <= 0x6F)
                        {
                            // Add and remove group n set or clear groups[n], and CheckGroup then
                            // updates the group container; 0x65 adds group 5.
                            scene = (int)daliItem.cmdNr - 0x60;
                            this.groups[scene].SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, true);
                            CheckGroup();
                        }

                        // Remove groups
                        else if ((int)daliItem.cmdNr >= 0x70 && (int)daliItem.cmdNr <= 0x7F)
                        {
                            scene = (int)daliItem.cmdNr - 0x70;
                            this.groups[scene].SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false);
                            CheckGroup();
                        }

                        else
                        {
                            switch (daliItem.cmdNr)
                            {
                                #region Level

                                case DaliCommunication.TypeCmdNr.Cmd_ArcPower:
                                    {
                                        // A direct level of 255 clears the level instead of
                                        // storing 255. Any other value is stored, and the device
                                        // type 8 element also receives the command.
                                        if (daliItem.lowByte == 255)
                                        {
                                            this.level.Clear();
                                        }
                                        else
                                        {
                                            this.level.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.lowByte);
                                        }
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;

                                        ControlGear209 paterChecker = this.GetElementByXmlName("ControlGear209") as ControlGear209;
                                        if (paterChecker != null)
                                        {
                                            paterChecker.DirectArcPowerCommand(daliItem);
                                        }
                                    }
                                    break;
                                case DaliCommunication.TypeCmdNr.Cmd_0:
                                    {
                                        this.level.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 0);
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                    }
                                    break;
                                case DaliCommunication.TypeCmdNr.Cmd_1:
                                    {
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                        // Stepping up acts only on a lamp that is on (level not
                                        // 0), but the command is recorded either way.
                                        if (this.level.Wert != 0)
                                        {
                                            // Step size is 101.2 / sqrt(2^fadeRate), rounded.
                                            // fadeRate 7 gives 101.2 / 11.31 = 8.94, so 9.
                                            byte step = (byte)Math.Round(101.2 / Math.Sqrt(Math.Pow(2, this.fadeRate.Wert)), 0);
                                            // Level 100 with step 9 and levelMax 254 becomes 109;
                                            // a sum at or above levelMax gives levelMax.
                                            step = (this.level.Wert + step) < this.levelMax.Wert ? (byte)(this.level.Wert + (uint)step) : this.levelMax.Wert;
                                            this.level.ValidUnchangedWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, step);
                                        }
                                    }
                                    break;
                                case DaliCommunication.TypeCmdNr.Cmd_2:
                                    {
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                        if (this.level.Wert != 0)
                                        {
                                            byte step = (byte)Math.Round(101.2 / Math.Sqrt(Math.Pow(2, this.fadeRate.Wert)), 0);
                                            // Stepping down uses the same step size and stays at
                                            // or above levelMin, and a result of exactly 0 is
                                            // raised to 1. Level 10, step 9, levelMin 1 gives 1.
                                            // Level 5 gives levelMin, because 5 - 9 is negative in
                                            // int arithmetic.
                                            step = (this.level.Wert - step) >= this.levelMin.Wert ? this.level.Wert - step == 0 ? (byte)1 : (byte)(this.level.Wert - (uint)step) : this.levelMin.Wert;
                                            this.level.ValidUnchangedWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, step);
                                        }
                                    }
                                    break;
                                case DaliCommunication.TypeCmdNr.Cmd_3:
                                    {
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                        if (this.level.Wert != 0)
                                        {
                                            // One step up, capped at levelMax, and only while the
                                            // lamp is on.
                                            byte step = (byte)((this.level.Wert + 1) < this.levelMax.Wert ? this.level.Wert + 1 : this.levelMax.Wert);
                                            this.level.ValidUnchangedWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, step);
                                        }
                                    }
                                    break;
                                case DaliCommunication.TypeCmdNr.Cmd_4:
                                    {
                                        if (this.level.Wert > 0)
                                        {
                                            // One step down, not below levelMin and never to 0
                                            // while the lamp is on.
                                            byte step = (byte)((this.level.Wert - 1) >= this.levelMin.Wert ? (this.level.Wert - 1 == 0 ? 1 : this.level.Wert - 1) : this.levelMin.Wert);
                                            this.level.ValidUnchangedWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, step);
                                        }
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                    }
                                    break;
                                case DaliCommunication.TypeCmdNr.Cmd_5:
                                    {
                                        // Recall max and recall min copy levelMax or levelMin
                                        // together with their validity.
                                        this.level.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.levelMax);
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                    }
                                    break;
                                case DaliCommunication.TypeCmdNr.Cmd_6:
                                    {
                                        this.level.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.levelMin);
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                    }
                                    break;
                                case DaliCommunication.TypeCmdNr.Cmd_7:
                                    {
                                        // Stepping below levelMin switches off. With levelMin 86,
                                        // level 86 gives 0, and level 0 stays 0.
                                        byte step = (byte)((this.level.Wert - 1) < this.levelMin.Wert ? 0 : this.level.Wert - 1);
                                        this.level.ValidUnchangedWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, step);
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                    }
                                    break;
                                case DaliCommunication.TypeCmdNr.Cmd_8:
                                    {
                                        byte step;
                                        // An off lamp goes to levelMin; otherwise the level rises
                                        // one step, capped at levelMax.
                                        if (this.level.Wert == 0)
                                        {
                                            step = this.levelMin.Wert;
                                        }
                                        else
                                        {
                                            step = (byte)((this.level.Wert + 1) < this.levelMax.Wert ? this.level.Wert + 1 : this.levelMax.Wert);
                                        }
                                        this.level.ValidUnchangedWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, step);
                                        this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                    }
                                    break;

                                #endregion

                                #region Misc

                                // Reset is delegated to ResetCommand, which rewrites the defaults
                                // and resets each device type element.
                                case DaliCommunication.TypeCmdNr.Cmd_32: // ResetCommand					
                                    this.ResetCommand(daliItem);
                                    this.lastArcPowerChangeCommand.ValidWert = (int)daliItem.cmdNr;
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_33: // StoreActualLevelInDtr
                                    // Copies level into dtr with its validity, so a later store
                                    // command passes it on.
                                    this.dtr.SetValidByte = this.level;
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_35: // STORE dtr as operation mode
                                    // Operation mode is taken from dtr, as with the other store
                                    // commands.
                                    this.operationMode.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                    break;

                                #endregion

                                #region Store

                                // With simulateBehavior on and a valid levelMin: dtr 255 leaves
                                // levelMax unchanged (the break leaves the switch), a dtr below
                                // levelMin stores levelMin, and any other dtr is stored as is. The
                                // current level is then clamped into the new range.
                                case DaliCommunication.TypeCmdNr.Cmd_42: // StoreDTRasMaxLevel
                                    //###################################################Soll das Verhalten des Teilnemers similiert werden
                                    if (Options.GetOptionBool("simulateBehavior") && this.levelMin.Valid)
                                    {
                                        //##########################################################Wenn Wert 255 soll keine Änderung vorgenommen werden
                                        if (this.dtr.Wert == 255)
                                        {
                                            break;
                                        }
                                        else if (this.dtr.Wert < this.levelMin.Wert)
                                        {
                                            this.levelMax.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.levelMin);
                                        }
                                        else
                                        {
                                            this.levelMax.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                        }
                                        this.SetLevelWithLimitation(daliItem, this.level.Wert);
                                    }
                                    else
                                    {
                                        // Without simulation, dtr is copied as is, including 255.
                                        this.levelMax.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                    }
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_43: // StoreDTRasMinLevel
                                    // Same rule for the minimum: 255 is ignored, and the value is
                                    // clamped between levelPhysMin and levelMax before the level
                                    // is re-clamped. Simulation also needs levelPhysMin and
                                    // levelMax to be valid.
                                    if (Options.GetOptionBool("simulateBehavior") && this.levelPhysMin.Valid && this.levelMax.Valid)
                                    {
                                        if (this.dtr.Wert == 255)
                                        {
                                            break;
                                        }
                                        else if (this.dtr.Wert < this.levelPhysMin.Wert)
                                        {
                                            this.levelMin.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.levelPhysMin);
                                        }
                                        else if (this.dtr.Wert > this.levelMax.Wert)
                                        {
                                            this.levelMin.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.levelMax);
                                        }
                                        else
                                        {
                                            this.levelMin.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                        }
                                        this.SetLevelWithLimitation(daliItem, this.level.Wert);
                                    }
                                    else
                                    {
                                        this.levelMin.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                    }
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_44: // StoreDTRasSystemFailureLevel
                                    // Failure and power-on levels are copied from dtr with no
                                    // simulated limits.
                                    this.levelSysFailure.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_45: // StoreDTRasPowerOnLevel
                                    this.levelPowerOn.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_46: // StoreDTRasFadeTime
                                    //################################################Soll das Verhalten des Teilnemers similiert werden
                                    if (Options.GetOptionBool("simulateBehavior"))
                                    {
                                        // Simulation caps fade time at 15.
                                        if (this.dtr.Wert > 15)
                                        {
                                            this.fadeTime.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 15);
                                        }
                                        else
                                        {
                                            this.fadeTime.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                        }
                                    }
                                    else
                                    {
                                        this.fadeTime.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                    }
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_47: // StoreDTRasFadeRate
                                    if (Options.GetOptionBool("simulateBehavior"))
                                    {
                                        // Simulation caps fade rate at 15 and raises 0 to 1.
                                        if (this.dtr.Wert > 15)
                                        {
                                            this.fadeRate.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 15);
                                        }
                                        else if (this.dtr.Wert == 0)
                                        {
                                            this.fadeRate.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 1);
                                        }
                                        else
                                        {
                                            this.fadeRate.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                        }
                                    }
                                    else
                                    {
                                        this.fadeRate.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.dtr);
                                    }
                                    break;

                                #endregion

                                #region Adressen

                                case DaliCommunication.TypeCmdNr.Cmd_128:
                                    {
                                        // Set short address takes the new address from dtr as (dtr
                                        // & 127) >> 1, so 0x0B gives 5; dtr 255 removes the
                                        // address (MASK). Nothing changes while dtr is invalid.
                                        if (this.dtr.Valid)
                                        {
                                            byte newAddress;
                                            if (this.dtr.Wert != 255)
                                            {
                                                newAddress = (byte)((127 & this.dtr.Wert) >> 1);
                                            }
                                            else
                                            {
                                                newAddress = 255;
                                            }

                                            if (newAddress < 64 || newAddress == 255)
                                            {
                                                if (this.controlGearContainer != null)
                                                {
                                                    // When a container exists it performs the address
                                                    // update; without one, only the local value is set.
                                                    this.controlGearContainer.UpdateShortAddress(this, newAddress);
                                                }
                                                else
                                                {
                                                    this.shortAddress.ValidWert = newAddress;
                                                }
                                            }
                                        }
                                    }
                                    break;

                                    #endregion
                            }
                        }
                    }
                    break;

                #endregion

                #region Reply

                case DaliCommunication.TypDaliItemGroup.Reply:
                    {
                        // Scenes
                        if ((int)daliItem.cmdNr >= 176 && (int)daliItem.cmdNr <= 191)
                        {
                            // Scene replies 176 to 191 map to scenes 0 to 15.
                            scene = (int)daliItem.cmdNr;
                            scenes[scene - 176].ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                        }

                        else
                        {
                            switch (daliItem.cmdNr)
                            {
                                case DaliCommunication.TypeCmdNr.Cmd_144: // QueryStatus
                                    // Status analysis uses the same bit layout as the scan path:
                                    // bits 1, 2, 3, 5, 6 and 7.
                                    this.status.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    if (Options.GetOptionBool("analyseStatusByte"))
                                    {
                                        lampFailure.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, Binary.CheckBit(daliItem.reply, 1));
                                        lampPowerOn.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, Binary.CheckBit(daliItem.reply, 2));
                                        limitError.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, Binary.CheckBit(daliItem.reply, 3));
                                        resetState.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, Binary.CheckBit(daliItem.reply, 5));
                                        missingShortAddress.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, Binary.CheckBit(daliItem.reply, 6));
                                        powerFailure.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, Binary.CheckBit(daliItem.reply, 7));
                                    }
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_145: // QueryControlGearPresent
                                    {
                                        controlGear.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    }
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_146: // QueryLampFailure
                                    lampFailure.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_147: // QueryLampPowerOn
                                    lampPowerOn.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_148: // QueryLimitError
                                    limitError.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_149: // QueryResetState
                                    resetState.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_150: // QueryMissingShortAddress
                                    missingShortAddress.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_151: // QueryVersionNumber
                                    this.version.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_152: // QueryContentDTR
                                    this.dtr.ClearSetReplay(daliItem.ReplyType, daliItem.reply);

                                    // The dtr reply is also passed to the device type 8 element.
                                    ControlGear209 paterChecker = this.GetElementByXmlName("ControlGear209") as ControlGear209;
                                    if (paterChecker != null)
                                    {
                                        paterChecker.QueryResultDTR(daliItem.ReplyType, daliItem.reply);
                                    }
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_153: // QueryDeviceType
                                    this.deviceType.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    // Once the device type byte arrives, CheckDeviceType marks the
                                    // reported type as detected.
                                    this.CheckDeviceType();
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_154: // QueryPhysicalMinimumLevel
                                    this.levelPhysMin.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_155: // QueryPowerFailure
                                    this.powerFailure.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_156: // QueryContentDTR1
                                    this.dtr1.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_157: // QueryContentDTR2
                                    this.dtr2.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_158: // QueryOperatingMode
                                    this.operationMode.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_160: // QueryActualLevel
                                    this.level.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_161: // QueryMaxLevel
                                    this.levelMax.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_162: // QueryMinLevel
                                    this.levelMin.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_163: // QueryPowerOnLevel
                                    this.levelPowerOn.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_164: // QueryFailureLevel
                                    this.levelSysFailure.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_165: // QueryFadeTimeFadeRate
                                    // The high nibble is fade time and the low nibble fade rate,
                                    // as in the scan path.
                                    this.fadeTime.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, (byte)(daliItem.reply >> 4));
                                    this.fadeRate.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, (byte)(15 & daliItem.reply));
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_192: // QueryGroups 0-7
                                    // Messages are blocked while the eight flags change;
                                    // afterwards one groups message and one group container update
                                    // follow. Reply 0x05 sets groups 0 and 2.
                                    this.blockChangeMessage = true;
                                    for (byte i = 0; i < 8; i++)
                                    {
                                        if ((daliItem.reply & 1 << i) != 0)
                                        {
                                            groups[i].ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, true, true);
                                        }
                                        else
                                        {
                                            groups[i].ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, false, true);
                                        }
                                    }
                                    this.blockChangeMessage = false;
                                    SendChangeMessage("groups");
                                    CheckGroup();
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_193: // QueryGroups 8-15
                                    // Same for the upper half: bit i of the reply goes to groups[i
                                    // + 8].
                                    this.blockChangeMessage = true;
                                    for (byte i = 0; i < 8; i++)
                                    {
                                        if ((daliItem.reply & 1 << i) != 0)
                                        {
                                            groups[i + 8].ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, true, true);
                                        }
                                        else
                                        {
                                            groups[i + 8].ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, false, true);
                                        }
                                    }
                                    this.blockChangeMessage = false;
                                    SendChangeMessage("groups");
                                    CheckGroup();
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_194: // QueryRandomAddress H
                                    this.randomHigh.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_195: // QueryRandomAddress M
                                    this.randomMid.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    break;

                                case DaliCommunication.TypeCmdNr.Cmd_196: // QueryRandomAddress L
                                    this.randomLow.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                                    break;
                            }
                        }
                        // Every reply item, whatever its command, is kept in lastCommand.
                        this.lastCommand = daliItem;
                    }
                    break;

                #endregion
            }

            #region Device-Type-Command

            // Device type commands are forwarded for both command and reply items. cmdDeviceType 0
            // to 8 selects ControlGear201 to 209; other types are not forwarded.
            if ((int)daliItem.cmdNr >= 224 && (int)daliItem.cmdNr <= 255)
            {
                switch (daliItem.cmdDeviceType)
                {
                    case 0:
                        ControlGear201 paterControlGear201 = this.GetElementByXmlName("ControlGear201") as ControlGear201;
                        if (paterControlGear201 != null)
                        {
                            paterControlGear201.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        break;

                    case 1:
                        ControlGear202 paterControlGear202 = this.GetElementByXmlName("ControlGear202") as ControlGear202;
                        if (paterControlGear202 != null)
                        {
                            paterControlGear202.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        break;

                    case 2:
                        ControlGear203 paterControlGear203 = this.GetElementByXmlName("ControlGear203") as ControlGear203;
                        if (paterControlGear203 != null)
                        {
                            paterControlGear203.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        break;

                    case 3:
                        ControlGear204 paterControlGear204 = this.GetElementByXmlName("ControlGear204") as ControlGear204;
                        if (paterControlGear204 != null)
                        {
                            paterControlGear204.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        break;

                    case 4:
                        ControlGear205 paterControlGear205 = this.GetElementByXmlName("ControlGear205") as ControlGear205;
                        if (paterControlGear205 != null)
                        {
                            paterControlGear205.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        break;

                    case 5:
                        ControlGear206 paterControlGear206 = this.GetElementByXmlName("ControlGear206") as ControlGear206;
                        if (paterControlGear206 != null)
                        {
                            paterControlGear206.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        break;

                    case 6:
                        ControlGear207 paterControlGear207 = this.GetElementByXmlName("ControlGear207") as ControlGear207;
                        if (paterControlGear207 != null)
                        {
                            paterControlGear207.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        break;

                    case 7:
                        ControlGear208 paterControlGear208 = this.GetElementByXmlName("ControlGear208") as ControlGear208;
                        if (paterControlGear208 != null)
                        {
                            paterControlGear208.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        break;

                    case 8:
                        ControlGear209 paterControlGear209 = this.GetElementByXmlName("ControlGear209") as ControlGear209;
                        if (paterControlGear209 != null)
                        {
                            paterControlGear209.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        break;
                }
            }

            #endregion
        }

        /// <summary>
        /// Only replies to queries that expect an answer are judged. A reply error counts as
        /// invalid only for addressed queries, and a timeout counts as missing. A clean reply
        /// clears both flags only when autoResetReplayAnalyse is set; without that option the flags
        /// stay set.
        /// </summary>
        public void CheckInvalidMissingReply(DaliItem daliItem)
        {
            if (daliItem.group == TypDaliItemGroup.Reply)
            {
                if (daliItem.QueryNeedsAnswer)
                {
                    if (daliItem.replyError)
                    {
                        if (daliItem.cmdAdressTyp == TypCmdAdress.Address)
                        {
                            this.invalidReply.ValidWert = true;
                        }
                    }
                    else if (daliItem.replyTimeout)
                    {
                        this.missingReply.ValidWert = true;
                    }
                    else
                    {
                        if (!daliItem.replyError && !daliItem.replyTimeout)
                        {
                            if (this.controlGearContainer != null && this.controlGearContainer.OptionData.GetOptionBool("autoResetReplayAnalyse"))
                            {
                                this.invalidReply.ValidWert = false;
                                this.missingReply.ValidWert = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bildet den Reset-Befehl im Datenmodell des Bausteins nach.
        /// </summary>
        /// <param name="daliItem"></param>
        public void ResetCommand(DaliItem daliItem)
        {
            // Applies the reset defaults to the model: groups cleared, levels 254, minimum back to
            // the physical minimum, scenes 255, fade time 0 and rate 7, status adjusted, random
            // address bytes 0xFF. Each device type element that exists is reset as well.
            int i;
            byte statusByte;
            ControlGear201 contolGear201 = null;
            ControlGear202 contolGear202 = null;
            ControlGear203 contolGear203 = null;
            ControlGear204 contolGear204 = null;
            ControlGear205 contolGear205 = null;
            ControlGear206 contolGear206 = null;
            ControlGear207 contolGear207 = null;
            ControlGear208 contolGear208 = null;
            ControlGear209 contolGear209 = null;

            // Change messages are blocked during the many writes, and one general message is sent
            // at the end.
            this.blockChangeMessage = true;
            for (i = 0; i < 16; i++)
            {
                this.groups[i].SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false);
            }
            this.level.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 254);
            this.levelMin.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, this.levelPhysMin);
            this.levelMax.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 254);
            this.levelPowerOn.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 254);
            this.levelSysFailure.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 254);

            for (i = 0; i < 16; i++)
            {
                this.scenes[i].SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 255);
            }
            this.fadeTime.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 0);
            this.fadeRate.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, 7);
            // Status 0x41, for example, becomes 0x00 after the mask and 0x24 after the set.
            statusByte = this.status.Wert;
            statusByte &= 0xb8;	// Bits 0, 1, 2 und 6 löschen
            statusByte |= 0x24;	// Bit 2 (Lampe an) und Bit 5 (Reset) setzen
            this.status.ValidUnchangedWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, statusByte);
            this.limitError.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false);
            this.resetState.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, true);
            this.powerFailure.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false);
            // The random-address bytes are set with ValidWert, not through the change log.
            this.randomHigh.ValidWert = 0xff;
            this.randomMid.ValidWert = 0xff;
            this.randomLow.ValidWert = 0xff;
            // CheckGroup runs after messages are unblocked, so the group container sees the
            // cleared flags.
            this.blockChangeMessage = false;
            this.CheckGroup();

            // Each device type element that exists is reset, whether or not it is detected.
            contolGear201 = this.GetDeviceTypeElement(0) as ControlGear201;
            if (contolGear201 != null)
            {
                contolGear201.ResetGear();
            }

            contolGear202 = this.GetDeviceTypeElement(1) as ControlGear202;
            if (contolGear202 != null)
            {
                contolGear202.ResetGear();
            }

            contolGear203 = this.GetDeviceTypeElement(2) as ControlGear203;
            if (contolGear203 != null)
            {
                contolGear203.ResetGear();
            }

            contolGear204 = this.GetDeviceTypeElement(3) as ControlGear204;
            if (contolGear204 != null)
            {
                contolGear204.ResetGear();
            }

            contolGear205 = this.GetDeviceTypeElement(4) as ControlGear205;
            if (contolGear205 != null)
            {
                contolGear205.ResetGear();
            }

            contolGear206 = this.GetDeviceTypeElement(5) as ControlGear206;
            if (contolGear206 != null)
            {
                contolGear206.ResetGear();
            }

            contolGear207 = this.GetDeviceTypeElement(6) as ControlGear207;
            if (contolGear207 != null)
            {
                contolGear207.ResetGear();
            }

            contolGear208 = this.GetDeviceTypeElement(7) as ControlGear208;
            if (contolGear208 != null)
            {
                contolGear208.ResetGear();
            }

            contolGear209 = this.GetDeviceTypeElement(8) as ControlGear209;
            if (contolGear209 != null)
            {
                contolGear209.ResetGear();
            }

            SendChangeMessage(null);
        }

        /// <summary>
        /// Forwards a DTR change to the device type 8 element if present; the two methods below do
        /// the same for DTR1 and DTR2.
        /// </summary>
        public void ChangeInternalDtr(Element source)
        {
            ControlGear209 paterChecker = this.GetElementByXmlName("ControlGear209") as ControlGear209;
            if (paterChecker != null)
            {
                paterChecker.ChangeInternalDtr(source);
            }
        }

        public void ChangeInternalDtr1(Element source)
        {
            ControlGear209 paterChecker = this.GetElementByXmlName("ControlGear209") as ControlGear209;
            if (paterChecker != null)
            {
                paterChecker.ChangeInternalDtr1(source);
            }
        }

        public void ChangeInternalDtr2(Element source)
        {
            ControlGear209 paterChecker = this.GetElementByXmlName("ControlGear209") as ControlGear209;
            if (paterChecker != null)
            {
                paterChecker.ChangeInternalDtr2(source);
            }
        }

        /// <summary>
        /// Lets the group container re-evaluate this gear's membership; controlGearContainer must
        /// be non-null here.
        /// </summary>
        private void CheckGroup()
        {
            if (this.controlGearContainer.controlGearGroupContainer != null)
            {
                this.controlGearContainer.controlGearGroupContainer.ControlGearUpdateInGroup(this);
            }
        }

        /// <summary>
        /// Marks the single type held in deviceType as detected, with extended version 1. For 255
        /// (several types) no case matches and nothing changes; the probe pass in ScanStep covers
        /// that case.
        /// </summary>
        public void CheckDeviceType()
        {
            if (this.deviceType.Valid)
            {
                this.CheckDeviceType(this.deviceType.Wert, true, 1);
            }
        }

        /// <summary>
        /// Records detection for one device type. A missing element is created only on detection;
        /// non-detection of a missing type returns without change. parExtendedVersionNumber is
        /// stored only when it lies in 0..255, so -1 leaves the stored version alone. Types 7 and 8
        /// store it in p208_Version and p209_Version.
        /// </summary>
        public void CheckDeviceType(byte parDeviceType, bool parDetected, int parExtendedVersionNumber = -1)
        {
            ControlGear201 paterControlGear201 = null;
            ControlGear202 paterControlGear202 = null;
            ControlGear203 paterControlGear203 = null;
            ControlGear204 paterControlGear204 = null;
            ControlGear205 paterControlGear205 = null;
            ControlGear206 paterControlGear206 = null;
            ControlGear207 paterControlGear207 = null;
            ControlGear208 paterControlGear208 = null;
            ControlGear209 paterControlGear209 = null;
            ControlGear251 paterControlGear251 = null;
            ControlGear252 paterControlGear252 = null;
            ControlGear253 paterControlGear253 = null;

            switch (parDeviceType)
            {
                case 0:
                    paterControlGear201 = this.GetElementByXmlName("ControlGear201") as ControlGear201;
                    if (paterControlGear201 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear201 = new ControlGear201(this);
                            this.Add(paterControlGear201);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear201.p201_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear201.p201_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    break;
                case 1:
                    paterControlGear202 = this.GetElementByXmlName("ControlGear202") as ControlGear202;
                    if (paterControlGear202 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear202 = new ControlGear202(this, this.dataChangeLog);
                            this.Add(paterControlGear202);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear202.p202_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear202.p202_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    break;
                case 2:
                    paterControlGear203 = this.GetElementByXmlName("ControlGear203") as ControlGear203;
                    if (paterControlGear203 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear203 = new ControlGear203(this);
                            this.Add(paterControlGear203);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear203.p203_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear203.p203_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    break;
                case 3:
                    paterControlGear204 = this.GetElementByXmlName("ControlGear204") as ControlGear204;
                    if (paterControlGear204 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear204 = new ControlGear204(this, this.dataChangeLog);
                            this.Add(paterControlGear204);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear204.p204_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear204.p204_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    break;
                case 4:
                    paterControlGear205 = this.GetElementByXmlName("ControlGear205") as ControlGear205;
                    if (paterControlGear205 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear205 = new ControlGear205(this, this.dataChangeLog);
                            this.Add(paterControlGear205);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear205.p205_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear205.p205_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    break;
                case 5:
                    paterControlGear206 = this.GetElementByXmlName("ControlGear206") as ControlGear206;
                    if (paterControlGear206 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear206 = new ControlGear206(this, this.dataChangeLog);
                            this.Add(paterControlGear206);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear206.p206_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear206.p206_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    break;
                case 6:
                    paterControlGear207 = this.GetElementByXmlName("ControlGear207") as ControlGear207;
                    if (paterControlGear207 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear207 = new ControlGear207(this, this.dataChangeLog);
                            this.Add(paterControlGear207);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear207.p207_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear207.p207_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    break;
                case 7:
                    paterControlGear208 = this.GetElementByXmlName("ControlGear208") as ControlGear208;
                    if (paterControlGear208 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear208 = new ControlGear208(this, this.dataChangeLog);
                            this.Add(paterControlGear208);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear208.p208_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear208.p208_Version.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    break;
                case 8:
                    paterControlGear209 = this.GetElementByXmlName("ControlGear209") as ControlGear209;
                    if (paterControlGear209 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear209 = new ControlGear209(this, this.dataChangeLog);
                            this.Add(paterControlGear209);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear209.p209_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear209.p209_Version.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    break;
                case 50:
                    paterControlGear251 = this.GetElementByXmlName("ControlGear251") as ControlGear251;
                    if (paterControlGear251 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear251 = new ControlGear251(this);
                            this.Add(paterControlGear251);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear251.p251_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear251.p251_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    // Type 50 connects or disconnects bank type 0x8101, which is bank 1 by the
                    // BankOffset rule.
                    if (parDetected == true)
                    {
                        paterControlGear251.CheckMemoryBankConnection(0x8101, true);
                    }
                    else
                    {
                        paterControlGear251.CheckMemoryBankConnection(0x8101, false);
                    }
                    break;
                case 51:
                    paterControlGear252 = this.GetElementByXmlName("ControlGear252") as ControlGear252;
                    if (paterControlGear252 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear252 = new ControlGear252(this);
                            this.Add(paterControlGear252);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear252.p252_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear252.p252_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }

                    if (parDetected == true)
                    {
                        // Type 51 connects bank type 0x81CA (bank 202) on detection. On
                        // non-detection it disconnects 0x81CA to 0x81CC (banks 202 to 204).
                        paterControlGear252.CheckMemoryBankConnection(0x81CA, true);
                    }
                    else
                    {
                        paterControlGear252.CheckMemoryBankConnection(0x81CA, false);
                        paterControlGear252.CheckMemoryBankConnection(0x81CB, false);
                        paterControlGear252.CheckMemoryBankConnection(0x81CC, false);
                    }
                    break;
                case 52:
                    paterControlGear253 = this.GetElementByXmlName("ControlGear253") as ControlGear253;
                    if (paterControlGear253 == null)
                    {
                        if (parDetected == true)
                        {
                            paterControlGear253 = new ControlGear253(this);
                            this.Add(paterControlGear253);
                        }
                        else
                        {
                            return;
                        }
                    }
                    paterControlGear253.p253_Detected.ValidWert = parDetected;
                    if (parExtendedVersionNumber >= 0 && parExtendedVersionNumber <= 255)
                    {
                        paterControlGear253.p253_ExtendedVersionNumber.ValidWert = (byte)(parExtendedVersionNumber);
                    }
                    if (parDetected == true)
                    {
                        // Type 52 connects or disconnects 0x81CD to 0x81CF, banks 205 to 207.
                        paterControlGear253.CheckMemoryBankConnection(0x81CD, true);
                        paterControlGear253.CheckMemoryBankConnection(0x81CE, true);
                        paterControlGear253.CheckMemoryBankConnection(0x81CF, true);
                    }
                    else
                    {
                        paterControlGear253.CheckMemoryBankConnection(0x81CD, false);
                        paterControlGear253.CheckMemoryBankConnection(0x81CE, false);
                        paterControlGear253.CheckMemoryBankConnection(0x81CF, false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true if any descriptor in the list lacks a usable value. When parFlagLogFile is
        /// set, each miss is logged with the gear's port, address and title. A null list gives
        /// false.
        /// </summary>
        public bool CheckProperties(DataItemDiscriptorList parList, bool parFlagLogFile)
        {
            bool retVal = false;
            StringObject stringObject = null;
            if (parList != null)
            {
                for (int index = 0; index < parList.Count; index++)
                {
                    bool flagMissing = false;
                    string extension = String.Empty;
                    DataItemDiscriptor descriptor = parList[index];

                    switch (descriptor.Name)
                    {
                        case "xGtin":
                        case "gtin":
                            // An invalid version marks the item missing, and the version branch
                            // below still runs on the stored Wert.
                            if (!version.Valid)
                            {
                                extension = ", version value missing";
                                flagMissing = true;
                            }
                            // For version 0 only xGtin is checked, through the cin text; other
                            // versions check the gtin text.
                            if (version.Wert == 0)
                            {
                                if (descriptor.Name == "xGtin")
                                {
                                    stringObject = this.GetDataItemStringObject("cin");
                                    if (stringObject == null || !stringObject.IsValid)
                                    {
                                        flagMissing = true;
                                    }
                                }
                            }
                            else
                            {
                                stringObject = this.GetDataItemStringObject("gtin");
                                if (stringObject == null || !stringObject.IsValid)
                                {
                                    flagMissing = true;
                                }
                            }
                            break;

                        case "xSerialNumber":
                        case "serialNumber":
                            if (!version.Valid)
                            {
                                extension = ", version value missing";
                                flagMissing = true;
                            }
                            if (version.Wert == 0)
                            {
                                if (descriptor.Name == "xGtin")
                                {
                                    stringObject = this.GetDataItemStringObject("cin");
                                    if (stringObject == null || !stringObject.IsValid)
                                    {
                                        flagMissing = true;
                                    }
                                }
                            }
                            else
                            {
                                stringObject = this.GetDataItemStringObject("serialNumber");
                                if (stringObject == null || !stringObject.IsValid)
                                {
                                    flagMissing = true;
                                }
                            }
                            break;

                        case "firmwareVersion":
                            stringObject = this.GetDataItemStringObject("firmwareVersion");
                            if (stringObject == null || !stringObject.IsValid)
                            {
                                flagMissing = true;
                            }
                            break;

                        case "cin":
                            // cin is required only when the QTI flag is set; an invalid flag alone
                            // already counts as missing.
                            if (!qti.qti.Valid)
                            {
                                extension = ", isSyrovioGear value missing";
                                flagMissing = true;
                            }
                            if (qti.qti.Wert)
                            {
                                stringObject = this.GetDataItemStringObject("cin");
                                if (stringObject == null || !stringObject.IsValid)
                                {
                                    flagMissing = true;
                                }
                            }
                            break;

                        default:
                            // Other names are checked only when this gear reports them through
                            // ExistProperty(name, false).
                            if (this.ExistProperty(descriptor.Name, false))
                            {
                                stringObject = this.GetDataItemStringObject(descriptor);
                                if (stringObject == null || !stringObject.IsValid)
                                {
                                    flagMissing = true;
                                }
                            }
                            break;
                    }

                    if (flagMissing)
                    {
                        retVal = true;
                        if (parFlagLogFile)
                        {
                            Common.ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Property Check " + DaliHelper.PortAddressTitelToString(this.port.Wert, this.shortAddress.Wert, this.Titel) + " : missing property value " + descriptor.Name + extension);
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Clears data items so the next scan reads them again. With no list, every item except
        /// guid, shortAddress and port is cleared. With a list, each named parameter is cleared
        /// except shortAddress and port. Messages are suppressed while clearing, and one general
        /// change message follows.
        /// </summary>
        public override void SetInvalid(DataItemDiscriptorList parList, object parTag)
        {
            this.supressChangeMessages++;
            if (parList == null)
            {
                foreach (ValidBase x in this.dataItems)
                {
                    if (x.Name != "guid" && x.Name != "shortAddress" && x.Name != "port")
                    {
                        x.Clear();
                    }
                }
            }
            else
            {
                for (int index = 0; index < parList.Count; index++)
                {
                    // Names are resolved through GetParameterByName, so group0_7, group8_15 and
                    // groups return newly built values rather than stored items.
                    ValidBase validItem = GetParameterByName(parList[index].Name);
                    if (validItem != null && validItem.Name != "shortAddress" && validItem.Name != "port")
                    {
                        validItem.Clear();
                    }
                }
            }
            this.supressChangeMessages--;
            this.SendChangeMessage(null);
        }

        /// <summary>
        /// Removes from the caller's list every name this gear's descriptor list knows, then lets
        /// the base class remove its own. Iterating backwards keeps RemoveAt from shifting entries
        /// not yet visited.
        /// </summary>
        public override void RemoveExistingDataItemDiscriptors(StringContainer parList)
        {
            if (parList != null && parList.Count > 0)
            {
                for (int i = parList.Count - 1; i >= 0; i--)
                {
                    if (this.dataItemList.GetDataItemByName(parList[i]) != null)
                    {
                        parList.RemoveAt(i);
                    }
                }
            }
            base.RemoveExistingDataItemDiscriptors(parList);
        }

        /// <summary>
        /// Stores one group byte into eight flags starting at index 0 or 8, and returns true when
        /// the reply was not a value. Reply 0x05 with range8_15 sets groups 8 and 10. An Invalid
        /// reply marks the eight flags invalid; other failures leave them unchanged.
        /// </summary>
        private bool Groups_ClearSetReplay(TypeReply replyType, byte replyValue, bool range8_15)
        {
            bool faulty = true;
            byte offset = 0;
            if (range8_15)
            {
                offset = 8;
            }

            if (replyType == TypeReply.Value)
            {
                faulty = false;
                byte replyData = replyValue;

                for (byte index = 0; index < 8; index++)
                {
                    if ((replyData & (1 << index)) != 0)
                        this.groups[index + offset].ValidWert = true;
                    else
                        this.groups[index + offset].ValidWert = false;
                }
            }
            else if (replyType == TypeReply.Invalid)
            {
                //Die Gruppe ist nicht zu 100% sicher => Alle auf invalid setzen
                for (byte index = 0; index < 8; index++)
                {
                    this.groups[index + offset].Valid = false;
                }
            }
            return faulty;
        }
        #endregion

        #region XML-Behandlung

        /// <summary>
        /// Maps an XML child to an existing or new element before reading it. Bank 0 reuses
        /// memoryBank. Other banks are created by bank type id: first as a multi-purpose bank, then
        /// as a PMD bank, otherwise as a generic bank with number 255, and the result is added.
        /// Device type elements reuse the instances added in Init. Unknown names are ignored.
        /// </summary>
        public override void ReadXmlElement(Common.XmlReader reader)
        {
            Element element = null;
            switch (reader.Xml.Name)
            {
                case "MemoryBank_ControlGear":
                    byte bankNumber = 0;
                    // If the bankNumber attribute is absent the read fails, and the creation
                    // branch runs with bankNumber 0.
                    if (reader.Xml.ReadAttrByteX("bankNumber", ref bankNumber) && bankNumber == 0)
                    {
                        element = this.memoryBank;
                    }
                    else
                    {
                        int bankTypeId = 0;
                        if (reader.Xml.ReadAttrIntX("bankTypeId", ref bankTypeId))
                        {
                            // bankTypeId stays 0 when its attribute is absent and is passed to
                            // both factories with that value.
                            element = MemoryBank_ControlGear_MpcCenter.MakeMpcMemoryBank(bankTypeId, bankNumber, this);
                        }

                        if (element == null)
                        {
                            element = MemoryBank_ControlGear_PmdCenter.MakePmdMemoryBank(bankTypeId, bankNumber, this);

                            if (element == null)
                            {
                                element = new MemoryBank_ControlGear(this, 255);
                            }
                        }

                        this.Add(element);
                    }

                    break;
                case "QtiGear":
                    element = this.qti;
                    break;
                case "ControlGear202":
                    element = GetDeviceTypeElement(1);
                    break;
                case "ControlGear207":
                    element = GetDeviceTypeElement(6);
                    break;
                case "ControlGear209":
                    element = GetDeviceTypeElement(8);
                    break;
                case "ControlGear252":
                    element = GetDeviceTypeElement(51);
                    break;
                case "ControlGear253":
                    element = GetDeviceTypeElement(52);
                    break;
            }

            if (element != null)
            {
                element.ReadXml(reader);

                if (element.XmlName == "DeviceTitel")
                {
                    DeviceTitel.existing.ValidWert = false;
                }

                // Children with a valid guid are registered in the GuidConnectionContainer carried
                // in the reader's Tag, if there is one.
                if (element.guid != null && element.guid.Valid)
                {
                    GuidConnectionContainer container = reader.Tag as GuidConnectionContainer;
                    if (container != null)
                    {
                        container.Add(element);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for any name, so no child is created through this path.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            return null;
        }

        /// <summary>
        /// Builds the text from the stored lampFailure and powerFailure values, adding power
        /// failure after a comma unless it is to be ignored. With neither set the result is null,
        /// not an empty string.
        /// </summary>
        public string GetLampFailureText(bool parIgnorPowerFailure)
        {
            string retVal = null;
            if (this.lampFailure.Wert)
            {
                retVal = Resource.GetString("IDS_AdjRegState_BallastLampFailure");
            }

            if (!parIgnorPowerFailure && this.powerFailure.Wert)
            {
                string powerText = Resource.GetString("IDS_E_PowerFailure");
                if (!String.IsNullOrEmpty(retVal))
                {
                    retVal = retVal + ", " + powerText;
                }
                else
                {
                    retVal = powerText;
                }
            }

            return retVal;
        }
        #endregion
    }
}
