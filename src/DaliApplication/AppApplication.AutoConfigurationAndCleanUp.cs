/*
 * Builds a DALI unit's gear and input channels from stored device titles and emits Bralatix script
 * text for automatic configuration. It also copies captured scene levels back into the application
 * model and runs a set of repair passes over the element tree. The init generator emits one
 * "Start( AutoConfig_<port> )" line per port. Each of those names must match an event list created
 * by GenerateAutoConfigurationAddEventList in the same bralatixData, so both generators must run
 * against the same unit and port count. The repair passes share daliUnit, DeviceTitelContainer,
 * outputContainer, inputContainer and actionContainer. Each pass logs every change to the file
 * logbook through ProtocolCenter and returns how many changes it made.
 */
using Common;
using DaliCommunication;
using DaliControlGear;
using DaliInputDevice;
using Bralatix;
using System;
using System.Linq;
using System.Text;

namespace DaliApplication
{
    /// <summary>
    /// Klasse: AppApplication gist den Wurzelement einer Spanppliktion
    /// wieder
    /// </summary>
    public partial class AppApplication : ElementDataItems
    {
        #region Auto Configuration 

        /// <summary>
        /// Connects the given unit, then visits every device title. ControlGear and InputChannel
        /// titles are marked existing, the matching gear or input device and channel is found or
        /// created in the unit, and the title is attached to it. Titles of other classes are left
        /// untouched. A null unit does nothing at all, not even the connect.
        /// </summary>
        public void ConnectDaliUnitForAutoConfiguration(DaliUnit_BaseExtended parDaliUnit)
        {
            if( parDaliUnit != null )
            {
                //Es gibt aktuell nur einen DaliUnit
                ConnectDaliUnit ( parDaliUnit);

                // Declared once outside the loop because both switch cases fill it from the
                // current title's port.
                byte port;
                for (int i = 0; i < DeviceTitelContainer.Count; i++)
                {
                    // Entries that are not DeviceTitel are skipped, so the container may hold
                    // other element types.
                    DeviceTitel deviceTitel = DeviceTitelContainer.GetElement(i) as DeviceTitel;
                    if (deviceTitel != null)
                    {
                        switch (deviceTitel.deviceTitelClass)
                        {
                            case TypeDeviceTitelClass.ControlGear:

                                // Marked existing before the gear lookup, so the flag is set even
                                // if the gear was only just created.
                                deviceTitel.SetExisting(true);
                                port = deviceTitel.port.Wert;

                                // The gear is looked up or made on the title's port with a fixed
                                // second argument of 255. Unlike the input case below, the title's
                                // short address is not passed.
                                ControlGear cg = parDaliUnit.controlGearContainer.GetMakeControlGear(port, 255);
                                cg.Add( deviceTitel);
                                break;

                            case TypeDeviceTitelClass.InputChannel:  
                                // Input channel titles take both port and short address from the
                                // title, because the device is addressed by both.
                                deviceTitel.SetExisting(true);
                                port = deviceTitel.port.Wert;

                                byte shortAddress = deviceTitel.shortAddress.Wert;

                                // The result is discarded. The call only makes sure the device at
                                // this port and short address exists before its channel 1 is
                                // requested on the next line.
                                parDaliUnit.inputDeviceContainer.GetMakeDevice( port, shortAddress );

                                // Only channel 1 is ever created or used here, whatever the
                                // device's channel count.
                                InputChannel channel = parDaliUnit.inputDeviceContainer.GetMakeInputDeviceChannel(port, shortAddress, 1);
                                channel.Add(deviceTitel);

                                // The title's device type selects the channel's configuration
                                // feature value; unknown types leave the existing value unchanged.
                                // For example, a title of type 0x01 sets 0x09, and types 0x02 and
                                // 0x03 both set 0xFF.
                                switch( deviceTitel.deviceType.Wert )
                                {
                                    case 0x01: //push button
                                        channel.configurationFeature.ValidWert = 0x09;
                                        break;

                                    case 0x02: //switch
                                        channel.configurationFeature.ValidWert = 0xFF;
                                        break;

                                    case 0x03: //sensor
                                        channel.configurationFeature.ValidWert = 0xFF;
                                        break;

                                    default:
                                        break;

                                }


                                break;
                        }
                    }
                }
            }
        }

        public bool GenerateAutoConfigurationAddInitBralatix_Function( BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // With no unit the port count is 0, so every port loop below would run zero times.
            byte portSize = DaliUnit != null ? DaliUnit.PortSize : (byte)0;

            // Without a unit nothing is emitted, yet the method still reports success.
            if (DaliUnit != null )
            {
                //für jeden Port einmal.
                bralatixData.AddBralatixSourceLine(0, "");
                // Five lines are emitted per port at the current indentation. For example, a unit
                // with PortSize 2 yields ten lines, five for port 0 and five for port 1.
                for( byte port = 0; port < portSize; port++)
                {
                    // This Bralatix constant form of the port is what the generated send calls
                    // expect, as opposed to the plain PortToString form used for names further
                    // down.
                    String portText = AppUtil.PortToBralatixConst( port );
                    bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( " + portText + ", 4 )");
                    bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + portText + ", 0xA3, 0x01 , 4 )   //1 -> DTR");
                    bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + portText + ", 0xFF, 0x2E , 1 )   //set fade time");
                    bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + portText + ", 0xFF, 0x2E , 1 )   //set fade time");
                    bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + portText + ", 0xFE, 0xFE , 1 )   //set level = 254");
                }

                //letzten Lichtwert setzen
                bralatixData.AddBralatixSourceLine(tab,"");
                bralatixData.AddBralatixSourceLine(tab, "//letzten Lichtwert setzen" );
                // Byte 0 of $local_update is set once for all ports. In each port's pair of lines,
                // ReadPowerOffLevel fills byte 1 and Send2Byte then sends both bytes of the array.
                bralatixData.AddBralatixSourceLine(tab, "$local_update[0] = 0xFE    //Broadcast" );
                for (byte port = 0; port < portSize; port++)
                {
                    String portText = AppUtil.PortToBralatixConst(port);
                    bralatixData.AddBralatixSourceLine(tab, "ReadPowerOffLevel( $local_update[1], " + portText + ", 0 )" );
                    bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + portText + ", $local_update[], 2 )" );

                }

                //alle Ballest einmalig konfigurieren
                bralatixData.AddBralatixSourceLine(tab,"");
                // Ballast lists are only visited when the container exists. The first list that
                // fails makes the whole method return false, and lines already added to
                // bralatixData stay there.
                if (ballastListContainer.container != null)
                    for (int i = 0; i < ballastListContainer.Count; i++)
                    { 
                        AppBallastList bl = ballastListContainer.GetElement(i) as AppBallastList;
                        if (bl != null)
                        {
                            // tab is passed by reference, so a ballast list can change the
                            // indentation used for every line emitted after it, including the
                            // Start lines below.
                            if (bl.GenerateAddInitBralatix_Function(bralatixData, ref tab, error) == false)
                                return false;
                        }
                    }

                //EventListen starten.
                bralatixData.AddBralatixSourceLine(0, "");
                // The name has to match the one given to AddBralatixSourceEventListe in
                // GenerateAutoConfigurationAddEventList.
                for (byte port = 0; port < DaliUnit.PortSize; port++)
                {
                    // Example: for port 0 this yields "Start( AutoConfig_" followed by
                    // DaliHelper's text for port 0, exactly the name the event list generator
                    // registers for that port.
                    String name = "AutoConfig_" + Common.DaliHelper.PortToString(port);
                    bralatixData.AddBralatixSourceLine(tab, "Start( " + name + " )");
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the per-port global array name. The event list generator writes it into the
        /// emitted assignments and passes it to AutoCouplerConfig.
        /// </summary>
        public String AutoConfigurationGetArrayName(byte parPort)
        {
            return "$global_AutoCouplerData_" + Common.DaliHelper.PortToString(parPort);
        }

        /// <summary>
        /// For each port, opens an event list named AutoConfig_&lt;port&gt; and fills array slots
        /// 10 to 13 with the configuration ids of channel 1 at short addresses 0, 5, 10 and 15. It
        /// then zeroes slot 19 and query buffer slot 18, emits the AutoCouplerConfig call and
        /// closes the list. Indentation is fixed at 2 rather than taken from a caller. The method
        /// returns true in every case, including when there is no unit.
        /// </summary>
        public bool GenerateAutoConfigurationAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            // The body lines of every list are indented by this fixed value; the list headers and
            // blank separators are written at 0.
            byte tab = 2;

            if (DaliUnit != null)
            {

                for (byte port = 0; port < DaliUnit.PortSize; port++)
                {

                    // Two blank lines separate consecutive port lists in the generated text.
                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "");
                    
                    // The list name must match the one started in
                    // GenerateAutoConfigurationAddInitBralatix_Function, or the start line refers to a
                    // list that does not exist.
                    bralatixData.AddBralatixSourceEventListe("AutoConfig_" + Common.DaliHelper.PortToString(port), "Auto Config Port " + Common.DaliHelper.PortToString(port)); 


                    // Each port gets its own array and query buffer, so lists for different ports
                    // do not share script variables.
                    String arName = AutoConfigurationGetArrayName(port);
                    String qbName = "$local_queryBuffer_" + Common.DaliHelper.PortToString(port);

                    InputDeviceChannelConfig idcc;

                    idcc = bralatixData.inputDeviceChannelConfigContainer.GetInputDeviceChannel(port, 0, 1);
                    if (idcc != null && idcc.configurationId.Wert != 0)
                        bralatixData.AddBralatixSourceLine(tab, arName + "[10]  = " + idcc.configurationId.Wert.ToString() + "    //Button Index 0");
                    else
                        bralatixData.AddBralatixSourceLine(tab, arName + "[10]  = 9    //Button Index 0"); //push button default

                    // Short address 5 maps to slot 11, 10 to slot 12 and 15 to slot 13. Slot index
                    // is 10 plus short address divided by 5.
                    idcc = bralatixData.inputDeviceChannelConfigContainer.GetInputDeviceChannel(port, 5, 1);
                    if (idcc != null && idcc.configurationId.Wert != 0)
                        bralatixData.AddBralatixSourceLine(tab, arName + "[11]  = " + idcc.configurationId.Wert.ToString() + "    //Button Index 1");
                    else
                        bralatixData.AddBralatixSourceLine(tab, arName + "[11]  = 9    //Button Index 0"); //push button default

                    idcc = bralatixData.inputDeviceChannelConfigContainer.GetInputDeviceChannel(port, 10, 1);
                    if (idcc != null && idcc.configurationId.Wert != 0)
                        bralatixData.AddBralatixSourceLine(tab, arName + "[12]  = " + idcc.configurationId.Wert.ToString() + "    //Button Index 2");
                    else
                        bralatixData.AddBralatixSourceLine(tab, arName + "[12]  = 9    //Button Index 0"); //push button default

                    idcc = bralatixData.inputDeviceChannelConfigContainer.GetInputDeviceChannel(port, 15, 1);
                    if (idcc != null && idcc.configurationId.Wert != 0)
                        bralatixData.AddBralatixSourceLine(tab, arName + "[13]  = " + idcc.configurationId.Wert.ToString() + "    //Button Index 3");
                    else
                        bralatixData.AddBralatixSourceLine(tab, arName + "[13]  = 9    //Button Index 0"); //push button default


                    // Slot 19 of the array is cleared before the AutoCouplerConfig call on each
                    // run of the list.
                    bralatixData.AddBralatixSourceLine(tab, arName + "[19]  = 0");

                    // Slot 18 of the query buffer is cleared in the same way before the call.
                    bralatixData.AddBralatixSourceLine(tab, qbName + "[18]  = 0");
                    // The port is written as its plain decimal number here, not as the Bralatix
                    // constant or the PortToString form.
                    bralatixData.AddBralatixSourceLine(tab, "AutoCouplerConfig( " + arName + "[], " + qbName + "[], " + port.ToString() + " )");
                    // The single-argument overload closes the event list opened by
                    // AddBralatixSourceEventListe above.
                    bralatixData.AddBralatixSourceLine("EndList");

                }
            }

            return true;
        }

        #endregion

        #region Configuration Capture Update (Read from DALI-2 Interface)


        /// <summary>
        /// Copies scene levels read from a DALI interface into the scenes of usable gear outputs.
        /// Three conditions must hold first: a generated configuration exists, a capture was
        /// supplied, and both carry the same guid. Each failed check adds an error and returns
        /// false before any scene is changed.
        /// </summary>
        public bool UpdateToConfigurationCapture( ConfigurationCapture configurationCapture, ErrorContainer error)
        {
            // A missing bralatixData or an invalid guid means no generated configuration is
            // available to compare against.
            if (bralatixData == null || bralatixData.guid.Valid == false)
            {
                error.AddError("Keine erzeugte Konfiguration vorhanden.");
                //keine ausgegebene Konfiguration mehr intern vorhanden
                return false;
            }

            if (configurationCapture == null)
            {
                error.AddError("Keine eingelesenen Daten.");
                return false;
            }

            // Comparison ignores case, so guid texts that differ only in letter case still match.
            if (String.Compare(bralatixData.guid.Text, configurationCapture.guid.Text, true) != 0)
            {
                error.AddError("Konfiguration passt nicht zu den eingelesenen Daten.");
                return false;
            }

            // Only AppOutput_BLGear outputs that pass CheckUsable are updated; every other output
            // is skipped.
            for (int i = 0; i < outputContainer.Count; i++)
            {
                AppOutput_BLGear gear = outputContainer[i] as AppOutput_BLGear;
                if (gear != null && gear.CheckUsable())
                {
                    for (int s = 0; s < gear.Count; s++)
                    {
                        AppScene scene = gear[s] as AppScene;
                        // Only scenes flagged as used and with a valid scene number take part.
                        if (scene != null && scene.used.Wert)
                        {
                            if (scene.sceneNumber.Valid)
                            {
                                // Numbers 0 to 15 index the captured scene array. Number 16 and
                                // above are skipped.
                                if (scene.sceneNumber.Wert < 16)
                                {
                                    // The gear is looked up by the output's port and short
                                    // address. If the capture has no such gear, or that scene slot
                                    // is not valid, the scene keeps its current level.
                                    ControlGearConfig102 cgc = configurationCapture.controlGearConfigContainer.GetGear(gear.Port, gear.ShortAddress);
                                    if (cgc != null && cgc.scenes[scene.sceneNumber.Wert].Valid)
                                    {
                                        // The captured DALI level is converted to a percentage on
                                        // the dimming curve and stored as a valid value on the
                                        // scene.
                                        Double ges = DaliUtil.DimmkurveDaliToPercent(cgc.scenes[scene.sceneNumber.Wert].Wert);
                                        scene.level.ValidWert = ges;
                                    }

                                }
                                else
                                {
                                    //Scene 16 (goto Power-up Level) kann nicht gelesen werden.
                                }
                            }
                        }
                    }

                }
            }

            // Success does not mean any scene changed; it only means the three checks passed.
            return true;
        }
        #endregion

        #region Cleanup von Konfigurationen

        /// <summary>
        /// Looks one level into each top-level AppInput and removes every child that is itself an
        /// AppInput. Each removal is logged and counted. Deeper nesting under those children is not
        /// visited.
        /// </summary>
        private int CleanUpInput()
        {
            int result = 0;
            for (int i = 0; i < inputContainer.Count; i++)
            {
                AppInput appInput = inputContainer.GetElement(i) as AppInput;
                if (appInput != null)
                {
                    // The index walks from the end toward 0 so that deleting a child does not
                    // shift children that are still to be visited.
                    for (int j = appInput.Count; j >= 0; j--)
                    {
                        AppInput nestedInput = appInput.GetElement(j) as AppInput;

                        if (nestedInput != null)
                        {
                            // The message is built before Delete, while both elements are still
                            // linked.
                            string strMessage = "Remove Input: " + nestedInput.TitelFull.Text + " from Input: " + appInput.TitelFull.Text;
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);
                            result++;
                            appInput.Delete(nestedInput);
                        }
                    }
                }
            }
            return result;
        }

        //Prüft den InputContainer auf beschädigte DeviceTitel Strucktur und löscht den Input-Baum
        private int CleanUpInputChannel()
        {
            // Runs two passes over the unit's input channels. The first pass unlinks device titles
            // whose serial number, GTIN or device index no longer match the device memory bank,
            // and also unlinks mismatched sub-channel titles. The second pass links channels that
            // have no title to the title found from the device's stored GTIN, serial number and
            // device index. The result counts both removals and new links.
            int result = 0;

            // Both passes work on this local reference to the current unit.
            DaliUnit_BaseExtended ramDaliUnit = daliUnit;
            if (ramDaliUnit != null)
            {
                // Collects sub-channel titles unlinked in the first pass, so they can be destroyed
                // afterwards if nothing else holds them.
                ElementContainer repearCoupler = new ElementContainer();


                for (int i = 0; i < ramDaliUnit.inputChannelContainer.Count; i++)
                {
                    InputChannel inputChannel = ramDaliUnit.inputChannelContainer.GetElement(i) as InputChannel;
                    if (inputChannel != null)
                    {
                        // Walks from the end so deleting a title does not skip the next one.
                        for (int j = inputChannel.Count - 1; j >= 0; j--)
                        {
                            DeviceTitel deviceTitelCoupler = inputChannel.GetElement(j) as DeviceTitel;
                            if (deviceTitelCoupler != null)
                            {
                                // The device index check is enabled only for the title directly
                                // under the channel, and only applies when that title is of class
                                // InputChannel.
                                if (CleanUpCoupler_CheckDeviceTitel(deviceTitelCoupler, inputChannel.inputDevice, true) == false)
                                {
                                    
                                    String strMessage = "Repear Input: " + inputChannel.TitelFull.Text + ", disconnect from serial number " + deviceTitelCoupler.xSerialNumber.Text + " (" + deviceTitelCoupler.TitelFull.Text + ")";
                                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                    // Only the link from the channel is removed; the title object
                                    // itself stays alive.
                                    inputChannel.Delete(deviceTitelCoupler);

                                    AppInput deviceCoupler = deviceTitelCoupler.AppInput;
                                    // Sending "toString" to the AppInput using the title asks its
                                    // views to refresh the displayed text.
                                    if (deviceCoupler != null)
                                        deviceCoupler.SendChangeMessage("toString");

                                    result++;
                                }
                                else
                                { 

                                    //prüfe SubCoupler
                                    for (int l = deviceTitelCoupler.Count - 1; l >= 0; l--)
                                    {
                                        DeviceTitel deviceTitelSubChannel = deviceTitelCoupler.GetElement(l) as DeviceTitel;
                                        // Sub-channel titles of class InputSubCoupler are left
                                        // alone; all other children are checked by serial number
                                        // and GTIN only.
                                        if (deviceTitelSubChannel != null && deviceTitelSubChannel.deviceTitelClass != TypeDeviceTitelClass.InputSubCoupler )
                                        {
                                            if (CleanUpCoupler_CheckDeviceTitel(deviceTitelSubChannel, inputChannel.inputDevice, false) == false)
                                            {
                                                String strMessage = "Repear Input: " + inputChannel.TitelFull.Text + ", disconnect from coupler: " + deviceTitelSubChannel.Titel.Text + "(GTIN: " + deviceTitelSubChannel.xGtin.Text + ")";
                                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                                // The title is recorded before being unlinked, so
                                                // the cleanup loop below can still reach it.
                                                repearCoupler.Add(deviceTitelSubChannel);
                                                deviceTitelCoupler.Delete( deviceTitelSubChannel );

                                                AppInput deviceCoupler = deviceTitelSubChannel.AppInput;
                                                if (deviceCoupler != null)
                                                    deviceCoupler.SendChangeMessage("toString");                                              

                                                result++;
                                            
                                            }
                                        }
                                    }


                                }
                            }
                        }
                    }
                }

                // A recorded title is destroyed only when it has no children and at most one user.
                // For example, a title still used by two elements survives, and one with a child
                // element is kept.
                for (int i = 0; i < repearCoupler.Count; i++)
                {
                    Element elem = repearCoupler[i];
                    if (elem.Count == 0 && elem.UserCount <= 1)
                    {
                        String strMessage = "Entfernen: " + elem.Titel.Text;
                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                        elem.Destroy();
                    }
                }

            }

            //InputChannels sind im Ram, füge nötige DeviceTitel ein
            if (ramDaliUnit != null)
            {
                // Second pass: channels without a title are relinked from the data read from the
                // device's memory bank.
                for (int i = 0; i < ramDaliUnit.inputChannelContainer.Count; i++)
                {
                    InputChannel inputChannel = ramDaliUnit.inputChannelContainer.GetElement(i) as InputChannel;

                    if (inputChannel != null && inputChannel.DeviceTitel == null)
                    {
                        StringObject gtin = inputChannel.inputDevice.memoryBank.GetDataItemStringObject(new DataItemDiscriptor("gtin"));
                        StringObject serialNumber = inputChannel.inputDevice.memoryBank.GetDataItemStringObject(new DataItemDiscriptor("serialNumber"));
                        StringObject deviceIndex = inputChannel.inputDevice.memoryBank.GetDataItemStringObject(new DataItemDiscriptor("deviceIndex"));

                        // Defaults to 0 when no valid device index is stored, though such a
                        // channel is then skipped by the next check anyway.
                        Byte deviceIndexByte = 0;
                        if (deviceIndex != null && deviceIndex.IsValid)
                            deviceIndexByte = StringUtil.StringToByte(deviceIndex.text);

                        // All three memory bank values must exist and be valid; otherwise the
                        // channel stays without a title.
                        if (gtin != null && serialNumber != null && deviceIndex != null
                            && gtin.IsValid && serialNumber.IsValid && deviceIndex.IsValid)
                        {
                            // The lookup matches class InputChannel, GTIN, serial number, device
                            // index and the channel number. If no title matches, nothing is
                            // linked.
                            DeviceTitel deviceTitel = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.InputChannel, gtin.Text, serialNumber.Text, deviceIndexByte, inputChannel.channel.Wert, 0);
                            if (deviceTitel != null)
                            {
                                inputChannel.Add(deviceTitel);

                                String strMessage = "Connect Input to Title " + inputChannel.TitelFull.Text;
                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                // alle Views updaten
                                AppInput deviceCoupler = deviceTitel.AppInput;
                                if (deviceCoupler != null)
                                    deviceCoupler.SendChangeMessage("toString");

                                // Each newly linked channel adds one to the same result as the
                                // removals of the first pass.
                                result++;

                            }
                        }
                    }
                }


            }

            return result;

        }



 

        /// <summary>
        /// Checks each title linked under an input device, skipping InputSubCoupler titles. Titles
        /// that no longer match the device's serial number or GTIN are unlinked. Titles that match
        /// but are not of class InputCoupler are unlinked as well. For a matching InputCoupler
        /// title, the titles that use it are checked in turn and unlinked from it when they
        /// mismatch or are not InputChannel titles.
        /// </summary>
        private int CleanUpInputDevice()
        {
            int result = 0;

            DaliUnit_BaseExtended ramDaliUnit = daliUnit;
            if (ramDaliUnit != null)
            {
 
                for (int i = 0; i < ramDaliUnit.inputDeviceContainer.Count; i++)
                {
                    InputDevice inputDevice = ramDaliUnit.inputDeviceContainer.GetElement(i) as InputDevice;
                    if (inputDevice != null)
                    {
                        // Walks from the end so that deletions do not skip entries.
                        for (int j = inputDevice.Count - 1; j >= 0; j--)
                        {
                            DeviceTitel deviceTitelCoupler = inputDevice.GetElement(j) as DeviceTitel;
                            if (deviceTitelCoupler != null && deviceTitelCoupler.deviceTitelClass != TypeDeviceTitelClass.InputSubCoupler )
                            {
                                // The device index is not compared here, only serial number and
                                // GTIN.
                                if (CleanUpCoupler_CheckDeviceTitel(deviceTitelCoupler, inputDevice, false) == false)
                                {

                                    String strMessage = "Repear InputDevice: " + inputDevice.TitelFull.Text + ", disconnect from serial number " + deviceTitelCoupler.xSerialNumber.Text + " (" + deviceTitelCoupler.TitelFull.Text + ")";
                                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                    inputDevice.Delete(deviceTitelCoupler);

                                    result++;
                                }
                                else
                                {

                                    // A title that matches the device but has the wrong class is
                                    // unlinked too.
                                    if (deviceTitelCoupler.deviceTitelClass != TypeDeviceTitelClass.InputCoupler)
                                    {
                                        String strMessage = "Repear InputDevice - wrong type: " + inputDevice.TitelFull.Text + ", disconnect from serial number " + deviceTitelCoupler.xSerialNumber.Text + " (" + deviceTitelCoupler.TitelFull.Text + ")";
                                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                        inputDevice.Delete(deviceTitelCoupler);

                                        result++;

                                    }
                                    else
                                    {
                                        //prüfe Input

                                        for (int l = deviceTitelCoupler.UserCount - 1; l >= 0; l--)
                                        {
                                            // Walks the coupler's users backwards, that is the
                                            // titles that reference this coupler.
                                            DeviceTitel deviceTitelInput = deviceTitelCoupler.UserGetElement(l) as DeviceTitel;
                                            if (deviceTitelInput != null && deviceTitelInput.deviceTitelClass != TypeDeviceTitelClass.InputSubCoupler)
                                            {
                                                if (CleanUpCoupler_CheckDeviceTitel(deviceTitelInput, inputDevice, false) == false)
                                                {
                                                    String strMessage = "Repear InputDeviceTitle: " + inputDevice.TitelFull.Text + ", disconnect from input channel: " + deviceTitelInput.TitelFull.Text + " (" + deviceTitelInput.xSerialNumber.Text + ")";
                                                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                                    // The link is removed from the user's side: the
                                                    // input title deletes the coupler from itself,
                                                    // rather than the coupler removing its user.
                                                    deviceTitelInput.Delete(deviceTitelCoupler);

                                                    result++;

                                                }
                                                else if (deviceTitelInput.deviceTitelClass != TypeDeviceTitelClass.InputChannel)
                                                {
                                                    // A user that matches the device but is not an
                                                    // InputChannel title is treated as a wrong
                                                    // connection and unlinked in the same way.
                                                    String strMessage = "Repear InputDeviceTitel: " + inputDevice.TitelFull.Text + ", wrong connection, disconnect from serial number " + deviceTitelInput.xSerialNumber.Text + " (" + deviceTitelInput.TitelFull.Text + ")";
                                                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                                    deviceTitelInput.Delete(deviceTitelCoupler);

                                                    result++;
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


            return result;

        }

        /// <summary>
        /// Passes every AppOutput_BLGroup to the output container's similar-group cleanup with
        /// false, and counts each call that returns true. It walks from the end so that a removed
        /// group does not shift outputs still to be visited.
        /// </summary>
        private int CleanUpSimilarGroups()
        {
            int result = 0;
             
            for (int i = outputContainer.Count - 1; i >= 0; i--)
            {
                AppOutput_BLGroup elem = outputContainer.GetElement(i) as AppOutput_BLGroup;
                if (elem != null)
                {
                    if (outputContainer.CleanUpSimilareGroup(elem, false))
                        result++;
                }
            }


            return result;
        }

        //Prüft die unterschiedlichen Scenes, ob sie gelöscht werden müssen, weil die verwendete DeviceTitel nicht mehr in der Hardware-Konfiguration vorhanden ist

        private int CleanUpLostScenes()
        {
            // Destroys every scene of a gear output that has no child element with the XML name
            // "DeviceTitel". Each destroyed scene is logged and counted.
            int result = 0;

            for (int i = outputContainer.Count - 1; i >= 0; i--)
            {
                AppOutput_BLGear gear = outputContainer.GetElement(i) as AppOutput_BLGear;
                if (gear != null)
                {
                    // Scenes are walked from the end so destroying one does not shift the rest.
                    for (int j = gear.Count - 1; j >= 0; j--)
                    {
                        AppScene scene = gear.GetElement(j) as AppScene;
                        if (scene != null)
                        {
                            DeviceTitel deviceTitel = scene.GetElementByXmlName("DeviceTitel") as DeviceTitel;
                            if (deviceTitel == null)
                            {
                                scene.Destroy();

                                // The log names the gear, not the scene, so several removals on
                                // one gear produce identical lines.
                                String strMessage = "Remove invalid scene of gear: " + gear.Titel.Text;
                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                result++;
                            }
                        }
                    }

                 }
            }

            return result;
        }

        /// <summary>
        /// Destroys every ControlGear title that is not linked to any AppOutput, logging and
        /// counting each one. Titles of other classes are kept.
        /// </summary>
        private int CleanUpUnusedGearDeviceTitel()
        {
            int result = 0;

            // Walks the title container from the end, which keeps unvisited indexes stable if a
            // destroyed title leaves the container.
            for (int i = DeviceTitelContainer.Count - 1; i >= 0; i--)
            {
                DeviceTitel deviceTitel = DeviceTitelContainer.GetElement(i) as DeviceTitel;
                if (deviceTitel != null)
                {
                    if ( deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlGear 
                        && deviceTitel.AppOutput == null )
                    {
                        String strMessage = "Remove invalid gear title fragment: " + deviceTitel.Titel.Text;
                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                        deviceTitel.Destroy();

                        result++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// First does a counting pass without changes. Only if that finds candidates does it show a
        /// Yes/No message box built from resource strings. On Yes it runs the changing pass and
        /// returns that pass's count; otherwise it returns 0. This needs a Windows Forms context
        /// because the dialog is modal.
        /// </summary>
        public int CleanUpImportShortEd2SerialNumber()
        {
            int result = 0;

            if (CleanUpImportShortEd2SerialNumber(false) > 0)
            {
                String strWarnung = Resource.GetString("IDS_I_CleanUpEd2Change");
                String strCaption = Resource.GetString("IDS_L_RepairFunction");

                if (System.Windows.Forms.MessageBox.Show(strWarnung, strCaption, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    result = CleanUpImportShortEd2SerialNumber(true);
            }

            return result;
        }

        /// <summary>
        /// With flagChange false this only counts repairable gear. With true it replaces each
        /// matching fallback title by the gear's own title inside the fallback's output, and counts
        /// only the repairs actually done.
        /// </summary>
        public int CleanUpImportShortEd2SerialNumber(bool flagChange)
        {
            int result = 0;

            DaliUnit_BaseExtended ramDaliUnit = daliUnit;
            if (ramDaliUnit != null)
            {
                // Copied locally because the title container is queried repeatedly inside the
                // search loop.
                DeviceTitelContainer deviceTitelContainer = DeviceTitelContainer;

                //prüfe alle Ed2
                for (int i = 0; i < ramDaliUnit.controlGearContainer.Count; i++)
                {
                    ControlGear controlGear = ramDaliUnit.controlGearContainer.GetElement(i) as ControlGear;
                    // Only gear with a valid version value of 8 is examined; the following code
                    // comment labels these ED2.
                    if (controlGear != null && controlGear.version.Valid && controlGear.version.Wert == 8 )
                    {
                        //ED2
                        DeviceTitel deviceTitelEd2 = controlGear.DeviceTitel;
                        if (deviceTitelEd2 != null && deviceTitelEd2.xSerialNumber.Valid)
                        {
                            // The serial number must have the form "<number>-0". For example,
                            // "12884901888-0" splits into "12884901888" and "0".
                            String[] test = deviceTitelEd2.xSerialNumber.Text.Split(new Char[] { '-' });
                            if (test != null && test.Length == 2 && test[1] == "0")
                            {
                                UInt64 i64 = 0;

                                // A part that does not parse leaves i64 at 0, and the gear is
                                // skipped.
                                try
                                {
                                    i64 = UInt64.Parse(test[0]);
                                }
                                catch
                                {
                                    
                                }
                                // Values up to UInt32.MaxValue are skipped. Larger ones keep their
                                // upper 32 bits: 12884901888 is 3 × 4294967296, so the searched
                                // serial number becomes "3".
                                if (i64 != 0 && i64 > UInt32.MaxValue)
                                {
                                    i64 = i64 >> 32;

                                    String needSerialNumber = i64.ToString();
                                    DeviceTitel deviceTitelEd2Fallback = null;

                                    int counter = 0;

                                    // Steps through titles with the same GTIN and the shifted
                                    // serial number using counter as an occurrence index. It stops
                                    // at the first one on the same port and short address, or ends
                                    // with null when the candidates run out.
                                    while (true)
                                    {
                                        deviceTitelEd2Fallback = deviceTitelContainer.GetDevice(deviceTitelEd2.xGtin.Text, needSerialNumber, counter);
                                        if (deviceTitelEd2Fallback == null)
                                            break;

                                        if (deviceTitelEd2Fallback.port.Valid
                                            && deviceTitelEd2Fallback.port.Wert == deviceTitelEd2.port.Wert
                                            && deviceTitelEd2Fallback.shortAddress.Valid
                                            && deviceTitelEd2Fallback.shortAddress.Wert == deviceTitelEd2.shortAddress.Wert)
                                            break;

                                        deviceTitelEd2Fallback = null;
                                        counter++;

                                    }

                                    // A fallback only counts if it is linked to an output. In the
                                    // counting pass each such gear adds one here.
                                    if (deviceTitelEd2Fallback != null && deviceTitelEd2Fallback.AppOutput != null)
                                    {
                                        if (flagChange)
                                        {
                                            AppOutput currentAppOutput = deviceTitelEd2.AppOutput;
                                            AppOutput fallbackAppOutput = deviceTitelEd2Fallback.AppOutput;
                                            // The repair only runs when the gear's current output
                                            // is not in use, so an output already referenced
                                            // elsewhere is never destroyed.
                                            if (currentAppOutput != null && fallbackAppOutput != null
                                                && currentAppOutput.IsUsed == false)
                                            {
                                                String strMessage = "Repear ED2 serial nummber: " + deviceTitelEd2Fallback.Titel.Text + " (" + deviceTitelEd2Fallback.xSerialNumber.Text + " -> " + deviceTitelEd2.xSerialNumber.Text + ")";
                                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                                // The fallback title's text is read after it is
                                                // unlinked but before it is destroyed, because the
                                                // gear's own title takes over that text at the end.
                                                fallbackAppOutput.Delete(deviceTitelEd2Fallback);

                                                String titel = deviceTitelEd2Fallback.Titel.Text;

                                                deviceTitelEd2Fallback.Destroy();

                                                currentAppOutput.Delete(deviceTitelEd2);
                                                // The gear's current output is emptied and
                                                // destroyed, and the gear's title then moves into
                                                // the fallback output in place of the destroyed
                                                // title.
                                                currentAppOutput.Destroy();

                                                fallbackAppOutput.Add(deviceTitelEd2);
                                                deviceTitelEd2.Titel.ValidText = titel;


                                                result++;
                                            }

                                        }
                                        else
                                            result++;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            return result;



        }


        /// <summary>
        /// Looks only at input devices whose stored GTIN equals one fixed value and whose device
        /// index is at least 4 or stored as "MASK", and adds a warning for each such device. It
        /// always returns 0; the findings are only reported through errorContainer. Devices without
        /// a valid serial number are reported once in total, and the rest once per distinct serial
        /// number.
        /// </summary>
        public int CleanUpDamageButtonCoupler(ErrorContainer errorContainer)
        {

            DaliUnit_BaseExtended ramDaliUnit = daliUnit;
            if (ramDaliUnit != null)
            {

                // Holds the serial numbers already reported, so devices sharing a serial produce
                // one warning.
                StringContainer sc = null;
                Boolean firstSerial = false;

                for (int i = 0; i < ramDaliUnit.inputDeviceContainer.Count; i++)
                {
                    InputDevice inputDevice = ramDaliUnit.inputDeviceContainer.GetElement(i) as InputDevice;
                    if (inputDevice != null)
                    {
                        StringObject gtinObject = inputDevice.memoryBank.GetDataItemStringObject(new DataItemDiscriptor("gtin"));
                        if (gtinObject != null && gtinObject.Text == "4008321496461")
                        {
                            StringObject serialNumberObject = inputDevice.memoryBank.GetDataItemStringObject(new DataItemDiscriptor("serialNumber"));

                            // MaxValue marks "no valid serial number", so all such devices share
                            // the single firstSerial slot.
                            UInt32 serialNumber = UInt32.MaxValue;
                            if (serialNumberObject != null && serialNumberObject.IsValid)
                                serialNumber = (UInt32)(StringUtil.StringToUInt64(serialNumberObject.Text));

                            StringObject deviceIndexObject = inputDevice.memoryBank.GetDataItemStringObject(new DataItemDiscriptor("deviceIndex"));
                            if (deviceIndexObject != null && deviceIndexObject.IsValid)
                            {
                                Byte deviceIndex = StringUtil.StringToByte(deviceIndexObject.text);

                                // The text check catches "MASK" directly, whatever byte value the
                                // conversion would give for it.
                                if (deviceIndex >= 4 || deviceIndexObject.text == "MASK")
                                {

                                    Boolean add = false;

                                    if (serialNumber == UInt32.MaxValue)
                                    {
                                        if (!firstSerial)
                                        {
                                            firstSerial = true;
                                            add = true;
                                        }
                                    }
                                    else
                                    {
                                        // The container is created on the first serial number
                                        // seen; later serial numbers are added only if new.
                                        if (sc == null)
                                        {
                                            sc = new StringContainer();
                                            sc.Add(serialNumberObject.Text);
                                            add = true;
                                        }
                                        else
                                        {
                                            if (!sc.Exist(serialNumberObject.Text))
                                            {
                                                sc.Add(serialNumberObject.Text);
                                                add = true;
                                            }
                                        }
                                    }

                                    // Without an error container the duplicate bookkeeping still
                                    // runs but no warning is produced.
                                    if (errorContainer != null)
                                    {
                                        if (add)
                                        {
                                            // If a titled InputSubCoupler title with the same GTIN
                                            // and serial number exists, the warning is attached to
                                            // that title with its name appended. The device is not
                                            // warned about separately.
                                            DeviceTitel deviceTitelExisting = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.InputSubCoupler, gtinObject.text, serialNumberObject.text, 0);

                                            if (deviceTitelExisting != null && deviceTitelExisting.Titel.Valid)
                                            {
                                                //es ist ein Kontakt-Coupler vorhanden. Fehler zu diesem Coupler ausgeben.
                                                String strError = Resource.GetString("IDS_E_DamagedButtonCoupler") + " (" + deviceTitelExisting.Titel?.ToString() + ")";
                                                errorContainer.AddWarning(strError, deviceTitelExisting);
                                                add = false;
                                            }
                                        }

                                        if (add)
                                        {
                                            //es ist kein Kontakt-Coupler vorhanden.
                                            String strError = Resource.GetString("IDS_E_DamagedButtonCoupler");
                                            // Reached when no such titled coupler exists; the
                                            // warning is then attached to the input device itself.
                                            errorContainer.AddWarning(strError, inputDevice);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }


            return 0;
        }

        /// <summary>
        /// For each sequencer, counts which action cases use its child actions and keeps the case
        /// used most. Child actions that are also used by any other case are destroyed. The
        /// sequencer itself is unlinked from every case other than the kept one. Each change is
        /// logged and counted.
        /// </summary>
        private int CleanSequencerWrongActionCase()
        {
            int result = 0;

            //Fehlerhafte Sequencer entfernen. Wenn ein Sequencer aus Versehen in einen falschen ActionCase eingefügt wurde. (Bug 0027215)


            ElementContainer acUsedList = new ElementContainer();
            // useCount runs parallel to acUsedList: slot x counts the uses of the case at index x.
            // Cases beyond the sixteenth are listed but never counted.
            int[] useCount = new int[16]; //mehr nicht erlaubt

            //Durschaue alle ActionSequencer
            for (int i = 0; i < actionContainer.Count; i++)
            {
                AppAction_Sequencer actionSequencer = actionContainer.GetElement(i) as AppAction_Sequencer;
                if (actionSequencer != null)
                {
                    // Both the list and the counters are reset for each sequencer.
                    acUsedList.Clear();

                    for (int j = 0; j < useCount.Length; j++)
                        useCount[j] = 0;

                    //Untersuche alle unter  ActionSequencer
                    for (int k = 0; k < actionSequencer.Count; k++)
                    {
                        AppAction action = actionSequencer.GetElement(k) as AppAction;
                        if (action != null)
                        {
                            //durchschaue alle ActionCase dieser Actions
                            for (int l = 0; l < action.UserCount; l++)
                            {
                                AppAction_Case actionCase = action.UserGetElement(l) as AppAction_Case;
                                if (actionCase != null)
                                {
                                    // A case is appended before counting, so it always has its
                                    // index in acUsedList by the time its slot is incremented.
                                    if (!acUsedList.Exist(actionCase))
                                        acUsedList.Add(actionCase);

                                    for (int x = 0; x < acUsedList.Count; x++)
                                        if (acUsedList[x] == actionCase && x < useCount.Length)
                                            useCount[x]++;
                                }

                            }
                        }
                    }
                    //das ActionCase sind bestimmt

                    AppAction_Case actionCaseResult = null;

                    // With two or more cases the highest count wins, and a tie goes to the lower
                    // index because only a strictly larger count replaces the best so far. For
                    // example, counts [2, 3, 3] pick index 1.
                    if (acUsedList.Count > 1)
                    {

                        int count = 0;
                        int index = -1;

                        for (int j = 0; j < useCount.Length; j++)
                        {
                            if (count < useCount[j])
                            {
                                count = useCount[j];
                                index = j;
                            }
                        }

                        if (index >= 0)
                        {
                            //das richtige Action Case wird bestimmt.
                            actionCaseResult = acUsedList[index] as AppAction_Case;
                            if (actionCaseResult != null)
                            {

                                //Durschaue alle ActionSequencer
                                for (int j = actionSequencer.Count - 1; j >= 0; j--)
                                {
                                    // After the destroy, the loop breaks, so each action is
                                    // destroyed at most once even if several other cases use it.
                                    AppAction action = actionSequencer.GetElement(j) as AppAction;
                                    if (action != null)
                                    {
                                        //durchschaue alle ActionCase dieser Actions
                                        for (int l = 0; l < action.UserCount; l++)
                                        {
                                            AppAction_Case actionCaseCheck = action.UserGetElement(l) as AppAction_Case;
                                            if (actionCaseCheck != null && actionCaseCheck != actionCaseResult)
                                            {
                                                //Fehler entdeckt. Diese Action löschen.

                                                action.Destroy();

                                                String strMessage = "Delete sequencer action >" + action.Titel.Text + "< with wrong ActionCase >" + actionCaseCheck.Titel.Text + "<";
                                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                                                result++;
                                                break;
                                            }
                                        }
                                    }
                                }

                            }

                        }

                    }
                    else if (acUsedList.Count == 1)
                    {
                        // With one case there is nothing to decide; that case is kept without
                        // destroying any action.
                        actionCaseResult = acUsedList[0] as AppAction_Case;
                    }

                    //nun Prüfen, ob der Sequencer zu hier oben liegt
                    for (int j = actionSequencer.UserCount; j >= 0; j--)
                    {
                        // When no case was found, actionCaseResult stays null, so every case using
                        // the sequencer is unlinked from it.
                        AppAction_Case actionCaseCheck = actionSequencer.UserGetElement(j) as AppAction_Case;
                        if (actionCaseCheck != null && actionCaseCheck != actionCaseResult)
                        {
                            //Sequencer ist in der falschen ActionCase. ausbinden.

                            actionCaseCheck.Delete(actionSequencer);

                            String strMessage = "Remove sequencer >" + actionSequencer.Titel.Text + "< from wrong ActionCase >" + actionCaseCheck.Titel.Text + "<";
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                            result++;
                        }
                    }

                }
            }


            return result;
        }

        /// <summary>
        /// Makes sure every view box region is used by exactly one Area. Regions with no Area are
        /// added to one new area, created on first need and shared by all such regions in this
        /// call. Regions with several Areas keep the first and are removed from the others. Each
        /// fix is logged and counted.
        /// </summary>
        public int CleanRegionArea()
        {
            int result = 0;

            ViewBoxes.Area  areaNew = null;

            //Prüfe, ob alle Regions mir einer Area verknüft sind
            //Die Regions kommen von einem Import-File und die 
            //Areas sind aus DALI-D4i
            for (int i = 0; i < viewBoxRegionContainer.Count; i++)
            {
                ViewBoxes.ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElement(i) as ViewBoxes.ViewBoxRegion;
                if (viewBoxRegion != null)
                {
                    int areaCount = viewBoxRegion.UserCountOfXmlName("Area");
                    if (areaCount == 0)
                    {
                        // At most one area is created per call; all orphaned regions end up in it.
                        if (areaNew == null)
                            areaNew = AreaMakeNew();

                        areaNew.Add( viewBoxRegion );

                        String strMessage = "Add missing area for: " + viewBoxRegion.Titel.Text;
                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                        result++;
                    }
                    else if (areaCount > 1)
                    {
                        while (true)
                        {
                            // Index 1 is read again each time, because deleting the region from
                            // that area moves the next extra area into slot 1. The loop ends when
                            // only the area at index 0 remains.
                            Element elem = viewBoxRegion.UserGetElementByXmlName("Area", 1);
                            if (elem == null)
                                break;

                            elem.Delete(viewBoxRegion);

                            String strMessage = "Remove addition connection of region: " + viewBoxRegion.Titel.Text + " to area " + elem.Titel.Text;
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);
                            
                            result++;
                        }                        
                    }
                }
            }

            return result;
        }


        #region helper

        /// <summary>
        /// Compares a device title with the device's memory bank values. It returns false as soon
        /// as the serial number or GTIN differs. When flagCheckDeviceIndex is set and the title is
        /// an InputChannel, it also compares the device index and logs a mismatch. A value missing
        /// from the memory bank skips that one comparison instead of failing it.
        /// </summary>
        private Boolean CleanUpCoupler_CheckDeviceTitel(DeviceTitel parDeviceTitel, InputDevice parInputDevice, Boolean flagCheckDeviceIndex)
        {
            StringObject serialNumberObject = parInputDevice.memoryBank.GetDataItemStringObject(new DataItemDiscriptor("serialNumber"));
            if (serialNumberObject != null)
                if (parDeviceTitel.xSerialNumber.Text != serialNumberObject.Text)
                    return false;

            StringObject gtinObject = parInputDevice.memoryBank.GetDataItemStringObject(new DataItemDiscriptor("gtin"));
            if (gtinObject != null)
                if (parDeviceTitel.xGtin.Text != gtinObject.Text)
                    return false;

            if (flagCheckDeviceIndex && parDeviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel)
            {
                StringObject deviceIndexObject = parInputDevice.memoryBank.GetDataItemStringObject(new DataItemDiscriptor("deviceIndex"));
                if (deviceIndexObject != null)
                {
                    // Example: a stored index "3" against a title whose device index is 2 makes
                    // the check fail.
                    Byte deviceIndex = StringUtil.StringToByte(deviceIndexObject.text);
                    if (parDeviceTitel.deviceIndex.Wert != deviceIndex)
                    {
                        String strMessage = "Repear Input: " + parInputDevice.TitelFull.Text + ", connection with wrong DeviceTitel with wrong device index detected.)";
                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, strMessage);

                        return false;                        
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true as soon as the InputChannel users of InputSubCoupler titles include both a
        /// virtual AppInput and a non-virtual one. Both flags accumulate over all couplers, so the
        /// two kinds may come from different couplers. It returns false if the scan finishes
        /// without finding both.
        /// </summary>
        public Boolean CheckCanRepearEcuGateway()
        {
            Boolean hasDalyFb230 = false;
            Boolean hasDalyCmTouch = false;
            //prüfe erst mal, ob nicht schon eine fehlerhafte Zusruktur vorliegt (DALY FB-230 mit CmTouch gemeinsam, dies gibt Probleme mitd em Repear)
            for (int i = 0; i < DeviceTitelContainer.Count; i++)
            {
                DeviceTitel deviceTitelCoupler = DeviceTitelContainer.GetElement(i) as DeviceTitel;
                if (deviceTitelCoupler != null && deviceTitelCoupler.deviceTitelClass == TypeDeviceTitelClass.InputSubCoupler)
                {
                    int channelIndex = 0;
                    while (true)
                    {
                        // channelIndex steps through the coupler's InputChannel users one at a
                        // time until the lookup returns null.
                        DeviceTitel deviceTitelInput = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, deviceTitelCoupler, channelIndex);
                        if (deviceTitelInput == null)
                            break;

                        AppInput appInput = deviceTitelInput.AppInput;
                        if (appInput != null)
                        {
                            // An AppInput's IsVirtual flag decides which of the two flags it sets;
                            // titles without an AppInput set neither.
                            if (appInput.IsVirtual)
                                hasDalyFb230 = true;
                            else
                                hasDalyCmTouch = true;
                        }
                        if (hasDalyFb230 == true && hasDalyCmTouch == true)
                            return true;

                        channelIndex++;

                    }
                }
            }
            return false;
        }


        #endregion

        #endregion



    }
}
