/*
 * Holds the application's outputs, such as DALI gears and groups, relays, colour mixes, UDP
 * senders, KNX items and sequencer or state controls. New outputs are created by XML name in
 * GetContainerElement. Most other methods walk the container in order and hand the work to each
 * AppOutput; the generate methods stop at the first output that returns false.
 * GenerateResolveVirtualPreselectGears gives virtual preselect gears a free short address on each
 * port. It checks the real control gear of the application's DALI unit and the other preselect
 * gears through a shared helper. Search helpers find gears by GTIN, serial and channel, by port
 * and short address, or by title, and the ordering methods sort by title and then send an update
 * message.
 */
using Common;
using DaliCommunication;
using DaliControlGear;
using Bralatix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace DaliApplication
{
    public class AppOutputContainer : Element
    {
        /// <summary>
        /// Read-only view of the field below.
        /// </summary>
        public byte    UdpReceiverCountEach { get { return udpReceiverCountEach; } }

        /// <summary>
        /// Defaults to 4. The field is public, so it can also be set directly, bypassing the
        /// read-only property.
        /// </summary>
        public byte udpReceiverCountEach = 4;

        /// <summary>
        /// Sets the XML name and display name of the container and two inherited flags; what those
        /// flags do is decided in Element.
        /// </summary>
        public AppOutputContainer()
        {
            this.xmlName = "AppOutputContainer";
            this.name = "Output Container";
            generateToStringMessageWithCountChange = true;
            storeContainerInXml = true;
        }
        public override string ToString()
        {
            String ret;
            // With three outputs this gives "Output: 3 items".
            ret = "Output: " + Count.ToString() + " items";
            return ret;
        }

        /// <summary>
        /// Every output's map is cleared in one full pass before any is rebuilt in a second pass. A
        /// rebuild therefore never meets entries left from the previous run on any output,
        /// including outputs later in the list.
        /// </summary>
        public void UpdateActionConnectionMap()
        {
            if (container != null)
            {
                foreach (AppOutput elem in container)
                {
                    elem.ClearActionConnectionMap();
                }
                foreach (AppOutput elem1 in container)
                {
                    // The counter starts at 0 again for each output and is passed by reference, so
                    // only that output's own call advances it.
                    int index1 = 0;
                    elem1.UpdateActionConnectionMap(ref index1);
                }
            }
        }
        /// <summary>
        /// Only outputs that are AppOutput_BL have their user maps cleared; the null-conditional
        /// call skips all other output kinds.
        /// </summary>
        public void GenerationCleanUp()
        {
            if (container != null)
            {
                foreach (AppOutput elem in container)
                {
                    (elem as AppOutput_BL)?.ClearActionUserMap();
                }
            }
        }
        /// <summary>
        /// Unlike UpdateActionConnectionMap this does no clearing pass first; GenerationCleanUp is
        /// the method that empties the user maps.
        /// </summary>
        public void UpdateActionUserMap()
        {
            if (container != null)
            {
                foreach (AppOutput elem in container)
                {
                    // Each output gets its own counter starting at 0.
                    int index1 = 0;
                    elem.UpdateActionUserMap(ref index1);
                }
            }
        }



        /// <summary>
        /// Looks for another group in this container that Compare reports as equal to parGroup. If
        /// neither group is in action-mapping design mode, every action that uses parGroup is moved
        /// over to the found group, and parGroup is emptied, destroyed and logged. Only the first
        /// such match is merged, and the method then returns true. It returns false when parGroup
        /// is null or no group qualifies.
        /// </summary>
        public bool CleanUpSimilareGroup(AppOutput_BLGroup parGroup, bool parDisplayLog)
        {
            if (parGroup != null)
            {
                for (int count = 0; count < this.Count; count++)
                {
                    AppOutput_BLGroup grp = GetElement(count) as AppOutput_BLGroup;
                    // The grp != parGroup test keeps the group from matching itself when parGroup
                    // is also in this container.
                    if (grp != null &&
                        grp != parGroup && grp.Compare(parGroup) == true)
                    {
                        // Compare OK then look if not used in Action, user
                        AppActionMappingDesignOutput modeput = grp.UserGetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;
                        AppActionMappingDesignOutput modein = parGroup.UserGetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;

                        // If either group has design mode switched on, this candidate is skipped
                        // and the search continues with the next group.
                        if (modeput == null || modeput.PropModeActionMappingDesign == false)
                        {
                            if (modein == null || modein.PropModeActionMappingDesign == false)
                            {
                                // Walks parGroup's users from the last to the first. If Delete
                                // also removes the action from this list, users not yet visited
                                // keep their index.
                                for (int count2 = parGroup.UserCount - 1; count2 >= 0; count2--)
                                {
                                    AppAction acton = parGroup.UserGetElement(count2) as AppAction;
                                    if (acton != null)
                                    {
                                        acton.Add(grp);
                                        acton.Delete(parGroup);
                                    }
                                }
                                // Items are cleared before Destroy so the group is empty when it
                                // is torn down.
                                parGroup.ClearContainer();
                                // The title is saved here because the log lines are written after
                                // the group has been destroyed.
                                String tmp = parGroup.Titel.Text;
                                parGroup.Destroy();

                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Remove similar group " + tmp + " -> " + grp.Titel.Text);
                                // The file log entry is always written; the display entry only
                                // when parDisplayLog is true.
                                if (parDisplayLog == true)
                                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Common.Resource.GetString("IDS_I_RemoveSimilarGroup") + " \"" + grp.Titel.Text + "\"");

                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Check complete config
        /// Check if output in Gear is used only one time
        /// </summary>
        /// <param name="parError"></param>
        /// <returns></returns>
        public bool Check(ErrorContainer parError)
        {
            // The result turns false if any output's own Check fails. Deactivated-device warnings
            // do not change it.
            bool val = true;
            if (container != null)
            {
                foreach (AppOutput outp in container)
                {
                    if (outp.Check(parError) == false)
                    {
                        val = false;
                    }

                    // check if inactivate device
                    AppApplication app = this.UserGetElementByXmlName("AppApplication") as AppApplication;
                    if (app != null)
                    {
                        // The warning is skipped for template-only applications; a null
                        // onlyTemplate counts as not template-only.
                        if (app.onlyTemplate == null || app.onlyTemplate.Wert == false)
                        {
                            // Only gear outputs carry a dummy flag; for every other output kind
                            // this stays false.
                            bool dummy = false; // ignore if dummy device !!
                            AppOutput_BLGear gearOutput = outp as AppOutput_BLGear;
                            if (gearOutput != null &&
                                gearOutput.dummyDevice != null)
                            {
                                dummy = gearOutput.dummyDevice.Wert;
                            }

                            // Warns only when the activated value is set and false and the device
                            // is not a dummy; an invalid activated value raises no warning.
                            if (outp.activated != null &&
                                outp.activated.Valid == true &&
                                outp.activated.Wert == false &&
                                dummy == false)
                            {
                                parError?.AddWarning(Resource.GetString("IDS_E_DeviceDeactivated"), "Device is not activated", this, outp.GetConnectedRegionsString(false), outp.TitelFull.Text);
                            }
                        }
                    }
                }
            }
            return val;
        }

        public void GenerateSceneClear()
        {
            if (container != null)
            {
                foreach (AppOutput outp in container)
                {
                    // Null entries are skipped.
                    if (outp != null)
                        outp.GenerateSceneClear();
                }
            }
        }

        /// <summary>
        /// Handles ports 0 to 3 one after another, in two passes per port. The first pass clears
        /// any gear's preselect address that is already taken by a real device or by another gear's
        /// preselect. The second pass gives each gear on the port that has no address the lowest
        /// free short address from 0 to 63. Returns false, and stops before later ports, when a
        /// port has no free address left.
        /// </summary>
        public bool GenerateResolveVirtualPreselectGears(ErrorContainer error)
        {
            // If gears A and B both hold address 5: A is checked first, finds B, and is cleared. B
            // is checked next, but A no longer holds 5, so B keeps it. Only one of the two loses
            // its address.
            for (byte port = 0; port < 4; port++)
            {
                for (int count = 0; count < this.Count; count++)
                {
                    AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;
                    if (gear != null &&
                         gear.preselectPort.Wert == port &&
                         gear.preselectShortAddress.Valid == true &&
                         GenerationHelperExistPreselectShortAddressOnPort(port, gear.preselectShortAddress.Wert, gear) == true)
                    {
                        gear.preselectShortAddress.Clear();
                    }
                }

                for (int count = 0; count < this.Count; count++)
                {
                    AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;
                    if (gear != null &&
                        gear.preselectPort.Wert == port &&
                        gear.preselectShortAddress.Valid == false)
                    {
                        // The helper is called with null here, because the gear being placed has
                        // no valid address and cannot collide with itself. Example: with real
                        // devices at 0 and 1 and another preselect at 2, the gear gets 3.
                        for (byte sa = 0; sa < 64; sa++)
                        {
                            if (GenerationHelperExistPreselectShortAddressOnPort(port, sa, null) == false)
                            {
                                gear.preselectShortAddress.ValidWert = sa;
                                break;
                            }
                        }
                        // all taken
                        if (gear.preselectShortAddress.Valid == false)
                        {
                            if (error != null)
                            {
                                string strPort = DaliHelper.PortToString(port);
                                string msg = String.Format(Resource.GetString("IDS_E_ToManyPreselectGears"), strPort);
                                error.AddError(msg, "To many preselect virtual gears on port " + strPort, this);
                            }
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true if the application's DALI unit has a device at this port and short address,
        /// or if any gear other than parNotThisGear has a valid preselect with the same port and
        /// address. Without an application or DALI unit, only the preselect gears are checked.
        /// </summary>
        private bool GenerationHelperExistPreselectShortAddressOnPort(byte parPort, byte parShortAddress, AppOutput_BLGear parNotThisGear)
        {
            AppApplication app = UserGetElementByXmlName("AppApplication") as AppApplication;
            if (app != null && app.daliUnit != null)
            {
                if (app.daliUnit.controlGearContainer.GetDevice(parPort, parShortAddress) != null)
                    return true;
            }

            for (int count = 0; count < this.Count; count++)
            {
                AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;
                if (gear != null)
                    if (gear != parNotThisGear)
                        if (gear.preselectPort.Wert == parPort)
                            if (gear.preselectShortAddress.Valid == true)
                                if (gear.preselectShortAddress.Wert == parShortAddress)
                                    return true;
            }
            return false;
        }

        /// <summary>
        /// Calls each output in container order and stops at the first failure, so later outputs
        /// are not configured.
        /// </summary>
        public bool GenerateConfigurateDevice(BralatixData bralatixData, ErrorContainer error)
        {
            if (container != null)
            {
                foreach (Element elem in container)
                {
                    if (((AppOutput)elem).GenerateConfigurateDevice(bralatixData, error) == false)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The same tab value is passed by reference through every output in order, so a change
        /// made by one output is what the next one starts from.
        /// </summary>
        public bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            if (container != null)
            {
                foreach (Element elem in container)
                {
                    if (((AppOutput)elem).GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error) == false)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the parIndex-th gear on parPort, counting from 0 in container order, whose
        /// power-on behaviour is "goToLevel". That behaviour can be set on the gear itself or come
        /// from the application defaults through "default". Gears used in a mix light and gears
        /// without a valid port and short address are not counted. Example: with parIndex 1 the
        /// second such gear on the port is returned. When fewer gears match, the method returns
        /// false and the ref values are left unchanged, so a caller can count up from 0 until it
        /// gets false.
        /// </summary>
        public bool GenerateGetNextGearFixPowerOnValue(byte parPort, byte parIndex, ref byte parShortAddress, ref byte parDalilevel)
        {
            byte index = 0;
            if (container != null)
            {
                foreach (AppOutput outp in container)
                {
                    // The XML name is checked before the cast, so subclasses with another XML name
                    // are not included.
                    if (outp.XmlName == "AppOutput_BLGear")
                    {
                        AppOutput_BLGear gear = outp as AppOutput_BLGear;
                        if (gear != null &&
                            gear.IsUsedInMixLight == false)
                        {
                            bool set = false;
                            if (gear.powerOnBehaviour.Text == "goToLevel")
                            {
                                set = true;
                            }
                            else if (gear.powerOnBehaviour.Text == "default")
                            {
                                AppApplication app = gear.Application;
                                if (app != null)
                                {
                                    if (app.defaultParameter.powerOnBehaviour.Text == "goToLevel")
                                    {
                                        set = true;
                                    }
                                }
                            }
                            if (set == true)
                            {
                                DeviceTitel device = gear.ConnectDeviceTitel;
                                if (device != null &&
                                    device.port.Valid == true &&
                                    device.shortAddress.Valid == true &&
                                    device.port.Wert == parPort)
                                {
                                    if (index == parIndex)
                                    {
                                        parShortAddress = device.shortAddress.Wert;
                                        // 0xFE stays only if no application is found in the
                                        // "default" branch; otherwise it is replaced by the
                                        // converted percentage.
                                        parDalilevel = 0xFE;
                                        if (gear.powerOnBehaviour.Text == "goToLevel")
                                        {
                                            // The gear's own power-on percentage is converted to a
                                            // DALI level through the inverse dimming curve.
                                            parDalilevel = DaliUtil.InverseDimmkurvePercentToDali(gear.levelPowerOn.Wert);
                                        }
                                        else
                                        {
                                            AppApplication app = gear.Application;
                                            if (app != null)
                                            {
                                                parDalilevel = DaliUtil.InverseDimmkurvePercentToDali(app.defaultParameter.levelPowerOn.Wert);
                                            }
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        // Only gears that would have matched advance the counter,
                                        // so the index counts matching gears, not container
                                        // positions.
                                        index++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        public bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            if (container != null)
            {
                foreach (AppOutput elem in container)
                {
                    // Outputs whose IsUsed is false add no events; the first failure ends the
                    // whole call.
                    if (elem.IsUsed)
                        if (elem.GenerateAddEventList(bralatixData, error) == false)
                            return false;
                }
            }

            return true;
        }


        public string GenerateGetVariableUdpUdpSenderArray()
        {
            // Returns a fixed variable name; no output state is involved.
            return ("$global_UdpSenderArray");
        }

        public void UpdateMonitoringValueConnection()
        {
            if (container != null)
            {
                foreach (Element elem in container)
                {
                    ((AppOutput)elem).UpdateMonitoringValueConnection();
                }
            }
        }

        public bool GenerateValueLanUpdateBralatixExist()
        {
            if (container != null)
            {
                foreach (AppOutput outp in container)
                {
                    // Returns true at the first used output that has a LAN value update.
                    if (outp.IsUsed && outp.GenerateValueLanUpdateBralatixExist() == true)
                        return (true);
                }
            }
            return false;
        }

        public bool GenerateValueLanUpdateAddBralatix(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Nothing is generated when no used output has a LAN update.
            if (GenerateValueLanUpdateBralatixExist() == true)
            {
                if (container != null)
                {
                    foreach (AppOutput outp in container)
                    {
                        if (outp.IsUsed && outp.GenerateValueLanUpdateBralatixExist() == true)
                        {
                            if (outp.GenerateValueLanUpdateAddBralatix(bralatixData, ref tab, error) == false)
                                return false;
                            // A "Delay( 10 )" line at level 2 follows the code of each output, so
                            // N such outputs add N delays.
                            bralatixData.AddBralatixSourceLine(2, "Delay( 10 )");
                        }
                    }
                }
            }
            return true;
        }

        public void GenerateUpdateGroupId()
        {
            for (int count = 0; count < Count; count++)
            {
                // Each gear's groupId is first cleared, so gears without a light control list user
                // end up with no valid groupId.
                AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;
                if (gear != null)
                {
                    gear.groupId.Clear();
                    AppLightControlList lightControlList = gear.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
                    if (lightControlList != null)
                    {
                        // The list's index is stored as a byte, which keeps only its low 8 bits.
                        gear.groupId.ValidWert = (byte)(lightControlList.index);
                    }
                }
            }
        }


        /// <summary>
        /// Cleans the new title first. An output connected to a device is renamed through the
        /// device title; any other output gets it through AutoTitel with no separator. The return
        /// value is the output's title afterwards, not the argument.
        /// </summary>
        public string ChangeTitel(AppOutput parOutput, string parNewTitel)
        {
            parNewTitel = Common.StringUtil.Cleanup(parNewTitel, false, true, true, true);

            DeviceTitel device = parOutput.ConnectDeviceTitel;
            if (device != null)
            {
                device.ChangeTitel(parNewTitel);
            }
            else
            {
                AutoTitel(parOutput, parNewTitel, TitleSeperator.None, false);
            }
            return parOutput.Titel.Text;
        }

        public void OrderGearAlphabetically()
        {
            if (container != null)
            {
                // Sorts the whole container in place with the gear comparer, then sends one Update
                // message.
                container.Sort(CompareByIndexGear);
                SendMessage(new ChangeMessage(this, TypeMessage.Update));
            }
        }
        /// <summary>
        /// Null entries and pairs where neither element is a gear compare as equal; once at least
        /// one of the two is a gear, titles decide.
        /// </summary>
        private int CompareByIndexGear(Element x, Element y)
        {
            if (x == null || y == null)
                return 0;

            AppOutput_BLGear gear1 = x as AppOutput_BLGear;
            AppOutput_BLGear gear2 = y as AppOutput_BLGear;

            if (gear1 == null && gear2 == null)
                return 0;

            return x.Titel.Text.CompareTo(y.Titel.Text);
        }
        public void OrderGroupsAlphabetically()
        {
            if (container != null)
            {
                // Sorts the whole container in place with the group comparer, then sends one
                // Update message.
                container.Sort(CompareByIndexGroups);
                SendMessage(new ChangeMessage(this, TypeMessage.Update));
            }
        }
        /// <summary>
        /// Same rule as CompareByIndexGear, but it tests for groups instead of gears.
        /// </summary>
        private int CompareByIndexGroups(Element x, Element y)
        {
            if (x == null || y == null)
                return 0;

            AppOutput_BLGroup gear1 = x as AppOutput_BLGroup;
            AppOutput_BLGroup gear2 = y as AppOutput_BLGroup;

            if (gear1 == null && gear2 == null)
                return 0;

            return x.Titel.Text.CompareTo(y.Titel.Text);
        }
        /// <summary>
        /// Sorts the top level by title, then sorts each group's own children. Each group sends its
        /// own ChangeOrder message, and the container sends one Update message at the end.
        /// </summary>
        public void OrderAlphabetically()
        {
            if (container != null)
            {
                container.Sort(CompareByIndex);
                for (int i = 0; i < Count; i++)
                {
                    AppOutput_BLGroup grp = GetElement(i) as AppOutput_BLGroup;
                    if (grp != null && grp.container != null)
                    {
                        grp.container.Sort(CompareByIndex);
                        grp.SendMessage(new ChangeMessage(grp, TypeMessage.ChangeOrder));
                    }
                }
                SendMessage(new ChangeMessage(this, TypeMessage.Update));
            }
        }

        /// <summary>
        /// string.CompareTo uses culture-aware comparison, so "Gear 10" sorts before "Gear 2"
        /// because '1' comes before '2'.
        /// </summary>
        private int CompareByIndex(Element x, Element y)
        {
            if (x == null || y == null)
                return 0;

            return x.Titel.Text.CompareTo(y.Titel.Text);
        }

        /// <summary>
        /// Creates an output from its XML name and adds it to this container. Depending on the
        /// flags, it first gets an automatic title and a new GUID. An unknown name returns null and
        /// adds nothing.
        /// </summary>
        public override Element  GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
 	        ElementDataItems newItem = null;
            switch (xmlName)
            {
                case "AppOutput_Relay": newItem = new AppOutput_Relay(); break;
                case "AppOutput_BLGroup": newItem = new AppOutput_BLGroup(); break;
                case "AppOutput_BLGear":
                    AppOutput_BLGear gear = new AppOutput_BLGear();
                    AppApplication app = UserGetElementByXmlName("AppApplication") as AppApplication;
                    // In a template-only application, a new gear starts with activated set to
                    // false.
                    if ( app != null && app.onlyTemplate.Wert == true)
                    {
                        gear.activated.ValidWert = false;
                    }
                    newItem = gear;
                    break;
                case "AppOutput_MiredMix": newItem = new AppOutput_MiredMix(); break;
                case "AppOutput_BLGroupMiredMix": newItem = new AppOutput_BLGroupMiredMix(); break;
                case "AppOutput_RgbMix": newItem = new AppOutput_RgbMix(); break;
                case "AppOutput_BLGroupRgbMix": newItem = new AppOutput_BLGroupRgbMix(); break;
                case "AppOutput_RgbwMix": newItem = new AppOutput_RgbwMix(); break;
                case "AppOutput_BLGroupRgbwMix": newItem = new AppOutput_BLGroupRgbwMix(); break;
                case "AppOutput_UdpSenderButton": newItem = new AppOutput_UdpSenderButton(); break;
                case "AppOutput_UdpSenderSwitch": newItem = new AppOutput_UdpSenderSwitch(); break;
                case "AppOutput_UdpSenderPir": newItem = new AppOutput_UdpSenderPir(); break;
                case "AppOutput_UdpSenderLightLevel": newItem = new AppOutput_UdpSenderLightLevel(); break;
                case "AppOutput_UdpSenderSensorValue": newItem = new AppOutput_UdpSenderSensorValue(); break;
                case "AppOutput_UdpSenderState": newItem = new AppOutput_UdpSenderState(); break;
                case "AppOutput_KnxLight": newItem = new AppOutput_KnxLight(); break;
                case "AppOutput_KnxLightMonitor": newItem = new AppOutput_KnxLightMonitor(); break;
                case "AppOutput_KnxBlind": newItem = new AppOutput_KnxBlind(); break;
                case "AppOutput_KnxError": newItem = new AppOutput_KnxError(); break;
                // The older XML name creates the same type as "AppOutput_SequencerControl".
                case "XML_AppOutput_SequencerControl":   // Old Version
                case "AppOutput_SequencerControl": newItem = new AppOutput_SequencerControl(); break;
                case "AppOutput_StateVariableControl": newItem = new AppOutput_StateVariableControl(); break;
            }
            if (newItem != null)
            {
                if (autoTitel == true)
                {
                    // The title is built from the item's base title with a blank separator and the
                    // argument 1.
                    AutoTitel(newItem, newItem.TitelBase, TitleSeperator.Blank, 1, false);
                }
                if (makeGuid == true)
                {
                    Guid tmp = Guid.NewGuid();
                    // The GUID is stored as its text form.
                    newItem.guid.ValidText = tmp.ToString();
                }
                // The item is added only after its title and GUID are set.
                Add(newItem);

            }
            return newItem;
        }
        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return (TypeMessageFilter.OnlyChangeMessageFilterPositiv);
        }
        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            // A new list is built on every call, so callers never share one instance.
            StringContainer filterList = new StringContainer();   // easy filter out xml datas
            filterList.Add("toString");
            filterList.Add("titel");  // output name
            filterList.Add("titleTemplate");  // output name from template
            filterList.Add("existing");    // gear exist ???
            filterList.Add("relayIndex");
            filterList.Add("activated");  // device aktivate for DALI communication
            filterList.Add("offsetGroup");
            filterList.Add("offsetValue");
            filterList.Add("group");
            filterList.Add("label");
            filterList.Add("titleTemplate");
            filterList.Add("preselectPort");
            return (filterList);
        }

        /// <summary>
        /// Has an empty body; calling it changes nothing.
        /// </summary>
        public void ResetAutoTitel()
        {
        }

        /// <summary>
        /// Among gears with a valid GTIN equal to parGtin and a valid serial number that parses,
        /// counts only channel 0 and returns the parIndex-th one from 0. Serial numbers that fail
        /// to parse are skipped without moving the index. Returns null when fewer gears match.
        /// </summary>
        public AppOutput_BLGear SearchGearByGtinAndFirstChannelEd1(string parGtin, int parIndex)
        {
            int index = 0;
            for (int count = 0; count < Count; count++)
            {
                AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;
                if (gear != null)
                {
                    StringObject gtin = gear.GetDataItemStringObject("gtin");
                    if (gtin != null && gtin.IsValid == true && gtin.Text == parGtin)
                    {
                        StringObject serialNumber = gear.GetDataItemStringObject("serialNumber");
                        if (serialNumber != null && serialNumber.IsValid == true)
                        {
                            try
                            {
                                UInt64 sn = UInt64.Parse(serialNumber.Text);
                                // The channel comes from the two bits selected by 0x30000. For
                                // example, serial 131077 (0x20005) gives channel 2, and serial 5
                                // gives channel 0.
                                byte channel = (byte)((sn & 0x30000UL) >> 16);  // 17,18 Bit = [0..3]
                                if (channel == 0x00)
                                {
                                    if (index == parIndex)
                                    {
                                        return gear;
                                    }
                                    index++;
                                }
                            }
                            catch { ; }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first gear with a matching GTIN whose serial number, with its channel bits
        /// removed, equals parSerialNumber and whose channel equals parChannel.
        /// </summary>
        public AppOutput_BLGear SearchGearByGtinSerialChannelEd1(string parGtin, UInt64 parSerialNumber, Byte parChannel)
        {
            for (int count = 0; count < Count; count++)
            {
                AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;
                if (gear != null)
                {
                    StringObject gtin = gear.GetDataItemStringObject("gtin");
                    if (gtin != null && gtin.IsValid == true && gtin.Text == parGtin)
                    {
                        StringObject serialNumber = gear.GetDataItemStringObject("serialNumber");
                        if (serialNumber != null && serialNumber.IsValid == true)
                        {
                            try
                            {
                                UInt64 sn = UInt64.Parse(serialNumber.Text);
                                byte channel = (byte)((sn & 0x30000UL) >> 16);  // 17,18 Bit = [0..3]
                                // Clears the two channel bits. The mask is a 32-bit value, so
                                // every bit above bit 31 is cleared as well. For example, 131077
                                // becomes 5 with channel 2.
                                sn &= 0xFFFCFFFFUL;

                                if (sn == parSerialNumber && channel == parChannel)
                                {
                                    return gear;
                                }
                            }
                            catch { ; }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Among gears whose real device reports edition 2.0, counts the first device (index 0) of
        /// products with at least three devices, and returns the parIndex-th one from 0. The
        /// version is shifted right by 2 to get the edition.
        /// </summary>
        public AppOutput_BLGear SearchGearMultiChannelFirstChannelEd2(int parIndex)
        {
            int index = 0;
            for (int count = 0; count < Count; count++)
            {
                AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;
                if (gear != null)
                {
                    ControlGear device = gear.RealControlGear;
                    if (device != null &&
                        device.version.Valid == true &&
                        (device.version.Wert >> 2) == 0x02)   // Ed.2.0
                    {
                        StringObject deviceCountInProductInstance = device.GetDataItemStringObject("deviceCount");
                        StringObject deviceIndexInProductInstance = device.GetDataItemStringObject("deviceIndex");
                        if (deviceCountInProductInstance != null && deviceCountInProductInstance.IsValid == true &&
                            deviceIndexInProductInstance != null && deviceIndexInProductInstance.IsValid == true)
                        {
                            try
                            {
                                byte deviceCount = byte.Parse(deviceCountInProductInstance.Text);
                                byte deviceIndex = byte.Parse(deviceIndexInProductInstance.Text);

                                if (deviceCount >= 3 && deviceIndex == 0)
                                {
                                    if (index == parIndex)
                                    {
                                        return gear;
                                    }
                                    index++;
                                }
                            }
                            catch
                            {
                                // A gear whose count or index text fails to parse still moves the
                                // index, so it takes up a position without ever being returned.
                                index++;
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Matches edition 2.0 gears whose serial number, without its last two characters, equals
        /// parSerialNumber, and whose device index equals parChannel. The serial number comes from
        /// the gear, while the device index comes from its real device. For example, "12345601" is
        /// compared as "123456".
        /// </summary>
        public AppOutput_BLGear SearchGearBySerialAndChannelEd2(string parSerialNumber, Byte parChannel)
        {
            for (int count = 0; count < Count; count++)
            {
                AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;
                if (gear != null)
                {
                    ControlGear device = gear.RealControlGear;
                    if (device != null &&
                        device.version.Valid == true &&
                        (device.version.Wert >> 2) == 0x02)   // Ed.2.0
                    {
                        StringObject serialNumber = gear.GetDataItemStringObject("serialNumber");
                        if (serialNumber != null && serialNumber.IsValid == true &&
                            serialNumber.Text.Remove(serialNumber.Text.Length - 2, 2) == parSerialNumber)
                        {
                            StringObject deviceIndexInProductInstance = device.GetDataItemStringObject("deviceIndex");
                            if (deviceIndexInProductInstance != null && deviceIndexInProductInstance.IsValid == true)
                            {
                                try
                                {
                                    byte deviceIndex = byte.Parse(deviceIndexInProductInstance.Text);
                                    if (deviceIndex == parChannel)
                                    {
                                        return gear;
                                    }
                                }
                                catch { ; }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first gear connected to the given port and short address that has the wanted
        /// kind. With parVirtual false the gear must have a real control gear; with true it must
        /// have none. A match of the other kind is skipped and the search goes on.
        /// </summary>
        public AppOutput_BLGear SearchGearByPortAndShortAddress(int parPort, int parShortAddress, bool parVirtual)
        {

            for (int count = 0; count < Count; count++)
            {
                AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;
                if (gear != null)
                {
                    DeviceTitel connectAndress = gear.ConnectDeviceTitel;
                    if (connectAndress != null &&
                        connectAndress.port.Valid == true &&
                        connectAndress.shortAddress.Valid == true &&
                        connectAndress.port.Wert == parPort &&
                        connectAndress.shortAddress.Wert == parShortAddress)
                    {
                        if (gear.RealControlGear != null)
                        {
                            if (parVirtual == false)
                                return gear;
                        }
                        else
                        {
                            if (parVirtual == true)
                                return gear;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Exact, case-sensitive title match; the first match in container order wins, otherwise
        /// null.
        /// </summary>
        public AppOutput GetOutputByTitle(String parTitle)
        {
            for (int count = 0; count < Count; count++)
            {
                AppOutput output = GetElement(count) as AppOutput;
                if (output != null && output.Titel.Text == parTitle)
                {
                    return output;
                }
            }
            return null;
        }
        public void FillScenesValueList(AppScenesValueList scenesValueList, DeviceTitel deviceTitel)
        {
            // A null list returns right away without touching any output.
            if (scenesValueList == null)
            {
                return;
            }
            for (int count = 0; count < this.Count; count++)
            {
                AppOutput output = container[count] as AppOutput;
                if (output != null)
                {
                    output.FillScenesValueList(scenesValueList, deviceTitel);
                }
            }
        }

        /// <summary>
        /// For gears whose real device has device type 0x08, sets supportedDT8 from colorMode: 0
        /// gives "dT8_TW", 1 gives "dT8_RGB" and 2 gives "dT8_RGBW". Any other colorMode leaves
        /// supportedDT8 unchanged.
        /// </summary>
        public void UpdateSupportDeviceTypeAfterFileLoad()
        {
            // Support Device Type
            for (int count = 0; count < Count; count++)
            {
                AppOutput_BLGear gear = GetElement(count) as AppOutput_BLGear;

                if (gear != null)
                {
                    ControlGear device = gear.RealControlGear;
                    if (device != null && device.ExistDeviceType(0x08))
                    {
                        switch (gear.colorMode.Wert)
                        {
                            case 0x00: gear.supportedDT8.ValidText = "dT8_TW"; break;
                            case 0x01: gear.supportedDT8.ValidText = "dT8_RGB"; break;
                            case 0x02: gear.supportedDT8.ValidText = "dT8_RGBW"; break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only UDP sender buttons are reported. The table section and its header row are created
        /// when the first button is found, so nothing is added when there are none. Every button
        /// then fills its rows into that shared section.
        /// </summary>
        public void OutputUdp_FillReport(ReportSection parSection, String parFilterString)
        {
            bool header = false;
            ReportSection headerSection = null;
            for (int count = 0; count < Count; count++)
            {
                AppOutput_UdpSenderButton button = GetElement(count) as AppOutput_UdpSenderButton;
                if (button != null)
                {
                    if (header == false)
                    {
                        headerSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                        headerSection.Title = "Lan Output";
                        headerSection.TableOfContents = true;
                        parSection.AddSubSection(headerSection);

                        ReportSectionRow row = null;
                        row = new ReportSectionRow();
                        row.AddText("Name", true);
                        row.AddText("Type", true);
                        row.AddText("Professional", true);
                        row.AddText("User", true);
                        headerSection.AddRow(row);
                        header = true;
                    }
                    button.FillReport(headerSection, parFilterString);
                }
            }
        }

    }
}
