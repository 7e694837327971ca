/*
 * Generates the network-facing parts of an application: ids for LAN inputs and outputs, and
 * start-up Bralatix lines for unicast LAN devices, KNX BAOS and IoT. It also writes the IoT
 * state-report event list and the XML, JSON and IotData.xml descriptions of inputs, outputs, gears
 * and profiles. The id resolvers must run before the description builders, because items whose
 * idName is not valid are left out. Helpers also create network inputs that mirror coupler inputs,
 * either in another application with a connected sender here, or in this one bound to an action.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Common;
using Bralatix;
using ViewBoxes;
using Syrovio.DaliProControl.RemoteLibrary.Model;

namespace DaliApplication
{
    public partial class AppApplication : ElementDataItems
    {
        #region LAN
        /// <summary>
        /// Gives every network input its id, counted in container order from 0. The id names the
        /// input in the receive configuration ("i" + two hex digits in the app description).
        /// </summary>
        public bool LanResolveVirtualInputAddress(ErrorContainer error)
        {
            // Only AppInput_Udp elements get ids; the selector returns null for other elements, so
            // they don't use up a number.
            return HelperLanResolveIds(inputContainer, element => (element as AppInput_Udp)?.idName, "inputs", error);
        }

        /// <summary>
        /// Gives every network output its id, counted in container order from 0 ("o" + two hex
        /// digits in the app description).
        /// </summary>
        public bool LanResolveVirtualOutputIndex(ErrorContainer error)
        {
            return HelperLanResolveIds(outputContainer, element => (element as AppOutput_UdpSender)?.idName, "outputs", error);
        }

        private static bool HelperLanResolveIds(Element parContainer, Func<Element, ValidByte> parGetId, string parKind, ErrorContainer error)
        {
            int id = 0;
            for (int index = 0; index < parContainer.Count; index++)
            {
                ValidByte idName = parGetId(parContainer.GetElement(index));
                if (idName != null)
                {
                    // Checked before assigning, so ids 0 to 255 fit. The 257th network element
                    // would get 256 and stops the run with an error, leaving the earlier ids
                    // assigned.
                    if (id > byte.MaxValue)
                    {
                        error.AddErrorIfNotExist("Too many network " + parKind + " (max. 256)", parContainer.GetElement(index));
                        return false;
                    }
                    // Example: inputs A, a non-network input, then B give A id 0 and B id 1.
                    idName.ValidWert = (byte)id++;
                }
            }
            return true;
        }

        /// <summary>
        /// Controllers reached without multicast get their address registered for sending.
        /// </summary>
        public bool LanGenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            bool flagComment = false;
            for (int index = 0; index < lanDeviceContainer.Count; index++)
            {
                AppLanDevice lanDevice = lanDeviceContainer.GetElement(index) as AppLanDevice;
                IPAddress ipAddress;
                // Devices using multicast and devices without a valid, parsable address are
                // skipped.
                if ((lanDevice == null) || lanDevice.useMulticast || !lanDevice.ipAddress.Valid || !IPAddress.TryParse(lanDevice.ipAddress.Text, out ipAddress))
                {
                    continue;
                }
                byte[] ip = ipAddress.GetAddressBytes();
                // IPv6 addresses give 16 bytes and are skipped, because the number below holds
                // four.
                if (ip.Length != 4)
                {
                    continue;
                }
                // The comment header is written once, before the first qualifying device, and not
                // at all when no device qualifies.
                if (!flagComment)
                {
                    bralatixData.AddBralatixSourceLine(tab, "");
                    bralatixData.AddBralatixSourceLine(tab, "//LAN devices");
                    flagComment = true;
                }
                uint ipNumber = ((uint)ip[0] << 24) | ((uint)ip[1] << 16) | ((uint)ip[2] << 8) | ip[3];
                string line = "UdpSendAddIpAddress( 0x" + ipNumber.ToString("X8");
                // Without a valid UDP port, the call is written with the address only.
                if (lanDevice.portUdp.Valid)
                {
                    line += ", " + lanDevice.portUdp.Wert.ToString();
                }
                bralatixData.AddBralatixSourceLine(tab, line + " )     //" + lanDevice.Titel.Text);
            }
            return true;
        }

        /// <summary>
        /// The event lists of network inputs and outputs are written by the elements themselves
        /// (input and output containers), so nothing is added here.
        /// </summary>
        public bool LanGenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            return true;
        }

        /// <summary>
        /// Description of the network inputs and outputs for app and other controllers: stored in
        /// the binary and, with an output folder, written as AppData.json.
        /// </summary>
        public bool GenerateLanXmlDescription(BralatixData bralatixData, ErrorContainer error, string parOutFolder)
        {
            // Without a LAN configuration nothing is stored, and generation still succeeds.
            if ((bralatixData == null) || !ExistConfigurationToLan())
            {
                return true;
            }
            ControlDeviceData controlDeviceData = LanGetControlDeviceData(false);

            StringBuilder xmlText = new StringBuilder();
            // The XML is written without a declaration; disposing the writer flushes it before
            // xmlText is read and stored as UTF-8 bytes.
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(xmlText, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = true }))
            {
                controlDeviceData.WriteToXml(writer, true);
            }
            bralatixData.udpXmlDescription.SetData(Encoding.UTF8.GetBytes(xmlText.ToString()));

            // AppData.json is written only when an output folder is given. A failed write is
            // reported once and returns false, after the binary data has already been set.
            if (!string.IsNullOrEmpty(parOutFolder))
            {
                Syrovio.DaliProControl.RemoteLibrary.Util.JsonItem jsonItem = new Syrovio.DaliProControl.RemoteLibrary.Util.JsonItem();
                controlDeviceData.WriteToJson(jsonItem);
                if (!jsonItem.WriteToFile(Path.Combine(parOutFolder, "AppData.json")))
                {
                    if (error != null)
                    {
                        error.AddErrorIfNotExist("AppData.json could not be written", this);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false both when the input is skipped and when it is added with access for some
        /// user; only an added item with no access flags returns true.
        /// </summary>
        private bool HelperMakeControlDeviceData_Input(ControlDeviceData parControlDeviceData, AppInput_Udp parInput)
        {
            ItemDataType type = HelperGetItemDataType("In", parInput.ComType);
            // Inputs whose com type names no item type, or whose id was not resolved, are left
            // out.
            if ((type == ItemDataType.Nothing) || !parInput.idName.Valid)
            {
                return false;
            }
            // The item name is "i" plus the id as two upper-case hex digits, so id 10 gives "i0A".
            // The label is empty when it is not valid.
            ControlItem controlItem = new ControlItem(type, "i" + parInput.idName.Wert.ToString("X2"), parInput.Titel.Text,
                parInput.label.Valid ? parInput.label.Text : string.Empty, parInput.ConnectAppViewTitle, parInput.LanAccessDataLanAccessFlags);
            if (parInput.order.Valid)
            {
                controlItem.Order = parInput.order.Wert;
            }
            // Slider inputs add their range: level sliders add a minimum when it is valid, and
            // mired sliders always add both bounds.
            AppInput_UdpSliderLevel sliderLevel = parInput as AppInput_UdpSliderLevel;
            if ((sliderLevel != null) && sliderLevel.LevelMin.Valid)
            {
                controlItem.LevelMin = (int)sliderLevel.LevelMin.Wert;
            }
            AppInput_UdpSliderMired sliderMired = parInput as AppInput_UdpSliderMired;
            if (sliderMired != null)
            {
                controlItem.MiredMin = sliderMired.MiredMin;
                controlItem.MiredMax = sliderMired.MiredMax;
            }
            // Every region the input belongs to is attached by its title.
            for (int index = 0; index < viewBoxRegionContainer.Count; index++)
            {
                ViewBoxRegion region = viewBoxRegionContainer.GetElement(index) as ViewBoxRegion;
                if ((region != null) && parInput.IsInRegion(region.Titel.Text, true))
                {
                    controlItem.AddRegion(region.Titel.Text);
                }
            }
            parControlDeviceData.AddControlItem(controlItem);
            // No user may reach it: the caller warns about its region.
            return controlItem.AccessFlags == 0;
        }

        private bool HelperMakeControlDeviceData_Output(ControlDeviceData parControlDeviceData, AppOutput_UdpSender parOutput)
        {
            ItemDataType type = HelperGetItemDataType("Out", parOutput.ComType);
            if ((type == ItemDataType.Nothing) || !parOutput.idName.Valid)
            {
                return false;
            }
            // Outputs follow the input scheme with an "o" prefix and no slider range.
            ControlItem controlItem = new ControlItem(type, "o" + parOutput.idName.Wert.ToString("X2"), parOutput.Titel.Text,
                parOutput.label.Valid ? parOutput.label.Text : string.Empty, parOutput.ConnectAppViewTitle, parOutput.LanAccessDataLanAccessFlags);
            if (parOutput.order.Valid)
            {
                controlItem.Order = parOutput.order.Wert;
            }
            for (int index = 0; index < viewBoxRegionContainer.Count; index++)
            {
                ViewBoxRegion region = viewBoxRegionContainer.GetElement(index) as ViewBoxRegion;
                if ((region != null) && parOutput.IsInRegion(region.Titel.Text, true))
                {
                    controlItem.AddRegion(region.Titel.Text);
                }
            }
            parControlDeviceData.AddControlItem(controlItem);
            // Same result rule as the input variant.
            return controlItem.AccessFlags == 0;
        }

        /// <summary>
        /// "In"/"Out" plus the com type names the item type (Button gives InButton); the two
        /// inputs whose com type differs from the item name are mapped here.
        /// </summary>
        private static ItemDataType HelperGetItemDataType(string parDirection, string parComType)
        {
            // Encoder inputs become InLevel and RegulationParameter inputs become InRegulation;
            // these two cases take precedence over the name lookup.
            switch (parDirection + parComType)
            {
                case "InEncoder": return ItemDataType.InLevel;
                case "InRegulationParameter": return ItemDataType.InRegulation;
            }
            ItemDataType type;
            // Otherwise the concatenation must match an ItemDataType member name exactly, because
            // this parse is case-sensitive; anything else gives Nothing, and the caller skips the
            // item.
            if (Enum.TryParse(parDirection + parComType, out type))
            {
                return type;
            }
            return ItemDataType.Nothing;
        }

        /// <summary>
        /// An input of another application dropped into this one: this (the source) application
        /// gets a network sender connected to the input, the target application a network input of
        /// the same kind with the same title. Returns the new input or null.
        /// </summary>
        public Element MakeRemoteInput(AppInput parInput, AppApplication parTargetApplication)
        {
            // Both arguments are required; with either one null, null is returned before anything
            // is created.
            if ((parInput == null) || (parTargetApplication == null))
            {
                return null;
            }
            // Only inputs that have a network counterpart can be mirrored; others give null.
            string comType = HelperGetRemoteComType(parInput);
            if (comType == null)
            {
                return null;
            }
            // The new input comes from the target application's input container, and the sender
            // below from this application's output container; both are looked up by an xml name
            // built from the com type.
            AppInput_Udp remoteInput = parTargetApplication.inputContainer.GetContainerElement("AppInput_Udp" + comType, false, true) as AppInput_Udp;
            if (remoteInput == null)
            {
                return null;
            }
            // The mirrored input and the sender both take the source input's title and have
            // useDaliUnit set.
            remoteInput.titel.ValidText = parInput.Titel.Text;
            remoteInput.useDaliUnit.Wert = true;

            AppOutput_UdpSender sender = outputContainer.GetContainerElement("AppOutput_UdpSender" + comType, false, true) as AppOutput_UdpSender;
            // If no sender is obtained, the remote input is still returned, but the source input
            // is not connected to anything.
            if (sender != null)
            {
                sender.titel.ValidText = parInput.Titel.Text;
                sender.useDaliUnit.Wert = true;
                DesignConnectInputToOutput(parInput, sender, null);
            }
            return remoteInput;
        }

        /// <summary>
        /// Adds a network input of the same kind as parInput that triggers the same action, so the
        /// action can also be used from the app.
        /// </summary>
        public AppInput_Udp LanMakeRemoteInput(AppInput parInput, AppAction parAction, ViewBoxRegion parViewBoxRegion)
        {
            string comType = HelperGetRemoteComType(parInput);
            if ((comType == null) || (parAction == null))
            {
                return null;
            }
            // Unlike MakeRemoteInput, the input is taken from this application's own container; it
            // is flagged for the panel and gets default access data.
            AppInput_Udp remoteInput = inputContainer.GetContainerElement("AppInput_Udp" + comType, false, true) as AppInput_Udp;
            if (remoteInput == null)
            {
                return null;
            }
            remoteInput.titel.ValidText = parInput.Titel.Text;
            remoteInput.usePanel.Wert = true;
            remoteInput.SetDefaultAccessData();
            // The action is attached only when the input's filter accepts its xml name, and then
            // the action is sent an Update change message; otherwise the input is returned
            // unconnected.
            if (remoteInput.ConnectXmlNameFilter.Filter(parAction.XmlName))
            {
                remoteInput.Add(parAction);
                parAction.SendMessage(new ChangeMessage(parAction, TypeMessage.Update));
            }
            // With a region given, the new input is also placed in that region.
            if (parViewBoxRegion != null)
            {
                RegionCheckAddDevice(parViewBoxRegion, remoteInput, -1, -1);
            }
            return remoteInput;
        }

        /// <summary>
        /// Xml name ending of the network input matching a coupler input (Button, Switch, Pir,
        /// Encoder, SliderLevel), or of the network input itself; null when there is none.
        /// </summary>
        private static string HelperGetRemoteComType(AppInput parInput)
        {
            if (parInput == null)
            {
                return null;
            }
            // Coupler and network input names map to the same ending, so a network input can be
            // mirrored again; the coupler slider maps to SliderLevel.
            switch (parInput.XmlName)
            {
                case "AppInput_CouplerButton": case "AppInput_UdpButton": return "Button";
                case "AppInput_CouplerSwitch": case "AppInput_UdpSwitch": return "Switch";
                case "AppInput_CouplerPir": case "AppInput_UdpPir": return "Pir";
                case "AppInput_CouplerEncoder": case "AppInput_UdpEncoder": return "Encoder";
                case "AppInput_CouplerSlider": case "AppInput_UdpSliderLevel": return "SliderLevel";
            }
            return null;
        }
        #endregion

        #region KNX Baos
        /// <summary>
        /// With KNX inputs or outputs the controller connects to the BAOS object server at start;
        /// the channels are served by the receive configuration the KNX elements write.
        /// </summary>
        public bool GenerationKnxBaosAddInitBralatix(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // The connect line is written only when some KNX configuration exists; the method
            // always returns true.
            if (ExistConfigurationToKnx())
            {
                bralatixData.AddBralatixSourceLine(tab, "");
                bralatixData.AddBralatixSourceLine(tab, "//KNX Baos");
                bralatixData.AddBralatixSourceLine(tab, "KnxBaosConnect()");
            }
            return true;
        }

        /// <summary>
        /// The KNX event lists are written by the KNX inputs and outputs themselves.
        /// </summary>
        public bool GenerateKnxBaosAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            return true;
        }
        #endregion

        #region IoT
        /// <summary>
        /// Shared by the start line and the event list so that both use the same name.
        /// </summary>
        private const string constEventListIotSendState = "ev_IotSendLightControlListState";

        /// <summary>
        /// Starts the list that reports the state of every registered light control list once
        /// at start. Same test as GenerateIotAddEventList, so the list exists whenever it is started.
        /// </summary>
        public bool GenerationIotAddInitBralatix(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            if (HelperIotExistLightControlList())
            {
                bralatixData.AddBralatixSourceLine(tab, "");
                bralatixData.AddBralatixSourceLine(tab, "//IoT");
                bralatixData.AddBralatixSourceLine(tab, "Start( " + constEventListIotSendState + " )");
            }
            return true;
        }

        /// <summary>
        /// Writes a low-priority list that sends the state of each registered light control list in
        /// container order; when no list is registered, nothing is written.
        /// </summary>
        public bool GenerateIotAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            if (!HelperIotExistLightControlList())
            {
                return true;
            }
            const byte tab = 2;
            bool flagDelay = false;
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//IoT light control list state");
            bralatixData.AddBralatixSourceLine(0, "EventList " + constEventListIotSendState);
            bralatixData.AddBralatixSourceLine(tab, "SetPriorityLow()");
            for (int index = 0; index < lightControlListContainer.Count; index++)
            {
                AppLightControlList lightControlList = lightControlListContainer.GetElement(index) as AppLightControlList;
                if ((lightControlList != null) && (lightControlList.index >= 0))
                {
                    // A Delay( 10 ) goes between sends but not before the first, so three lists
                    // give send, delay, send, delay, send.
                    if (flagDelay)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "Delay( 10 )");
                    }
                    flagDelay = true;
                    bralatixData.AddBralatixSourceLine(tab, "CloudSendLightControlListState( " + lightControlList.GenerateGetArrayName() + "[] )");
                }
            }
            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }

        /// <summary>
        /// Lists with a negative index are not registered for the cloud (see Generate).
        /// </summary>
        private bool HelperIotExistLightControlList()
        {
            for (int index = 0; index < lightControlListContainer.Count; index++)
            {
                AppLightControlList lightControlList = lightControlListContainer.GetElement(index) as AppLightControlList;
                // Index 0 counts as registered; only negative indexes are skipped.
                if ((lightControlList != null) && (lightControlList.index >= 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Units with their properties go into the binary as unit description. With an output
        /// folder, IotData.xml describes light groups, gears, properties and the used emergency light
        /// profiles for the cloud.
        /// </summary>
        public bool GenerateIotDescription(BralatixData bralatixData, ErrorContainer error, string parOutFolder)
        {
            if (bralatixData == null)
            {
                return true;
            }
            // The unit description is stored in the binary even without an output folder; only the
            // IotData.xml part below needs one.
            ControlDeviceData controlDeviceData = LanGetControlDeviceData(true);
            StringBuilder xmlText = new StringBuilder();
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(xmlText, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = true }))
            {
                controlDeviceData.WriteToXml(writer, true);
            }
            bralatixData.udpXmlUnitDescription.SetData(Encoding.UTF8.GetBytes(xmlText.ToString()));

            if (string.IsNullOrEmpty(parOutFolder))
            {
                return true;
            }

            AppIotConfiguration iotConfiguration = new AppIotConfiguration();
            for (int index = 0; index < lightControlListContainer.Count; index++)
            {
                AppLightControlList lightControlList = lightControlListContainer.GetElement(index) as AppLightControlList;
                // Each registered light control list becomes a light group whose id is its index
                // and whose title is its array name.
                if ((lightControlList != null) && (lightControlList.index >= 0))
                {
                    AppIotLightGroup lightGroup = new AppIotLightGroup();
                    lightGroup.id.ValidWert = (ushort)lightControlList.index;
                    lightGroup.titel.ValidText = lightControlList.GenerateGetArrayName();
                    iotConfiguration.iotLightGroupContainer.Add(lightGroup);
                }
            }

            // Each device below references these properties by the keys "level", "status" and
            // "lampFailure", so the keys must stay in step.
            iotConfiguration.iotPropertyContainer.AddProperty("level", "lightLevel", 0x00000000, Resource.GetString("IDS_P_Level"), DeviceProperty.TypeFormat.UNumber.ToString(), "%", 0, 1);
            iotConfiguration.iotPropertyContainer.AddProperty("status", "gearStatus", 0x00000030, Resource.GetString("IDS_GearState"), DeviceProperty.TypeFormat.UNumber.ToString(), string.Empty, 0, 1);
            iotConfiguration.iotPropertyContainer.AddProperty("lampFailure", "lampFailure", 0x00000031, Resource.GetString("IDS_AdjRegState_BallastLampFailure"), DeviceProperty.TypeFormat.Bool.ToString(), string.Empty, 0, 1);

            for (int index = 0; index < outputContainer.Count; index++)
            {
                AppOutput_BLGear gear = outputContainer.GetElement(index) as AppOutput_BLGear;
                // Gears without a real control gear are kept only when they are a preselect port.
                if ((gear == null) || ((gear.RealControlGear == null) && !gear.IsPreselectPort))
                {
                    continue;
                }
                AppIotDevice device = new AppIotDevice();
                device.titel.ValidText = gear.Titel.Text;
                device.deviceGuid.ValidText = gear.guid.Text;
                device.type.ValidText = "gear";
                if (gear.luminaireTitle.Valid)
                {
                    device.luminaireTitle.ValidText = gear.luminaireTitle.Text;
                }
                AppLightControlList lightControlList = gear.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
                // A gear joins a light group only when its light control list is registered;
                // otherwise its lightGroupId stays unset.
                if ((lightControlList != null) && (lightControlList.index >= 0))
                {
                    device.lightGroupId.ValidWert = (ushort)lightControlList.index;
                }
                // Regions connected to the gear become its zones by title; a null region container
                // adds none.
                ElementContainer regions = gear.GetConnectedViewBoxRegions();
                for (int regionIndex = 0; (regions != null) && (regionIndex < regions.Count); regionIndex++)
                {
                    ViewBoxRegion region = regions[regionIndex] as ViewBoxRegion;
                    if (region != null)
                    {
                        device.AddZone(region.Titel.Text);
                    }
                }
                device.AddProperty("level");
                device.AddProperty("status");
                device.AddProperty("lampFailure");
                iotConfiguration.iotDeviceContainer.Add(device);
            }

            // Profiles are taken from the default parameters in list order, and only those marked
            // used are described.
            for (int index = 0; index < defaultParameter.emergencyLightProfilContainer.list.Count; index++)
            {
                AppEmergencyLightProfil profil = defaultParameter.emergencyLightProfilContainer.list[index];
                if (profil.used)
                {
                    AppIotEmergencyLightProfil iotProfil = new AppIotEmergencyLightProfil();
                    iotProfil.SetByProfil(profil);
                    iotConfiguration.iotEmergencyLightProfilContainer.Add(iotProfil);
                }
            }

            // A failed write is reported once and returns false; the unit description in the
            // binary has already been set.
            if (!iotConfiguration.WriteXmlFile(Path.Combine(parOutFolder, "IotData.xml")))
            {
                if (error != null)
                {
                    error.AddErrorIfNotExist("IotData.xml could not be written", this);
                }
                return false;
            }
            return true;
        }
        #endregion
    }
}
