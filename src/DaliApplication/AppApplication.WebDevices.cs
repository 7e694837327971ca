/*
 * Serves a web UI on top of the application model. It reads action mappings, the input container
 * and the output container to list real, dummy and unused DALI devices, couples a real device to a
 * dummy device or removes that coupling, and turns action properties into property-grid JSON. It
 * also drives the bus through daliUnit: gear blinking through the control gear search, button
 * localization through inverse blinking on a DeviceManagerTcp, sensor value display, and time and
 * astro parameters on a 2P unit. State shared between calls is webLastBackgrounMode, which the
 * blink methods reuse, and flagWaitForEvent with dlgWebButtonLocalization.
 * WebCouplerStartLocalization sets those two fields; DlgInversBlinking and
 * WebCouplerStopLocalization act only after that start has succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DaliApplication
{
	#region AppApplication 
	public partial class AppApplication : Common.ElementDataItems 
	{
		#region Functions for Digital Input Builder

		#region Dummy Device for Action Mapping
		/// <summary>
		/// creates a container, which contains all dummy dali outputs which are in a action mapping
		/// </summary>
		/// <param name="parActionMappingGuid">guid of action mapping</param>
		/// <returns>container with all dummy outputs</returns>
		public Common.ElementContainer WebGetAllDummyEcgOutputsInActionMapping(string parActionMappingGuid)
		{
			// Result container; it stays empty when the guid does not resolve to an
			// AppActionMapping.
			Common.ElementContainer con = new Common.ElementContainer();
			AppActionMapping actionMapping = this.actionMappingContainer.GetElementByGuid(parActionMappingGuid) as AppActionMapping;
			if (actionMapping != null)
			{
				// The walk goes mapping, then actions, then outputs. A group output yields its
				// gears directly, while a mix-light output holds nested actions whose groups are
				// walked one level deeper with the same rule.
				for (int i = 0; i < actionMapping.Count; i++)
				{
					AppAction action = actionMapping.GetElement(i) as AppAction;
					if (action != null)
					{
						for (int j = 0; j < action.Count; j++)
						{
							AppOutput output = action.GetElement(j) as AppOutput;
							AppOutput_BLGroup group = output as AppOutput_BLGroup;
							if (group != null)
							{
								for (int k = 0; k < group.Count; k++)
								{
									AppOutput_BLGear gear = group.GetElement(k) as AppOutput_BLGear;
									if (gear != null)
									{
										// A gear is collected here when it has a valid title
										// template. The break keeps at most one gear per group,
										// the first that qualifies. Example: a group with G1 (no
										// template), G2 (valid) and G3 (valid) adds only G2.
										if ((gear.titleTemplate != null) && gear.titleTemplate.Valid)
										{
											con.Add(gear);
											break;
										}
									}
								}
							}
							else if (output.IsMixLight)
							{
								// The children of a mix-light output are taken as AppActions; any
								// child that is not an action is skipped.
								for (int m = 0; m < output.Count; m++)
								{
									AppAction mAction = output.GetElement(m) as AppAction;
									if (mAction != null)
									{
										for (int l = 0; l < mAction.Count; l++)
										{
											AppOutput_BLGroup mGroup = mAction.GetElement(l) as AppOutput_BLGroup;
											if (mGroup != null)
											{
												for (int k = 0; k < mGroup.Count; k++)
												{
													AppOutput_BLGear mGear = mGroup.GetElement(k) as AppOutput_BLGear;
													if (mGear != null)
													{
														// Same rule as for plain groups: only the first gear
														// with a valid title template in each nested group
														// is added.
														if ((mGear.titleTemplate != null) && mGear.titleTemplate.Valid)
														{
															con.Add(mGear);	
															break;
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
			return con;
		}
		#endregion

		#region Used Devices for Action Mapping
		/// <summary>
		/// creates a container, which contains all used input devices of an action mapping
		/// </summary>
		/// <param name="parActionMappingGuid">guid of action mapping</param>
		/// <returns>container with input devices</returns>
		public Common.ElementContainer WebGetAllInputDevicesOfActionMapping(string parActionMappingGuid)
		{
			// Result container; an unknown mapping guid gives an empty one.
			Common.ElementContainer con = new Common.ElementContainer();
			AppActionMapping actionMapping = this.actionMappingContainer.GetElementByGuid(parActionMappingGuid) as AppActionMapping;
			if (actionMapping != null)
			{
				for (int i = 0; i < actionMapping.Count; i++)
				{
					AppAction action = actionMapping.GetElement(i) as AppAction;
					if (action != null)
					{
						// Inputs are found among the users of each action, the elements that
						// reference it, not among its children. Actions themselves are children of
						// inputs, as WebGetActionOfInputInActionMapping shows.
						for (int j = 0; j < action.UserCount; j++)
						{
							AppInput input = action.UserGetElement(j) as AppInput;
							if (input != null)
							{
								// A missing dummyDevice flag counts as a real device, so only
								// inputs explicitly flagged as dummy are left out. An input that
								// uses several actions of the mapping is reached once per action.
								if ((input.dummyDevice == null) || !input.dummyDevice.Wert)
								{
									con.Add(input);
								}
							}
						}
					}
				}
			}
			return con;
		}

		/// <summary>
		/// creates a container, which contains all used output devices of an action mapping
		/// </summary>
		/// <param name="parActionMappingGuid">guid of action mapping</param>
		/// <returns>container with output devices</returns>
		public Common.ElementContainer WebGetAllOutputDevicesOfActionMapping(string parActionMappingGuid)
		{
			// Result container; an unknown mapping guid gives an empty one.
			Common.ElementContainer con = new Common.ElementContainer();
			AppActionMapping actionMapping = this.actionMappingContainer.GetElementByGuid(parActionMappingGuid) as AppActionMapping;
			if (actionMapping != null)
			{
				for (int i = 0; i < actionMapping.Count; i++)
				{
					AppAction action = actionMapping.GetElement(i) as AppAction;
					if (action != null)
					{
                        // Outputs are children of each action. Groups and mix-light outputs are
                        // expanded to their gears, and every other output is taken as it is.
                        for (int j = 0; j < action.Count; j++)
                        {
                            AppOutput output = action.GetElement(j) as AppOutput;
                            AppOutput_BLGroup group = output as AppOutput_BLGroup;
                            if (group != null)
                            {
                                // Only gears whose dummy flag is false are collected; dummy gears
                                // in the same group are passed over, and unlike the dummy scan
                                // there is no break, so every real gear of the group is added.
                                for (int k = 0; k < group.Count; k++)
                                {
                                    AppOutput_BLGear gear = group.GetElement(k) as AppOutput_BLGear;
                                    if (gear != null)
                                    {
                                        if (!gear.dummyDevice.Wert)
                                        {
                                            con.Add(gear);
                                        }
                                    }
                                }
                            }
                            else if (output.IsMixLight)
                            {
                                // Children of a mix-light output are nested actions, and their
                                // groups are expanded gear by gear with the same dummy filter.
                                for (int l = 0; l < output.Count; l++)
                                {
                                    AppAction mAction = output.GetElement(l) as AppAction;
                                    if (mAction != null)
                                    {
                                        for (int m = 0; m < mAction.Count; m++)
                                        {
                                            AppOutput_BLGroup mGroup = mAction.GetElement(m) as AppOutput_BLGroup;
                                            if (mGroup != null)
                                            {
                                                for (int k = 0; k < mGroup.Count; k++)
                                                {
                                                    AppOutput_BLGear mGear = mGroup.GetElement(k) as AppOutput_BLGear;
                                                    if (mGear != null)
                                                    {
                                                        if (!mGear.dummyDevice.Wert)
                                                        {
                                                            con.Add(mGear);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An output that is neither a group nor a mix light is added
                                // itself, without any dummy check.
                                con.Add(output);
                            }
                        }
                        // The scan goes on with the next action of the mapping, so the outputs of
                        // every action end up in the container.
                        continue;
					}
				}
			}
			return con;
		}

        /// <summary>
        /// get all other features of an action mapping, which are candindate for the extended view in the web ui
        /// at the moement this is rgb lighting or daylight simmulation
        /// </summary>
        /// <param name="parActionMappingGuid">guid of action mapping</param>
        /// <returns>container with elements</returns>
        public Common.StringContainer WebGetAllOtherFeatureOfActionMapping(string parActionMappingGuid)
        {
            // Returns feature keys as strings for the web UI, not elements. An unknown mapping
            // guid gives an empty container.
            Common.StringContainer con = new Common.StringContainer();
            AppActionMapping actionMapping = this.actionMappingContainer.GetElementByGuid(parActionMappingGuid) as AppActionMapping;
            if (actionMapping != null)
            {
                // The two effect keys depend only on whether the mapping holds a child element
                // with that XmlName. They are checked once per mapping, before any input is looked
                // at.
                if (actionMapping.GetElementByXmlName("AppAction_Effect_DayLightSimulation") != null)
                {
                    con.Add("daylightSimulation");
                }
                if (actionMapping.GetElementByXmlName("AppAction_Effect_LightRgb") != null)
                {
                    con.Add("rgbSequencer");
                }
                // The remaining keys come from the XmlName of each input that uses one of the
                // mapping's actions. Inputs whose XmlName matches none of the cases add nothing.
                for (int i = 0; i < actionMapping.Count; i++)
                {
                    AppAction action = actionMapping.GetElement(i) as AppAction;
                    if (action != null)
                    {
                        for (int j = 0; j < action.UserCount; j++)
                        {
                            AppInput input = action.UserGetElement(j) as AppInput;
                            if (input != null)
                            {
                                // Names map to keys in groups: the UDP button, switch, PIR and
                                // leading-level inputs give smartphoneApp; the level inputs give
                                // interconInput; the UDP sender names give interconOutput; KNX
                                // inputs give knxInput; and KNX light, blind and error give
                                // knxOutput.
                                switch(input.XmlName)
                                {
                                    case "AppInput_UdpButton":
                                    case "AppInput_UdpSwitch":
                                    case "AppInput_UdpPir":
                                    case "AppInput_UdpLeadingLevel":
                                        con.Add("smartphoneApp");
                                        break;

                                    case "AppInput_UdpButtonLevel":
                                    case "AppInput_UdpButtonLevelRgb":
                                    case "AppInput_UdpButtonLevelRgbw":
                                    case "AppInput_UdpButtonLevelMired":
                                        con.Add("interconInput");
                                        break;

                                    case "AppOutput_UdpSenderButton":
                                    case "AppOutput_UdpSenderSwitch":
                                    case "AppOutput_UdpSenderPir":
                                    case "AppOutput_UdpSenderLightLevel":
                                    case "AppOutput_UdpSenderSensorValue":
                                        con.Add("interconOutput");
                                        break;

                                    case "AppInput_KnxInput":
                                    case "AppInput_KnxInputPercent":
                                    case "AppInput_KnxInputScene":
                                    case "AppInput_KnxInputMotion":
                                    case "AppInput_KnxInputLightlevel":
                                        con.Add("knxInput");
                                        break;

                                    case "AppOutput_KnxLight":
                                    case "AppOutput_KnxBlind":
                                    case "AppOutput_KnxError":
                                        con.Add("knxOutput");
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return con;
        }

        /// <summary>
        /// searches the  input (switch) of an action mapping
        /// </summary>
        /// <param name="parActionMappingGuid">guid of action mapping</param>
        /// <param name="parInputGuid">guid of input</param>
        /// <returns>action of input or null</returns>
        public AppAction WebGetActionOfInputInActionMapping(string parActionMappingGuid, string parInputGuid)
        {
            // Holds each candidate action during the scan; the method's result comes only from the
            // return statements.
            AppAction con = null;
            // The input is looked up in the input container and the mapping in the action-mapping
            // container; both must resolve, or the result is null.
            AppInput input = this.inputContainer.GetElementByGuid(parInputGuid) as AppInput;
            AppActionMapping actionMapping = this.actionMappingContainer.GetElementByGuid(parActionMappingGuid) as AppActionMapping;
            if ((input != null) && (actionMapping != null))
            {
                // Actions are children of the input. The first one that the mapping also contains
                // is returned, so an input linked to actions in several mappings yields only the
                // one that belongs to the requested mapping.
                for (int i = 0; i < input.Count; i++)
                {
                    con = input.GetElement(i) as AppAction;
                    if (con != null)
                    {
                        if (actionMapping.Contains(con))
                        {
                            return con;
                        }
                    }
                }
            }
            // Also reached when the input has no action inside this mapping.
            return null;
        }
        #endregion

        #region Unused Dali Devices
        /// <summary>
        /// creates a container, which contains all unused gears of the dali-sea
        /// </summary>
        /// <returns>container with gears</returns>
        public Common.ElementContainer WebGetAllUnusedGears(AppOutput_BLGear.TypeGearDT8Property parGearDT8Property)
        {
            // Only gears that are not in use and whose DT8 property equals the requested value are
            // returned. Asking for one DT8 value skips unused gears of every other value. Non-gear
            // outputs in the container are ignored.
            Common.ElementContainer con = new Common.ElementContainer();
            for (int i = 0; i < this.outputContainer.Count; i++)
            {
                AppOutput_BLGear gear = this.outputContainer.GetElement(i) as AppOutput_BLGear;
                if (gear != null)
                {
                    if (!gear.IsUsed)
                    {
                        if (parGearDT8Property == gear.GearDT8Property)
                        {
                            con.Add(gear);
                        }
                    }
                }
            }
            return con;
        }

        /// <summary>
        /// Container will be created which contains all unused dali inputs (switches or sensors) of one kind
        /// </summary>
        /// <param name="parXmlName">xml name of input (application element) which will be rared</param>
        /// <returns>container with inputs</returns>
        public Common.ElementContainer WebGetAllUnusedDaliInputsByType(string parXmlName)
        {
            // Result container; it is empty when no unused input of the given XmlName exists.
            Common.ElementContainer con = new Common.ElementContainer();
            for (int i = 0; i < this.inputContainer.Count; i++)
            {
                AppInput input = this.inputContainer.GetElement(i) as AppInput;
                if (input != null)
                {
                    // The comparison is an exact, case-sensitive string match on the XmlName of
                    // the input element.
                    if (input.XmlName == parXmlName)
                    {
                        if (input != null)
                        {
                            // An input that is already in use is skipped, so only free inputs of
                            // this type are offered.
                            if (!input.IsUsed)
                            {
                                con.Add(input);
                            }
                        }
                    }
                }
            }
            return con;
        }

        /// <summary>
        /// connects an unused device to  a dummy device, the unused device get the settings of the dummy device
        /// inputs (switch) are connected in a different way
        /// </summary>
        /// <param name="parDeviceGuid">device, it contains a real device (switch, sensor, gear)</param>
        /// <param name="parDummyDeviceGuid">dummy device, which dummydevice properties are set</param>
        /// <returns>true, if operation is successful</returns>
        public bool WebAddDaliDeviceToDummyDevice(string parDeviceGuid, string parDummyDeviceGuid)
        {
            // The guids are tried as inputs first. Only if that pair does not resolve are they
            // tried as gears. A device guid and a dummy guid of different kinds match neither
            // pair, and the call returns false.
            AppInput input = this.inputContainer.GetElementByGuid(parDeviceGuid) as AppInput;
            AppInput dummyInput = this.inputContainer.GetElementByGuid(parDummyDeviceGuid) as AppInput;
            if ((input != null) && (dummyInput != null))
            {
                return WebAddDaliInputDeviceToDummyDevice(input, dummyInput);
            }
            AppOutput_BLGear gear = this.outputContainer.GetElementByGuid(parDeviceGuid) as AppOutput_BLGear;
            AppOutput_BLGear dummyGear = this.outputContainer.GetElementByGuid(parDummyDeviceGuid) as AppOutput_BLGear;
            if ((gear != null) && (dummyGear !=null))
            {
                return WebAddDaliOutputDeviceToDummyDevice(gear, dummyGear);
            }
            // Neither pair resolved in its container, so nothing was coupled.
            return false;
        }

        /// <summary>
        /// helpfunction for connects an unused device to  a dummy device, the unused device get the settings of the dummy device
        /// </summary>
        /// <param name="parInput">unused input device</param>
        /// <param name="parDummyInput">dummy input device</param>
        /// <returns>true, if operation is successful</returns>
        private bool WebAddDaliInputDeviceToDummyDevice(AppInput parInput, AppInput parDummyInput)
        {
            // Coupling is refused for an input already in use, for a partner that is not flagged
            // as dummy, and for inputs of a different type (different XmlName). In each of these
            // cases nothing has been changed yet.
            if ((parInput != null) && (parDummyInput != null))
            {
                if (parInput.IsUsed)
                {
                    return false;
                }
                if (!parDummyInput.dummyDevice.Wert)
                {
                    return false;
                }
                if (parInput.XmlName != parDummyInput.XmlName)
                {
                    return false;
                }
                // Stays false if the dummy has no actions. Then nothing is coupled and no title is
                // generated.
                bool flagChanged = false;
                // Every action of the dummy input is processed in turn, so the real input receives
                // all of them.
                for (int i = 0; i < parDummyInput.Count; i++)
                {
                    AppAction action = parDummyInput.GetElement(i) as AppAction;
                    if (action != null)
                    {
                        // Each action taken from the dummy is added as a child of the real input,
                        // which gives the real input the dummy's settings through those same
                        // actions.
                        parInput.Add(action);
                        parInput.SendChangeMessage("toString");
                        // A regulation or twilight action stores calibrateSensorValue. It is
                        // cleared because the input feeding the action has changed, and the old
                        // calibration belongs to different hardware.
                        AppAction_Regulation_LightList mActionRegulation = action as AppAction_Regulation_LightList;
                        if (mActionRegulation != null)
                        {
                            mActionRegulation.calibrateSensorValue.Clear();
                        }
                        else
                        {
                            AppAction_TwilightCondition_LightList mActionTwilight = action as AppAction_TwilightCondition_LightList;
                            if (mActionTwilight != null)
                            {
                                mActionTwilight.calibrateSensorValue.Clear();
                            }
                        }
                        // Called once per coupled action, each time with the same device pair.
                        RegionCheckAddDeviceEqualOtherDevice(parInput, parDummyInput);
                        // An Update message is sent for each action after the input was added, so
                        // listeners see the new link.
                        Common.ChangeMessage ms = new Common.ChangeMessage(action, Common.TypeMessage.Update);
                        action.SendMessage(ms);
                        flagChanged = true;
                    }
                }

                //If the title has not changed before, the new title is generated based on the title of the dummy device.
                if (flagChanged)
                {
                    // A titleChanged flag that is set keeps the existing title. Otherwise a title
                    // is derived from the dummy's title with an underscore separator. For example,
                    // a dummy titled Office becomes the base for the real input's title.
                    if (!parInput.titleChanged.Wert)
                    {
                        this.DeviceTitelContainer.AutoTitel(parInput.ConnectDeviceTitel, parDummyInput.Titel.Text, Common.Element.TitleSeperator.UnderScore, true, new Common.AutoTitelCompareEventHandler(this.DeviceTitelContainer.DlgCompareTitel));
                    }
                }
                // True once at least one action was coupled.
                return flagChanged;
            }
            return false;
        }

        /// <summary>
        /// helpfunction for  connects an unused device to  a dummy device, the unused device get the settings of the dummy device
        /// </summary>
        /// <param name="parGear">unused output device</param>
        /// <param name="parDummyGear">dummy output device</param>
        /// <returns>true</returns>
        private bool WebAddDaliOutputDeviceToDummyDevice(AppOutput_BLGear parGear, AppOutput_BLGear parDummyGear)
        {
            // Both gears are required; otherwise false with no change.
            if ((parGear != null) && (parDummyGear != null))
            {
                // A gear already in use, or a partner not flagged as dummy, is refused before
                // anything changes.
                if (parGear.IsUsed)
                {
                    return false;
                }
                if (!parDummyGear.dummyDevice.Wert)
                {
                    return false;
                }
                // DT8 must match exactly, while DT1 is one-way. A dummy with DT1 needs a real gear
                // with DT1, but a real gear with DT1 may still replace a dummy without it.
                // Example: dummy DT1=false and real DT1=true passes; dummy DT1=true and real
                // DT1=false returns false.
                if (parGear.GearDT8Property != parDummyGear.GearDT8Property)
                {
                    return false;
                }
                if (parDummyGear.GearDT1Property)
                {
                    if (!parGear.GearDT1Property)
                    {
                        return false;
                    }
                }
                // Groups are found among the users of the dummy gear. The real gear is added to
                // each of them, so it joins every group the dummy belongs to; the dummy itself is
                // not removed here.
                for (int j = 0; j < parDummyGear.UserCount; j++)
                {
                    AppOutput_BLGroup group = parDummyGear.UserGetElement(j) as AppOutput_BLGroup;
                    if (group != null)
                    {
                        group.Add(parGear);
                        // Every action that uses a changed group loses its stored sensor
                        // calibration, because the light output it regulates now includes
                        // different gear.
                        for (int i = 0; i < group.UserCount; i++)
                        {
                            AppAction action = group.UserGetElement(i) as AppAction;
                            if (action != null)
                            {
                                AppAction_Regulation_LightList mActionRegulation = action as AppAction_Regulation_LightList;
                                if (mActionRegulation != null)
                                {
                                    mActionRegulation.calibrateSensorValue.Clear();
                                }
                                else
                                {
                                    AppAction_TwilightCondition_LightList mActionTwilight = action as AppAction_TwilightCondition_LightList;
                                    if (mActionTwilight != null)
                                    {
                                        mActionTwilight.calibrateSensorValue.Clear();
                                    }
                                }
                            }
                        }
                    }
                }
                // Called once after all groups are handled, unlike the input variant, which calls
                // it once per action.
                RegionCheckAddDeviceEqualOtherDevice(parGear, parDummyGear);

                //If the title has not changed before, the new title is generated based on the title of the dummy device.
                if (!parGear.titleChanged.Wert)
                {
                    this.DeviceTitelContainer.AutoTitel(parGear.ConnectDeviceTitel, parDummyGear.Titel.Text, Common.Element.TitleSeperator.UnderScore, true, new Common.AutoTitelCompareEventHandler(this.DeviceTitelContainer.DlgCompareTitel));
                }
                // True even when the dummy gear belongs to no group, because the region check and
                // the title step still ran.
                return true;
            }
            return false;
        }
        #endregion

        #region Remove Devices
        /// <summary>
        /// deletes the combination of this gear and all dummy devices
        /// </summary>
        /// <param name="parDeviceGuid">gear guid</param>
        /// <returns>true if operation is successful</returns>
        public bool WebRemoveDaliOutputDeviceFromPosition(string parDeviceGuid)
        {
            // An unknown guid, or one that is not a gear, gives false.
            AppOutput_BLGear gear = this.outputContainer.GetElementByGuid(parDeviceGuid) as AppOutput_BLGear;
            if (gear != null)
            {
                // The first pass only checks. Every group that uses this gear must also hold some
                // gear flagged as dummy. If one group has none, the method returns false before
                // anything changes, so removal is all-or-nothing.
                for (int i = 0; i < gear.UserCount; i++)
                {
                    AppOutput_BLGroup group = gear.UserGetElement(i) as AppOutput_BLGroup;
                    if (group != null)
                    {
                        bool flagDelete = false;
                        for (int j = 0; j < group.Count; j++)
                        {
                            AppOutput_BLGear mGear = group.GetElement(j) as AppOutput_BLGear;
                            if (mGear != null)
                            {
                                if (mGear.dummyDevice.Wert)
                                {
                                    flagDelete = true;
                                    break;
                                }
                            }
                        }
                        if (!flagDelete)
                        {
                            return false;
                        }
                    }
                }
                // Stays false when the gear is in no group. The title and region steps below still
                // run in that case.
                bool flagChanged = false;
                // The loop runs from the last user down. If deleting the gear from a group also
                // drops that group from the gear's users, the indexes still to be visited stay
                // valid.
                for (int i = gear.UserCount - 1; i >= 0; i--)
                {
                    AppOutput_BLGroup group = gear.UserGetElement(i) as AppOutput_BLGroup;
                    if (group != null)
                    {
                        // The gear leaves the group. Then each action using the group has its
                        // sensor calibration cleared, because the regulated set of gear has
                        // changed.
                        group.Delete(gear);
                        for (int j = 0; j < group.UserCount; j++)
                        {
                            AppAction action = group.UserGetElement(j) as AppAction;
                            if (action != null)
                            {
                                AppAction_Regulation_LightList mActionRegulation = action as AppAction_Regulation_LightList;
                                if (mActionRegulation != null)
                                {
                                    mActionRegulation.calibrateSensorValue.Clear();
                                }
                                else
                                {
                                    AppAction_TwilightCondition_LightList mActionTwilight = action as AppAction_TwilightCondition_LightList;
                                    if (mActionTwilight != null)
                                    {
                                        mActionTwilight.calibrateSensorValue.Clear();
                                    }
                                }
                            }
                        }
                        // One change message per group the gear was removed from.
                        gear.SendChangeMessage("toString");
                        flagChanged = true;
                    }
                }

                // destroy outputs which are not an used virtual output
                if ((gear.IsVirtual) && (!gear.IsUsed))
                {
                    //than the virtual output should be destroyed completly
                    DesignDestroyGear(gear);
                }
                else
                {
                    // use title of real used device for unused virtual output
                    gear.SetDefaultTitle();
                }

                // In DALI dummy device concept an output device is shared in this case the device has shared with different action mappings.                 
                // The device can only be removed if it not shared with other action mappings. 
                RegionRemoveDeviceIfNotUsedFromAllRegions(gear);
                // Reports whether the gear was removed from any group.
                return flagChanged;
            }
            return false;
        }

        /// <summary>
        /// deletes the combination of this input device (switch or sensor) and all dummy devices
        /// </summary>
        /// <param name="parDeviceGuid">input device guid</param>
        /// <returns>true if operation is successful</returns>
        public bool WebRemoveDaliInputDeviceFromPosition(string parDeviceGuid)
        {
            // The guid must resolve to an input in the input container.
            AppInput input = this.inputContainer.GetElementByGuid(parDeviceGuid) as AppInput;
            // Only DALI-family inputs are handled; other families and unknown guids give false.
            if ((input == null) || (input.InputFamily != AppInput.TypeInputFamily.Dali))
            {
                return false;
            }
            // Same all-or-nothing check as for gears. Each action of the input must also be used
            // by some input flagged as dummy; otherwise the method returns false with nothing
            // changed.
            for (int i = 0; i < input.Count; i++)
            {
                AppAction action = input.GetElement(i) as AppAction;
                if (action != null)
                {
                    bool flagDelete = false;
                    for (int j = 0; j < action.UserCount; j++)
                    {
                        AppInput mInput = action.UserGetElement(j) as AppInput;
                        if (mInput != null)
                        {
                            if (mInput.dummyDevice.Wert)
                            {
                                flagDelete = true;
                                break;
                            }
                        }
                    }
                    if (!flagDelete)
                    {
                        return false;
                    }
                }
            }
            // The loop runs backwards because actions are deleted from this same input while it
            // runs.
            for (int i = input.Count - 1; i >= 0; i--)
            {
                AppAction action = input.GetElement(i) as AppAction;
                if (action != null)
                {
                    // The action leaves the input first, so the Update message that follows
                    // reflects the action without this input.
                    input.Delete(action);
                    Common.ChangeMessage ms = new Common.ChangeMessage(action, Common.TypeMessage.Update);
                    action.SendMessage(ms);
                    // The sensor calibration of a regulation or twilight action is cleared,
                    // because that action no longer gets this input's values.
                    AppAction_Regulation_LightList mActionRegulation = action as AppAction_Regulation_LightList;
                    if (mActionRegulation != null)
                    {
                        mActionRegulation.calibrateSensorValue.Clear();
                    }
                    else
                    {
                        AppAction_TwilightCondition_LightList mActionTwilight = action as AppAction_TwilightCondition_LightList;
                        if (mActionTwilight != null)
                        {
                            mActionTwilight.calibrateSensorValue.Clear();
                        }
                    }
                }
            }

            // destroy inputs (switches) which are not an used virtual output
            if ((input.IsVirtual) && (!input.IsUsed))
            {
                // destroy virtual device and dummy coupler
                DaliCommunication.DeviceTitel tit = input.ConnectDeviceTitel;
                // Without a device title nothing is destroyed, and the input only gets its default
                // title below.
                if (tit != null)
                {
                    // The input coupler is preferred, and the control coupler is the fallback.
                    DaliCommunication.DeviceTitel coupler = tit.PropInputCoupler;
                    if (coupler == null)
                    {
                        coupler = tit.PropControlCoupler;
                    }
                    if (coupler != null)
                    {
                        bool isUsed = false;
                        // The coupler survives if any of its input channels or control instances
                        // maps to an AppInput still in use. Example: a coupler with two channels
                        // whose other input is used keeps both, and this input is only retitled.
                        for (int i = 0; i < coupler.UserCount; i++)
                        {
                            DaliCommunication.DeviceTitel tDevice = coupler.UserGetElement(i) as DaliCommunication.DeviceTitel;
                            if (tDevice != null)
                            {
                                if ((tDevice.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.InputChannel) ||
                                    (tDevice.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.ControlInstance))
                                {
                                    AppInput mInput = tDevice.AppInput;
                                    if (mInput != null)
                                    {
                                        if (mInput.IsUsed)
                                        {
                                            isUsed = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!isUsed)
                        {
                            // Once the coupler is destroyed, input is set to null, so it is
                            // neither retitled nor carried into the region step as the element.
                            DesignDestroyInputCoupler(coupler);
                            input = null;
                        }
                    }
                    else
                    {
                        // With no coupler on the title, the input alone is destroyed.
                        DesignDestroyInput(input);
                        input = null;
                    }
                }

            }
            // Reached for real inputs, for used virtual inputs, and for virtual inputs whose
            // coupler is still used by others.
            if (input != null)
            {
                input.SetDefaultTitle();
            }

            // In DALI dummy device concept an input device (switch or sensor  ) is shared in this case the device has shared with different regions.                 
            // The device can only be removed if it not shared with other regions. 
            RegionRemoveDeviceIfNotUsedFromAllRegions(input);

            // True whenever the first check passed, even if the input had no actions to remove.
            return true;
        }
        #endregion

        #region gear blinking
        /// <summary>
        /// gear blinking starts at the gear
        /// blinking is done with last backgroundmode
        /// </summary>
        /// <param name="parDeviceGuid">gear guid</param>
        public void WebGearBlink(string parDeviceGuid)
        {
            // Reuses the background mode of the previous blink, so repeated blinks keep the mode
            // the user chose last.
            WebGearBlink(parDeviceGuid, this.webLastBackgrounMode);
        }

        /// <summary>
        /// gear blinking starts at the gear
        /// blinking is done with given backgroundmode
        /// </summary>
        /// <param name="parDeviceGuid">gear guid</param>
        /// <param name="parBackgroundId">background: 0 = Low -> 1% (Calibrationdata S 26) 1 = Mid -> 10% (Calibrationdata S 30) 2 = High -> 100% (Calibrationdata S 31)</param>
        public void WebGearBlink(string parDeviceGuid, byte parBackgroundId)
        {
            // The play flag is read first. The new selection is pushed with UpdatsSelectGear only
            // when it is set.
            bool flagOutput = this.daliUnit.configurationBinary.play.Wert;
            // Unknown guids and non-gear outputs do nothing.
            AppOutput_BLGear gear = this.outputContainer.GetElementByGuid(parDeviceGuid) as AppOutput_BLGear;
            if (gear != null)
            {
                DaliControlGear.ControlGearSearch search = WebGetControlGearSearch();
                if (search != null)
                {
                    // Passes true as the second argument. WebGearChainSelect and the stop and
                    // background paths pass false.
                    search.SelectGear(gear.RealControlGear, true, null);
                    // Starts the restart timeout of the search at 600. The stop path uses 20.
                    search.SetRestartTimeOut(600);
                    // The mode is stored and written to the options only when it differs from the
                    // last one, so an unchanged mode leaves the options untouched.
                    if (this.webLastBackgrounMode != parBackgroundId)
                    {
                        this.webLastBackgrounMode = parBackgroundId;
                        Common.Options.PropOptionData.backgroundLight.ValidWert = parBackgroundId;
                    }
                    if (flagOutput)
                    {
                        search.UpdatsSelectGear(null, false);
                    }
                }
            }
        }

        /// <summary>
        /// searchs the gear (which was blinking before) will be finished
        /// gear get last backgroundmode
        /// restart the search
        /// </summary>
        public void WebStopGearBlinking()
        {
            // No-op when there is no DALI unit.
            DaliControlGear.ControlGearSearch search = WebGetControlGearSearch();
            if (search != null)
            {
                // A null gear clears the selection, and the restart timeout is set to 20.
                // webLastBackgrounMode is not changed, so the next single-argument blink uses the
                // same mode.
                search.SelectGear(null, false, null);
                search.SetRestartTimeOut(20);
            }
        }

        /// <summary>
        /// searchs the gear (which was blinking before) will be finished
        /// gear get given backgroundmode
        /// restart the search
        /// </summary>
        /// <param name="parBackgroundId">background: 0 = Low -> 1% (Calibrationdata S 26) 1 = Mid -> 10% (Calibrationdata S 30) 2 = High -> 100% (Calibrationdata S 31)</param>
        public void WebGearSearchSetBackground(byte parBackgroundId)
        {
            DaliControlGear.ControlGearSearch search = WebGetControlGearSearch();
            // Ids 0 to 2 are accepted; 3 or higher does nothing. webLastBackgrounMode is not
            // updated here, so a later WebGearBlink(guid) still uses the previously stored mode.
            if ((search != null) && (parBackgroundId < 3))
            {
                Common.Options.PropOptionData.backgroundLight.ValidWert = parBackgroundId;
                // The selection is cleared and then pushed, so the new background takes effect
                // without a selected gear.
                search.SelectGear(null, false, null);
                search.UpdatsSelectGear(null, false);

            }
        }

        /// <summary>
        /// selects the gear in the gear search
        /// </summary>
        /// <param name="parDeviceGuid">gear guid</param>
        public void WebGearChainSelect(string parDeviceGuid)
        {
            // The gear must exist and be linked to a real control gear; otherwise nothing is
            // selected.
            AppOutput_BLGear gear = this.outputContainer.GetElementByGuid(parDeviceGuid) as AppOutput_BLGear;
            if (gear != null)
            {
                if (gear.RealControlGear != null)
                {
                    DaliControlGear.ControlGearSearch search = WebGetControlGearSearch();
                    if (search != null)
                    {
                        // Selects with false as the second argument, the same call WebGearBlink
                        // makes with true.
                        search.SelectGear(gear.RealControlGear, false, null);
                    }
                }
            }
        }

        /// <summary>
        /// sends a acknowledge of the gear search process to the busunit (master) stop searching
        /// </summary>
        public void WebGearSearchFinish()
        {
            // No-op when there is no DALI unit.
            DaliControlGear.ControlGearSearch search = WebGetControlGearSearch();
            if (search != null)
            {
                // GoOn on the search is what ends the search process, as described above.
                search.GoOn();
            }
        }

        /// <summary>
        /// gets control gear search class
        /// </summary>
        /// <returns>control gear search</returns>
        private DaliControlGear.ControlGearSearch WebGetControlGearSearch()
        {
            // Every gear-search method depends on this lookup. A null result here makes them all
            // do nothing.
            if (this.daliUnit != null)
            {
                return this.daliUnit.GetControlGearSearch(false);
            }
            return null;
        }

        #endregion

        #region button localization

        /// <summary>
        /// Start button localization (localize device on connected coupler)
        /// </summary>
        /// <param name="parDlgWebButtonLocalization">delegate which handle result (selected dali coupler is a parameter)</param>
        /// <returns>true, if blinking start successful (blinker waits for button press)</returns>
        public bool WebCouplerStartLocalization(WebButtonLocalizationResultHandler parDlgWebButtonLocalization)
        {
            // This overload discards the update flag and passes no search-result delegate.
            bool flag = false;
            return this.WebCouplerStartLocalization(parDlgWebButtonLocalization, ref flag, null);
        }

        /// <summary>
        /// Start button localization (localize device on connected coupler)
        /// </summary>
        /// <param name="parDlgWebButtonLocalization">delegate which handle result (selected dali coupler is a parameter)</param>
        /// <param name="parFlagUpdateDevice">true, if the coupler is changed (bradcast was neccessary)</param>
        /// <param name="parDlgDeviceSearchResult">delegate for finish update target coupler (DeviceSearchResult)</param>
        /// <returns>true, if blinking start successful (blinker waits for button press)</returns>
        public bool WebCouplerStartLocalization(WebButtonLocalizationResultHandler parDlgWebButtonLocalization, ref bool parFlagUpdateDevice, DaliCommunication.DeviceManager.DeviceManagerResultHandler parDlgDeviceSearchResult)
        {
            // All three input categories, sensor, switch and other, are enabled for inverse
            // blinking.
            bool flagInputSensor = true;
            bool flagInputSwitch = true;
            bool flagInputOther = true;

            // With no unit, or with an offline unit, the method returns false and neither the
            // handler nor the wait flag is touched.
            if ((this.daliUnit != null) && (this.daliUnit.IsOnline()))
            {
                //starts the inverse blinking
                this.dlgWebButtonLocalization = parDlgWebButtonLocalization;

                // if dali device is not mounted on actual coupler, the device will be changed (broadcast commands)
                if (CheckExistActualDaliDeviceOnIoT())
                {
                    // parFlagUpdateDevice is written only when the check is true; otherwise the
                    // caller's value is left as it was.
                    parFlagUpdateDevice = UpdateToActualDaliDeviceOnIoT(parDlgDeviceSearchResult);
                }
                // An existing DeviceManagerTcp child of the unit is reused; otherwise a new one is
                // built on the unit.
                DaliCommunication.DeviceManagerTcp devManager = this.daliUnit.GetElementByXmlName("DeviceManagerTcp") as DaliCommunication.DeviceManagerTcp;
                if (devManager == null)
                {
                    devManager = new DaliCommunication.DeviceManagerTcp(this.daliUnit);
                }
                // The start result is kept in flagWaitForEvent. DlgInversBlinking ignores
                // callbacks while that flag is false, and WebCouplerStopLocalization only acts
                // when it is true.
                this.flagWaitForEvent = devManager.InverseBlinkingStart(15, flagInputSensor, flagInputSwitch, flagInputOther, false, 10, new DaliCommunication.DeviceManager.InversBlinkingEventHandler(this.DlgInversBlinking));
                return this.flagWaitForEvent;
            }
            return false;
        }

        /// <summary>
        /// stop button localization (localize device on connected coupler)
        /// </summary>
        /// <returns>true, if no error occured at start</returns>
        public bool WebCouplerStopLocalization()
        {
            // Without a running localization this returns false and leaves the device manager
            // alone.
            if (this.flagWaitForEvent)
            {
                // The flag is cleared before finishing, so callbacks that arrive during or after
                // InverseBlinkingFinish are ignored.
                this.flagWaitForEvent = false;
                DaliCommunication.DeviceManagerTcp devManager = this.daliUnit.GetElementByXmlName("DeviceManagerTcp") as DaliCommunication.DeviceManagerTcp;
                if (devManager != null)
                {
                    devManager.InverseBlinkingFinish();
                }
                // True even if no DeviceManagerTcp child was found to finish.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Callback registered by WebCouplerStartLocalization. It resolves the reported port, short
        /// address and instance to an AppInput and hands that input to the stored web handler.
        /// Callbacks of any type other than Instance, and callbacks that arrive while no
        /// localization is running, do nothing.
        /// </summary>
        public void DlgInversBlinking(DaliCommunication.DeviceManager.TypeInversBlinking parTypeInversBlinking, byte parSyrovioMode, byte parPort, byte parShortAddress, byte parInstance)
        {
            if (this.flagWaitForEvent)
            {
                // Stays null when the reported device resolves to nothing, and in that case the
                // handler is not called.
                AppInput appInput = null;
                // Any exception from the lookups or from the handler is caught and dropped, so it
                // never reaches the code that raised the callback.
                try
                {
                    if (parTypeInversBlinking == DaliCommunication.DeviceManager.TypeInversBlinking.Instance)
                    {   // callback from coupler
                        // parSyrovioMode 0 resolves a control instance, and any other value
                        // resolves an input channel. Both are resolved by port, short address and
                        // instance.
                        if (parSyrovioMode == 0)
                        {
                            // Looked up by port, short address and instance in the unit's control
                            // device container.
                            DaliControlDevice.ControlInstance instance = this.daliUnit.controlDeviceContainer.GetMakeControlDeviceInstance(parPort, parShortAddress, parInstance);
                            if (instance != null)
                            {
                                appInput = instance.DeviceTitel.AppInput;
                            }
                        }
                        else
                        {   // callback from sensor or switch
                            // Looked up by the same three values in the unit's input device
                            // container.
                            DaliInputDevice.InputChannel ich = this.daliUnit.inputDeviceContainer.GetMakeInputDeviceChannel(parPort, parShortAddress, parInstance);
                            if (ich != null)
                            {
                                appInput = ich.DeviceTitel.AppInput;
                            }
                        }
                        if (appInput != null)
                        {
                            // The handler is the one stored at start. It can be null, and the call
                            // is then skipped.
                            if(this.dlgWebButtonLocalization != null)
                            {
                                this.dlgWebButtonLocalization(appInput);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
        #endregion 

        #region sensor value send
        /// <summary>
        /// start transmit light and motion values from given sensor, address of receiver is broadcast
        /// </summary>
        /// <param name="parDeviceGuid">input guid</param>
        /// <returns>true if start was successful, false on error</returns>
        public bool WebSensorShow(string parDeviceGuid)
        {
            // Offline units or a missing unit give false.
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                // An existing DeviceManagerTcp child is reused; otherwise one is created for this
                // call.
                DaliCommunication.DeviceManagerTcp devManager = this.daliUnit.GetElementByXmlName("DeviceManagerTcp") as DaliCommunication.DeviceManagerTcp;
                if (devManager == null)
                {
                    devManager = new DaliCommunication.DeviceManagerTcp(this.daliUnit);
                }
                AppInput input = this.inputContainer.GetElementByGuid(parDeviceGuid) as AppInput;
                if (input != null)
                {
                    DaliCommunication.DeviceTitel tit = input.ConnectDeviceTitel;
                    if (tit != null)
                    {
                        // The device title must pass CheckUsable. Its port and short address
                        // identify the sensor to the device manager, and 900 is passed as the
                        // third argument.
                        if (tit.CheckUsable())
                        {
                            return devManager.ShowSensorStart(tit.port.Wert, tit.shortAddress.Wert, 900);
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// stop to transmite light and motion values from given sensor
        /// </summary>
        /// <returns>true if stop was successful, false on error</returns>
        public bool WebSensorShowStop()
        {
            // Needs the same online unit as the start call; otherwise false.
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                DaliCommunication.DeviceManagerTcp devManager = this.daliUnit.GetElementByXmlName("DeviceManagerTcp") as DaliCommunication.DeviceManagerTcp;
                if (devManager == null)
                {
                    devManager = new DaliCommunication.DeviceManagerTcp(this.daliUnit);
                }
                // Takes no device argument, so it stops whatever sensor display is running.
                return devManager.ShowSensorStop();
            }
            return false;
        }
        #endregion

        #region property elements
        /// <summary>
        /// gets all action elements, which can shown in the web ui group proerty window
        /// </summary>
        /// <param name="parElement">action mapping</param>
        /// <returns></returns>
        public Common.ElementContainer WebGetPropertyElements(Common.Element parElement)
        {
            // Result container of elements for the property grid.
            Common.ElementContainer con = new Common.ElementContainer();
            // Only an action mapping is expanded into its actions. Any other element is returned
            // alone in the container.
            if (parElement is AppActionMapping)
            {
                for (int i = 0; i < parElement.Count; i++)
                {
                    AppAction action = parElement.GetElement(i) as AppAction;
                    if (action != null)
                    {
                        bool flagAdd = false;
                        // An action qualifies only if at least one real input uses it. Here a
                        // missing dummy flag also counts as real, so actions used only by dummy
                        // inputs are left out.
                        for (int j = 0; j < action.UserCount; j++)
                        {
                            AppInput input = action.UserGetElement(j) as AppInput;
                            if (input != null)
                            {
                                if ((input.dummyDevice == null) || (!input.dummyDevice.Wert))
                                {
                                    flagAdd = true;
                                    break;
                                }
                            }
                        }
                        if (flagAdd)
                        {
                            // A regulation light-list action is always included once it qualifies.
                            // Any other action also needs its WebUiVisibleInGroupPropertiyGrid
                            // flag.
                            if (action.XmlName == "AppAction_Regulation_LightList")
                            {
                                con.Add(action);
                            }
                            else if (action.WebUiVisibleInGroupPropertiyGrid)
                            {
                                con.Add(action);
                            }
                        }
                    }
                }
                return con;
            }
            con.Add(parElement);
            return con;
        }

        /// <summary>
        /// gets all elements and properties of an action mapping, which should be written in the property grid of the web ui
        /// </summary>
        /// <param name="parElement">action mapping</param>
        /// <returns></returns>
        public string WebGetPropertyJson(Common.Element parElement)
        {
            // Elements are picked first and then serialized. An element that is not an action
            // mapping yields JSON for that element alone.
            Common.ElementContainer con = WebGetPropertyElements(parElement);
            return WebGetPropertyJson(con);
        }

        /// <summary>
        /// Builds property-grid JSON for the crown-function inputs of a zone. For each such input
        /// it collects actions flagged visible in the zone control grid. The scan of an input's
        /// actions stops at the first action that is not an AppAction_Button_LightList with
        /// webUiSeparateProperty set. It returns an empty string when the zone has no inputs, and
        /// "{}" when nothing was collected.
        /// </summary>
        public string WebGetCrownInpuPropertyJsonByZoneGuid(string parGuid)
        {
            // Inputs come from the dummy-coupler inputs of the region with this guid; a null or
            // empty result gives an empty string.
            Common.ElementContainer inputContainer = WebGetAllDummyCouplerInputsInRegion(parGuid);
            if ((inputContainer != null) && (inputContainer.Count > 0))
            {
                // Created lazily, so it stays null when no action qualifies, and the serializer
                // then returns "{}".
                Common.ElementContainer list = null;
                for (int i = 0; i < inputContainer.Count; i++)
                {
                    AppInput tInput = inputContainer[i] as AppInput;
                    // Inputs without a crown function are skipped entirely.
                    if (tInput != null && tInput.IsCrownFunction)
                    {
                        for (int j = 0; j < tInput.Count; j++)
                        {
                            AppAction action = tInput.GetElement(j) as AppAction;
                            if (action != null)
                            {
                                // The visibility check comes before the break check, so the action
                                // that ends the scan is still added when it is visible.
                                if (action.WebUiVisibleInZoneControlPropertiyGrid)
                                {
                                    if (list == null)
                                    {
                                        list = new Common.ElementContainer();
                                    }
                                    list.Add(action);
                                }

                                AppAction_Button_LightList buttonLightAction = action as AppAction_Button_LightList;
                                // Example: actions A (button, separate set) and B (another type).
                                // A is checked and the scan goes on, B is checked and added if
                                // visible, and the scan then stops at B. A first action without
                                // the separate flag ends the scan after itself.
                                if (buttonLightAction == null || !buttonLightAction.webUiSeparateProperty.Wert)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                
                return WebGetPropertyJson(list);
            }

            // An empty string here, against "{}" from the serializer, lets callers tell a zone
            // without inputs from one without visible properties.
            return "";
    }

    /// <summary>
    /// gets all elements and properties of an action mapping, which should be written in the property grid of the web ui
    /// </summary>
    /// <param name="parElementContainer">elements of the action mapping</param>
    /// <returns></returns>
    private string WebGetPropertyJson(Common.ElementContainer parElementContainer)
        {
            // A null or empty container serializes to an empty JSON object.
            if (parElementContainer == null || parElementContainer.Count == 0)
            {
                return "{}";
            }
            // Root object that collects one entry per element under the itemTab array.
            Common.JsonItem itemTab = new Common.JsonItem();
            for (int i = 0; i < parElementContainer.Count; i++)
            {
                Common.Element element = parElementContainer[i];
                // Null entries are skipped.
                if (element != null)
                {
                    bool hasAnyEditableProperty = false;
                    Common.JsonItem item = new Common.JsonItem();
                    // Each element entry carries its guid, a label and a properties array.
                    item.BuildAddProperty("elementGuid", element.guid.Text);
                    string label = element.GetTextInfo("PropertyExpander");
                    // Braces are stripped from the expander text, so "{Light}" becomes "Light".
                    label = label.Replace("{", "");
                    label = label.Replace("}", "");
                    item.BuildAddProperty("label", label);
                    // WebPropertyHelper decides which properties of the element are listed.
                    Common.DataItemDiscriptorList dataItemList = WebPropertyHelper.GetElementPropertyList(element);
                    foreach (Common.DataItemDiscriptor dataItemDiscriptor in dataItemList)
                    {
                        Common.JsonItem itemProperty = new Common.JsonItem();
                        itemProperty.BuildAddProperty("propertyId", dataItemDiscriptor.Name);
                        // A property with no string object is written with an empty value instead
                        // of being skipped.
                        Common.StringObject wDataItem = element.GetDataItemStringObject(dataItemDiscriptor);
                        string dataTxt = string.Empty;
                        if (wDataItem != null)
                        {
                            dataTxt = wDataItem.Text;
                        }
                        itemProperty.BuildAddProperty("value", dataTxt);
                        itemProperty.BuildAddProperty("label", dataItemDiscriptor.Text);
                        // The category text is looked up as a resource, so the category string is
                        // localized rather than taken raw from the descriptor.
                        dataTxt = Common.Resource.GetString(dataItemDiscriptor.Category);
                        itemProperty.BuildAddProperty("category", dataTxt);
                        // Every property is written with its readOnly flag, whether or not it can
                        // be edited.
                        itemProperty.BuildAddProperty("readOnly", dataItemDiscriptor.ReadOnly);

                        // An editor object is added only for writable properties that have an
                        // editor. Only such a property marks the element as editable.
                        if ((dataItemDiscriptor.ReadOnly == false) && (dataItemDiscriptor.DataItemEditor != null))
                        {
                            Common.JsonItem ediitor = new Common.JsonItem();
                            switch (dataItemDiscriptor.DataItemEditor.Type)
                            {
                                case Common.TypeDataItemEditor.String:
                                    {
                                        ediitor.BuildAddProperty("editorTyp", "EditorTypeText");
                                        break;
                                    }
                                // Boolean, list and icon-list editors become a text-by-list
                                // editor. Their selectable texts are written in order into
                                // textListArray.
                                case Common.TypeDataItemEditor.Bool:
                                case Common.TypeDataItemEditor.ListToString:
                                case Common.TypeDataItemEditor.ListToByte:
                                case Common.TypeDataItemEditor.IconFileListToUShortReverse:
                                case Common.TypeDataItemEditor.IconFileListToUShort:
                                    {
                                        ediitor.BuildAddProperty("editorTyp", "EditorTypeTextByList");
                                        int count = dataItemDiscriptor.DataItemEditor.ListCount();
                                        for (int j = 0; j < count; j++)
                                        {
                                            dataTxt = dataItemDiscriptor.DataItemEditor.ListGetItem(j);
                                            ediitor.BuildAddArrayItem("textListArray", dataTxt);
                                        }
                                        break;
                                    }
                                // Number, string and every other editor type are written as a
                                // plain text editor.
                                case Common.TypeDataItemEditor.Number:
                                    {
                                        ediitor.BuildAddProperty("editorTyp", "EditorTypeText");
                                        break;
                                    }
                                default:
                                    {
                                        ediitor.BuildAddProperty("editorTyp", "EditorTypeText");
                                        break;
                                    }
                            }
                            itemProperty.BuildAddProperty("editor", ediitor);
                            hasAnyEditableProperty = true;
                        }
                        item.BuildAddArrayItem("properties", itemProperty);
                    }
                    // An element without any editable property is dropped, even though its
                    // read-only properties were built above.
                    if (hasAnyEditableProperty)
                    {
                        itemTab.BuildAddArrayItem("itemTab", item);
                    }
                }
            }
            // If every element was dropped, the result is "{}" rather than an empty itemTab.
            if (itemTab.IsEmpty())
            {
                return "{}";
            }
            return itemTab.ToJsonString();
        }
        #endregion 

        #region 3P functions

        //Software 3P funtions (procedure para-telegram)
        /// <summary>
        /// sets time and date functions via multicast
        /// </summary>
        /// <param name="parEnableDaylightSavingTime">true, if daylight switch is set</param>
        /// <param name="parMasterTimeFromLinux">true, if the time should be read from linux system and not from the device</param>
        /// <param name="parTriggerSynchronization">true, if the time of the system should also be send to all 3P devices via dali bus</param>
        /// <returns>true, if no error occured</returns>
        public bool SetTimeParameter(bool parEnableDaylightSavingTime, bool parMasterTimeFromLinux, bool parTriggerSynchronization)
        {
            // Only a 2P professional unit that is online accepts the call; any other unit gives
            // false.
            CytaVik.Professional.DaliUnit_Professional_2P unit2P = this.daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
            if ((unit2P != null) && unit2P.IsOnline())
            {
                // The first and third arguments are always passed as true, so callers control only
                // daylight saving, the Linux master time and synchronization.
                return unit2P.SetTimeParameter(true, parEnableDaylightSavingTime, true, parMasterTimeFromLinux, parTriggerSynchronization);
            }
            return false;
        }

        /// <summary>
        /// sets astro clock functions via multicast
        /// </summary>
        /// <param name="parLatitude">latitude</param>
        /// <param name="parLongitude">longitude</param>
        /// <param name="parTimeZone">timezone as houres</param>
        /// <returns>true, if no error occured</returns>
        public bool SetAstroParameter(double parLatitude, double parLongitude, short parTimeZone)
        {
            CytaVik.Professional.DaliUnit_Professional_2P unit2P = this.daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
            if ((unit2P != null) && unit2P.IsOnline())
            {
                // Latitude is clamped to the range -65 to 65 before encoding, so 70 is sent as 65.
                if (parLatitude > 65)
                {
                    parLatitude = 65;
                }
                if (parLatitude < -65)
                {
                    parLatitude = -65;
                }
                // Sine and cosine of the latitude are scaled to the short range, with 32767 as
                // short.MaxValue. Example: 48 degrees gives sin 0.7431, so 24351, and cos 0.6691,
                // so 21925.
                double month = (System.Math.Sin((parLatitude * System.Math.PI) / 180)) * 32767;
                // Math.Round uses midpoint-to-even rounding, and the cast cannot overflow because
                // both results lie within plus or minus 32767.
                short signedMonth = (short)System.Math.Round(month);
                double outDoorTemperatur = (System.Math.Cos((parLatitude * System.Math.PI) / 180)) * 32767;
                short signedOutDoorTemperatur = (short)System.Math.Round(outDoorTemperatur);
                // Dividing the negated longitude by 15 turns degrees into hours, since 360 degrees
                // span 24 hours, and the time zone in hours is added. Example: longitude 11 and
                // zone 1 give -0.7333 + 1 = 0.2667.
                double litersWater = ((-parLongitude) / 15) + parTimeZone;
                // Scaled by 256, so one hour is 256 units; the example value 0.2667 becomes 68.
                short signedLitersWater = (short)System.Math.Round(litersWater * 256);
                return unit2P.SetAstroParameter(signedMonth, signedOutDoorTemperatur, signedLitersWater);               
            }
            return false;
        }

        #endregion

        public void SetLanguage()
        {
        }

        /// <summary>
        /// Returns true as soon as one virtual DALI input or one virtual gear is in use, and false
        /// when no virtual device is used. Non-DALI inputs are not checked.
        /// </summary>
        public bool CheckUsedVirtualDevices()
        {
            // The input scan finishes before any gear is looked at.
            for (int i = inputContainer.Count - 1; i >= 0; i--)
            {
                AppInput input = this.inputContainer.GetElement(i) as AppInput;
                if (input != null)
                {
                    if (input.InputFamily == AppInput.TypeInputFamily.Dali)
                    {
                        if (input.IsVirtual)
                        {
                            if (input.IsUsed)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            for (int i = outputContainer.Count - 1; i >= 0; i--)
            {
                AppOutput_BLGear gear = this.outputContainer.GetElement(i) as AppOutput_BLGear;
                if (gear != null)
                {
                    if (gear.IsVirtual)
                    {
                        if (gear.IsUsed)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Destroys virtual DALI inputs, with their input coupler when there is one, and virtual
        /// gears. With parFlagOnlyUnused true only unused ones go; with false every virtual device
        /// goes.
        /// </summary>
        public bool DeleteVirtualDevices(bool parFlagOnlyUnused)
        {
            // The loop runs from the end, so indexes still to be visited stay valid if destroying
            // a device removes it from the container.
            for (int i = inputContainer.Count - 1; i >= 0; i--)
            {
                AppInput input = this.inputContainer.GetElement(i) as AppInput;
                if (input != null)
                {
                    if (input.InputFamily == AppInput.TypeInputFamily.Dali)
                    {
                        if (input.IsVirtual)
                        {
                            // With parFlagOnlyUnused false the IsUsed check no longer matters, and
                            // every virtual DALI input is destroyed.
                            if ((!input.IsUsed) || (!parFlagOnlyUnused))
                            {
                                // destroy virtual device and dummy coupler
                                bool flagNext = false;
                                DaliCommunication.DeviceTitel tit = input.ConnectDeviceTitel;
                                if (tit != null)
                                {
                                    // Only the input coupler is consulted here. When the device
                                    // title or its coupler is missing, the input alone is
                                    // destroyed.
                                    DaliCommunication.DeviceTitel coupler = tit.PropInputCoupler;
                                    if (coupler != null)
                                    {
                                        DesignDestroyInputCoupler(coupler);
                                        flagNext = true;
                                    }
                                }
                                if (!flagNext)
                                {
                                    DesignDestroyInput(input);
                                }
                            }
                        }
                    }
                }
            }
            // Gears are handled after inputs, with the same backward walk and the same
            // parFlagOnlyUnused rule.
            for (int i = outputContainer.Count - 1; i >= 0; i--)
            {
                AppOutput_BLGear gear = this.outputContainer.GetElement(i) as AppOutput_BLGear;
                if (gear != null)
                {
                    if (gear.IsVirtual)
                    {
                        if ((!gear.IsUsed) || (!parFlagOnlyUnused))
                        {
                            DesignDestroyGear(gear);
                        }
                    }
                }
            }
            return false;
        }

        #region web ui specific delegates
        /// <summary>
        /// delegate for periodic update of web ui components from call back of localization, which takes place in specific thread outside of web ui
        /// </summary>
        /// <param name="parInput">input application element</param>
        public delegate void WebButtonLocalizationResultHandler(AppInput parInput);
        #endregion

        #endregion

    }
	#endregion
}
