/*
 * Imports a lighting configuration into the application model and adds two project actions: an
 * emergency-light group for a view region, and a cloud upload that runs after a save.
 * CaptureFromJalvono makes several passes over a Configuration, in a fixed order: rooms, groups
 * with their ballasts, scenes, gateways, couplers and timers, room conditions, action mappings,
 * and finally ballasts that were left over. Each element it creates is recorded in one
 * JalvonoCaptureHelper, keyed by its source room, group or unit, so that later passes can find
 * gears, inputs, zones and conditions made by earlier ones. WCapture_AddActionPushButton turns the
 * short, long and double press actions of one mapping into a single AppAction_Button_LightList and
 * connects it to the mapping's push-button couplers.
 */
using Professional;
using System.Collections.Generic;

namespace DaliApplication {
    public partial class AppApplication : Common.ElementDataItems {

        public void WebUpdateEmergencyLight(string parRegionGuid) {
            // The "as" cast gives null when the guid matches no element or the element is not a
            // ViewBoxRegion, and in that case the call does nothing.
            ViewBoxes.ViewBoxRegion xRegion = viewBoxRegionContainer.GetElementByGuid(parRegionGuid) as ViewBoxes.ViewBoxRegion;
            if (xRegion != null) {
                WebUpdateEmergencyLight(xRegion);
            }
        }
        /// <summary>
        /// Gives a region at most one emergency-light action. It creates one dummy gear inside a
        /// new group and connects the shared emergency-light input to that group through
        /// DesignConnectInputToOutput. The input and the dummy gear are then placed in the region,
        /// and the resulting action mapping gets a label.
        /// </summary>
        public void WebUpdateEmergencyLight(ViewBoxes.ViewBoxRegion parRegion) {
            if (parRegion != null) {
                // Nothing is created unless IsEmergencyLightEcgExisting reports true, so a call
                // made before such a device exists has no effect.
                if (!IsEmergencyLightEcgExisting()) {
                    return;
                }
                AppActionMapping xAppActionMapping;
                AppInput_EmergencyLight xInputEmergencyLight;
                AppOutput_BLGear xOutputGearDummy;
                AppOutput_BLGroup xOutputGroup;
                AppAction xAction1;
                AppAction xAction2;
                // exit if action exist
                for (int i = 0; i < actionMappingContainer.Count; i++) {
                    xAppActionMapping = actionMappingContainer.GetElement(i) as AppActionMapping;
                    if (xAppActionMapping != null) {
                        // IsActionMappingPartOfViewRegion decides whether a mapping belongs to the
                        // region. If any of those mappings already holds an
                        // AppAction_EmergencyLight_LightList, the method stops before creating
                        // anything, so calling it again for the same region adds no duplicates.
                        if (IsActionMappingPartOfViewRegion(xAppActionMapping, parRegion)) {
                            for (int j = 0; j < xAppActionMapping.Count; j++) {
                                if (xAppActionMapping.GetElement(j) is AppAction_EmergencyLight_LightList) {
                                    return; // only one action in region
                                }
                            }
                        }
                    }
                }
                // Input
                xInputEmergencyLight = null;
                // The input is looked up by its XML name and created only when it is missing, so
                // every region handled here connects to the same single emergency-light input.
                xInputEmergencyLight = inputContainer.GetElementByXmlName("AppInput_EmergencyLight") as AppInput_EmergencyLight;
                if (xInputEmergencyLight == null) {
                    xInputEmergencyLight = MakeNewInput("AppInput_EmergencyLight",
                        Common.Resource.GetString("IDS_N_EmergencyLightInput"), null, true) as AppInput_EmergencyLight;
                }

                // Output Dummy
                xOutputGearDummy = MakeNewOutput("AppOutput_BLGear", null, null) as AppOutput_BLGear;
                // The gear is set up as a deactivated dummy device with supportedDT1 set.
                // AutoTitel then gives it a unique title built from "DummyEmergencyLight" with an
                // underscore separator.
                xOutputGearDummy.activated.ValidWert = false;
                xOutputGearDummy.dummyDevice.ValidWert = true;
                xOutputGearDummy.titleTemplate.ValidText = "Emergency Light";
                xOutputGearDummy.supportedDT1.Wert = true;
                this.outputContainer.AutoTitel(xOutputGearDummy, "DummyEmergencyLight", Common.Element.TitleSeperator.UnderScore, true, null);
                // Output
                xOutputGroup = MakeNewOutput("AppOutput_BLGroup", null, null) as AppOutput_BLGroup;
                // The dummy gear is the only member of the new group, and the group, not the gear,
                // is what the input is connected to.
                xOutputGroup.Add(xOutputGearDummy);
                this.outputContainer.AutoTitel(xOutputGroup, "Emergency Light Group", Common.Element.TitleSeperator.UnderScore, true, null);
                // Action
                xAction1 = null;
                xAction2 = null;
                // DesignConnectInputToOutput fills xAction1 and xAction2 through ref. The region
                // additions and the label happen only when it returns true, and the label goes on
                // the AppActionMapping found above xAction1.
                if (this.DesignConnectInputToOutput(xInputEmergencyLight, xOutputGroup, null, ref xAction1, ref xAction2)) {
                    RegionCheckAddDevice(parRegion, xInputEmergencyLight, -1, -1);
                    RegionCheckAddDevice(parRegion, xOutputGearDummy, -1, -1);
                    xAppActionMapping = xAction1.UserGetElementByXmlName("AppActionMapping") as AppActionMapping;
                    if (xAppActionMapping != null) {
                        xAppActionMapping.label.ValidText = Common.Resource.GetString("IDS_EmergencyLight");
                    }
                }
                // The log entry is written at INFO level to the file target once the region passes
                // both checks, after the connection attempt whether or not that attempt succeeded.
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO,
                                          (Common.LogbookTypes.Logging.FILE),
                                          "Make new emergency light action in region " + parRegion.Titel.Text);
            }
        }
        /// <summary>
        /// Starts a cloud upload only for projects whose daliUnit has IotBoard set. The project is
        /// saved first, then the upload form is shown modally with this application as its data.
        /// </summary>
        public void HandlingUploadCloud() {
            try {
                // A missing daliUnit or one without IotBoard stops here with a message box, and no
                // save is attempted.
                if (this.daliUnit == null || !this.daliUnit.IotBoard) {
                    System.Windows.Forms.MessageBox.Show("Project contains no DALI PRO 2 IoT controller information");
                    return;
                }
                // A null result from HandlingSave(true) ends the method, so the form is never
                // shown after a save that returned nothing.
                if (HandlingSave(true) == null) {
                    return;
                }
                CloudEmma.Forms.MakeToCloudFileForm xForm = new CloudEmma.Forms.MakeToCloudFileForm();
                // SetData must run before ShowDialog so that the form has the application to work
                // from.
                xForm.SetData(this);
                xForm.ShowDialog();
            }
            catch {
            }
        }

        /// <summary>
        /// Builds regions, groups, gears, scenes, gateway titles, coupler and timer inputs,
        /// dividing-wall conditions and actions from parWConfig, in dependent passes that share
        /// xCaptureHelper. Later passes rely on earlier ones: scenes need gears, couplers need the
        /// gateway list, and conditions need zones and inputs. The action mappings run only after
        /// all of these are registered. The only value returned is true.
        /// </summary>
        public bool CaptureFromJalvono(Common.ErrorContainer error, Configuration parWConfig) {
            JalvonoCaptureHelper xCaptureHelper = new JalvonoCaptureHelper();
            TorverexGatewayList xTorverexGatewayList = null;
            AppOutput_BLGear xOutputGearDummy = null;

            // A null error container is replaced by a new local one, so a caller that passes null
            // gets no error information back.
            if (error == null) {
                error = new Common.ErrorContainer();
            }
            // capture first parameters
            defaultParameter.fadeTime.ValidText = WFadeTimeToString(parWConfig.UnitList.FadeInTime);
            defaultParameter.fadeTimePirLightOff.ValidText = WFadeTimeToString(parWConfig.UnitList.FadeOutTimePir);
            // Rooms are top down connected
            // first make all rooms
            foreach (Room xWRoom in parWConfig.RoomList) {
                // Only rooms without condParent become regions, and only these are registered as
                // zones. The condition pass looks up the zone of each conditioned room and skips
                // the room when no zone was registered.
                if (xWRoom.condParent == null) {
                    ViewBoxes.ViewBoxRegion xRegion = new ViewBoxes.ViewBoxRegion();
                    viewBoxRegionContainer.AutoTitel(xRegion, xWRoom.Name, true, false);
                    viewBoxRegionContainer.Add(xRegion);
                    xCaptureHelper.AddZone(xWRoom, xRegion);
                }
            }
            // now make all groups
            foreach (Group xWGroup in parWConfig.GroupList) {
                // Each configuration group becomes one BLGroup named after it. If MakeNewOutput
                // returns no BLGroup, the ballasts of that group are not imported here.
                AppOutput_BLGroup xOutputGroup = MakeNewOutput("AppOutput_BLGroup", xWGroup.Name, null) as AppOutput_BLGroup;
                if (xOutputGroup != null) {
                    xCaptureHelper.AddGroup(xWGroup, xOutputGroup);
                    foreach (Unit xWUnit in xWGroup.Ballasts) {
                        // GetMakeOutput_Gear returns the gear for this port and short address,
                        // creating it when needed. Its ConnectDeviceTitel then takes the ballast's
                        // identity data.
                        AppOutput_BLGear xOutputGear = GetMakeOutput_Gear((byte)xWUnit.Port, (byte)xWUnit.Address, xWUnit.Name);
                        DaliCommunication.DeviceTitel xDeviceTitel = xOutputGear.ConnectDeviceTitel;
                        if (xDeviceTitel != null) {
                            // GTIN and serial number are written only when the unit has a
                            // non-empty GTIN, so a ballast without a GTIN keeps the serial its
                            // title already had.
                            if (!string.IsNullOrEmpty(xWUnit.GTIN)) {
                                xDeviceTitel.xGtin.ValidText = xWUnit.GTIN;
                                xDeviceTitel.xSerialNumber.ValidText = JalvonoImportHelper.ImportSerialNumber(xWUnit.serial);
                            }
                            // Port and short address are written only when they are zero or
                            // greater. A negative address clears the short address instead and
                            // leaves the random address unset.
                            if (xWUnit.Port >= 0) {
                                xDeviceTitel.port.ValidWert = (byte)xWUnit.Port;
                            }
                            if (xWUnit.Address >= 0) {
                                xDeviceTitel.shortAddress.ValidWert = (byte)xWUnit.Address;
                                xDeviceTitel.randomAddress.ValidWert = JalvonoImportHelper.ImportRandomAddress(xWUnit.randomAddress);
                            }
                            else {
                                xDeviceTitel.shortAddress.Clear();
                            }
                            string xSnr = xDeviceTitel.xSerialNumber.Text;
                            // When the serial text equals one of the listed values, it is replaced
                            // by "R_" followed by the random address. For example, a random
                            // address of 123456 gives "R_123456", so that the uniqueness check
                            // below compares distinct texts.
                            if (xSnr == "MASK" || xSnr == "4294770687" || xSnr == "4294836223" || xSnr == "4294901759" || xSnr == "4294967295" || xSnr == "0") {
                                xDeviceTitel.xSerialNumber.ValidText = "R_" + xDeviceTitel.randomAddress.Wert.ToString();
                            }
                            // check if device serial not unique
                            int xDeviceIndex = 0;
                            // The loop walks every device title with the same GTIN and serial by
                            // increasing index. It skips this title itself and stops at the end of
                            // the list. The first different title found marks this one with
                            // serialNumberInvalid.
                            for (; ; ) { // check all other devices the same gtin and serial number
                                DaliCommunication.DeviceTitel xTitel = DeviceTitelContainer.GetDevice(xDeviceTitel.xGtin.Text, xDeviceTitel.xSerialNumber.Text, xDeviceIndex);
                                if (xTitel == null) {
                                    break;
                                }
                                else if (xTitel != xDeviceTitel) {
                                    xDeviceTitel.serialNumberInvalid.ValidWert = true;
                                    break;
                                }
                                xDeviceIndex++;
                            }
                        }
                        // The gear is registered under its unit before the scene pass, which finds
                        // gears through GetGear.
                        xCaptureHelper.AddGear(xWUnit, xOutputGear);
                        // Minimum and maximum levels are converted with DimmkurveDaliToPercent.
                        // For system-failure and power-on levels, the Global flags choose the
                        // configuration-wide value from unitList over the unit's own value.
                        xOutputGear.levelMin.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(xWUnit.minLevel);
                        xOutputGear.levelMax.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(xWUnit.maxLevel);
                        if (xWUnit.systemFailureLevelGlobal) {
                            xOutputGear.levelSysFailure.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(parWConfig.unitList.SystemFailureLevel);
                        }
                        else {
                            xOutputGear.levelSysFailure.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(xWUnit.systemFailureLevel);
                        }
                        if (xWUnit.powerOnLevelGlobal) {
                            xOutputGear.levelPowerOn.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(parWConfig.unitList.PowerOnLevel);
                        }
                        else {
                            xOutputGear.levelPowerOn.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(xWUnit.powerOnLevel);
                        }
                        xOutputGroup.Add(xOutputGear);
                    }
                }
            }
            //Capture Scenes in Room           
            foreach (SceneInRoom xWSir in parWConfig.SirList) {
                // Each scene-in-room maps units to levels. Units that have no gear in the helper
                // are skipped, which includes ballasts that are in no group. One Scene-class
                // device title per scene name is found or made, so gears sharing a scene name link
                // to the same title.
                foreach (KeyValuePair<Unit, SceneData> xPair in xWSir.levels) {
                    double xLevel = xPair.Value.level;
                    AppOutput_BLGear xGear = xCaptureHelper.GetGear(xPair.Key);
                    if (xGear != null) {
                        DaliCommunication.DeviceTitel xDeviceTitel = DeviceTitelContainer.GetMakeDeviceTitel(DaliCommunication.TypeDeviceTitelClass.Scene, xWSir.Name);
                        // MakeScene has to create the scene on the gear before GetScene can return
                        // it to receive the level.
                        xGear.MakeScene(xDeviceTitel);
                        AppScene xScene = xGear.GetScene(xDeviceTitel);
                        if (xScene != null) {
                            xScene.level.ValidWert = xLevel;
                        }
                    }
                }
            }
            // Gateways are collected before couplers so that each coupler can find its gateway
            // title. xTorverexGatewayList is created only on the first gateway, so it stays null
            // when there are none.
            foreach(Unit xWUnit in parWConfig.UnitList.Units) {
                if (xWUnit.IsGateway()) {
                    if (xTorverexGatewayList == null) {
                        xTorverexGatewayList = new TorverexGatewayList();
                    }
                    string xSerial = JalvonoImportHelper.ImportSerialNumber(xWUnit.serial);
                    // Units with the same serial and port reuse one TorverexGateway title. A new
                    // title is created and added to DeviceTitelContainer only the first time such
                    // a pair is seen.
                    DaliCommunication.DeviceTitel xDeviceTitel = xTorverexGatewayList.GetDeviceTitel(xSerial, (byte)xWUnit.Port);
                    if (xDeviceTitel == null) {
                        xDeviceTitel = new DaliCommunication.DeviceTitel(DaliCommunication.TypeDeviceTitelClass.TorverexGateway);
                        DeviceTitelContainer.AutoTitel(xDeviceTitel, xWUnit.Name, false, false);
                        xDeviceTitel.xGtin.ValidText = xWUnit.GTIN;
                        xDeviceTitel.xSerialNumber.ValidText = xSerial;
                        DeviceTitelContainer.Add(xDeviceTitel);
                    }
                    // AddItem records the port, address and device index of each gateway unit
                    // against the shared title. This is what GetDeviceTitel and GetDeviceIndex
                    // later look up for couplers.
                    xTorverexGatewayList.AddItem(xSerial, (byte)xWUnit.Port, (byte)xWUnit.Address, (byte)xWUnit.deviceIndex, xDeviceTitel);
                }
            }
            foreach (Unit xWUnit in parWConfig.UnitList.Units) {
                if (xWUnit.IsCoupler()) {
                    string xInputProg = null;
                    byte xDeviceType = 0;
                    // The title base comes from the device data provider by GTIN. A type's default
                    // title is used only when the provider returns null or empty.
                    string xTitel = DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("titelBase",
                        DaliCommunication.DeviceDataProviderItem.DeviceClass.Input, xWUnit.GTIN);
                    // Each supported coupler type selects an input program and a device type
                    // number: push buttons and switches get 1, PIR sensors 2, brightness sensors 3
                    // and encoders 4. Any other type leaves xInputProg null, so no input is
                    // created for it.
                    switch (xWUnit.type) {
                        case Professional.DataType.PushButton: {
                                xInputProg = "AppInput_CouplerButton";
                                if (string.IsNullOrEmpty(xTitel)) {
                                    xTitel = "TB";
                                }
                                xDeviceType = 1;
                                break;
                            }
                        case Professional.DataType.Switch: {
                                xInputProg = "AppInput_CouplerSwitch";
                                if (string.IsNullOrEmpty(xTitel)) {
                                    xTitel = "TB";
                                }
                                xDeviceType = 1;
                                break;
                            }
                        case Professional.DataType.PirSensor: {
                                xInputProg = "AppInput_CouplerPir";
                                if (string.IsNullOrEmpty(xTitel)) {
                                    xTitel = "Sensor";
                                }
                                xDeviceType = 2;
                                break;
                            }
                        case Professional.DataType.BrightnessSensor: {
                                xInputProg = "AppInput_CouplerLightSensor";
                                if (string.IsNullOrEmpty(xTitel)) {
                                    xTitel = "Sensor";
                                }
                                xDeviceType = 3;
                                break;
                            }
                        case Professional.DataType.Encoder: {
                                xInputProg = "AppInput_CouplerEncoder";
                                if (string.IsNullOrEmpty(xTitel)) {
                                    xTitel = "GT";
                                }
                                xDeviceType = 4;
                                break;
                            }
                    }
                    if (xInputProg != null) {
                        // GetMakeInput_Coupler returns the input for this port, address and
                        // channel, creating it when needed. It is registered in the helper so that
                        // conditions and actions can find it by unit.
                        AppInput xCouplerInput = GetMakeInput_Coupler(xInputProg, (byte)xWUnit.Port, (byte)xWUnit.Address, (byte)xWUnit.channel, xWUnit.Name);
                        if (xCouplerInput != null) {
                            xCaptureHelper.AddInput(xWUnit, xCouplerInput);
                            // Neu: Verweis auf ProNet-Device
                            DaliCommunication.DeviceTitel xProNetTitel = null;
                            // When a gateway item exists at the coupler's port and address, the
                            // coupler copies its GTIN, serial and device index from there.
                            // Otherwise it uses the unit's own GTIN, serial and device index.
                            if (xTorverexGatewayList != null) {
                                xProNetTitel = xTorverexGatewayList.GetDeviceTitel((byte)xWUnit.Port, (byte)xWUnit.Address);
                            }
                            DaliCommunication.DeviceTitel xCouplerTitel = xCouplerInput.GetElementByXmlName("DeviceTitel") as DaliCommunication.DeviceTitel;
                            if (xCouplerTitel != null) {
                                if (xProNetTitel == null) {
                                    xCouplerTitel.xGtin.ValidText = xWUnit.GTIN;
                                    xCouplerTitel.xSerialNumber.ValidText = JalvonoImportHelper.ImportSerialNumber(xWUnit.serial);
                                    xCouplerTitel.deviceIndex.ValidWert = (byte)xWUnit.deviceIndex;
                                }
                                else {
                                    xCouplerTitel.xGtin.ValidText = xProNetTitel.xGtin.Text;
                                    xCouplerTitel.xSerialNumber.ValidText = xProNetTitel.xSerialNumber.Text;
                                    xCouplerTitel.deviceIndex.ValidWert = xTorverexGatewayList.GetDeviceIndex((byte)xWUnit.Port, (byte)xWUnit.Address);
                                }
                                xCouplerTitel.channel.ValidWert = (byte)xWUnit.channel;
                                xCouplerTitel.deviceType.ValidWert = xDeviceType;
                                xCouplerTitel.randomAddress.ValidWert = JalvonoImportHelper.ImportRandomAddress(xWUnit.randomAddress);
                                // Without a gateway item, a TorverexGateway title with the
                                // coupler's GTIN and serial is found at index 0 or created, and
                                // then attached to the coupler title. Couplers that share that
                                // identity therefore share one title.
                                if (xProNetTitel == null) {
                                    DaliCommunication.DeviceTitel xDeviceTitel = DeviceTitelContainer.GetDevice(
                                        DaliCommunication.TypeDeviceTitelClass.TorverexGateway,
                                        xCouplerTitel.xGtin.Text, xCouplerTitel.xSerialNumber.Text, 0
                                        );
                                    if (xDeviceTitel == null) {
                                        xDeviceTitel = new DaliCommunication.DeviceTitel(DaliCommunication.TypeDeviceTitelClass.TorverexGateway);
                                        DeviceTitelContainer.AutoTitel(xDeviceTitel, xTitel, false, true);
                                        xDeviceTitel.xGtin.ValidText = xCouplerTitel.xGtin.Text;
                                        xDeviceTitel.xSerialNumber.ValidText = xCouplerTitel.xSerialNumber.Text;
                                        DeviceTitelContainer.Add(xDeviceTitel);
                                    }
                                    xCouplerTitel.Add(xDeviceTitel);
                                }
                                else {
                                    // With a gateway item, the gateway title is attached. A
                                    // further D4iDevice title is added only when the provider
                                    // returns a title base for the unit's GTIN under the fixed
                                    // GTIN passed here.
                                    xCouplerTitel.Add(xProNetTitel);
                                    // in case Dali2 sensor
                                    string xTitel2 = DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("titelBase",
                                                                                                                              DaliCommunication.DeviceDataProviderItem.DeviceClass.Input,
                                                                                                                              "4008321957085", xWUnit.GTIN);
                                    if (!string.IsNullOrEmpty(xTitel2)) {
                                        string xGTIN = xWUnit.GTIN;
                                        string xSerialNr = JalvonoImportHelper.ImportSerialNumber(xWUnit.serial);
                                        DaliCommunication.DeviceTitel xDeviceTitel = DeviceTitelContainer.GetDevice(
                                                                        DaliCommunication.TypeDeviceTitelClass.D4iDevice,
                                                                        xGTIN, xSerialNr, 0
                                                                        );
                                        // The D4iDevice title is keyed by the unit's own GTIN and
                                        // serial, so a second coupler with the same identity
                                        // reuses it.
                                        if (xDeviceTitel == null) {
                                            xDeviceTitel = new DaliCommunication.DeviceTitel(DaliCommunication.TypeDeviceTitelClass.D4iDevice);
                                            DeviceTitelContainer.AutoTitel(xDeviceTitel, xTitel2, false, true);
                                            xDeviceTitel.xGtin.ValidText = xGTIN;
                                            xDeviceTitel.xSerialNumber.ValidText = xSerialNr;
                                            // xTorverexGatewayList is non-null here, because
                                            // xProNetTitel can only be set from it.
                                            xDeviceTitel.deviceIndex.ValidWert = xTorverexGatewayList.GetDeviceIndex((byte)xWUnit.Port, (byte)xWUnit.Address);
                                            DeviceTitelContainer.Add(xDeviceTitel);
                                        }
                                        xCouplerTitel.Add(xDeviceTitel);
                                    }
                                }
                            }
                        }
                    }
                }
                // The timer test runs for every unit independently of the coupler test. It gets a
                // clock-event input from the input container and fills it from the unit.
                if (xWUnit.IsTimer()) {
                    AppInput_ClockEvent xInputTimerEvent = inputContainer.GetContainerElement("AppInput_ClockEvent", true, true) as AppInput_ClockEvent;
                    if (xInputTimerEvent != null) {
                        xInputTimerEvent.Titel.ValidText = xWUnit.Name;
                        xInputTimerEvent.weekMask.ValidWert = (byte)xWUnit.daysOfWeek;
                        // The start time is stored as minutes after midnight. For example, a start
                        // of 07:30 gives 7*60+30 = 450.
                        xInputTimerEvent.time.ValidWert = (ushort)(xWUnit.start.Hour * 60 + xWUnit.start.Minute);
                        xCaptureHelper.AddInput(xWUnit, xInputTimerEvent);
                    }
                }
            }
            foreach (Room xWRoom in parWConfig.RoomList) {
                // Only rooms that have both a non-empty condRoomLst and at least one condition
                // item get dividing-wall conditions.
                if (xWRoom.condRoomLst != null && xWRoom.condRoomLst.Count > 0 && xWRoom.roomCondition != null && xWRoom.roomCondition.CondItems != null && xWRoom.roomCondition.CondItems.Count > 0) {
                    // If an exception is thrown while a room's conditions are being built, the
                    // rest of that room is dropped and the loop moves on. visibleDivider is set
                    // only when a room completes.
                    try {
                        ViewBoxes.ViewBoxRegion xRegion = xCaptureHelper.GetZone(xWRoom);  // Region
                        if (xRegion == null) {
                            continue;
                        }
                        // W-Coupler
                        Common.ElementContainer xCouplerElements = new Common.ElementContainer();
                        // The input of the first condition coupler is looked up in the helper. If
                        // the container is still empty afterwards, the room gets no conditions.
                        xCouplerElements.Add(xCaptureHelper.GetInput(xWRoom.roomCondition.CondItems[0].Coupler));
                        if (xCouplerElements.Count == 0) {
                            continue;
                        }
                        // A second trigger is added only when there is a second condition item and
                        // it has a coupler. The element count then chooses between the
                        // single-switch and two-switch forms.
                        if (xWRoom.roomCondition.CondItems.Count > 1 && xWRoom.roomCondition.CondItems[1].Coupler != null) {
                            xCouplerElements.Add(xCaptureHelper.GetInput(xWRoom.roomCondition.CondItems[1].Coupler));
                        }
                        // With one trigger, two CaseDividingWall actions are made, one for the
                        // false switch state and one for the true state, and both are attached to
                        // the coupler input and the region.
                        if (xCouplerElements.Count == 1) { // only one trigger input
                            AppAction_CaseDividingWall xOtherCondition = MakeNewAction("AppAction_CaseDividingWall", null) as AppAction_CaseDividingWall;
                            xOtherCondition.switchState.ValidWert = false; // nicht-Zustand einstellen
                            xCouplerElements[0].Add(xOtherCondition); // Aktion der Eingabebox hinzufügen
                            xRegion.Add(xOtherCondition); // Aktion der Region hinzufügen
                            AppAction_CaseDividingWall xCondition = MakeNewAction("AppAction_CaseDividingWall", null) as AppAction_CaseDividingWall;
                            xCondition.switchState.ValidWert = true; // Zustand einstellen
                            xCouplerElements[0].Add(xCondition); // Aktion der Eingabebox hinzufügen
                            xRegion.Add(xCondition); // Aktion der Region hinzufügen
                            // Each conditioned room goes to the true-state action when its first
                            // coupler state is On, and to the false-state action otherwise.
                            // Because the title is overwritten each time, each action ends up
                            // titled after the last room assigned to it.
                            foreach (Room xWRoomItem in xWRoom.condRoomLst) {
                                if (xWRoomItem.roomCondition.CondItems[0].CouplerState == CouplerEvent.On) {
                                    xCondition.Titel.ValidText = xWRoomItem.Name;
                                    xCaptureHelper.AddCondition(xWRoomItem, xCondition); // Bedingung und Raum zuordnen
                                }
                                else {
                                    xOtherCondition.Titel.ValidText = xWRoomItem.Name;
                                    xCaptureHelper.AddCondition(xWRoomItem, xOtherCondition); // Bedingung und Raum zuordnen
                                }
                            }
                        }
                        else { // more than one trigger
                            foreach (Room xWRoomCond in xWRoom.condRoomLst) {
                                // The bitmask adds 1 when the first coupler must be On and 2 when
                                // the second must be On. For example, first Off and second On
                                // gives 2, and both On gives 3.
                                byte xBitMask = 0;
                                if (xWRoomCond.roomCondition.CondItems[0].CouplerState == CouplerEvent.On) {
                                    xBitMask += 1;
                                }
                                if (xWRoomCond.roomCondition.CondItems[1].CouplerState == CouplerEvent.On) {
                                    xBitMask += 2;
                                }
                                // The helper keeps one condition per bitmask for this room.
                                // Conditioned rooms with the same coupler states therefore share
                                // one action, and MakeCaseSwitchLogicWall is called only for the
                                // first of them.
                                AppAction_CaseSwitchLogicWall xCondition = xCaptureHelper.GetConditionByBitMask(xWRoom, xBitMask) as AppAction_CaseSwitchLogicWall;
                                if (xCondition == null) {
                                    xCondition = MakeCaseSwitchLogicWall(xBitMask, 2, xCouplerElements, xRegion);
                                }
                                xCondition.Titel.ValidText = xWRoomCond.Name;
                                xCaptureHelper.AddCondition(xWRoomCond, xCondition, xWRoom, xBitMask);
                            }
                        }
                        applicationOptions.visibleDivider.ValidWert = true;
                    }
                    catch {
                    }
                }
            }
            // Each action mapping is passed to all six capture methods in turn. This runs after
            // gears, inputs, zones and conditions are registered in the helper.
            foreach (ActionMapping xWActionMapping in parWConfig.AmList) {
                WCapture_AddActionPushButton(parWConfig, xCaptureHelper, xWActionMapping);
                WCapture_AddActionEncoder(parWConfig, xCaptureHelper, xWActionMapping);
                WCapture_AddActionSwitch(parWConfig, xCaptureHelper, xWActionMapping);
                WCapture_AddActionPir(parWConfig, xCaptureHelper, xWActionMapping);
                WCapture_AddActionRegulation(parWConfig, xCaptureHelper, xWActionMapping);
                WCapture_AddActionTimerEvent(parWConfig, xCaptureHelper, xWActionMapping);
            }
            // Ballasts that no group gave a gear are created here, with the same identity and
            // level rules as above. These gears are not added to any group or to the helper, so
            // the scene pass never saw them.
            foreach (Unit xWUnit in parWConfig.UnitList.Units) {
                if (xWUnit.IsBallast()) {
                    xOutputGearDummy = GetOutput_Gear((byte)xWUnit.Port, (byte)xWUnit.Address);
                    if (xOutputGearDummy == null) {
                        xOutputGearDummy = GetMakeOutput_Gear((byte)xWUnit.Port, (byte)xWUnit.Address, xWUnit.Name);
                        DaliCommunication.DeviceTitel xDeviceTitel = xOutputGearDummy.ConnectDeviceTitel;
                        if (xDeviceTitel != null) {
                            xDeviceTitel.xGtin.ValidText = xWUnit.GTIN;
                            xDeviceTitel.xSerialNumber.ValidText = JalvonoImportHelper.ImportSerialNumber(xWUnit.serial);
                            xDeviceTitel.randomAddress.ValidWert = JalvonoImportHelper.ImportRandomAddress(xWUnit.randomAddress);
                        }
                        xOutputGearDummy.levelMin.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(xWUnit.minLevel);
                        xOutputGearDummy.levelMax.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(xWUnit.maxLevel);
                        if (xWUnit.systemFailureLevelGlobal) {
                            xOutputGearDummy.levelSysFailure.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(parWConfig.unitList.SystemFailureLevel);
                        }
                        else {
                            xOutputGearDummy.levelSysFailure.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(xWUnit.systemFailureLevel);
                        }
                        if (xWUnit.powerOnLevelGlobal) {
                            xOutputGearDummy.levelPowerOn.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(parWConfig.unitList.PowerOnLevel);
                        }
                        else {
                            xOutputGearDummy.levelPowerOn.ValidWert = Common.DaliUtil.DimmkurveDaliToPercent(xWUnit.powerOnLevel);
                        }
                    }
                }
            }
            // Failures in the passes above do not change the result: the method returns true
            // whenever it returns.
            return true;
        }
        /// <summary>
        /// Builds at most one push-button action from the mapping's short, long and double press
        /// actions. A short press whose action runs long is treated as a sequence: it alone creates
        /// no action, and otherwise it fills the delayed steps. Long and double presses without an
        /// action are set to "nothing". The finished action is connected to all push-button
        /// couplers of the mapping.
        /// </summary>
        private void WCapture_AddActionPushButton(Configuration parWConfig, JalvonoCaptureHelper parWCaptureHelper, ActionMapping parWActionMapping) {
            // ShortAction into Select or Select+other
            bool xShortPressIsSequenz = false;
            SceneInRoom xWScene = null;
            ActionItem xActionItemShort = null;
            bool xPirEnabled = false;
            bool xPirDisabled = false;
            action xActionWShort = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.ShortPress, DataType.PushButton);
            action xActionWLong = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.LongPress, DataType.PushButton);
            action xActionWDouble = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.DoublePress, DataType.PushButton);
            if (xActionWShort != null) {
                // isLongTimeRunning on the short-press action marks a sequence. Such a short press
                // does not fill shortAction, but its delayed items can become steps 1 and 2.
                if (xActionWShort.isLongTimeRunning(CouplerEvent.ShortPress)) {
                    xShortPressIsSequenz = true;
                }
            }
            // An action is made when a long or double press exists, or when a short press exists
            // that is not a sequence. A mapping with only a sequence short press produces nothing.
            if (xActionWLong != null || xActionWDouble != null || (xActionWShort != null && !xShortPressIsSequenz)) {
                AppAction_Button_LightList xAction = MakeNewAction("AppAction_Button_LightList", null) as AppAction_Button_LightList;
                if (xAction != null) {
                    if (xActionWShort != null) {
                        // The leading undelayed items are scanned. PirEnable and PirDisable items
                        // are removed from the shared Items list instead of advancing i, and the
                        // scan stops at the first item with a delay. The sequence loop below
                        // therefore sees the shortened list.
                        for (int i = 0; i < xActionWShort.Items.Count; ) {
                            if (xActionWShort.Items[i].DelayBeforeAction > 0) {
                                break;
                            }
                            else if (xActionWShort.Items[i].ItemAction == action.ActionId.PirEnable) {
                                xPirEnabled = true;
                                xActionWShort.Items.RemoveAt(i);
                            }
                            else if (xActionWShort.Items[i].ItemAction == action.ActionId.PirDisable) {
                                xPirDisabled = true;
                                xActionWShort.Items.RemoveAt(i);
                            }
                            else {
                                i++;
                            }
                        }
                        // PIR is switched off on the action only when a PirDisable item was found
                        // and no PirEnable item was. When both are present, the PIR settings are
                        // left unchanged.
                        if (xPirDisabled && !xPirEnabled) {
                            xAction.pirTimerEnabled.ValidWert = false;
                            xAction.pirConnection.ValidText = "pir_Disabled";
                        }
                        if (xActionWShort.Items.Count > 0) {
                            // The first item left after the PIR items are removed becomes the
                            // short action, but only when it has no delay.
                            if (xActionWShort.Items[0].DelayBeforeAction == 0) {
                                xActionItemShort = xActionWShort.Items[0];
                            }
                        }
                    }
                    if (xActionItemShort != null) {
                        xAction.fadeTime.ValidText = WFadeTimeToString(xActionItemShort.FadeInTime);
                        // ItemAction chooses between on, off and toggle, and for on and toggle,
                        // ItemActionType chooses last level, fixed level, regulation or scene. For
                        // example, On with GotoLightLevel at level 80 gives "goToLevel" with level
                        // 80.
                        switch (xActionItemShort.ItemAction) {
                            case action.ActionId.On:
                                switch (xActionItemShort.ItemActionType) {
                                    case action.ActionId.GotoLastLevel:
                                        xAction.shortAction.ValidText = "goToLastLevel";
                                        break;
                                    case action.ActionId.GotoLightLevel:
                                        xAction.shortAction.ValidText = "goToLevel";
                                        xAction.level.ValidWert = xActionItemShort.LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        xAction.shortAction.ValidText = "startRegulation";
                                        break;
                                    case action.ActionId.GotoScene:
                                        xAction.shortAction.ValidText = "goToScene";

                                        // Only the first entry of SceneList is used. It resolves
                                        // to a Scene device title found or made by name, which is
                                        // the same title the scene pass created for gears.
                                        xWScene = xActionItemShort.SceneList[0];
                                        if (xWScene != null) {
                                            DaliCommunication.DeviceTitel xSceneInRoom = DeviceTitelContainer.GetMakeDeviceTitel(DaliCommunication.TypeDeviceTitelClass.Scene, xWScene.Name);
                                            if (xSceneInRoom != null) {
                                                xAction.scene.ValidLinkElement = xSceneInRoom;
                                            }
                                        }
                                        break;
                                    case action.ActionId.SceneStepping:
                                        xAction.shortAction.ValidText = "NextScene";
                                        int xSceneCount = 0;
                                        // Scenes are read in order until the first null entry.
                                        // They fill scene_1 to scene_5, and sceneCount follows the
                                        // highest slot filled. For example, three scenes give
                                        // "count_3", while a single scene leaves sceneCount
                                        // unchanged.
                                        for (; ; ) {
                                            xWScene = xActionItemShort.SceneList[xSceneCount];
                                            if (xWScene == null) {
                                                break;
                                            }
                                            xSceneCount++;
                                            DaliCommunication.DeviceTitel xSceneInRoom = DeviceTitelContainer.GetMakeDeviceTitel(DaliCommunication.TypeDeviceTitelClass.Scene, xWScene.Name);
                                            if (xSceneInRoom != null) {
                                                switch (xSceneCount) {
                                                    case 1: {
                                                        xAction.scene_1.ValidLinkElement = xSceneInRoom;
                                                        break;
                                                    }
                                                    case 2: {
                                                        xAction.scene_2.ValidLinkElement = xSceneInRoom;
                                                        xAction.sceneCount.ValidText = "count_2";
                                                        break;
                                                    }
                                                    case 3: {
                                                        xAction.scene_3.ValidLinkElement = xSceneInRoom;
                                                        xAction.sceneCount.ValidText = "count_3";
                                                        break;
                                                    }
                                                    case 4: {
                                                        xAction.scene_4.ValidLinkElement = xSceneInRoom;
                                                        xAction.sceneCount.ValidText = "count_4";
                                                        break;
                                                    }
                                                    case 5: {
                                                        xAction.scene_5.ValidLinkElement = xSceneInRoom;
                                                        xAction.sceneCount.ValidText = "count_5";
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                                break;
                            case action.ActionId.Off:
                                xAction.shortAction.ValidText = "off";
                                break;
                            case action.ActionId.Toggle:
                                switch (xActionItemShort.ItemActionType) {
                                    case action.ActionId.GotoLastLevel:
                                        xAction.shortAction.ValidText = "toggleLastLevel";
                                        break;
                                    case action.ActionId.GotoLightLevel:
                                        xAction.shortAction.ValidText = "toggleLevel";
                                        xAction.level.ValidWert = xActionItemShort.LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        xAction.shortAction.ValidText = "toggleRegulation";
                                        break;
                                    case action.ActionId.GotoScene:
                                        xAction.shortAction.ValidText = "toggleScene";
                                        xWScene = xActionItemShort.SceneList[0];
                                        if (xWScene != null) {
                                            DaliCommunication.DeviceTitel xSceneInRoom = DeviceTitelContainer.GetMakeDeviceTitel(DaliCommunication.TypeDeviceTitelClass.Scene, xWScene.Name);
                                            if (xSceneInRoom != null) {
                                                xAction.scene.ValidLinkElement = xSceneInRoom;
                                            }
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                    if (xActionWLong != null) {
                        // Only the first long-press item is read. Both DimmDownStep variants, and
                        // any ID not listed, leave longAction as it is.
                        switch (xActionWLong.Items[0].ItemAction) {
                            case action.ActionId.DimmDownStep:
                            case action.ActionId.DimmDownStepSingle:
                                break;
                            case action.ActionId.DimmUpDown:
                                xAction.longAction.ValidText = "dimming";
                                break;
                            case action.ActionId.DimmDown:
                                xAction.longAction.ValidText = "dimmingDown";
                                break;
                            case action.ActionId.DimmUp:
                                xAction.longAction.ValidText = "dimmingUp";
                                break;
                            case action.ActionId.StoreScene:
                                xAction.longAction.ValidText = "storeScene";
                                break;
                        }
                    }
                    else {
                        xAction.longAction.ValidText = "nothing";
                    }
                    if (xActionWDouble != null) {
                        // Only the first double-press item is read. On sets "goToScene" only when
                        // its type is GotoScene, and then links the first scene.
                        switch (xActionWDouble.Items[0].ItemAction) {
                            case action.ActionId.On:
                                if (xActionWDouble.Items[0].ItemActionType == action.ActionId.GotoScene) {
                                    xAction.doubleAction.ValidText = "goToScene";
                                    xWScene = xActionWDouble.Items[0].SceneList[0];
                                    if (xWScene != null) {
                                        DaliCommunication.DeviceTitel xSceneInRoom = DeviceTitelContainer.GetMakeDeviceTitel(DaliCommunication.TypeDeviceTitelClass.Scene, xWScene.Name);
                                        if (xSceneInRoom != null) {
                                            xAction.sceneDoubleAction.ValidLinkElement = xSceneInRoom;
                                        }
                                    }
                                }
                                break;
                            case action.ActionId.StoreScene:
                                xAction.doubleAction.ValidText = "storeScene";
                                break;
                        }
                    }
                    else {
                        xAction.doubleAction.ValidText = "nothing";
                    }
                    // Items after the first, and a first item that has a delay, are candidates for
                    // steps 1 and 2. Only Off, and On with GotoLightLevel, fill a step. The delay
                    // of a skipped item adds to the next step that gets filled, and a third filled
                    // step ends the loop.
                    if (xShortPressIsSequenz) {
                        int xActionStepCount = 0;
                        bool xBreakLine = false;
                        int xTimeDelayActionStep = 0;
                        for (int i = 0; i < xActionWShort.Items.Count; i++) {
                            if (xActionWShort.Items[i].DelayBeforeAction > 0 || i > 0) {
                                bool xActionStepSet = false;
                                // DelayBeforeAction is divided by 1000 with integer division, so
                                // 2500 adds 2 to the step delay and 800 adds nothing.
                                xTimeDelayActionStep += xActionWShort.Items[i].DelayBeforeAction / 1000;
                                switch (xActionStepCount) {
                                    case 0: {
                                            switch (xActionWShort.Items[i].ItemAction) {
                                                case action.ActionId.Off: {
                                                        xAction.actionStep1.ValidText = "off";
                                                        xActionStepSet = true;
                                                        break;
                                                    }
                                                case action.ActionId.On: {
                                                        if (xActionWShort.Items[i].ItemActionType == action.ActionId.GotoLightLevel) {
                                                            xAction.actionStep1.ValidText = "goToLevel";
                                                            xAction.levelStep1.ValidWert = xActionWShort.Items[i].LightLevel;
                                                            xActionStepSet = true;
                                                        }
                                                        break;
                                                    }
                                            }
                                            if (xActionStepSet) {
                                                // delayedAction records how many steps are set. The
                                                // delay total is reset so that each later step
                                                // counts only the delays since the previous step.
                                                xAction.delayedAction.ValidText = "count_1";
                                                xAction.timeDelayStep1.Wert = (uint)xTimeDelayActionStep;
                                                xAction.fadeTimeStep1.Text = WFadeTimeToString(xActionWShort.Items[i].FadeInTime);
                                                xTimeDelayActionStep = 0;
                                                xActionStepCount++;
                                            }
                                            break;
                                        }
                                    case 1: {
                                            switch (xActionWShort.Items[i].ItemAction) {
                                                case action.ActionId.Off: {
                                                        xAction.actionStep2.ValidText = "off";
                                                        xActionStepSet = true;
                                                        break;
                                                    }
                                                case action.ActionId.On: {
                                                        if (xActionWShort.Items[i].ItemActionType == action.ActionId.GotoLightLevel) {
                                                            xAction.actionStep2.ValidText = "goToLevel";
                                                            xAction.levelStep2.ValidWert = xActionWShort.Items[i].LightLevel;
                                                            xActionStepSet = true;
                                                        }
                                                        break;
                                                    }
                                            }
                                            if (xActionStepSet) {
                                                xAction.delayedAction.ValidText = "count_2";
                                                xAction.timeDelayStep2.Wert = (uint)xTimeDelayActionStep;
                                                xAction.fadeTimeStep2.Text = WFadeTimeToString(xActionWShort.Items[i].FadeInTime);
                                                xTimeDelayActionStep = 0;
                                                xActionStepCount++;
                                            }
                                            break;
                                        }
                                    default:
                                        xBreakLine = true;
                                        break;
                                }
                                if (xBreakLine) {
                                    break;
                                }
                            }
                        }
                    }
                    // Every push-button coupler of the mapping gets the same action, which
                    // WCapture_ConnectAction links using the helper.
                    List<Unit> xWCoupers = parWActionMapping.GetCouplers(parWConfig, DataType.PushButton);
                    WCapture_ConnectAction(parWCaptureHelper, parWActionMapping, xAction, xAction, xWCoupers);
                }
            }
        }
        /// <summary>
        /// Returns true as soon as any short-press entry of the mapping uses an action that
        /// isLongTimeRunning reports as long-running for ShortPress, and false otherwise, including
        /// for a mapping with no actions.
        /// </summary>
        private bool WCapture_ShortPressIsSequence(ActionMapping parWActionMapping) {
            foreach (UnitInRoomAction xWUnitInRoomAction in parWActionMapping.Actions) {
                if (xWUnitInRoomAction.coupEvent == CouplerEvent.ShortPress) {
                    if (xWUnitInRoomAction.usedAction.isLongTimeRunning(CouplerEvent.ShortPress)) {
                        return true;
                    }
                }
            }
            return false;
        }
        private bool WCapture_ExistLongOrDouble(ActionMapping parWActionMapping) {
            return false;
        }
    }
}
