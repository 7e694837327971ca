/*
 * Builds the controller configuration for the lighting application and exports the discovered
 * device inventory to XML. Generate first runs every consistency and firmware check, which collect
 * their errors into one ErrorContainer. If they pass, it resolves virtual devices and light
 * control lists. It then writes script source into the shared bralatixData in a fixed order:
 * declarations, then functions inside the Init event list, then the remaining event lists, then
 * compile-dependent steps. MakeBallastListen and HelperFillBallastLists group ballast outputs into
 * nested ballast lists. DesignMappingConnect, the plug-and-play and hostname helpers are
 * standalone entry points that work on the same application tree.
 */
using System;
using System.Drawing.Design;
using System.Xml;
using Common;
using DaliCommunication;
using DaliControlDevice;
using DaliControlGear;
using DaliInputDevice;
using Bralatix;
using ViewBoxes;



namespace DaliApplication;
public partial class AppApplication : ElementDataItems
{
    /// <summary>
    /// Connects the design action's connect action to each output held by parMappingOutput. In
    /// mapping-design mode, each connected output is also checked against the region and removed
    /// from the holder. The holder is destroyed once it is empty, and the design action is
    /// destroyed when at least one output connected.
    /// </summary>
    public void DesignMappingConnect(
        AppActionMappingDesignAction parActionMappingDesignAction,
        AppActionMappingDesignOutput parMappingOutput,
        ViewBoxRegion parViewBoxRegion,
        AppAction_Case actionCase)
    {
        // Passed by ref to every DesignConnectActionToOutputByAction call, so a change action set
        // while handling one output is seen by the calls for the outputs after it.
        AppAction parChangeAction = null;

        int outputIndex = 0;
        AppAction connectAction = parActionMappingDesignAction.ParConnectAction;
        // Returns before CheckChangeCombinationSuspend, so the suspend/CheckChangeCombination pair
        // further down is only entered when there is something to connect.
        if (connectAction == null)
        {
            return;
        }
        CheckChangeCombinationSuspend();

        bool result = false;
        while (true)
        {
            // The output list is walked by index until GetOutput returns null, which ends the
            // loop.
            AppOutput parOutput = parMappingOutput.GetOutput(outputIndex);
            if (parOutput == null)
            {
                break;
            }

            // A failed connection leaves the output in place, so the index moves past it.
            if (!DesignConnectActionToOutputByAction(connectAction, parOutput, ref parChangeAction, actionCase))
            {
                outputIndex++;
                continue;
            }

            // In design mode the connected output is deleted and the index is not advanced, so the
            // next pass reads whatever GetOutput now returns at the same index. Outside design
            // mode the outputs stay and the index moves on.
            if (parMappingOutput.PropModeActionMappingDesign)
            {
                parMappingOutput.CheckOutputInRegion(parOutput, parViewBoxRegion);
                parMappingOutput.Delete(parOutput);
            }
            else
            {
                outputIndex++;
            }
            result = true;
        }

        // Destroying the holder only in design mode and only when no outputs are left means
        // outputs that failed to connect keep their holder alive.
        if ((parMappingOutput.PropModeActionMappingDesign == true) && (parMappingOutput.GetOutputCount() == 0))
        {
            parMappingOutput.Destroy();
        }

        // result is true after a single successful connection, so the design action is destroyed
        // even if other outputs failed.
        if (result == true)
        {
            parActionMappingDesignAction.Destroy();
        }

        // Paired with CheckChangeCombinationSuspend above; every path that gets past the
        // connect-action check reaches this call.
        CheckChangeCombination();
    }

    /// <summary>
    /// Writes the device inventory to parFileName under the root name DeviceItemData. The content
    /// comes from ExportDeviceDataWriteXml, which the writer calls back through the registered
    /// XmlFileItemWrite. The return value is true on every path that returns.
    /// </summary>
    public bool ExportDeviceDataToFile(string parFileName)
    {
        XmlFileSyrovioWrite saveFile = new XmlFileSyrovioWrite();
        saveFile.Mode = XmlMode.None;
        saveFile.AddItem(new XmlFileItemWrite(ExportDeviceDataWriteXml));
        saveFile.WriteFileSimple(parFileName, "DeviceItemData");
        return true;
    }

    /// <summary>
    /// Callback for ExportDeviceDataToFile. It writes the unit's GTIN and title, then three list
    /// elements in a fixed order: ballasts (control gear), Syrovio couplers (input devices) and IEC
    /// couplers (control devices). Each list element is written even when its container holds no
    /// matching devices.
    /// </summary>
    public void ExportDeviceDataWriteXml(Common.XmlWriter parWriter, XmlFileItemWrite parInfo)
    {
        daliUnit.daliUnitProperties.gtin.WriteXml(parWriter);
        daliUnit.Titel.WriteXml(parWriter);
        parWriter.Xml.WriteStartElement("DeviceItemListBallast");
        // Container entries that are not ControlGear are skipped, so the list holds only elements
        // of that type.
        for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
        {
            if (daliUnit.controlGearContainer.GetElement(i) is ControlGear controlGear)
            {
                parWriter.Xml.WriteStartElement("DeviceItemBallast");
                controlGear.port.WriteXml(parWriter);
                controlGear.shortAddress.WriteXml(parWriter);
                controlGear.randomHigh.WriteXml(parWriter);
                controlGear.randomMid.WriteXml(parWriter);
                controlGear.randomLow.WriteXml(parWriter);
                controlGear.levelPhysMin.WriteXml(parWriter);
                controlGear.version.WriteXml(parWriter);
                controlGear.deviceType.WriteXml(parWriter);
                // GTIN and serial number come from the device's title object and are left out when
                // the device has none.
                DeviceTitel deviceTitel = controlGear.DeviceTitel;
                if (deviceTitel != null)
                {
                    deviceTitel.xGtin.WriteXml(parWriter);
                    deviceTitel.xSerialNumber.WriteXml(parWriter);
                }
                // versionMajor and versionMinor are only written when the data item exists and
                // reports IsValid. Otherwise the attribute is absent rather than empty.
                StringObject stringObject = controlGear.GetDataItemStringObject("versionMajor");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("versionMajor", stringObject.Text);
                }
                stringObject = controlGear.GetDataItemStringObject("versionMinor");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("versionMinor", stringObject.Text);
                }
                parWriter.Xml.WriteEndElement();
            }
        }
        parWriter.Xml.WriteEndElement();

        parWriter.Xml.WriteStartElement("DeviceItemListCouplerSyrovio");
        for (int k = 0; k < daliUnit.inputDeviceContainer.Count; k++)
        {
            if (daliUnit.inputDeviceContainer.GetElement(k) is InputDevice inputDevice)
            {
                parWriter.Xml.WriteStartElement("DeviceItemCouplerSyrovio");
                inputDevice.port.WriteXml(parWriter);
                inputDevice.shortAddress.WriteXml(parWriter);
                inputDevice.randomHigh.WriteXml(parWriter);
                inputDevice.randomMid.WriteXml(parWriter);
                inputDevice.randomLow.WriteXml(parWriter);
                inputDevice.version.WriteXml(parWriter);
                // Only channel 1 is read here, with the second argument false. Its plugPlayType,
                // and later its configurationFeature, are written only when that channel is
                // returned.
                InputChannel inputChannel = inputDevice.GetInputChannel(1, false);
                if (inputChannel != null)
                {
                    inputChannel.plugPlayType.WriteXml(parWriter);
                }
                inputDevice.channelSize.WriteXml(parWriter);
                DeviceTitel deviceTitel = inputDevice.DeviceTitel;
                if (deviceTitel != null)
                {
                    deviceTitel.xGtin.WriteXml(parWriter);
                    deviceTitel.xSerialNumber.WriteXml(parWriter);
                }
                StringObject stringObject = inputDevice.GetDataItemStringObject("versionMajor");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("versionMajor", stringObject.Text);
                }
                stringObject = inputDevice.GetDataItemStringObject("versionMinor");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("versionMinor", stringObject.Text);
                }
                // Input and control devices also carry deviceIndex and deviceCount attributes,
                // under the same present-and-valid rule as the version attributes.
                stringObject = inputDevice.GetDataItemStringObject("deviceIndex");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("deviceIndex", stringObject.Text);
                }
                stringObject = inputDevice.GetDataItemStringObject("deviceCount");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("deviceCount", stringObject.Text);
                }
                // The null-conditional operator skips configurationFeature when channel 1 was not
                // found.
                inputChannel?.configurationFeature.WriteXml(parWriter);
                parWriter.Xml.WriteEndElement();
            }
        }
        parWriter.Xml.WriteEndElement();

        parWriter.Xml.WriteStartElement("DeviceItemListCouplerIec");
        for (int k = 0; k < daliUnit.controlDeviceContainer.Count; k++)
        {
            if (daliUnit.controlDeviceContainer.GetElement(k) is ControlDevice controlDevice)
            {
                parWriter.Xml.WriteStartElement("DeviceItemCouplerIec");
                controlDevice.port.WriteXml(parWriter);
                controlDevice.shortAddress.WriteXml(parWriter);
                controlDevice.randomHigh.WriteXml(parWriter);
                controlDevice.randomMid.WriteXml(parWriter);
                controlDevice.randomLow.WriteXml(parWriter);
                controlDevice.version.WriteXml(parWriter);
                controlDevice.instanceSize.WriteXml(parWriter);
                DeviceTitel deviceTitel = controlDevice.DeviceTitel;
                if (deviceTitel != null)
                {
                    deviceTitel.xGtin.WriteXml(parWriter);
                    deviceTitel.xSerialNumber.WriteXml(parWriter);
                }
                StringObject stringObject = controlDevice.GetDataItemStringObject("versionMajor");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("versionMajor", stringObject.Text);
                }
                stringObject = controlDevice.GetDataItemStringObject("versionMinor");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("versionMinor", stringObject.Text);
                }
                stringObject = controlDevice.GetDataItemStringObject("deviceIndex");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("deviceIndex", stringObject.Text);
                }
                stringObject = controlDevice.GetDataItemStringObject("deviceCount");
                if (stringObject != null && stringObject.IsValid)
                {
                    parWriter.Xml.WriteAttributeString("deviceCount", stringObject.Text);
                }
                // Instance numbers run from 0 to instanceSize minus 1. An element is written only
                // for numbers where GetControlInstance returns a ControlInstance, so gaps in the
                // numbering stay visible through the instanceNumber attribute.
                for (byte i = 0; i < controlDevice.instanceSize.Wert; i++)
                {
                    if (controlDevice.GetControlInstance(i, false) is ControlInstance controlInstance)
                    {
                        parWriter.Xml.WriteStartElement("Instance");
                        parWriter.Xml.WriteAttributeString("instanceNumber", i.ToString());
                        controlInstance.deviceType.WriteXml(parWriter);
                        // Extra parameters depend on the instance device type. Type 0x01 writes
                        // the four ControlInstance301 values when that child exists, and type 0x02
                        // writes the resolution plus the ControlInstance302 switch value. Any
                        // other type writes only deviceType.
                        switch (controlInstance.deviceType.Wert)
                        {
                            case 0x01:
                                if (controlInstance.GetElementByXmlName("ControlInstance301") is ControlInstance301 controlInstance301)
                                {
                                    controlInstance301.p301_tShortMin.WriteXml(parWriter);
                                    controlInstance301.p301_tDoubleMin.WriteXml(parWriter);
                                    controlInstance301.p332_Capability.WriteXml(parWriter);
                                    controlInstance301.p332b_Capability.WriteXml(parWriter);
                                }
                                break;
                            case 0x02:
                                controlInstance.resolution.WriteXml(parWriter);
                                if (controlInstance.GetElementByXmlName("ControlInstance302") is ControlInstance302 controlInstance302)
                                {
                                    controlInstance302.p302_Switch.WriteXml(parWriter);
                                }
                                break;
                        }
                        parWriter.Xml.WriteEndElement();
                    }
                }
                parWriter.Xml.WriteEndElement();
            }
        }
        parWriter.Xml.WriteEndElement();
    }

    /// <summary>
    /// Shorthand for Generate with no output folder, a full generation rather than a check only,
    /// and no after-compile IoT description.
    /// </summary>
    public bool Generate(
        ErrorContainer error,
        bool debugOut)
    {
        return Generate(error, debugOut, null, false);
    }
    /// <summary>
    /// Shorthand for the full overload with parFlagCallAfterCompile false, so
    /// GenerateIotDescription is left to a later GenerateAfterCompile call.
    /// </summary>
    public bool Generate(
        ErrorContainer error,
        bool debugOut,
        string parOutFolder,
        bool parOnlyCheck)
    {
        return Generate(error, debugOut, parOutFolder, parOnlyCheck, false);
    }
    public bool Generate(
        ErrorContainer error,
        bool debugOut,
        string parOutFolder,
        bool parOnlyCheck,
        bool parFlagCallAfterCompile)
    {
        // Indentation level for emitted source lines. It is passed by ref to the declaration and
        // function generators, so a change made by one of them carries over to the next.
        byte tab = 2;
        var flagSetResetLampfailureBit = false;
        // Reset at the start of every run so no value from an earlier generation is carried over.
        generationEffectDalightGenerationApiProfilIndex = -1;

        // Lamp-failure bit handling is turned on when the option asks for lamp-failure queries or
        // when any input is configured for lamp failure. The flag is later passed to both ballast
        // list generators.
        if ((applicationOptions.queryLampFailure.Wert == true) || (ExistConfigurationToLampFailureInput() == true))
        {
            flagSetResetLampfailureBit = true;
        }

        // Phase III and the final IoT steps test visibleValuableData, so setting it here from the
        // device type decides whether IoT lists and descriptions are generated. It is true only
        // for Iot2.
        if (DaliProType == TypeFilterDaliPro.Iot2)
        {
            applicationOptions.visibleValuableData.Wert = true;
        }
        else
        {
            applicationOptions.visibleValuableData.Wert = false;
        }

        var result = true;
        // Each check runs whether or not an earlier one failed, so a single run reports all
        // problems in the error container instead of stopping at the first.
        if (!inputContainer.Check(error))
        {
            result = false;
        }
        if (!actionContainer.Check(error))
        {
            result = false;
        }
        if (!outputContainer.Check(error))
        {
            result = false;
        }
        if (!viewBoxRegionContainer.Check(error))
        {
            result = false;
        }
        if (!CheckDoubleUsedTimeSwitchAction(error))
        {
            result = false;
        }
        if (!CheckForIlligalConnectionInActionMappings(error))
        {
            result = false;
        }

        if ((DaliProType == TypeFilterDaliPro.Con4))
        {
            // Only major version 3 is tested. On 3.0 to 3.74 all four ports must be in
            // CouplerModeSyrovio, and other major versions pass.
            if ((daliUnit != null) && (daliUnit.daliUnitProperties.versionMajor.Wert == 3) && (daliUnit.daliUnitProperties.versionMinor.Wert < 75))
            {
                // Example: on firmware 3.74, a port C mode other than CouplerModeSyrovio adds the
                // error and fails the run. On 3.75, or on any major version other than 3, this
                // test is skipped.
                if ((defaultParameter.couplerModePort_A.Text != "CouplerModeSyrovio") || (defaultParameter.couplerModePort_B.Text != "CouplerModeSyrovio") ||
                    (defaultParameter.couplerModePort_C.Text != "CouplerModeSyrovio") || (defaultParameter.couplerModePort_D.Text != "CouplerModeSyrovio"))
                {
                    error.AddError("DALI 2 sensors are not supported in this firware version. Minimum required firmware version 3.75", null);
                    result = false;
                }
            }
        }


        if ((DaliProType == TypeFilterDaliPro.Con4))
        {
            // Users with ExpertIII access skip this check. For everyone else, each activated
            // control-coupler title used in an action must have a GTIN that the device data
            // provider recognises as a Syrovio DALI-2 sensor.
            if (!GlobalAccessValue.CheckAccess(AccessRight.ExpertIII))
            {
                DeviceTitelContainer deviceTitelContainer = DeviceTitelContainer;
                for (int i = 0; i < deviceTitelContainer.Count; i++)
                {
                    if (deviceTitelContainer.GetElement(i) is DeviceTitel deviceTitel)
                    {
                        if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                        {
                            if (deviceTitel.IsUsedInAction)
                            {
                                if (deviceTitel.IsActivated)
                                {
                                    if (!DeviceDataProviderCenter.deviceDataProvider.CheckIfSyrovioDali2Sensor(deviceTitel.xGtin.Text))
                                    {
                                        string text = "Third party DALI 2 sensors are not supported.";
                                        // The error is attached to the title and names its
                                        // connected regions, so the user can find the sensor in
                                        // the design.
                                        error.AddError(text, text, this, deviceTitel.GetConnectedRegionsString(true), deviceTitel.Titel.Text);
                                        result = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        // The firmware limits below only apply when UpdateScene on the daylight simulation returns
        // true.
        if (defaultParameter.daylightSimulationContainer.UpdateScene(DeviceTitelContainer) == true)
        {
            bool flagError = false;
            if ((DaliProType == TypeFilterDaliPro.Con4))
            {
                // Con4 rejects 3.x firmware below 3.76, and Iot2 rejects 1.x firmware below 1.2.
                // Example: an Iot2 on 1.1 sets flagError and fails the run, while 2.0 passes
                // because only major version 1 is tested.
                if ((daliUnit != null) && (daliUnit.daliUnitProperties.versionMajor.Wert == 3) && (daliUnit.daliUnitProperties.versionMinor.Wert < 76))
                {
                    flagError = true;
                    result = false;
                }
            }
            if ((DaliProType == TypeFilterDaliPro.Iot2))
            {
                if ((daliUnit != null) && (daliUnit.daliUnitProperties.versionMajor.Wert == 1) && (daliUnit.daliUnitProperties.versionMinor.Wert < 2))
                {
                    flagError = true;
                    result = false;
                }
            }

            if (flagError == true)
            {
                error.AddError("Scenes in daylight simulation are not supported in this firware version. Minimum required firmware version 3.76", null);
            }
        }

        // This is the last check of phase I; its result feeds into the same early return as the
        // checks above.
        if (!applicationOptions.CheckConfigurationForFeatureSetting(error))
        {
            result = false;
        }


        // bralatixData is left untouched when a check fails or when only checking was asked.
        if ((result == false) || (parOnlyCheck == true))
        {
            return result;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////
        //phase II
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        if (bralatixData == null)
        {
            bralatixData = new BralatixData();
            Add(bralatixData);
        }
        bralatixData.Clear();
        bralatixData.MakeConfigurationGuid();

        // Scene data and input, action and daylight state are reset before the virtual coupler and
        // gear preselections are resolved, because those resolutions work on the freshly reset
        // containers.
        outputContainer.GenerateSceneClear();
        inputContainer.GenerateInit();
        actionContainer.GenerateInit();
        defaultParameter.daylightSimulationContainer.GenerateInit();
        if (!inputContainer.GenerateResolveVirtualPreselectCoupler(error))
        {
            return false;
        }
        if (!outputContainer.GenerateResolveVirtualPreselectGears(error))
        {
            return false;
        }

        viewBoxRegionContainer.GenerateInit();
        // Runs after the preselected couplers and gears are resolved and the region containers are
        // reset.
        inputContainer.UpdateToRealDevice();

        // LAN virtual addresses and output indexes are resolved before MakeLightControlList builds
        // the light control lists.
        if (!LanResolveVirtualInputAddress(error))
        {
            return false;
        }

        if (!LanResolveVirtualOutputIndex(error))
        {
            return false;
        }

        if (!MakeLightControlList(error))
        {
            return false;
        }

        // A statistics container is looked up by XML name and created on first use;
        // SceneResolveExtended fills it while resolving scenes.
        AppStatisticContainer appStatisticContainer = (GetElementByXmlName("AppStatisticContainer")) as AppStatisticContainer;
        if (appStatisticContainer == null)
        {
            appStatisticContainer = new AppStatisticContainer(this);
            Add(appStatisticContainer);
        }


        if (!lightControlListContainer.SceneResolveExtended(DeviceTitelContainer, appStatisticContainer, error))
        {
            return false;
        }


        // Now we have all lightEventState identifers (lightControlListContainer inside lightControlListContainer)

        // config setting
        defaultParameter.ControlGearConfigSetDefault(bralatixData.controlGearConfigContainer);

        // device Configuration at the begining
        if (!outputContainer.GenerateConfigurateDevice(bralatixData, error))
        {
            return false;
        }

        // to udate feedback connections
        inputContainer.UpdateFeedbackConnection();
        // to udate monitoring connections
        outputContainer.UpdateMonitoringValueConnection();

        /////////////////////////////////////////////////////////////////////////////////////////////////////
        //phase III
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        bralatixData.AddBralatixSourceEventListe("Init", null);
        // Emitted only when the unit allows the number of volatile variables to change; the
        // current VolatileVariableCount becomes the argument of SetPersistentVariableStart.
        if (daliUnit.daliUnitProperties.VolatileVariableCountChangeable)
        {
            bralatixData.AddBralatixSourceLine(tab, "SetPersistentVariableStart( " + daliUnit.daliUnitProperties.VolatileVariableCount.ToString() + " )");
            bralatixData.AddBralatixSourceLine(tab, "");
        }

        // debug
        bralatixData.AddBralatixSourceLine(tab, "$global_DummyPlace = 2");

        bralatixData.AddBralatixSourceLine(tab, "$global_ControlDeviceEventTable[0] = 2");
        bralatixData.AddBralatixSourceLine(tab, "$global_ControlDeviceEventTable[1] = 9");
        bralatixData.AddBralatixSourceLine(tab, "$global_ControlDeviceEventTable[2] = 12");
        bralatixData.AddBralatixSourceLine(tab, "$global_ControlDeviceEventTable[3] = 5");
        bralatixData.AddBralatixSourceLine(tab, "");

        // Declarations come first, in this order, before any Init function code. Apart from the
        // daylight defaults, each declaration step can end the run with false.
        defaultParameter.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error);

        if (!ballastListContainer.GenerateAddInitBralatix_Declaration(bralatixData, lightControlListContainer, ref tab, defaultParameter, error))
        {
            return false;
        }
        if (!outputContainer.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error))
        {
            return false;
        }
        if (!lightControlListContainer.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error))
        {
            return false;
        }
        // The colour sequence generator gets tab by value, so any change it makes to the
        // indentation is not carried on.
        if (!defaultParameter.colorSequenceContainer.GenerateAddInitBralatix_Declaration(bralatixData, tab, error))
        {
            return false;
        }
        if (!actionContainer.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error))
        {
            return false;
        }
        if (!viewBoxRegionContainer.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error))
        {
            return false;
        }
        if (!inputContainer.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error))
        {
            return false;
        }

        if (!GenerateValuableData_AddInitBralatix_Declaration(bralatixData, ref tab, error))
        {
            return false;
        }

        if (!GenerateMultiController_AddInitBralatix_Declaration(bralatixData, ref tab, error))
        {
            return false;
        }

        // Input need addional data first
        if (!inputContainer.GenerateAddInitBralatix_Function(bralatixData, ref tab, error))
        {
            return false;
        }

        // Action need addional data first
        if (!actionContainer.GenerateAddInitBralatix_Function(bralatixData, ref tab, error))
        {
            return false;
        }

        // Repair code is only generated for units that are not IoT boards.
        if (!daliUnit.IotBoard)
        {
            if (!GenerateRepairAddInitBralatix_Function(bralatixData, ref tab, error))
            {
                return false;
            }
        }

        // Auto configuration replaces the ballast-list and light-control-list Init functions; only
        // one of the two branches is emitted.
        if ((autoConfiguration.Valid == true) && (autoConfiguration.Wert == true))
        {
            // AutoConfiguration
            if (!GenerateAutoConfigurationAddInitBralatix_Function(bralatixData, ref tab, error))
            {
                return false;
            }
        }
        else
        {
            // Ballast ControlEvent System preparation - lightEventState preparation
            if (!ballastListContainer.GenerateAddInitBralatix_Function(
                bralatixData, lightControlListContainer, outputContainer, ref tab, error,
                applicationOptions.updateLevel.Wert, flagSetResetLampfailureBit, applicationOptions.queryLampFailure.Wert))
            {
                return false;
            }

            if (!lightControlListContainer.GenerateAddInitBralatix_Function(bralatixData, ref tab, error))
            {
                return false;
            }
        }

        if (!viewBoxRegionContainer.GenerateAddInitBralatix_Function(bralatixData, ref tab, error))
        {
            return false;
        }

        if (!LanGenerateAddInitBralatix_Function(bralatixData, ref tab, error))
        {
            return false;
        }

        if (!GenerateAddInitBralatix_Function(bralatixData, ref tab, error))
        {
            return false;
        }

        // KNX Baos - Anfang
        if (!GenerationKnxBaosAddInitBralatix(bralatixData, ref tab, error))
        {
            return false;
        }
        // KNX Baos - End

        // IOT - Anfang
        if (daliUnit != null)
        {
            if (daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.CloudLightList))
            {
                if (applicationOptions.visibleValuableData.Wert == true)
                {
                    if (!GenerationIotAddInitBralatix(bralatixData, ref tab, error))
                    {
                        return false;
                    }
                }
            }
        }
        // IOT - End


        if (daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EffectChangeByApiMaster))
        {
            bralatixData.AddBralatixSourceLine("");
            bralatixData.AddBralatixSourceLine("  TriggerLinuxAction( 1 )");
        }
        // Closes the Init list opened above; all event lists generated after this stand on their
        // own in the source.
        bralatixData.AddBralatixSourceLine("EndList");

        // KNX Baos - Anfang
        if (!GenerateKnxBaosAddEventList(bralatixData, error))
        {
            return false;
        }
        // KNX Baos - End

        // IOT - Anfang
        if (daliUnit != null)
        {
            if (daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.CloudLightList))
            {
                if (applicationOptions.visibleValuableData.Wert == true)
                {
                    if (!GenerateIotAddEventList(bralatixData, error))
                    {
                        return false;
                    }
                }
            }
        }
        // IOT - End


        if (!LanGenerateAddEventList(bralatixData, error))
        {
            return false;
        }
        if (!lightControlListContainer.GenerateAddEventList(bralatixData, error))
        {
            return false;
        }
        // Input update LAN Monitoring
        if (!GenerateAddEventListMonitoring(bralatixData, error))
        {
            return false;
        }
        if (!inputContainer.GenerateAddEventList(bralatixData, error))
        {
            return false;
        }
        if (!actionContainer.GenerateAddEventList(bralatixData, error))
        {
            return false;
        }
        if (!outputContainer.GenerateAddEventList(bralatixData, error))
        {
            return false;
        }
        // The ballast event lists also need the default parameters and the unit's port count.
        if (!ballastListContainer.GenerateAddEventList(
            bralatixData, error, applicationOptions.updateLevel.Wert, flagSetResetLampfailureBit,
            defaultParameter, daliUnit.PortSize))
        {
            return false;
        }
        if (!GenerateValuableData_AddEventList(bralatixData, error))
        {
            return false;
        }
        if (!GenerateMultiController_AddEventList(bralatixData, error))
        {
            return false;
        }
        // The auto-configuration event list is emitted under the same condition as its Init
        // function above.
        if ((autoConfiguration.Valid == true) && (autoConfiguration.Wert == true))
        {
            // AutoConfiguration
            if (!GenerateAutoConfigurationAddEventList(bralatixData, error))
            {
                return false;
            }
        }

        if (!GenerationAddTestBralatix(bralatixData, error))
        {
            return false;
        }

        // Called after all source lines are in place. The steps below work on bralatixData once
        // its source has been updated.
        bralatixData.UpdateBralatixSource();

        if (!actionContainer.GenerationAfterBralatixCompile(bralatixData, error))
        {
            return false;
        }

        // Light control lists are registered in bralatixData for IoT use only under the same three
        // conditions as the IoT Init code. Lists with a negative index are skipped, and the rest
        // are stored under their index cast to ushort.
        if (daliUnit != null)
        {
            if (daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.CloudLightList))
            {
                if (applicationOptions.visibleValuableData.Wert == true)
                {
                    // LightControlList preparation (lightEventState preparation)
                    for (int i = 0; i < lightControlListContainer.Count; i++)
                    {
                        if (lightControlListContainer.GetElement(i) is AppLightControlList lightControlList)
                        {
                            string name = lightControlList.GenerateGetArrayName();
                            if (lightControlList.index >= 0)
                            {
                                short lightControlListFeature = lightControlList.GetFeatureBitMap();
                                bralatixData.lightControlListContainer.AddLightControlList((ushort)lightControlList.index, name, lightControlListFeature);
                            }
                        }
                    }
                }
            }
        }

        // The LAN XML description is written on every successful run, into parOutFolder when one
        // is given.
        if (!GenerateLanXmlDescription(bralatixData, error, parOutFolder))
        {
            return false;
        }

        if (daliUnit != null)
        {
            // Group IDs are updated when the unit supports cloud light lists or virtual wiring,
            // and valuable data or the LAN net option is visible.
            if ((daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.CloudLightList) == true) || (daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.VirtualWiring) == true))
            {
                if ((applicationOptions.visibleValuableData.Wert == true) || (applicationOptions.visibleLanNet.Wert == true))
                {
                    outputContainer.GenerateUpdateGroupId();

                    // Because architecture changed, call after the compile was successfully
                    // because during CD.Item generation, bralatix compiler writes some other data inside
                    if (parFlagCallAfterCompile == true)
                    {
                        if (!GenerateIotDescription(bralatixData, error, parOutFolder))
                        {
                            return false;
                        }
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Writes the IoT description from the bralatixData of the last Generate run. This is the
    /// after-compile path when Generate ran with parFlagCallAfterCompile false.
    /// </summary>
    public bool GenerateAfterCompile(ErrorContainer parError, string parOutFolder)
    {
        if (!GenerateIotDescription(bralatixData, parError, parOutFolder))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Reports whether any LAN monitoring update code is needed: true when inputs have feedback
    /// updates or outputs have value updates. Both the Init step and the event list generator use
    /// this same test, so the Start call and the ev_UdpdateUdpFeedback list it names are emitted
    /// together or not at all.
    /// </summary>
    public bool GenerateMonitorLanUpdateBralatixExist()
    {
        if (inputContainer.GenerateFeedbackLanUpdateBralatixExist() == true)
        {
            return true;
        }
        if (outputContainer.GenerateValueLanUpdateBralatixExist() == true)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds the monitoring hookup inside Init. With updates present, it starts
    /// ev_UdpdateUdpFeedback, stores its list id in handle 0x0060 through $global_temp and calls
    /// UdpSendAlternation. Without updates, it sets that handle to -1. It returns true on every
    /// path.
    /// </summary>
    public bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
    {
        if (GenerateMonitorLanUpdateBralatixExist() == true)
        {
            bralatixData.AddBralatixSourceLine(2, "");
            bralatixData.AddBralatixSourceLine(2, "Start( ev_UdpdateUdpFeedback )");
            bralatixData.AddBralatixSourceLine(2, "SetEventListId( $global_temp, ev_UdpdateUdpFeedback )");
            bralatixData.AddBralatixSourceLine(2, "SetHandleEventList( 0x0060, $global_temp )");
            bralatixData.AddBralatixSourceLine(2, "UdpSendAlternation()");
        }
        else
        {
            bralatixData.AddBralatixSourceLine(2, "");
            bralatixData.AddBralatixSourceLine(2, "$global_temp = -1      //remove Udp udpate");
            bralatixData.AddBralatixSourceLine(2, "SetHandleEventList( 0x0060, $global_temp )");
        }

        return true;
    }

    /// <summary>
    /// Emits the ev_UdpdateUdpFeedback event list, filled with input feedback updates followed by
    /// output value updates. Nothing is emitted when GenerateMonitorLanUpdateBralatixExist is
    /// false, and that case still returns true.
    /// </summary>
    public bool GenerateAddEventListMonitoring(BralatixData bralatixData, ErrorContainer error)
    {
        if (GenerateMonitorLanUpdateBralatixExist() == true)
        {
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Input update LAN Monitoring");
            bralatixData.AddBralatixSourceLine(0, "EventList ev_UdpdateUdpFeedback");

            // Local indentation for the list body; it does not depend on the tab used by the Init
            // generators.
            byte tab = 2;
            if (!inputContainer.GenerateFeedbackLanUpdateAddBralatix(bralatixData, ref tab, error))
            {
                return false;
            }
            if (!outputContainer.GenerateValueLanUpdateAddBralatix(bralatixData, ref tab, error))
            {
                return false;
            }

            bralatixData.AddBralatixSourceLine(0, "EndList");
        }

        return true;
    }

    void GenerationAddDummyBralatix(BralatixData bralatixData, int parListCount, int parItemCount)
    {
    }

    /// <summary>
    /// Warns when one action mapping holds more than one switch action driven by a clock input. It
    /// adds warnings only; result is never set to false, so this check never fails Generate.
    /// </summary>
    public bool CheckDoubleUsedTimeSwitchAction(ErrorContainer parError)
    {
        bool result = true;

        bool flagActionFound = false;
        // Without any clock-range or clock-date-range input in the design, no mapping can hold a
        // time-switch pair, so the scan is skipped.
        if (inputContainer.GetElementByXmlName("AppInput_ClockRange") != null)
        {
            flagActionFound = true;
        }
        if (inputContainer.GetElementByXmlName("AppInput_Clock2DateRange") != null)
        {
            flagActionFound = true;
        }

        if (flagActionFound == false)
        {
            return true;
        }

        ElementContainer elementContainer = new ElementContainer();
        StringContainer list = new StringContainer();
        list.Add("AppAction_Switch_LightList");
        list.Add("AppAction_MultiSwitch_LightList");
        list.Add("AppAction_Switch_Relay");

        StringContainer clockInputNames = new StringContainer();
        clockInputNames.Add("AppInput_ClockRange");
        clockInputNames.Add("AppInput_Clock2DateRange");

        // find connected actions to output
        for (int index = 0; index < actionMappingContainer.Count; index++)
        {
            // elementContainer is cleared for each mapping, so counting is done one mapping at a
            // time.
            if (actionMappingContainer.GetElement(index) is AppActionMapping appActionMapping)
            {
                elementContainer.Clear();

                // Collects every instance of the three switch action types from the mapping,
                // grouped by type in list order, by raising j until GetElementByXmlName returns
                // null.
                for (int i = 0; i < list.Count; i++)
                {
                    int j = 0;
                    while ((appActionMapping.GetElementByXmlName(list[i], j)) != null)
                    {
                        elementContainer.Add(appActionMapping.GetElementByXmlName(list[i], j));
                        j++;
                    }
                }

                // foundCount grows by at most one per action, because the inner loop breaks at the
                // first matching clock input.
                int foundCount = 0;

                for (int i = 0; i < elementContainer.Count; i++)
                {
                    for (int j = 0; j < clockInputNames.Count; j++)
                    {
                        if (elementContainer[i].UserGetElementByXmlName(clockInputNames[j]) != null)
                        {
                            foundCount++;
                            break;
                        }
                    }
                    // The warning is attached to the second clock-driven action found, and the
                    // scan of that mapping stops. Example: a Switch_LightList with ClockRange and
                    // a Switch_Relay with Clock2DateRange give foundCount 2 at the relay, so the
                    // relay action is reported.
                    if (foundCount > 1)
                    {
                        if (elementContainer[i] is AppAction appAction)
                        {
                            parError.AddWarning(
                                Resource.GetString("IDS_E_DoubleTimeSwitchAction"), "Combination of more than one functions with time switch functionality",
                                appAction, appAction.GetConnectedOutputRegionsString(), appAction.GetConnectedOutputString());
                        }
                        break;
                    }
                }
            }
        }

        return result;
    }
    /// <summary>
    /// Reports actions in the same mapping whose XML name repeats and which AppConnectionData flags
    /// as an illegal connection. It adds one error per flagged action and returns false when any
    /// error was added.
    /// </summary>
    public bool CheckForIlligalConnectionInActionMappings(ErrorContainer parError)
    {
        bool result = true;
        for (int i = 0; i < actionMappingContainer.Count; i++)
        {
            if (actionMappingContainer.GetElement(i) is AppActionMapping appActionMapping)
            {
                // A new filter for each mapping means repeated names are only compared within one
                // mapping.
                XmlNameFilter xmlNameFilter = new XmlNameFilter();
                for (int j = 0; j < appActionMapping.Count; j++)
                {
                    if (appActionMapping.GetElement(j) is AppAction appAction)
                    {
                        // A name the filter does not match yet is added, so the first action of
                        // each XML name is never checked and later actions with that name are.
                        if (xmlNameFilter.Filter(appAction.XmlName))
                        {
                            if (AppConnectionData.CheckForIlligalConnection(xmlNameFilter, appAction.XmlName))
                            {
                                parError.AddError(Resource.GetString("IDS_E_FunctionDoubleUse") + ": "+appAction.Name,
                                    "Check Illegale Connection", appAction, appAction.GetConnectedOutputRegionsString(), appAction.GetConnectedOutputString());
                                result = false;
                            }
                        }
                        else
                        {
                            xmlNameFilter.Add(appAction.XmlName);
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Puts the unit's devices into plug-and-play mode through the unit's device manager, or a new
    /// DeviceManagerTcp when none is returned. It returns false if there is no unit or the command
    /// fails.
    /// </summary>
    public bool SetDeviceIntoPlugPlayMode(
        bool parGearReset, bool parGearDeleteShortAddress, bool parCouplerDelete)
    {
        DeviceManager deviceManager = null;
        if (daliUnit == null)
        {
            return false;
        }
        deviceManager = daliUnit.GetMakeDeviceManager();
        if (deviceManager == null)
        {
            deviceManager = new DeviceManagerTcp(daliUnit);
        }
        if (deviceManager.SetPlugAndPlayMode(parGearReset, parGearDeleteShortAddress, parCouplerDelete))
        {
            // On success, every ConfigurationInfo child of the unit is destroyed, one per pass,
            // until the lookup finds none.
            while (true)
            {
                if (daliUnit.GetElementByXmlName("ConfigurationInfo") is ConfigurationInfo configurationInfo)
                {
                    configurationInfo.Destroy();
                }
                else
                {
                    break;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resets the hostname through the unit's DeviceManagerTcp child, or a new DeviceManagerTcp
    /// when none exists. It returns false without a unit and otherwise returns the manager's
    /// result.
    /// </summary>
    public bool SetDefaultHostname()
    {
        DeviceManagerTcp deviceManagerTcp = null;

        if (daliUnit == null)
        {
            return false;
        }

        deviceManagerTcp = daliUnit.GetElementByXmlName("DeviceManagerTcp") as DeviceManagerTcp;
        if (deviceManagerTcp == null)
        {
            deviceManagerTcp = new DeviceManagerTcp(daliUnit);
        }

        return deviceManagerTcp.SetDefaultHostname();
    }

    /// <summary>
    /// Rebuilds the ballast lists from scratch. It clears earlier generation state, builds cluster
    /// and connection helpers for ballast outputs, assigns gear groups per port, links slave
    /// helpers, fills the ballast lists, checks action cases and finally connects actions to their
    /// ballast lists.
    /// </summary>
    public bool MakeBallastListen(ErrorContainer error, bool debugOut)
    {
        actionContainer.GenerationCleanUp();
        ballastListContainer.ClearContainer();

        FillActionClusterHelperContainer(TypeActionConnectionClass.OutputBallast, false, false);
        foreach (AppActionClusterHelper item in actionClusterHelperContainer)
        {
            item.CheckForOverlappingGroups();
        }
        // The count is read once before the loop, so the loop covers the helpers present at this
        // point.
        int connectionHelperCount = actionConnectionHelperContainer.Count;
        for (int i = 0; i < connectionHelperCount; i++)
        {
            if (actionConnectionHelperContainer.GetElement(i) is AppActionConnectionHelper appActionConnectionHelper)
            {
                appActionConnectionHelper.ResolveOffsetGroups(actionConnectionHelperContainer);
            }
        }
        foreach (AppActionConnectionHelper item in actionConnectionHelperContainer)
        {
            item.UpdateGearPortSize();
        }

        // A design with no ballast output connections is not an error: it adds a warning and
        // returns true before any ballast list is built.
        if (actionConnectionHelperContainer.Count == 0)
        {
            error.AddWarning("No DALI light outputs used.");
            return true;
        }
        AppActionConnectionHelper parentActionConnectionHelper = null;
        // Four ports with up to 16 rounds each. In round j, the helper with the largest ballast
        // count above 1 on port i gets j as its gear group for that port; with equal counts the
        // first helper wins. Example: counts 3, 5 and 2 in round 0 give group 0 to the second
        // helper.
        byte parentPortCount = 4;
        for (int i = 0; i < parentPortCount; i++)
        {
            for (int j = 0; j < 16; j++)
            {
                int maxLightCount = 0;
                parentActionConnectionHelper = null;
                foreach (AppActionConnectionHelper item in actionConnectionHelperContainer)
                {
                    int TmpMaxLightCount = item.GetBallastCount((byte)i);
                    if ((TmpMaxLightCount > 1) && (TmpMaxLightCount > maxLightCount))
                    {
                        maxLightCount = TmpMaxLightCount;
                        parentActionConnectionHelper = item;
                    }
                }
                // When no helper has more than one ballast on this port, the rounds for this port
                // end and the next port starts.
                if (parentActionConnectionHelper == null)
                {
                    break;
                }

                parentActionConnectionHelper.gearGroup[i] = (byte)j;
            } //for
        } // foreach

        // Update Slave At DA Help
        foreach (AppActionClusterHelper actionClusterHelperTmp in actionClusterHelperContainer)
        {
            for (int i = 0; i < actionClusterHelperTmp.Count; i++)
            {
                if (actionClusterHelperTmp.GetElement(i) is AppActionConnectionHelper actionConnectionHelperSans)
                {
                    if (actionConnectionHelperSans.generateSlaveLight == true)
                    {
                        for (int j = 0; j < actionClusterHelperTmp.Count; j++)
                        {
                            if (actionClusterHelperTmp.GetElement(j) is AppActionConnectionHelper actionConnectionHelperTmp)
                            {
                                if (actionConnectionHelperTmp.generateSlaveLight == false)
                                {
                                    if (!actionConnectionHelperSans.Contains(actionConnectionHelperTmp))
                                    {
                                        actionConnectionHelperSans.Add(actionConnectionHelperTmp);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Ballast lists must exist before CheckActionCase and ConnectActionToBallastList run
        // below.
        if (!HelperFillBallastLists(error))
        {
            return false;
        }

        int clusterHelperCount = actionClusterHelperContainer.Count;
        for (int i = 0; i < clusterHelperCount; i++)
        {
            // Any cluster that reports a failed action case stops the build with false, after
            // earlier clusters were already checked.
            AppActionClusterHelper actionConnectionHelper = actionClusterHelperContainer[i] as AppActionClusterHelper;
            if (actionConnectionHelper != null)
            {
                if (!actionConnectionHelper.CheckActionCase(actionContainer,
                    actionClusterHelperContainer, actionConnectionHelperContainer, error, debugOut))
                {
                    return false;
                }
            }
        }

        // Ballast list connection
        foreach (AppActionClusterHelper actionClusterHelperTmp in actionClusterHelperContainer)
        {
            // Make ballastList
            actionClusterHelperTmp.ConnectActionToBallastList();
        }
        return true;
    }

    /// <summary>
    /// Assigns ballast lists in passes. Pass n handles only clusters with exactly n connection
    /// helpers, so clusters with fewer helpers get their lists first. The loop repeats while some
    /// cluster not matched in this pass still has no ballast list.
    /// </summary>
    public bool HelperFillBallastLists(ErrorContainer error)
    {
        int actionConnectionCount = 1;
        bool anotherPassNeeded = true;
        while (anotherPassNeeded == true)
        {
            anotherPassNeeded = false;
            foreach (AppActionClusterHelper actionClusterHelperTmp in actionClusterHelperContainer)
            {
                // Each matching cluster gets a new ballast list, and its helpers are then linked
                // into it.
                if (actionClusterHelperTmp.PropActionConnectionCount == actionConnectionCount)
                {
                    AppBallastList newBallastList = ballastListContainer.MakeNewBallastList();
                    actionClusterHelperTmp.ballastList = newBallastList;
                    for (int i = 0; i < actionClusterHelperTmp.Count; i++)
                    {
                        if (actionClusterHelperTmp.GetElement(i) is AppActionConnectionHelper actionConnectionHelper)
                        {
                            if (actionConnectionHelper.ballastList == null)
                            {
                                // Just one actionCluster use actionConnectionHelper, 
                                // then in a new ActionClusterHelper add ballastList into it
                                AppBallastList ballastList = null;
                                // From the second pass on, a helper used by more than one cluster,
                                // or a slave-light helper, gets its own list. Otherwise the helper
                                // fills the cluster's list directly. Example: in pass 2, a helper
                                // shared by three clusters fills a separate list that is nested in
                                // this cluster's list.
                                if ((actionConnectionCount > 1) && ((actionConnectionHelper.PropNumberOfUseInActionClusterHelper > 1) || (actionConnectionHelper.generateSlaveLight == true)))
                                {
                                    ballastList = ballastListContainer.MakeNewBallastList();
                                    // A slave helper's own list is not nested when the cluster
                                    // already has a master helper; a non-slave helper's list is
                                    // always nested.
                                    if ((actionConnectionHelper.generateSlaveLight == false) || (actionClusterHelperTmp.PropExistMasterActionConnectionHelper == false))
                                    {
                                        newBallastList.Add(ballastList);
                                    }
                                }
                                else
                                {
                                    ballastList = newBallastList;
                                }
                                actionConnectionHelper.FillBallastList(ballastList);
                            }
                            else
                            {
                                // A helper that already has a list is reused by nesting that list,
                                // but only for non-slave helpers.
                                if (actionConnectionHelper.generateSlaveLight == false)
                                {
                                    newBallastList.Add(actionConnectionHelper.ballastList);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Set flag for another loop, because current actionClusterHelper is not completed
                    // with number of allocated actionConnectionHelpers
                    if (actionClusterHelperTmp.ballastList == null)
                    {
                        anotherPassNeeded = true;
                    }
                }
            }
            // The helper count goes up after each pass, so pass n+1 looks at clusters with one
            // more connection helper.
            actionConnectionCount++;
        }

        // Prepare sensor as standalone device
        foreach (AppActionConnectionHelper actionConnectionHelperSlave in actionConnectionHelperContainer)
        {
            if (actionConnectionHelperSlave.generateSlaveLight == true)
            {
                if (actionConnectionHelperSlave.ballastList == null)
                {
                    actionConnectionHelperSlave.ballastList = ballastListContainer.MakeNewBallastList();
                    actionConnectionHelperSlave.FillBallastList(actionConnectionHelperSlave.ballastList);
                }
                actionConnectionHelperSlave.FillSlaveManager();
            }
        }
        return true;
    }
}
