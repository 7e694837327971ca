/*
 * Nested helper types and user-command handlers for the application element. XmlConstants,
 * JsonPropertyItem and JsonPropertyValue hold XML tag names and JSON key and value names.
 * LanRemoteDeviceDataContainer keeps a duplicate-free list of IP address and port pairs.
 * IndexSearchHelper gathers outputs, inputs and action mappings, then finds the lowest number at
 * which none of their template titles clashes with an existing element. The handlers show modal
 * message boxes or forms and then act on the application's containers: building RGB mixes from
 * matching unused gear, deleting LAN inputs, picking a DALI unit for config replacement, opening
 * remote-access settings and switching energy-saving relays.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using DaliCommunication;
using Common;
using ViewBoxes;

using DaliApplication.Forms;

namespace DaliApplication
{
    public partial class AppApplication : ElementDataItems
    {
        /// <summary>
        /// XML element and attribute names, kept in one place so that reading and writing code use
        /// the same spelling for every tag.
        /// </summary>
        public class XmlConstants
        {
            public const string XmlDeviceItemData = "DeviceItemData";
            public const string XmlDeviceItemListBallast = "DeviceItemListBallast";
            public const string XmlDeviceItemBallast = "DeviceItemBallast";
            public const string XmlDeviceItemBallast_DeviceType_1 = "DeviceType_1";
            public const string XmlDeviceItemBallast_DeviceType_6 = "DeviceType_6";
            public const string XmlDeviceItemBallast_DeviceType_8 = "DeviceType_8";
            public const string XmlDeviceItemBallast_DeviceType_50 = "DeviceType_50";
            public const string XmlDeviceItemBallast_DeviceType_51 = "DeviceType_51";
            public const string XmlDeviceItemBallast_DeviceType_52 = "DeviceType_52";

            public const string XmlOemGtin = "p251_OemGtin";
            public const string XmlNominalInputPower = "p251_NominalInputPower";
            public const string XmlColourRenderingIndex = "p251_ColourRenderingIndex";
            public const string XmlColourTemperature = "p251_ColourTemperature";
            public const string XmlLuminaireIdentification = "p251_LuminaireIdentification";

            public const string XmlDriverEnergyConsumptionScale = "p252_DriverEnergyConsumptionScale";
            public const string XmlDriverInputPowerScale = "p252_DriverInputPowerScale";
            public const string XmlDriverApparentEnergyConsumptionScale = "p252_DriverApparentEnergyConsumptionScale";
            public const string XmlDriverInputApparentPowerScale = "p252_DriverInputApparentPowerScale";
            public const string XmlLoadEnergyConsumptionScale = "p252_LoadEnergyConsumptionScale";
            public const string XmlLoadOutputPowerScale = "p252_LoadOutputPowerScale";

            public const string XmlRatedMedianUsefulLifeOfLuminaire = "p253_RatedMedianUsefulLifeOfLuminaire";

            public const string XmlDeviceItemListCouplerSyrovio = "DeviceItemListCouplerSyrovio";
            public const string XmlDeviceItemCouplerSyrovio = "DeviceItemCouplerSyrovio";
            public const string XmlDeviceItemListCouplerIec = "DeviceItemListCouplerIec";
            public const string XmlDeviceItemCouplerIec = "DeviceItemCouplerIec";
            public const string XmlInstance = "Instance";

            public const string XmlErrorContainer = "ErrorContainer";
            public const string XmlErrorItem = "ErrorItem";

            /// <summary>
            /// "DeviceType_" is the common start of the DeviceType_n names above, so it can be
            /// combined with a number to form those names.
            /// </summary>
            public const string XmlDeviceType_ = "DeviceType_";
            public const string XmlDeviceType_6 = "DeviceType_6";
            public const string XmlDeviceType_8 = "DeviceType_8";

            public const string XmlDate = "date";
            public const string XmlTime = "time";

            public const string XmlSearchPortMask = "searchPortMask";
            public const string XmlSearchCoupler = "searchCoupler";
            public const string XmlSearchGear = "searchGear";
            public const string XmlSearchSyrovioPortMask = "searchSyrovioPortMask";
            public const string XmlSearchIecPortMask = "searchIecPortMask";

            public const string XmlGtin = "gtin";
            public const string XmlSerialNumber = "serialNumber";
            public const string XmlExtendedVersionNumber = "extendedVersionNumber";
            public const string XmlInstanceNumber = "instanceNumber";

            public const string XmlVersion = "version";
            public const string XmlTitle = "title";
            /// <summary>
            /// "titel" and "title" are separate names with separate constants, so a reader that
            /// looks for one does not match the other.
            /// </summary>
            public const string XmlTitel = "titel";
            public const string XmlType = "type";
            public const string XmlId = "id";
            public const string XmlParam_0 = "param_0";
            public const string XmlParam_1 = "param_1";
            public const string XmlParam_2 = "param_2";
            public const string XmlParam_3 = "param_3";
        }


        /// <summary>
        /// One remote LAN endpoint, held as an address string plus a 16-bit port.
        /// </summary>
        private class LanRemoteDeviceData
        {
            public string ipAddress;
            public UInt16 ipPort;

            public LanRemoteDeviceData(string parIpAddress, UInt16 parIpPort)
            {
                ipAddress = parIpAddress;
                ipPort = parIpPort;
            }
        }

        /// <summary>
        /// Holds LAN endpoints without duplicates. The list stays null until the first Add, and
        /// every member handles that null state.
        /// </summary>
        private class LanRemoteDeviceDataContainer
        {
            private List<LanRemoteDeviceData> data = null;

            /// <summary>
            /// Returns 0 while nothing has been added, because the list has not been created yet.
            /// </summary>
            public int Count
            {
                get
                {
                    if (data == null)
                        return 0;
                    return data.Count;
                }
            }

            public void Add(string parIpAddress, UInt16 parIpPort)
            {
                if (data != null)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        if (data[i].ipAddress == parIpAddress && data[i].ipPort == parIpPort)
                        {
                            // Bereits vorhanden
                            return;
                        }
                    }
                }
                // The list is created lazily here, which is why Count and GetItem must tolerate a
                // null list.
                if (data == null)
                    data = new List<LanRemoteDeviceData>();
                data.Add(new LanRemoteDeviceData(parIpAddress, parIpPort));
            }

            /// <summary>
            /// Returns null instead of throwing when nothing has been added or the index is past
            /// the end.
            /// </summary>
            public LanRemoteDeviceData GetItem(int parIndex)
            {
                if (data != null && parIndex < data.Count)
                    return data[parIndex];
                return null;
            }

        }


        /// <summary>
        /// Collects candidate elements into three lists. CalculateNextFreeIndex then compares their
        /// template titles against the application's existing titles.
        /// </summary>
        public class IndexSearchHelper
        {
            public ElementContainer outputList = new ElementContainer();
            public ElementContainer inputList = new ElementContainer();
            public ElementContainer actionMappingList = new ElementContainer();

            /// <summary>
            /// For every AppOutput in the view box, this adds the output and also each of its users
            /// that is an AppOutput_BLGroup, so group titles take part in the clash check.
            /// AppInputs are added as they are; all other element kinds are ignored. A null view
            /// box adds nothing.
            /// </summary>
            public void AddItem(ViewBox parViewBox)
            {
                if (parViewBox != null)
                {
                    for (int i = 0; i < parViewBox.Count; i++)
                    {
                        Element element = parViewBox.GetElement(i);
                        if (element is AppOutput)
                        {
                            outputList.Add(element);
                            for (int j = 0; j < element.UserCount; j++)
                            {
                                AppOutput_BLGroup blGroup = element.UserGetElement(j) as AppOutput_BLGroup;
                                if (blGroup != null)
                                    outputList.Add(blGroup);
                            }
                        }
                        else if (element is AppInput)
                        {
                            inputList.Add(element);
                        }
                    }
                }
            }

            /// <summary>
            /// The type checks run in this order and the first match wins, so an element is put
            /// into one list at most.
            /// </summary>
            public void AddItem(Element parElement)
            {
                if (parElement is AppActionMapping)
                    actionMappingList.Add(parElement);
                else if (parElement is AppOutput)
                    outputList.Add(parElement);
                else if (parElement is AppInput)
                    inputList.Add(parElement);
            }

            /// <summary>
            /// Counts upward from 1 and returns the first index at which no "template index" title
            /// of any collected element matches an existing title. Example: with one output whose
            /// template is "Light" and existing outputs titled "Light 1" and "Light 2", index 1 and
            /// 2 both clash and 3 is returned. If no collected element has a valid template, 1 is
            /// returned at once. The loop ends because only a finite number of existing titles can
            /// clash.
            /// </summary>
            public int CalculateNextFreeIndex(AppApplication parApplication)
            {
                int index = 1;
                while (true)
                {
                    bool free = true;

                    // Check outputs
                    for (int i = 0; i < outputList.Count; i++)
                    {
                        AppOutput output = outputList [i] as AppOutput;
                        if (output != null)
                        {
                            // Outputs without a valid template cannot clash, so they are skipped.
                            if (output.titleTemplate != null && output.titleTemplate.Valid)
                            {
                                // The candidate title is the template text, one space, then the
                                // decimal index, for example "Light 3".
                                string title = output.titleTemplate.Text + " " + index.ToString();
                                for (int j = 0; j < parApplication.outputContainer.Count; j++)
                                {
                                    // Only AppOutput_BL entries of the output container are
                                    // compared. Other entries there never block an index.
                                    AppOutput_BL appOutput = parApplication.outputContainer [j] as AppOutput_BL;
                                    if (appOutput != null)
                                    {
                                        // String.Compare with no options is case-sensitive, so
                                        // "light 1" does not block "Light 1".
                                        if (String.Compare(appOutput.Titel.Text, title) == 0)
                                        {
                                            free = false;
                                            break;
                                        }
                                    }
                                }
                                // A single clash rules out this index, so the remaining outputs
                                // are not checked.
                                if (!free)
                                    break;
                            }
                        }
                    }

                    // Check inputs
                    if (free)
                    {
                        for (int i = 0; i < inputList.Count; i++)
                        {
                            AppInput input = inputList [i] as AppInput;
                            if (input != null)
                            {
                                if (input.titleTemplate != null && input.titleTemplate.Valid)
                                {
                                    string title = input.titleTemplate.Text + " " + index.ToString();
                                    for (int j = 0; j < parApplication.inputContainer.Count; j++)
                                    {
                                        AppInput appInput = parApplication.inputContainer [j] as AppInput;
                                        if (appInput != null)
                                        {
                                            if (String.Compare(appInput.Titel.Text, title) == 0)
                                            {
                                                free = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (!free)
                                        break;
                                }
                            }
                        }
                    }

                    // Check ActionMappings
                    if (free)
                    {
                        for (int i = 0; i < actionMappingList.Count; i++)
                        {
                            AppActionMapping appActionMapping = actionMappingList [i] as AppActionMapping;
                            if (appActionMapping != null)
                            {
                                // For action mappings the template is the label field, and each
                                // label is compared with the titles in the action-mapping
                                // container.
                                if (appActionMapping.label != null && appActionMapping.label.Valid)
                                {
                                    string title = appActionMapping.label.Text + " " + index.ToString();
                                    for (int j = 0; j < parApplication.actionMappingContainer.Count; j++)
                                    {
                                        Element appActionMapping2 = parApplication.actionMappingContainer [j];
                                        if (appActionMapping2 != null)
                                        {
                                            if (String.Compare(appActionMapping2.Titel.Text, title) == 0)
                                            {
                                                free = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (!free)
                                        break;
                                }
                            }
                        }
                    }

                    if (free)
                        return index;

                    // At least one collected title clashed at this index, so the next number is
                    // tried.
                    index++;
                }
            }


        }

        /// <summary>
        /// Key names used for JSON property items.
        /// </summary>
        public class JsonPropertyItem
        {
            public const string ItemTab = "itemTab";
            public const string ElementGuid = "elementGuid";
            public const string Label = "label";
            public const string Properties = "properties";
            public const string PropertyId = "propertyId";
            public const string Category = "category";
            public const string Value = "value";
            public const string ReadOnly = "readOnly";
            public const string Editor = "editor";
            public const string EditorTyp = "editorTyp";
            public const string TextListArray = "textListArray";
        }

        /// <summary>
        /// Text values that name editor kinds.
        /// </summary>
        public class JsonPropertyValue
        {
            public const string Text = "EditorTypeText";
            public const string TextByList = "EditorTypeTextByList";
        }

        #region ScanDeviceData

        /// <summary>
        /// Selects which piece of device data a scan step reads. Numbering starts at 1, so no named
        /// member has the value 0 and default(ScanDeviceData) matches none of them.
        /// </summary>
        private enum ScanDeviceData
        {
            DaliVersion = 1,
            Gtin,
            Serial,
            Serial4Byte,
            FirmwareVersion,
            DeviceIndex,
            DeviceCount,
            DeviceType,
            DeviceTypeLed,
            DeviceTypeColour,
            DeviceTypeColourProperties,
            DeviceTypeP251,
            DeviceTypeP252,
            DeviceTypeP252_Bank203,
            DeviceTypeP252_Bank204,
            DeviceTypeP253,
            LevelPhysMin,
            ChannelSize,
            ConfigurationFeature,
            ConfigurationId,
            InstanceSize,
            DeviceType_0_15,
            DeviceType_16_31,
            P301_tShortMin_0_15,
            P301_tShortMin_16_31,
            P301_tDoubleMin_0_15,
            P301_tDoubleMin_16_31
        }

        #endregion

        /// <summary>
        /// Port, short address and group of one device. As a struct it is copied by value on
        /// assignment.
        /// </summary>
        public struct TypeAddressInfo
        {
            public byte port;
            public int shortAddress;
            public int group;
        }


        /// <summary>
        /// Asks for confirmation, then makes two passes over the output container, each stepping an
        /// index until the search returns null. Each pass looks for a first-channel gear and two
        /// sibling channels with the same serial; when all three are unused, they are combined into
        /// a new AppOutput_RgbMix. Finally it reports the number and titles of the mixes created,
        /// or a negative message.
        /// </summary>
        public void HandlingAutoGenerateRgbDevices()
        {
            DialogResult dialogResult = MessageBox.Show(Resource.GetString("IDS_L_AutoMakeRgbInfo"), "", MessageBoxButtons.YesNo);
            if (dialogResult != DialogResult.Yes)
                return;


            // The index counts matches of the fixed GTIN, not positions in the container, so each
            // loop step asks the search for the next match.
            int idxGtin4008321371560 = 0;
            AppOutput_BLGear gtin4008321371560Device = null;
            AppOutput_BLGear device1 = null;
            AppOutput_BLGear device2 = null;
            ElementContainer generatedRgbDevices = new ElementContainer();

            while (true)
            {
                gtin4008321371560Device = outputContainer.SearchGearByGtinAndFirstChannelEd1("4008321371560", idxGtin4008321371560);
                
                if (gtin4008321371560Device == null)
                    break;

                // Gear already in use is skipped, but the index still advances so the search moves
                // on.
                if (! gtin4008321371560Device.IsUsed)
                {
                    try
                    {
                        StringObject strObj = gtin4008321371560Device.GetDataItemStringObject("serialNumber");
                        if (strObj != null && strObj.IsValid)
                        {
                            // The serial text must parse as UInt64. If it does not, the exception
                            // is swallowed by the empty catch and this gear is simply skipped.
                            UInt64 serial = UInt64.Parse(strObj.Text);
                            // The channel 1 and channel 2 siblings are looked up by the same GTIN
                            // and serial as the first-channel gear.
                            device1 = outputContainer.SearchGearByGtinSerialChannelEd1("4008321371560", serial, 1);
                            device2 = outputContainer.SearchGearByGtinSerialChannelEd1("4008321371560", serial, 2);

                            // All three parts must exist and be unused, otherwise no mix is built
                            // for this serial.
                            if (device1 != null && !device1.IsUsed &&
                                device2 != null && !device2.IsUsed)
                            {
                                // The RGB device can be built
                                AppOutput_RgbMix rgbMix = HandlingAutoGenerateRgbDevices_MakeNewRgbDevice(gtin4008321371560Device, device1, device2);
                                generatedRgbDevices.Add(rgbMix);
                            }
                        }
                    }
                    catch
                    { }
                }

                idxGtin4008321371560++;
            }


            int idx = 0;
            while (true)
            {
                // Second pass, for multi-channel gear found by the other search variant. Here the
                // serial is kept as text and no GTIN is required.
                gtin4008321371560Device = outputContainer.SearchGearMultiChannelFirstChannelEd2(idx);
                
                if (gtin4008321371560Device == null)
                    break;

                if (!gtin4008321371560Device.IsUsed)
                {
                    try
                    {
                        StringObject strObj = gtin4008321371560Device.GetDataItemStringObject("serialNumber");
                        if (strObj != null && strObj.IsValid)
                        {
                            // Every "-0" in the serial text is removed before the siblings are
                            // searched. For example, "12345-0" becomes "12345", which is then
                            // looked up with channel 1 and channel 2.
                            string serial = strObj.Text.Replace("-0", string.Empty);
                            device1 = outputContainer.SearchGearBySerialAndChannelEd2(serial, 1);
                            device2 = outputContainer.SearchGearBySerialAndChannelEd2(serial, 2);

                            if (device1 != null && !device1.IsUsed &&
                                device2 != null && !device2.IsUsed)
                            {
                                // The RGB device can be built
                                AppOutput_RgbMix rgbMix = HandlingAutoGenerateRgbDevices_MakeNewRgbDevice(gtin4008321371560Device, device1, device2);
                                generatedRgbDevices.Add(rgbMix);
                            }
                        }
                    }
                    catch
                    { }
                }

                idx++;
            }


            // Show result
            if (generatedRgbDevices.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(String.Format(Resource.GetString("IDS_L_AutoMakeRgbResult"), generatedRgbDevices.Count.ToString()));
                sb.Append(" (");
                for (int i = 0; i < generatedRgbDevices.Count; i++)
                {
                    if (i > 0)
                        sb.Append(", ");
                    sb.Append(generatedRgbDevices [i].Titel.Text);
                }
                sb.Append(")");
                MessageBox.Show(sb.ToString());
            }
            else
            {
                MessageBox.Show(Resource.GetString("IDS_L_AutoMakeRgbNegativ"));
            }
        }

        /// <summary>
        /// Creates a new RGB mix output and puts the three gear entries into its groups 0, 1 and 2,
        /// in the order of the parameters. Any group the mix does not provide is left without a
        /// gear.
        /// </summary>
        private AppOutput_RgbMix HandlingAutoGenerateRgbDevices_MakeNewRgbDevice(AppOutput_BLGear parGear0, AppOutput_BLGear parGear1, AppOutput_BLGear parGear2)
        {
            AppOutput_RgbMix newRgbMix = MakeNewOutput("AppOutput_RgbMix", null, null) as AppOutput_RgbMix;
            if (newRgbMix != null)
                newRgbMix.UpdateActionAndOutput(null);

            AppOutput_BLGroupRgbMix rgbGroup = newRgbMix.GetRgbGroup(0);
            if (rgbGroup != null)
                rgbGroup.Add(parGear0);

            rgbGroup = newRgbMix.GetRgbGroup( 1);
            if (rgbGroup != null)
                rgbGroup.Add(parGear1);

            rgbGroup = newRgbMix.GetRgbGroup(2);
            if (rgbGroup != null)
                rgbGroup.Add(parGear2);


            return newRgbMix;
        }



        /// <summary>
        /// After confirmation, destroys every AppLanInput inside every AppOutput_UdpSender and then
        /// clears the LAN device container. The change-combination check is suspended before the
        /// edits, and ChangedParameter and CheckChangeCombination run only after all removals are
        /// done.
        /// </summary>
        public void HandlingDeleteAllLanConnection()
        {
            if (MessageBox.Show(Resource.GetString("IDS_Q_DeleteLanConnection"), String.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                CheckChangeCombinationSuspend();

                for (int i = 0; i < outputContainer.Count; i++)
                {
                    AppOutput_UdpSender appUdpDevice = outputContainer.GetElement(i) as AppOutput_UdpSender;
                    if (appUdpDevice != null)
                    {
                        // Goes from the last child to the first, so the indices still to visit
                        // stay valid if Destroy takes the input out of the sender.
                        for (int jj = appUdpDevice.Count - 1; jj >= 0; jj--)
                        {
                            AppLanInput appLanInput = appUdpDevice.GetElement(jj) as AppLanInput;
                            if (appLanInput != null)
                            {
                                appLanInput.Destroy();
                            }
                        }
                    }
                }

                // The LAN device container is cleared only after the inputs are destroyed, so no
                // AppLanInput is left while its entries are gone.
                lanDeviceContainer.ClearContainer();

                ChangedParameter();
                CheckChangeCombination();
            }
        }

        #region Replace Device Config

        /// <summary>
        /// Cleans up stale units, starts a device read, shows a progress form, and then a selection
        /// form preselected with this application's unit. If a unit is chosen, the replace-config
        /// form opens for this application and that unit.
        /// </summary>
        public void HandlingOpenReplaceDeviceConfig()
        {
            DaliUnit_BaseExtended daliUnit = null;
            TypeFilterDaliPro typeFilterDali = TypeFilterDaliPro.TemporaryOnlyQuery;

            if (DaliUnitCenter.daliUnitContainer != null)
            {
                // Destroy old entries anticipatedly
                for (int i = DaliUnitCenter.daliUnitContainer.Count - 1; i >= 0; i--)
                {
                    DaliUnit_BaseExtended daliUnit2 = DaliUnitCenter.daliUnitContainer.GetElement(i) as DaliUnit_BaseExtended;
                    if (daliUnit2 != null && ! daliUnit2.IsOnline() && daliUnit2.UserGetElementByXmlName("AppApplication") == null)
                    {
                        daliUnit2.Destroy();
                    }
                }
            }

            // Reads devices over both adapter kinds in the flags, with the temporary query-only
            // filter set above.
            DaliUnitCenter.ReadDevices(DaliCommunication.Adapter.AdapterDevice.Professional | DaliCommunication.Adapter.AdapterDevice.Magic, true, true, true, typeFilterDali);


            SelectDaliUnitDelayForm showProgressForm = new SelectDaliUnitDelayForm();
            // The progress form is modal, so the selection form does not open until it closes.
            showProgressForm.ShowDialog();

            SelectDaliUnitForm selectDali = new SelectDaliUnitForm();
            selectDali.SetData(this.daliUnit);
            if (selectDali.ShowDialog() == DialogResult.OK)
                daliUnit = selectDali.resultSelectDaliUnit;
            // The selection form is disposed right after its result is copied. If the dialog was
            // not confirmed with OK, daliUnit stays null and nothing more happens.
            selectDali.Dispose();


            if (daliUnit != null)
            {
                ReplaceDeviceConfigForm replaceDeviceConfigForm = new ReplaceDeviceConfigForm();
                replaceDeviceConfigForm.SetData(this, daliUnit);
                replaceDeviceConfigForm.ShowDialog();
            }
        }

        #endregion

        #region IoT-Settings


        /// <summary>
        /// Opens the IoT feature form in IP-address connection mode, but only when this application
        /// has a unit assigned.
        /// </summary>
        public void HandlingOpenRemoteAccessSettings()
        {
            if (this.daliUnit != null)
            {
                CytaVik.Professional.Forms.IotDeviceFeatureForm iotDeviceFeatureForm = new CytaVik.Professional.Forms.IotDeviceFeatureForm();
                iotDeviceFeatureForm.SetData(this.daliUnit, Common.Controls.AboutPage_DeviceFeatureIot.TypeConnectionMode.IpAddress);
                iotDeviceFeatureForm.ShowDialog();
            }
        }

        #endregion


        #region EnergySaveRelaisForm

        /// <summary>
        /// Shows the energy-saving relay form for this application and returns true only if it was
        /// closed with OK.
        /// </summary>
        public bool OpenEnergySaveRelaisDialog()
        {
            EnergySavingRelayForm energySavingRelayForm = new EnergySavingRelayForm();
            energySavingRelayForm.SetData(this);
            if (energySavingRelayForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            { return true; }
            return false;
        }


        /// <summary>
        /// Walks relays by relayIndex 1, 2, 3 … and stops at the first index that has no relay, so
        /// a gap in the numbering ends the walk early. For every relay flagged for energy saving,
        /// the child relay element found by its type name is closed when flag is true and opened
        /// when flag is false. Relays not flagged are left alone.
        /// </summary>
        public void EnergyRelaySwitch(bool flag)
        {
            byte index = 0;
            while (true)
            {
                ++index;
                AppOutput_Relay appOutputRelaisSaveEnergy = RelaySearch(index);
                if (appOutputRelaisSaveEnergy == null)
                {
                    break;
                }
                if (appOutputRelaisSaveEnergy.energySaveRelay.Wert)
                {
                    // The child relay is looked up by the XML name taken from its type name, so a
                    // relay output without such a child is skipped.
                    var relay = appOutputRelaisSaveEnergy.GetElementByXmlName(typeof(CytaVik.Professional.Relay).Name) as CytaVik.Professional.Relay;
                    if (relay != null)
                    { if (flag) { relay.Close(); } else { relay.Open(); } }
                }
            }
        }

        /// <summary>
        /// Returns the first AppOutput_Relay in the output container whose relayIndex equals the
        /// given value, or null if there is none. If two relays share an index, only the earlier
        /// one is returned.
        /// </summary>
        public AppOutput_Relay RelaySearch(byte index)
        {

            foreach (AppOutput output in outputContainer)
            {
                AppOutput_Relay assuranceOutput = output as AppOutput_Relay;
                if (assuranceOutput != null && assuranceOutput.relayIndex.Wert == index)
                {
                    return assuranceOutput;
                }
            }
            return null;
        }

        #endregion
    }
}
