/*
 * Builds the ControlDeviceData that describes this application over LAN. It holds the unit's
 * identity, the order id, access entries, UDP inputs and outputs and region names. When unit data
 * is requested, it also holds one UnitItem for each lighting gear, mix light and coupler input,
 * each with its properties. LanGetControlDeviceData walks the application's containers in a fixed
 * order and fills a single result object. HelperAddOutputInfos attaches regions, groups and
 * controlling inputs to an output's item. HelperAddMemoryBankProperties registers memory bank
 * fields as readable properties, and HelperAddStaticMemoryBankProperties copies bank values
 * straight into the item as fixed property values.
 */
using Common;
using DaliCommunication;
using DaliControlGear;
using DaliInputDevice;
using Syrovio.DaliProControl.RemoteLibrary.Model;
using System.Text;
using System;
using Bralatix;

namespace DaliApplication
{
    public partial class AppApplication : ElementDataItems
    {
        /// <param name="parFlagUnitData">Provide unit data and property list</param>
        public ControlDeviceData LanGetControlDeviceData(bool parFlagUnitData)
        {
            // Shared counter for every top-level loop below; each loop resets it to 0, so their
            // order does not matter for this variable.
            int index;
            // Collects the title of a region each time a helper reports a problem for one of its
            // elements, so the same title can appear several times.
            StringContainer regionWarningList = new StringContainer();
            // These start empty and stay empty for the unit when no unit or valid field exists;
            // specificGtin and specificSerialNummer are later reused as scratch values for each
            // gear and coupler input.
            string specificGtin = String.Empty;
            string specificSerialNummer = String.Empty;
            string specificFirmwareVersion = String.Empty;
            string lowlevelAnswer = String.Empty;
            string lowlevelName = String.Empty;

            // With no daliUnit the result is created with an empty GTIN, serial number and
            // firmware version rather than failing.
            if (daliUnit != null)
            {
                if (daliUnit.daliUnitProperties.gtin.Valid)
                {
                    specificGtin = daliUnit.daliUnitProperties.gtin.Text;
                }
                if (daliUnit.daliUnitProperties.serialNumber.Valid)
                {
                    specificSerialNummer = daliUnit.daliUnitProperties.serialNumber.Text;
                }
                // The firmware version is taken only when both the major and minor parts are
                // valid; if either is missing it stays an empty string.
                if (daliUnit.daliUnitProperties.versionMajor.Valid && daliUnit.daliUnitProperties.versionMinor.Valid)
                {
                    specificFirmwareVersion = daliUnit.daliUnitProperties.Version;
                }
            }

            ControlDeviceData controlDeviceData = new ControlDeviceData(specificGtin, specificSerialNummer);
            controlDeviceData.FirmwareVersion = specificFirmwareVersion;

            // Only the exact text "byId" selects the configured order id; any other mode text,
            // including a different casing, gives -1.
            if (this.appOrderMode.Text == "byId")
            {
                controlDeviceData.OrderId = this.appOrderId.Wert;
            }
            else
            {
                controlDeviceData.OrderId = -1;
            }

            // Access entries are copied only when ExistConfigurationToLan_Panel reports a LAN
            // panel configuration; otherwise the result carries no access data.
            if (this.ExistConfigurationToLan_Panel())
            {
                for (index = 0; index < this.lanAccessContainer.Count; index++)
                {
                    // The as cast turns any element that is not an AppLanAccessData into null, so
                    // such entries are silently skipped.
                    AppLanAccessData accessData = this.lanAccessContainer.GetElement(index) as AppLanAccessData;
                    if (accessData != null)
                    {
                        // An invalid password and an empty password are both passed on as an empty
                        // string, so a reader of the result cannot tell the two apart.
                        if ((!accessData.passWord.Valid) || (accessData.passWord.Text == string.Empty))
                        {
                            controlDeviceData.AddAccessData(accessData.index.Wert, accessData.Titel.Text, string.Empty);
                        }
                        else
                        {
                            controlDeviceData.AddAccessData(accessData.index.Wert, accessData.Titel.Text, accessData.passWord.Text);
                        }
                    }
                }
            }

            // First pass: the elements of every app view region, where each used UDP input or used
            // UDP sender output is added through the input or output helper.
            for (index = 0; index < this.lanAppViewContainer.Count; index++)
            {
                AppLanAppView region = this.lanAppViewContainer.GetElement(index) as AppLanAppView;
                if (region != null)
                {
                    for (int subIndex = 0; subIndex < region.Count; subIndex++)
                    {
                        Element RegionElement = region.GetElement(subIndex);
                        AppInput_Udp regionInput = RegionElement as AppInput_Udp;
                        // Inputs count only when IsUsed is true; any element that is not a used
                        // UDP input is then tried as a UDP sender output, which must also be used.
                        if ((regionInput != null) && regionInput.IsUsed)
                        {
                            // A true result from the helper records the region title; for example,
                            // two such inputs in the region "Hall" add "Hall" twice.
                            if (this.HelperMakeControlDeviceData_Input(controlDeviceData, regionInput))
                            {
                                regionWarningList.Add(region.Titel.Text);
                            }
                        }
                        else
                        {
                            AppOutput_UdpSender regionOutput = RegionElement as AppOutput_UdpSender;
                            if ((regionOutput != null) && regionOutput.IsUsed)
                            {
                                if (this.HelperMakeControlDeviceData_Output(controlDeviceData, regionOutput))
                                {
                                    regionWarningList.Add(region.Titel.Text);
                                }
                            }
                        }
                    }
                }
            }

            // Second pass: inputs from the general input container, taking only those with a null
            // or empty ConnectAppViewTitle; the helper's result is ignored here, so no region
            // title is recorded.
            for (index = 0; index < this.inputContainer.Count; index++)
            {
                AppInput_Udp inputUdp = this.inputContainer.GetElement(index) as AppInput_Udp;
                if ((inputUdp != null) && string.IsNullOrEmpty(inputUdp.ConnectAppViewTitle))
                {
                    this.HelperMakeControlDeviceData_Input(controlDeviceData, inputUdp);
                }
            }

            // Same rule for outputs: only UDP senders without a view title are added, and the
            // helper's return value is discarded.
            for (index = 0; index < this.outputContainer.Count; index++)
            {
                AppOutput_UdpSender outputUdp = this.outputContainer.GetElement(index) as AppOutput_UdpSender;
                if ((outputUdp != null) && string.IsNullOrEmpty(outputUdp.ConnectAppViewTitle))
                {
                    this.HelperMakeControlDeviceData_Output(controlDeviceData, outputUdp);
                }
            }

            // Region names are published only when the visibleLan option is set, and regions with
            // no elements are left out.
            if (this.applicationOptions.visibleLan.Wert)
            {
                for (index = 0; index < this.lanAppViewContainer.Count; index++)
                {
                    AppLanAppView region = this.lanAppViewContainer.GetElement(index) as AppLanAppView;
                    if ((region != null) && (region.Count > 0))
                    {
                        controlDeviceData.AddRegionData(region.Titel.Text);
                    }
                }
            }

            // Everything below runs only on request, so without the flag the result holds just
            // identity, order id, access, UDP and region data.
            if (parFlagUnitData)
            {
                // MaintenanceEnable is only ever set to true here; when the option is off the
                // property keeps whatever value ControlDeviceData starts with.
                if (this.applicationOptions.visibleMaintenance.Wert)
                {
                    controlDeviceData.MaintenanceEnable = true;
                }

                // One pass over the outputs: a BLGear output becomes a gear item, a MiredMix or
                // RgbMix becomes a mix item, and any other output type produces nothing.
                for (index = 0; index < this.outputContainer.Count; index++)
                {
                        // lighting devices
                    AppOutput_MiredMix AppOutputMiredMix = null;
                    // Reset on every iteration so that the mix and channel found for one gear
                    // never carry over to the next output.
                    AppOutput_RgbMix AppOutputRgbMix = null;
                    string colourChannel = null;
                    Element RealElement = this.outputContainer.GetElement(index);
                    AppOutput_BLGear blGearOutput = RealElement as AppOutput_BLGear;
                    if (blGearOutput != null)
                    {
                        // For a gear that belongs to a mix light, the code works out which mix it
                        // belongs to and which channel it drives, so both can be stored on its
                        // item.
                        AppOutput connectedMixElement =  blGearOutput.GetConnectedMixLight;
                        if(connectedMixElement != null)
                        {
                            AppOutputMiredMix = connectedMixElement as AppOutput_MiredMix;
                            if(AppOutputMiredMix != null)
                            {
                                // The gear's own group is found by XmlName. If it is the mix's
                                // warm group the label is "warm"; any other group gets the other
                                // label. If no group is found, the channel stays null, but the mix
                                // title is still recorded.
                                AppOutput_BLGroupMiredMix groupMiredMix = blGearOutput.UserGetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                                if (groupMiredMix != null)
                                {
                                    if (AppOutputMiredMix.GroupWarm == groupMiredMix)
                                    {
                                        colourChannel = "warm";
                                    }
                                    else
                                    {
                                        colourChannel = "could";
                                    }
                                }
                            }
                            else
                            {
                                AppOutputRgbMix = connectedMixElement as AppOutput_RgbMix;
                                if(AppOutputRgbMix != null)
                                {
                                    AppOutput_BLGroupRgbMix groupRgbMix = blGearOutput.UserGetElementByXmlName("AppOutput_BLGroupRgbMix") as AppOutput_BLGroupRgbMix;
                                    if (groupRgbMix != null)
                                    {
                                        // red, green, blue
                                        for(byte grp = 0; grp < 3; grp++)
                                        {
                                            // The three RGB groups are compared in order and the
                                            // first match decides the label, so a match at grp 1
                                            // gives "green"; with no match the channel stays null
                                            // and Part is not set.
                                            if (AppOutputRgbMix.GetRgbGroup(grp) == groupRgbMix)
                                            {
                                                switch (grp)
                                                {
                                                    case 0: colourChannel = "red"; break;
                                                    case 1: colourChannel = "green"; break;
                                                    case 2: colourChannel = "blue"; break;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        ControlGear controlGear = blGearOutput.RealControlGear;
                        // A gear item is written when a real control gear exists or the port is
                        // preselected; a preselected gear without a real one gets an item with
                        // device type -1 and no memory bank data.
                        if ((controlGear != null) || blGearOutput.IsPreselectPort)
                        {
                            DeviceTitel deviceTitel = blGearOutput.ConnectDeviceTitel;
                            // Without a DeviceTitel the gear is skipped completely, even if a real
                            // control gear exists.
                            if (deviceTitel != null)
                            {
                                // Reset to "?" for each gear so a value from the unit or from an
                                // earlier gear can never leak into this item.
                                specificGtin = "?";
                                if (deviceTitel.xGtin.Valid)
                                {
                                    specificGtin = deviceTitel.xGtin.Text;
                                }
                                specificSerialNummer = "?";
                                if (deviceTitel.xSerialNumber.Valid)
                                {
                                    // A serial number marked invalid is still reported but wrapped
                                    // in parentheses; for example 12345 becomes "(12345)".
                                    if (deviceTitel.serialNumberInvalid.Wert)
                                    {
                                        specificSerialNummer = "(" + deviceTitel.xSerialNumber.Text + ")";
                                    }
                                    else
                                    {
                                        specificSerialNummer = deviceTitel.xSerialNumber.Text;
                                    }
                                }

                                // -1 marks a missing device index.
                                int deviceIndex = -1;
                                if (deviceTitel.deviceIndex.Valid)
                                {
                                    deviceIndex = deviceTitel.deviceIndex.Wert;
                                }
                                // -1 means no real gear or no valid device type was read.
                                int deviceType = -1;
                                if ((controlGear != null) && controlGear.deviceType.Valid)
                                {
                                    deviceType = controlGear.deviceType.Wert;
                                    // A read value of 255 is replaced by 8 when the gear has a
                                    // device-type element 8, otherwise by 6 when it has element 6;
                                    // if it has neither, it stays 255, and 8 wins when both exist.
                                    if (deviceType == 255)
                                    {
                                        if (controlGear.GetDeviceTypeElement(8) != null)
                                        {
                                            deviceType = 8;
                                        }
                                        else if (controlGear.GetDeviceTypeElement(6) != null)
                                        {
                                            deviceType = 6;
                                        }
                                    }
                                }
                                // The item takes the output's title, guid, port and short address
                                // together with the identity values worked out above.
                                UnitItem newUnitItem = new UnitItem(UnitItem.TypeDevice.Gear, blGearOutput.Titel.Text, blGearOutput.guid.Text, specificGtin, specificSerialNummer, deviceIndex, deviceType, blGearOutput.Port, blGearOutput.ShortAddress);
                                if (blGearOutput.luminaireTitle.Valid)
                                {
                                    newUnitItem.LuminaireTitle = blGearOutput.luminaireTitle.Text;
                                }
                                // The mix titles come from the channel search above and are set
                                // only when the gear belongs to that kind of mix.
                                if (AppOutputMiredMix != null)
                                {
                                    newUnitItem.TwMix = AppOutputMiredMix.Titel.Text;
                                }
                                if (AppOutputRgbMix != null)
                                {
                                    newUnitItem.RgbMix = AppOutputRgbMix.Titel.Text;
                                }
                                if (!string.IsNullOrEmpty(colourChannel))
                                {
                                    newUnitItem.Part = colourChannel;
                                }

                                // Adds the regions, groups and controlling inputs before the
                                // properties, so an item has those links even if it has no
                                // properties.
                                this.HelperAddOutputInfos(newUnitItem, blGearOutput);

                                // add property(level)
                                lowlevelAnswer = Resource.GetString("IDS_P_Level");
                                // Every gear item gets these three fixed properties, each
                                // registered on the shared ControlDeviceData and linked to the
                                // item by both its local id and its cloud id.
                                lowlevelName = "00000000";
                                controlDeviceData.AddProperty("level", "lightLevel", lowlevelName, lowlevelAnswer, DeviceProperty.TypeFormat.UNumber, "%", 0, 1);
                                newUnitItem.AddPropertyId("level"); 
                                newUnitItem.AddCloudPropertyId("lightLevel"); 

                                lowlevelAnswer = Resource.GetString("IDS_GearState");
                                lowlevelName = "00000030"; 
                                // The status property has no unit string, unlike the level
                                // property's "%".
                                controlDeviceData.AddProperty("status", "gearStatus", lowlevelName, lowlevelAnswer, DeviceProperty.TypeFormat.UNumber, string.Empty, 0, 1);
                                newUnitItem.AddPropertyId("status");
                                newUnitItem.AddCloudPropertyId("gearStatus");

                                lowlevelAnswer = Resource.GetString("IDS_AdjRegState_BallastLampFailure");
                                lowlevelName = "00000031";  
                                controlDeviceData.AddProperty("lampFailure", "lampFailure", lowlevelName, lowlevelAnswer, DeviceProperty.TypeFormat.Bool, string.Empty, 0, 1);
                                newUnitItem.AddPropertyId("lampFailure");
                                newUnitItem.AddCloudPropertyId("lampFailure");

                                // The light list index becomes the group id. A colour temperature
                                // property is added only for BallastListTw lists, and only when
                                // BralatixData is present to resolve the compiled address.
                                AppLightControlList lightControlList = blGearOutput.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
                                if (lightControlList != null)
                                {
                                    newUnitItem.LightGroupId = lightControlList.index;
                                    if (lightControlList.typeLightList == AppLightControlList.TypeLightList.BallastListTw)
                                    {
                                        string getLightListVarName = lightControlList.GenerateGetLightListVariableArrayName();
                                        BralatixData bralatixData = GetElementByXmlName("BralatixData") as BralatixData;
                                        if (bralatixData != null)
                                        {
                                            // Example: if the compiled variable sits at address
                                            // 100, adding 6 gives 106 (0x6A); shifted left by 8
                                            // and combined with 0x20 this is 0x6A20.
                                            int getLightListAdr = bralatixData.compileVariableContainer.GetAddressByName(getLightListVarName) + 6;
                                            uint getLightListLowLevelName = 0x20;
                                            getLightListLowLevelName |= (uint)getLightListAdr << 8;
                                            // X6 pads to at least six hex digits, so 0x6A20
                                            // becomes "006A20".
                                            lowlevelName = getLightListLowLevelName.ToString("X6"); 
                                            lowlevelAnswer = Resource.GetString("IDS_ColourTemperature");
                                            controlDeviceData.AddProperty("colourTemperature", "colourTemperature", lowlevelName, lowlevelAnswer, DeviceProperty.TypeFormat.UNumber, "Mired", 0, 1);
                                            newUnitItem.AddPropertyId("colourTemperature");
                                            newUnitItem.AddCloudPropertyId("colourTemperature");
                                        }
                                    }
                                }

                                // add specific property values local only lan
                                if (controlGear != null)
                                {
                                    // Locally stored product data is attached only when a real
                                    // gear exists, and each value only when it is valid, with its
                                    // own unit where one is given.
                                    if (blGearOutput.localOemGtin.Valid)
                                    {
                                        newUnitItem.AddPropertyValue("oemGtin", blGearOutput.localOemGtin.Text);
                                    }
                                    if (blGearOutput.localPmdNominalInputPower.Valid)
                                    {
                                        newUnitItem.AddPropertyValue("nominalInputPower", blGearOutput.localPmdNominalInputPower.Wert, "W");
                                    }
                                    if (blGearOutput.localPmdColourRenderingIndex.Valid)
                                    {
                                        newUnitItem.AddPropertyValue("colourRenderingIndex", blGearOutput.localPmdColourRenderingIndex.Wert, string.Empty);
                                    }
                                    if (blGearOutput.localPmdColourTemperature.Valid)
                                    {
                                        newUnitItem.AddPropertyValue("colourTemperature", blGearOutput.localPmdColourTemperature.Wert, "K");
                                    }
                                    if (blGearOutput.localPmdLuminaireIdentification.Valid)
                                    {
                                        newUnitItem.AddPropertyValue("luminaireIdentification", blGearOutput.localPmdLuminaireIdentification.Text);
                                    }
                                    if (blGearOutput.localPmdPmdExpectedLivetime.Valid)
                                    {
                                        newUnitItem.AddPropertyValue("ratedMedianUsefullLifeOfLuminaire", blGearOutput.localPmdPmdExpectedLivetime.Wert, "h");
                                    }

                                    // add static memory bank
                                    StringContainer parExcludeList = new StringContainer();
                                    // These ids are excluded from the static bank copy below, so
                                    // the local values just set are not joined by a second value
                                    // under the same id.
                                    parExcludeList.Add("oemGtin");
                                    parExcludeList.Add("nominalInputPower");
                                    parExcludeList.Add("colourRenderingIndex");
                                    parExcludeList.Add("colourTemperature");
                                    parExcludeList.Add("luminaireIdentification");
                                    // Copies bank 0x01 values straight into the item, skipping the
                                    // excluded ids.
                                    HelperAddStaticMemoryBankProperties(controlDeviceData, newUnitItem, controlGear, 0x01, parExcludeList);

                                    // add memory banks
                                    bool flagIsDeviceTypeSpecial = false;
                                    ControlGear252 controlGear252 = controlGear.GetDeviceTypeElement(51) as ControlGear252;
                                    if (controlGear252 != null)
                                    {
                                        if (controlGear252.p252_Detected.Wert)
                                        {
                                            flagIsDeviceTypeSpecial = true;
                                            // Bank 202 is always added for a detected type 252
                                            // element, while banks 203 and 204 are added only when
                                            // their existence flags are set; all of them ignore
                                            // fields starting below byte 4.
                                            HelperAddMemoryBankProperties(controlDeviceData, newUnitItem, controlGear, 202, 4);
                                            if (controlGear252.p252_Bank203Exist.Wert)
                                            {
                                                HelperAddMemoryBankProperties(controlDeviceData, newUnitItem, controlGear, 203, 4);
                                            }
                                            if (controlGear252.p252_Bank204Exist.Wert)
                                            {
                                                HelperAddMemoryBankProperties(controlDeviceData, newUnitItem, controlGear, 204, 4);
                                            }
                                        }
                                    }
                                    ControlGear253 controlGear253 = controlGear.GetDeviceTypeElement(52) as ControlGear253;
                                    if (controlGear253 != null)
                                    {
                                        if (controlGear253.p253_Detected.Wert)
                                        {
                                            flagIsDeviceTypeSpecial = true;
                                            // A detected type 253 element adds banks 205, 206 and
                                            // 207 unconditionally, again from byte 4 upward.
                                            HelperAddMemoryBankProperties(controlDeviceData, newUnitItem, controlGear, 205, 4);
                                            HelperAddMemoryBankProperties(controlDeviceData, newUnitItem, controlGear, 206, 4);
                                            HelperAddMemoryBankProperties(controlDeviceData, newUnitItem, controlGear, 207, 4);
                                        }
                                    }
                                    if (!flagIsDeviceTypeSpecial)
                                    {
                                        // The fallback bank 50 uses byte 7 as its lowest address,
                                        // and inside the helper bank 50 is also the only bank that
                                        // gets exclude values.
                                        HelperAddMemoryBankProperties(controlDeviceData, newUnitItem, controlGear, 50, 7);
                                    }
                                }

                                // The item is added only after all its links and properties are
                                // attached.
                                controlDeviceData.AddUnitItem(newUnitItem);
                            }
                        }
                    }

                    else
                    {
                        // Outputs that are not BLGear outputs are tried as mix lights; these items
                        // carry only a type, a title and the output infos, with no identity or
                        // properties.
                        AppOutputMiredMix = RealElement as AppOutput_MiredMix;
                        if (AppOutputMiredMix != null)
                        {
                            UnitItem newUnitItem = new UnitItem(UnitItem.TypeDevice.TwMix, AppOutputMiredMix.Titel.Text);

                            // additional informations
                            this.HelperAddOutputInfos(newUnitItem, AppOutputMiredMix);
                            controlDeviceData.AddUnitItem(newUnitItem);
                        }
                        else
                        {
                            AppOutputRgbMix = RealElement as AppOutput_RgbMix;
                            if (AppOutputRgbMix != null)
                            {
                                UnitItem newUnitItem = new UnitItem(UnitItem.TypeDevice.RgbMix, AppOutputRgbMix.Titel.Text);

                                // additional informations
                                this.HelperAddOutputInfos(newUnitItem, AppOutputRgbMix);
                                controlDeviceData.AddUnitItem(newUnitItem);
                            }
                        }
                    }
                }

                // Coupler inputs are turned into sensor items; any other input type is skipped.
                for (index = 0; index < this.inputContainer.Count; index++)
                {
                    AppInput AppInputElement = this.inputContainer.GetElement(index) as AppInput;
                    if (AppInputElement != null)
                    {
                        bool couplerFlag = false;
                        // Exactly four XmlNames count as couplers; the button name is checked on
                        // its own but has the same effect.
                        if ((AppInputElement.XmlName == "AppInput_CouplerLightSensor") || (AppInputElement.XmlName == "AppInput_CouplerPir") || (AppInputElement.XmlName == "AppInput_CouplerSwitch"))
                        {
                            couplerFlag = true;
                        }
                        if (AppInputElement.XmlName == "AppInput_CouplerButton")
                        {
                            couplerFlag = true;
                        }

                        if (couplerFlag)
                        {
                            InputChannel inputChannel = AppInputElement.RealInputChannel;
                            // An item is written when the real channel has a device with a title,
                            // or when the port is preselected.
                            if (((inputChannel != null) && (inputChannel.inputDevice != null) && (inputChannel.inputDevice.DeviceTitel != null)) || AppInputElement.IsPreselectPort)
                            {
                                DeviceTitel deviceTitel = AppInputElement.ConnectDeviceTitel;
                                if (deviceTitel != null)
                                {
                                    // Reset to "?" per input; unlike gears, an input's serial
                                    // number is never wrapped in parentheses.
                                    specificGtin = "?";
                                    if (deviceTitel.xGtin.Valid)
                                    {
                                        specificGtin = deviceTitel.xGtin.Text;
                                    }
                                    specificSerialNummer = "?";
                                    if (deviceTitel.xSerialNumber.Valid)
                                    {
                                        specificSerialNummer = deviceTitel.xSerialNumber.Text;
                                    }
                                    int deviceIndex = -1;
                                    if (deviceTitel.deviceIndex.Valid)
                                    {
                                        deviceIndex = deviceTitel.deviceIndex.Wert;
                                    }
                                    // When the channel is null, the check above guarantees a
                                    // preselected port, so the type comes from the XmlName switch,
                                    // which covers all four coupler names.
                                    byte deviceType = 0;
                                    if (inputChannel != null)
                                    {
                                        deviceType = inputChannel.plugPlayType.Wert;
                                    }
                                    else
                                    {
                                        if (AppInputElement.IsPreselectPort)
                                        {
                                            switch (AppInputElement.XmlName)
                                            {
                                                case "AppInput_CouplerButton":
                                                case "AppInput_CouplerSwitch":
                                                    deviceType = (byte)DaliInputDevice.InputPlugPlayType.Button;
                                                    break;
                                                case "AppInput_CouplerPir":
                                                    deviceType = (byte)DaliInputDevice.InputPlugPlayType.PIR;
                                                    break;
                                                case "AppInput_CouplerLightSensor":
                                                    deviceType = (byte)DaliInputDevice.InputPlugPlayType.LightLevel;
                                                    break;
                                            }
                                        }
                                    }
                                    // Sensor items use TitelFull, whereas gear items use Titel.
                                    UnitItem newUnitItem = new UnitItem(UnitItem.TypeDevice.Sensor, AppInputElement.TitelFull.Text, AppInputElement.guid.Text, specificGtin, specificSerialNummer, deviceIndex, deviceType, AppInputElement.Port, AppInputElement.ShortAddress);
                                    // All regions the input is connected to are copied onto the
                                    // item, in the order GetConnectedRegions returns them.
                                    StringContainer connectRegionList = AppInputElement.GetConnectedRegions(true);
                                    for (int regionIndex = 0; regionIndex < connectRegionList.Count; regionIndex++)
                                    {
                                        newUnitItem.AddRegion(connectRegionList[regionIndex]);
                                    }

                                    // For buttons, switches and PIRs, the item name is taken from
                                    // the UDP sender output under the matching action; light
                                    // sensors keep the default name.
                                    string nameFind1 = string.Empty;
                                    string nameFind2 = string.Empty;
                                    switch (AppInputElement.XmlName)
                                    {
                                        case "AppInput_CouplerButton":
                                            nameFind1 = "AppAction_Button_Udp";
                                            nameFind2 = "AppOutput_UdpSenderButton";
                                            break;
                                        case "AppInput_CouplerSwitch":
                                            nameFind1 = "AppAction_Switch_Udp";
                                            nameFind2 = "AppOutput_UdpSenderSwitch";
                                            break;
                                        case "AppInput_CouplerPir":
                                            nameFind1 = "AppAction_Pir_Udp";
                                            nameFind2 = "AppOutput_UdpSenderPir";
                                            break;
                                        case "AppInput_CouplerLightSensor":
                                            break;
                                    }

                                    if (!string.IsNullOrEmpty(nameFind1) && !string.IsNullOrEmpty(nameFind2))
                                    {
                                        AppAction findAction = AppInputElement.GetElementByXmlName(nameFind1) as AppAction;
                                        // The name is taken only when the action has exactly one
                                        // input, so a sender shared by several inputs does not
                                        // name any of them.
                                        if ((findAction != null) && (findAction.InputCount == 1))
                                        {
                                            AppOutput_UdpSender findOutput = findAction.GetElementByXmlName(nameFind2) as AppOutput_UdpSender;
                                            if ((findOutput != null) && findOutput.idName.Valid)
                                            {
                                                // The name is "o" followed by the sender's idName in
                                                // two-digit hex format.
                                                newUnitItem.Name = "o" + findOutput.idName.ToString("X2");
                                            }
                                        }
                                    }

                                    // Only light sensors and switches get a value property; both
                                    // use the same low-level name but different ids and formats.
                                    if (AppInputElement.XmlName == "AppInput_CouplerLightSensor")
                                    {
                                        lowlevelAnswer = Resource.GetString("IDS_P_SensorValue");
                                        lowlevelName = "00000010";
                                        controlDeviceData.AddProperty("lightLevel", "sensorValue", lowlevelName, lowlevelAnswer, DeviceProperty.TypeFormat.SensorValue, "%", 0, 1);
                                        newUnitItem.AddPropertyId("lightLevel");
                                        newUnitItem.AddCloudPropertyId("sensorValue");
                                    }
                                    if (AppInputElement.XmlName == "AppInput_CouplerSwitch")
                                    {
                                        lowlevelAnswer = Resource.GetString("IDS_P_SwitchState");
                                        lowlevelName = "00000010";
                                        controlDeviceData.AddProperty("switchState", "switchState", lowlevelName, lowlevelAnswer, DeviceProperty.TypeFormat.Bool, "%", 0, 1);
                                        newUnitItem.AddPropertyId("switchState");
                                        newUnitItem.AddCloudPropertyId("switchState");
                                    }
                                    // Every coupler item gets the input status property, whatever
                                    // its type.
                                    lowlevelAnswer = Resource.GetString("IDS_State");
                                    lowlevelName = "00000030"; 
                                    controlDeviceData.AddProperty("inputStatus", "inputStatus", lowlevelName, lowlevelAnswer, DeviceProperty.TypeFormat.UNumber, string.Empty, 0, 1);
                                    newUnitItem.AddPropertyId("inputStatus");
                                    newUnitItem.AddCloudPropertyId("inputStatus");

                                    controlDeviceData.AddUnitItem(newUnitItem);
                                }
                            }
                        }
                    }
                }
            }            
            // Always returns a new, non-null object, even when every container is empty.
            return controlDeviceData;
        }

        /// <summary>
        /// Attaches to an output's item the regions of its connected view boxes with their relative
        /// positions, its groups, and the titles of the LAN inputs that control it.
        /// </summary>
        private void HelperAddOutputInfos(UnitItem parUnitItem, AppOutput parOutput)
        {
            // GetConnectedViewBox may return null, in which case no regions are added; entries
            // that are not view boxes or have no region are skipped.
            ElementContainer AppViewBoxContainers = parOutput.GetConnectedViewBox(false);
            if (AppViewBoxContainers != null)
            {
                for (int index = 0; index < AppViewBoxContainers.Count; index++)
                {
                    ViewBoxes.ViewBox viewBox = AppViewBoxContainers[index] as ViewBoxes.ViewBox;
                    if (viewBox != null)
                    {
                        ViewBoxes.ViewBoxRegion viwRegion = viewBox.PropViewBoxRegion;
                        if (viwRegion != null)
                        {
                            parUnitItem.AddRegion(viwRegion.Titel.Text, viewBox.GetRelativX(), viewBox.GetRelativY());
                        }
                    }
                }
            }

            AppOutput_BLGear output_BLGear = parOutput as AppOutput_BLGear;
            if (output_BLGear != null)
            {
                // Groups are listed only for a gear that is not part of a mix light; mix members
                // get their grouping through the mix item instead.
                if (!output_BLGear.IsPartOfMixLight())
                {
                    // groups
                    StringContainer myGroups = output_BLGear.UsingInGroupList();
                    if (myGroups != null)
                    {
                        for (int index = 0; index < myGroups.Count; index++)
                        {
                            parUnitItem.AddGroup(myGroups[index]);
                        }
                    }

                }
            }

            // A fresh container is filled by AddConnectedLanInputs, and only entries that are
            // AppInput contribute their titles as control items.
            ElementContainer sensorContainers = new ElementContainer();
            parOutput.AddConnectedLanInputs(sensorContainers);
            if (sensorContainers.Count > 0)
            {
                for (int index = 0; index < sensorContainers.Count; index++)
                {
                    AppInput appInput = sensorContainers[index] as AppInput;
                    if (appInput != null)
                    {
                        parUnitItem.AddControlItem(appInput.Titel.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Registers each usable field of one memory bank as a readable property and links it to
        /// the item by local and cloud id; if the gear has no such bank, nothing happens.
        /// </summary>
        private void HelperAddMemoryBankProperties(ControlDeviceData parControlDeviceData, UnitItem parUnitItem, ControlGear parRealGear, byte parBank, byte parMinUsefullAddress)
        {
            // add memory bank strings
            MemoryBank_ControlGear memoryBank = parRealGear.GetMemoryBank(parBank);
            if (memoryBank != null)
            {
                int count = memoryBank.GetMemoryDiscriptorCount();
                for (int index = 0; index < count; index++)
                {
                    MemoryDescriptor memoryDescriptorItem = memoryBank.GetMemoryDiscriptorItem(index);
                    // A field is used only if it has a data item, a non-empty PublicId and a start
                    // byte at or above parMinUsefullAddress; for bank 50, called with 7, a field
                    // at byte 5 is ignored.
                    if ((memoryDescriptorItem != null) && (memoryDescriptorItem.dataItem != null) && !string.IsNullOrEmpty(memoryDescriptorItem.dataItem.PublicId) && (memoryDescriptorItem.byteStart >= parMinUsefullAddress))
                    {
                        // Example: bank 50 (0x32), start byte 9, 2 bytes gives 0x10 | 0x320000 |
                        // 0x0900 | 0x02. The last two OR into the same low byte, so this is
                        // 0x320912, written as "320912".
                        uint lowLevelAdr = 0x10;
                        lowLevelAdr |= ((uint)parBank) << 16;
                        lowLevelAdr |= ((uint)memoryDescriptorItem.byteStart) << 8;
                        lowLevelAdr |= (uint)memoryDescriptorItem.byteCount;
                        string lowlevelName = lowLevelAdr.ToString("X6");

                        // The data item's Name serves as the local property id and its PublicId as
                        // the cloud id.
                        string master = memoryDescriptorItem.dataItem.Name;  // internal master value
                        string cloud = memoryDescriptorItem.dataItem.PublicId; // cloud value

                        DataItemEditor_Number dataItemEditorNumber = memoryDescriptorItem.dataItem.DataItemEditor as DataItemEditor_Number;
                        if (dataItemEditorNumber != null)
                        {
                            DeviceProperty.TypeFormat propertyFormat = DeviceProperty.TypeFormat.UNumber;
                            // Minute resolution turns the number into a Time property; all other
                            // numbers stay UNumber.
                            if (dataItemEditorNumber.Resolution == DataItemEditor_Number.TypeResolution.Minute)
                            {
                                propertyFormat = DeviceProperty.TypeFormat.Time;
                            }

                            string minValue = string.Empty;
                            string maxValue = string.Empty;
                            string excludeValue = string.Empty;
                            // Each case sets two hex strings of the field's length and, for bank
                            // 50 only, an exclude value. A field of 5 or more than 6 bytes gets
                            // empty strings for all three.
                            switch (memoryDescriptorItem.byteCount)
                            {
                                case 1:
                                    minValue = "FF";
                                    maxValue = "FE";
                                    if (parBank == 50)
                                    {
                                        excludeValue = "FD";
                                    }
                                    break;
                                case 2:
                                    minValue = "FFFF";
                                    maxValue = "FFFE";
                                    if (parBank == 50)
                                    {
                                        excludeValue = "FFFD";
                                    }
                                    break;
                                case 3:
                                    minValue = "FFFFFF";
                                    maxValue = "FFFFFE";
                                    if (parBank == 50)
                                    {
                                        excludeValue = "FFFFFD";
                                    }
                                    break;
                                case 4:
                                    minValue = "FFFFFFFF";
                                    maxValue = "FFFFFFFE";
                                    if (parBank == 50)
                                    {
                                        excludeValue = "FFFFFFFD";
                                    }
                                    break;
                                case 6:
                                    minValue = "FFFFFFFFFFFF";
                                    maxValue = "FFFFFFFFFFFE";
                                    if (parBank == 50)
                                    {
                                        excludeValue = "FFFFFFFFFFFD";
                                    }
                                    break;
                            }

                            string translateName = string.Empty;
                            double translateFactor = 0.0;
                            string translateUnitString = string.Empty;
                            // When GetScaleProperty knows this field, its name, factor and unit
                            // replace the editor's, with a fixed offset of 0.
                            if (MemoryBank_ControlGear_PmdCenter.GetScaleProperty(master, ref translateName, ref translateFactor, ref translateUnitString,memoryBank))
                            {
                                // If the scale lookup succeeds but returns an empty name, the
                                // field is dropped entirely rather than falling back to the editor
                                // values.
                                if (!string.IsNullOrEmpty(translateName))
                                {
                                    parControlDeviceData.AddProperty(translateName, cloud, lowlevelName, memoryDescriptorItem.dataItem.Text, propertyFormat, translateUnitString, 0, translateFactor, minValue, maxValue, excludeValue);
                                    parUnitItem.AddPropertyId(translateName);
                                    parUnitItem.AddCloudPropertyId(cloud);
                                }
                            }
                            else
                            {
                                // Without a scale entry, the editor's unit, A and B are passed as
                                // offset and factor.
                                parControlDeviceData.AddProperty(master, cloud, lowlevelName, memoryDescriptorItem.dataItem.Text, propertyFormat, dataItemEditorNumber.UnitString, dataItemEditorNumber.A, dataItemEditorNumber.B, minValue, maxValue, excludeValue);
                                parUnitItem.AddPropertyId(master);
                                parUnitItem.AddCloudPropertyId(cloud);
                            }
                        }
                        else if (memoryDescriptorItem.dataItem.DataItemEditor is DataItemEditor_Bool)
                        {
                            // Bool fields get no unit, scaling or range values.
                            parControlDeviceData.AddProperty(master, cloud, lowlevelName, memoryDescriptorItem.dataItem.Text, DeviceProperty.TypeFormat.Bool);
                            parUnitItem.AddPropertyId(master);
                            parUnitItem.AddCloudPropertyId(cloud);
                        }
                        else
                        {
                            // Any editor that is neither number nor bool is published as a
                            // Counter.
                            parControlDeviceData.AddProperty(master, cloud, lowlevelName, memoryDescriptorItem.dataItem.Text, DeviceProperty.TypeFormat.Counter);
                            parUnitItem.AddPropertyId(master);
                            parUnitItem.AddCloudPropertyId(cloud);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies values already held in one memory bank onto the item as fixed property values
        /// keyed by PublicId, rather than registering them as readable properties.
        /// </summary>
        private void HelperAddStaticMemoryBankProperties(ControlDeviceData parControlDeviceData, UnitItem parUnitItem, ControlGear parRealGear, byte parBank, StringContainer parExcludeList)
        {
            // add memory bank strings
            MemoryBank_ControlGear memoryBank = parRealGear.GetMemoryBank(parBank);
            if (memoryBank != null)
            {
                int count = memoryBank.GetMemoryDiscriptorCount();
                for (int index = 0; index < count; index++)
                {
                    MemoryDescriptor memoryDescriptorItem = memoryBank.GetMemoryDiscriptorItem(index);
                    if (memoryDescriptorItem != null)
                    {
                        if (memoryDescriptorItem.dataItem != null)
                        {
                            // Only a null PublicId is rejected here, so an empty id can pass
                            // unless the exclude list contains it.
                            if (memoryDescriptorItem.dataItem.PublicId != null)
                            {
                                if ((parExcludeList == null) || (!parExcludeList.Exist(memoryDescriptorItem.dataItem.PublicId)))
                                {
                                    // Fields that start below byte 3 are never copied.
                                    if (memoryDescriptorItem.byteStart >= 3)
                                    {
                                        // Fields with no valid value, or with a masked one, are
                                        // skipped by name.
                                        if (memoryBank.IsValueValidAndNotMaskByName(memoryDescriptorItem.dataItem.Name))
                                        {
                                            if (memoryDescriptorItem.dataItem.DataItemEditor is DataItemEditor_String)
                                            {
                                                string valueText = null;
                                                // A string value is added only if the bank returns
                                                // text for the name.
                                                if (memoryBank.GetTextByName(memoryDescriptorItem.dataItem.Name, ref valueText))
                                                {
                                                    parUnitItem.AddPropertyValue(memoryDescriptorItem.dataItem.PublicId, valueText);
                                                }
                                            }
                                            else
                                            {
                                                ulong valueLowLevel = 0;
                                                if (memoryBank.GetValueByName(memoryDescriptorItem.dataItem.Name, ref valueLowLevel))
                                                {
                                                    double value = valueLowLevel;
                                                    string unit = string.Empty;

                                                    DataItemEditor_Number dataItemEditorNumber = memoryDescriptorItem.dataItem.DataItemEditor as DataItemEditor_Number;
                                                    if (dataItemEditorNumber != null)
                                                    {
                                                        // The raw value is scaled with the editor's offset
                                                        // and factor; for example A = 0, B = 0.5 and raw 40
                                                        // give 20. Numbers without a number editor keep the
                                                        // raw value and an empty unit.
                                                        value = dataItemEditorNumber.A + (value * dataItemEditorNumber.B);
                                                        unit = dataItemEditorNumber.UnitString;
                                                    }

                                                    parUnitItem.AddPropertyValue(memoryDescriptorItem.dataItem.PublicId, value, unit);
                                                }
                                            }
                                        }

                                    }
                                }
                            }

                        }
                    }
                }
            }
        }
    }
}
