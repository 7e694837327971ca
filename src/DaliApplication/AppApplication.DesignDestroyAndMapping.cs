/*
 * Removes design elements (inputs, gear, groups, outputs, mix lights, couplers and the actions
 * between them) and connects mapping elements to inputs, outputs and actions. Destroying a device
 * first detaches it from its actions, and an action left without inputs or outputs is destroyed
 * with it; RemoveUselessAction repeats this as a sweep over the whole action container. Edits that
 * touch several elements are wrapped between CheckChangeCombinationSuspend and
 * CheckChangeCombination. The mapping overloads pair a source (design input, action mapping,
 * mapping action) with a target, and most Connect overloads have a matching CanBeConnected check.
 * Connected elements are added to the given ViewBoxRegion and removed from the design containers,
 * which are destroyed once empty.
 */
using System;

using Common;
using static Common.LogbookTypes;
using DaliCommunication;
using ViewBoxes;
using DaliInputDevice;
using DaliControlDevice;

namespace DaliApplication
{
	public partial class AppApplication : ElementDataItems
	{
		#region ---------- Design destroy methods --------------------------
        /// <summary>
        /// Breaks the link between one input and one output, given in either order. Each action of
        /// the input that leads to the output, directly or through a group, loses that link. With
        /// parCleanUp set, both devices are then offered to DesignDestroyDevice; otherwise only
        /// their displayed text is refreshed.
        /// </summary>
        public static void DesignDeleteActionConnection(Element element1, Element element2, bool parCleanUp)
        {
            TypeClassFamily clsf1 = UtilGetTypeClassFamily(element1);
            TypeClassFamily clsf2 = UtilGetTypeClassFamily(element2);

            // Only an input paired with an output is handled; any other pair of families, or a
            // null element, leaves everything unchanged.
            if ((clsf1 == TypeClassFamily.Input || clsf1 == TypeClassFamily.Output) && (clsf2 == TypeClassFamily.Input || clsf2 == TypeClassFamily.Output))
            {
                // Two inputs or two outputs have no action between them to remove.
                if (clsf1 == clsf2)
                {
                    return;
                }

                AppInput appInput = null;
                AppOutput appOutput = null;

                // Sorts the two arguments into input and output so the rest of the method does not
                // depend on argument order.
                if (clsf1 == TypeClassFamily.Input)
                {
                    appInput = element1 as AppInput;
                    appOutput = element2 as AppOutput;
                }
                else
                {
                    appInput = element2 as AppInput;
                    appOutput = element1 as AppOutput;
                }
                if (appInput == null || appOutput == null)
                {
                    return;
                }

                bool destroyedOutput = false;
                int j;
                // Runs backwards over the input's actions, because an action can be destroyed
                // inside the loop.
                for (int i = appInput.Count - 1; i >= 0; i--)
                {
                    AppAction appAction = appInput.GetElement(i) as AppAction;
                    if (appAction == null)
                    {
                        continue;
                    }

                    // Each element of the action that is an output is checked, either as the
                    // target itself or as a group that contains it.
                    for (j = 0; j < appAction.Count; j++)
                    {
                        AppOutput checkAppOtput = appAction.GetElement(j) as AppOutput;
                        if (checkAppOtput == null)
                        {
                            continue;
                        }
                        // Direct link: the output is removed from this action, and the flag stops
                        // the scan after this action.
                        if (checkAppOtput == appOutput)
                        {
                            appAction.Delete(appOutput);
                            destroyedOutput = true;
                        }
                        else if (checkAppOtput.Contains(appOutput))     // must be AppOutput_BLGroup
                        {
                            AppOutput_BLGroup appGroup = checkAppOtput as AppOutput_BLGroup;
                            if (appGroup == null)
                            {
                                continue;
                            }
                            // The whole group is removed from the action. The output is taken out
                            // of the group only when it was passed as element1.
                            appAction.Delete(appGroup);
                            if (element1 == appOutput)
                            {
                                appGroup.Delete(appOutput);
                            }
                            // A group that still has members and is still used elsewhere is kept.
                            // An empty group, or one no longer used, is destroyed through its own
                            // application.
                            if (appGroup.Count > 0)
                            {
                                if (appGroup.IsUsed == true)
                                {
                                    continue;
                                }
                            }
                            AppApplication appApplication = appGroup.Application;
                            if (appApplication == null)
                            {
                                continue;
                            }
                            appApplication.DesignDestroyGroup(appGroup);
                        }
                    }
                    // After a direct removal, the action is destroyed only if no output is left,
                    // and no further actions are scanned. Actions at higher indices that were
                    // already visited keep whatever group changes they received.
                    if (destroyedOutput == true)
                    {
                        if (appAction.OutputCount == 0)
                        {
                            appAction.Destroy();
                        }
                        break;
                    }
                    // When the output was reached only through a group, an action that has lost
                    // all its inputs or all its outputs is destroyed.
                    if (appAction.InputCount == 0 || appAction.OutputCount == 0)
                    {
                        appAction.Destroy();
                    }
                }
                if (parCleanUp == false)
                {
                    // "toString" is the change message sent throughout this file after an
                    // element's connections change.
                    appInput.SendChangeMessage("toString");
                    appOutput.SendChangeMessage("toString");

                    return;
                }

                AppApplication application = appInput.Application;
                if (application != null)
                {
                    // Looked up before the devices are destroyed, because it is found through the
                    // input's users and the input may be gone afterwards.
                    AppLanAppView checkAppLanAppView = appInput.UserGetElementByXmlName("LanAppView") as AppLanAppView;

                    // DesignDestroyDevice returns false when it keeps the device, and a kept
                    // device still needs its text refreshed.
                    if (!application.DesignDestroyDevice(appInput))
                    {
                        appInput.SendChangeMessage("toString");
                    }
                    if (!application.DesignDestroyDevice(appOutput))
                    {
                        appOutput.SendChangeMessage("toString");
                    }
                    // A view container left empty by destroying the input is removed as well.
                    if (checkAppLanAppView != null && checkAppLanAppView.Count == 0)
                    {
                        checkAppLanAppView.Destroy();
                    }
                }
                return;
            }
        }

		/// <summary>
		/// Destroys a device only if it is not in use, choosing the destroy method by type. Returns
		/// false whenever the device is kept or has an unknown type. The gear and group checks come
		/// before the general AppOutput test, so an element matching one of them is handled only by
		/// that branch.
		/// </summary>
		public	bool	DesignDestroyDevice    (Element parDevice)
		{
			AppInput appInput = parDevice as AppInput;
			if (appInput != null)
			{
				if (appInput.IsUsed == false)
				{
					// An unused input is destroyed if it is virtual, or if it is not an external
					// device and may be copied with its region.
					if (appInput.IsVirtual == true || 
                       (appInput.IsExternDevice == false && appInput.CopyWithRegionAllowed == true))
					{
						return DesignDestroyInput(appInput);
					}
				}
				return false;
			}

			AppOutput_BLGear appGear = parDevice as AppOutput_BLGear;
			if (appGear != null)
			{
				// Gear goes only when no action uses it and it is virtual.
				if (appGear.IsUsedInAction == false && appGear.IsVirtual == true)
				{
					return DesignDestroyGear(appGear);
				}
				return false;
			}

			AppOutput_BLGroup appGroup = parDevice as AppOutput_BLGroup;
			if (appGroup != null)
			{
				if (appGroup.IsUsed == false)
				{
					return DesignDestroyGroup(appGroup);
				}
				return false;
			}

			AppOutput appOutput = parDevice as AppOutput;
			if (appOutput != null)
			{
				if (appOutput.IsUsed == false)
				{
					// For a mix light, virtual gear found under the channel outputs of the mix's
					// actions is destroyed before the mix light itself. The loop runs backwards
					// because destroying gear can remove it from its parent.
					if (appOutput.IsMixLight == true)
					{
						for (int i=0; i<appOutput.Count; i++)
						{
							AppAction appAction = appOutput.GetElement(i) as AppAction;
							if (appAction != null)
							{
								for (int ia=0; ia<appAction.Count; ia++)
								{
									AppOutput appChannelOutput = appAction.GetElement(ia) as AppOutput;
									if (appChannelOutput != null)
									{
										for (int ic=appChannelOutput.Count - 1; ic >= 0; ic--)
										{
											AppOutput appCand = appChannelOutput.GetElement(ic) as AppOutput;
											if (appCand != null)
											{
												if (appCand.IsVirtual == true)
												{
													DesignDestroyGear(appCand as AppOutput_BLGear);
												}
											}
										}
									}
								}
							}
						}
						DesignDestroyMixLight(appOutput);
						return true;
					}
					return DesignDestroyOutput(appOutput);
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Refuses to destroy an input whose device title is marked as existing unless the input is
		/// virtual. Otherwise the input is disconnected from its actions and destroyed together
		/// with its device title. Its input coupler is destroyed too once no input-channel title
		/// uses it.
		/// </summary>
		public	bool	DesignDestroyInput    (AppInput parInput)
		{
			if (parInput != null)
			{
				if (parInput.ConnectDeviceTitel != null)
				{
					if (parInput.ConnectDeviceTitel.existing.Wert == true &&
						parInput.IsVirtual == false)
					{
						return false;
					}
				}
				CheckChangeCombinationSuspend();
                DesignDisconnectInput(parInput);
				if (parInput.ConnectDeviceTitel != null)
				{
                    // The coupler is read before the title is destroyed, because the title is the
                    // only route to it here.
                    DeviceTitel inputCoupler = parInput.ConnectDeviceTitel.PropInputCoupler;
					parInput.ConnectDeviceTitel.Destroy();
                    if (inputCoupler != null)
                    {
                        // A null result means no InputChannel device title still uses the coupler,
                        // so it has no users left.
                        if (DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, inputCoupler, 0) == null)
                        {
                            inputCoupler.Destroy();
                        }
                    }
				}
				parInput.Destroy();
				CheckChangeCombination();
				return true;
			}
			return false;
		}

        /// <summary>
        /// Same as the two-argument overload with parForce false, so an existing coupler needs
        /// expert access.
        /// </summary>
        public bool DesignDestroyInputCoupler(DeviceTitel parDeviceTitel)
        {
            return DesignDestroyInputCoupler(parDeviceTitel, false);
        }

        /// <summary>
        /// Handles only input and control couplers; any other device class is ignored. An existing
        /// coupler is removed only with ExpertI access or parForce. Each device title using the
        /// coupler is torn down with its input, real input device and control instance before the
        /// coupler goes, and actions left useless are swept afterwards.
        /// </summary>
        public bool DesignDestroyInputCoupler(DeviceTitel parDeviceTitel, bool parForce)
        {
            if (parDeviceTitel != null)
            {
                if (parDeviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputCoupler || parDeviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                {
                    bool isExpert = GlobalAccessValue.CheckAccess(AccessRight.ExpertI);
                    if (parDeviceTitel.Existing.Wert == true && isExpert == false && parForce == false)
                    {
                        return false;
                    }
                    CheckChangeCombinationSuspend();
                    // Backwards, because destroying a user title removes it from the coupler's
                    // user list.
                    for (int j = parDeviceTitel.UserCount - 1; j >= 0; j--)
                    {
                        DeviceTitel elmDeviceTitel = parDeviceTitel.UserGetElement(j) as DeviceTitel;
                        if (elmDeviceTitel != null)
                        {
                            AppInput appInput = elmDeviceTitel.AppInput;
                            if (appInput != null)
                            {
                                DesignDisconnectInput(appInput);
                                InputChannel inputChannel = appInput.RealInputChannel;
                                if (inputChannel != null)
                                {
                                    inputChannel.inputDevice.Destroy();
                                }
                                ControlInstance controlInstance = appInput.RealControlInstance;
                                if (controlInstance != null)
                                {
                                    // The control device is read before its instance is destroyed.
                                    // The device itself is destroyed only when it has no control
                                    // instances left.
                                    ControlDevice controlDevice = controlInstance.controlDevice;

                                    controlInstance.Destroy();
                                    if (controlDevice != null)
                                    {
                                        if (controlDevice.controlInstanceContainer.Count == 0)
                                        {
                                            controlInstance.controlDevice.Destroy();
                                        }
                                    }
                                }
                                appInput.Destroy();
                            }
                            elmDeviceTitel.Destroy();
                        }
                    }
                    parDeviceTitel.Destroy();
                    // Disconnecting several inputs can leave actions without inputs or outputs,
                    // and the sweep removes them.
                    RemoveUselessAction();
                    CheckChangeCombination();
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the input from every action it feeds, destroying an action once it has neither a
        /// direct input nor an input action.
        /// </summary>
        public bool DesignDisconnectInput(AppInput parInput)
        {
            bool checkRemoveUselessAction = false;

            if (parInput != null)
            {
                for (int i = parInput.Count - 1; i >= 0; i--)       // because of Delete in loop
                {
                    AppAction appAction = parInput.GetElement(i) as AppAction;
                    if (appAction != null)
                    {
                        parInput.Delete(appAction);
                        if (appAction.InputCount == 0 && appAction.InputActionCount == 0)
                        {
                            appAction.Destroy();
                        }
                    }
                }
            }
            if (checkRemoveUselessAction == true)
            {
                RemoveUselessAction();
            }
            return checkRemoveUselessAction;
        }

        /// <summary>
        /// Destroys every action that has no source (input, input action or input output) or no
        /// target (output or output action), logs each removal, and returns how many were removed.
        /// Sequencer actions are exempt from both tests, and case actions are exempt from the
        /// no-target test.
        /// </summary>
        public int RemoveUselessAction()
        {
            bool deviceDestroyed = true;
            int count = 0;

            // Passes repeat until one removes nothing, so removals that leave further actions
            // empty are caught in a later pass.
            while (deviceDestroyed == true)
            {
                deviceDestroyed = false;
                // Backwards, because Destroy takes the action out of actionContainer during the
                // pass.
                for (int i = actionContainer.Count - 1; i >= 0; i--)
                {
                    AppAction elmAppAction = actionContainer[i] as AppAction;

                    // With C# precedence this reads (no sources and not a sequencer) or (no
                    // targets and not a case action and not a sequencer).
                    if ((elmAppAction.InputCount + elmAppAction.InputActionCount + elmAppAction.InputOutputCount) == 0 && elmAppAction.XmlName != "AppAction_Sequencer" && elmAppAction.XmlName != "AppAction_SequencerLogic" ||
                        (elmAppAction.OutputCount + elmAppAction.OutputActionCount) == 0 && !(elmAppAction is AppAction_Case) && elmAppAction.XmlName != "AppAction_Sequencer" && elmAppAction.XmlName != "AppAction_SequencerLogic")
                    {
                        string message = "Remove useless action: " +
                            "(" + elmAppAction.GetConnectedInputString(30) + ") -> " +
                            "(" + elmAppAction.Titel.Text + ") ->  (" + elmAppAction.GetConnectedOutputString() + ")";
                        ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, message);

                        elmAppAction.Destroy();
                        deviceDestroyed = true;
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Removes a gear when it has no real control gear, or when the user has ExpertI access;
        /// nothing happens without a connected device title. The gear is first taken out of every
        /// group that uses it, which can destroy emptied groups. Then the real control gear, the
        /// gear and its device title are destroyed in that order.
        /// </summary>
        public bool DesignDestroyGear(AppOutput_BLGear parGear)
        {
            bool isExpert = GlobalAccessValue.CheckAccess(AccessRight.ExpertI);

            if (parGear != null)
            {
                if (parGear.RealControlGear == null || isExpert == true)
                {
                    DeviceTitel gearDeviceTitel = parGear.ConnectDeviceTitel;
                    if (gearDeviceTitel != null)
                    {
                        // Backwards, because DesignRemoveGearFromGroup deletes the gear from the
                        // group and so shrinks the gear's user list.
                        for (int i = parGear.UserCount - 1; i >= 0; i--)
                        {
                            AppOutput_BLGroup outGroup = parGear.UserGetElement(i) as AppOutput_BLGroup;
                            if (outGroup != null)
                            {
                                DesignRemoveGearFromGroup(parGear, outGroup);
                            }
                        }
                        if (parGear.RealControlGear != null)
                        {
                            parGear.RealControlGear.Destroy();
                        }
                        parGear.Destroy();
                        gearDeviceTitel.Destroy();
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Takes a gear out of a group and refreshes the gear's text. A group whose XmlName is
        /// exactly "AppOutput_BLGroup" is destroyed once it has no members; groups with any other
        /// XmlName stay even when empty.
        /// </summary>
        public void DesignRemoveGearFromGroup(AppOutput_BLGear parGear, AppOutput_BLGroup parGroup)
        {
            if (parGear == null || parGroup == null)
            {
                return;
            }

            parGroup.Delete(parGear);

            parGear.SendChangeMessage("toString");

            if (parGroup.XmlName == "AppOutput_BLGroup" && parGroup.Count == 0)
            {
                DesignDestroyGroup(parGroup);
            }
        }

        /// <summary>
        /// Destroys the group only when none of its users is an AppAction. usedInAction stays true
        /// only in that case.
        /// </summary>
        public bool DesignDestroyUnusedGroupAfterRemove(AppOutput_BLGroup group)
        {
            if (group != null)
            {
                bool usedInAction = true;

                for(int i=0; i<group.UserCount; i++)
                {
                    AppAction action = group.UserGetElement(i) as AppAction;
                    if (action != null)
                    {
                        usedInAction = false;
                    }
                }
                if (usedInAction == true)
                {
                    DesignDestroyGroup(group);
                }
            }
            return false;
        }

        /// <summary>
        /// Destroys a group in two stages. It first empties it, refreshing each former member. It
        /// then detaches it from every user: a mapping design output is destroyed when empty, and
        /// an action is destroyed when it has no outputs left.
        /// </summary>
        public bool DesignDestroyGroup(AppOutput_BLGroup group)
        {
            int i = 0;
            Element elm = null;

            if (group == null)
            {
                return false;
            }
            CheckChangeCombinationSuspend();
            // Both loops run backwards because Delete shrinks the list being walked.
            for (i=group.Count - 1; i>= 0; i--)
            {
                elm = group.GetElement(i);
                group.Delete(elm);
                elm.SendChangeMessage("toString");
            }
            for (i=group.UserCount - 1; i >= 0; i--)
            {
                elm = group.UserGetElement(i);

                // Mapping design outputs are tested before plain actions and are judged by total
                // Count rather than by OutputCount.
                AppActionMappingDesignOutput actMD =  elm as AppActionMappingDesignOutput; 
                if (actMD != null)
                {
                    actMD.Delete(group);
                    if (actMD.Count == 0)
                    {
                        actMD.Destroy();
                    }
                }
                else
                {
                    AppAction action = elm as AppAction;
                    if (action != null)
                    {
                        action.Delete(group);
                        if (action.OutputCount == 0)
                        {
                            action.Destroy();
                        }
                    }
                }
            }
            group.Destroy();
            CheckChangeCombination();
            return true;
        }

        /// <summary>
        /// Destroys an output after destroying each action that uses it and has at most one output,
        /// which is this one. Actions with further outputs stay and are not otherwise changed here.
        /// </summary>
        public bool DesignDestroyOutput(AppOutput parOutput)
        {
            if (parOutput != null)
            {
                for (int i = parOutput.UserCount - 1; i >= 0; i--)
                {
                    AppAction appAction = parOutput.UserGetElement(i) as AppAction;
                    if (appAction != null)
                    {
                        if (appAction.OutputCount <= 1)
                        {
                            appAction.Destroy();
                        }
                    }
                }
                parOutput.Destroy();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes a mix-light output. Mired, RGB and RGBW mixes first run their own
        /// DestroyActionAndOutput; any other output type skips that step. The output is then
        /// removed from each action that uses it, actions left empty are destroyed, and finally the
        /// output itself is destroyed.
        /// </summary>
        public void DesignDestroyMixLight(AppOutput parOutput)
        {
            if (parOutput != null)
            {
                CheckChangeCombinationSuspend();

                AppOutput_MiredMix outputMiredMix = parOutput as AppOutput_MiredMix;
                if (outputMiredMix != null)
                {
                    outputMiredMix.DestroyActionAndOutput();
                }
                else
                {
                    AppOutput_RgbMix outputRgbMix = parOutput as AppOutput_RgbMix;
                    if (outputRgbMix != null)
                    {
                        outputRgbMix.DestroyActionAndOutput();
                    }
                    else
                    {
                        AppOutput_RgbwMix outputRgbwMix = parOutput as AppOutput_RgbwMix;
                        if (outputRgbwMix != null)
                        {
                            outputRgbwMix.DestroyActionAndOutput();
                        }
                    }
                }
                // Backwards, because Delete removes the action from the output's user list.
                for (int i = parOutput.UserCount - 1; i >= 0; i--)
                {
                    AppAction appAction = parOutput.UserGetElement(i) as AppAction;
                    if (appAction != null)
                    {
                        appAction.Delete(parOutput);
                        if (appAction.Count == 0)
                        {
                            appAction.Destroy();
                        }
                    }
                }
                parOutput.Destroy();

                CheckChangeCombination();
            } // destroy mix light
        }

        /// <summary>
        /// Returns the first group using this output that has exactly one member, or null if no
        /// such group exists.
        /// </summary>
        private AppOutput_BLGroup GetSingleGroupOfGear(AppOutput appOutput)
        {
            for (int i = 0; i < appOutput.UserCount; i++)
            {
                AppOutput_BLGroup appGroup = appOutput.UserGetElement(i) as AppOutput_BLGroup;
                if (appGroup != null)
                {
                    if (appGroup.Count == 1)
                    {
                        return appGroup;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Maps an element to its family by runtime type, checked in the order input, action,
        /// output, device title. A null element or any other type gives Nothing.
        /// </summary>
        public static TypeClassFamily UtilGetTypeClassFamily(Element element)
        {
            if (element != null)
            {
                if (element is AppInput)
                {
                    return TypeClassFamily.Input;
                }
                if (element is AppAction)
                {
                    return TypeClassFamily.Action;
                }
                if (element is AppOutput)
                {
                    return TypeClassFamily.Output;
                }
                if (element is DeviceTitel)
                {
                    return TypeClassFamily.Device;
                }
            }
            return TypeClassFamily.Nothing;
        }

        /// <summary>
        /// Broadcasts the select message that matches the element's family, together with the
        /// owning application. For a device title the application is found through its
        /// DeviceTitelContainer and may be null. The Nothing family sends no message.
        /// </summary>
        public static void UtilGenerateBroadcastSelectMessage(object sender, Element element)
        {
            TypeClassFamily clsf = UtilGetTypeClassFamily(element);
            switch (clsf)
            {
                case TypeClassFamily.Input:
                    AppInput appInput = element as AppInput;
                    BroadcastMessageCenter.Send(sender, "selectAppInput", appInput.Application, appInput);
                    break;
                case TypeClassFamily.Action:
                    AppAction appAction = element as AppAction;
                    BroadcastMessageCenter.Send(sender, "selectAppAction", appAction.Application, appAction);
                    break;
                case TypeClassFamily.Output:
                    AppOutput appOutput = element as AppOutput;
                    BroadcastMessageCenter.Send(sender, "selectAppOutput", appOutput.Application, appOutput);
                    break;
                case TypeClassFamily.Device:
                    DeviceTitel devicetitel = element as DeviceTitel;
                    AppApplication application = null;

                    DeviceTitelContainer deviceTitelContainer = element.UserGetElementByXmlName("DeviceTitelContainer") as DeviceTitelContainer;
                    if (deviceTitelContainer != null)
                    {
                        application = deviceTitelContainer.UserGetElementByXmlName("AppApplication") as AppApplication;
                    }
                    BroadcastMessageCenter.Send(sender, "selectAppDeviceTitel", application, devicetitel);
                    break;
            }
        }

		#endregion

		/// <summary>
		/// True when at least one activated input in the input container belongs to the Dali input
		/// family.
		/// </summary>
		public bool CheckExistCoupler()
		{
			for (int i=0; i<inputContainer.Count; i++)
			{
				AppInput appInput = inputContainer.GetElement(i) as AppInput;
				if (appInput != null)
				{
					if (appInput.activated.Wert == true)
					{
						if (appInput.InputFamily == AppInput.TypeInputFamily.Dali)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

        /// <summary>
        /// Builds a case switch action for one combination of up to three wall inputs. Bit i of
        /// parMask gives the state of input i, and only the first parBitSize bits are used. For
        /// example, mask 5 with bit size 3 on region "R" gives the title "R: 1-0-1". Inputs 0 and 2
        /// then feed the case action directly, and input 1 feeds it through a new negate action.
        /// </summary>
        public AppAction_CaseSwitchLogicWall MakeCaseSwitchLogicWall(byte parMask, byte parBitSize, ElementContainer parUsedInputContainer, ViewBoxRegion parViewBoxRegion)
        {
            AppInput appInput = null;
            AppAction_Negate appNot = null;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(parViewBoxRegion.Titel.Text);
            sb.Append(": ");
            // Bit 0 is always written; bits 1 and 2 are added only when parBitSize reaches 2 and
            // 3, each after a dash.
            if ((parMask & 1) == 0)
            {
                sb.Append("0");
            }
            else
            {
                sb.Append("1");
            }
            if (parBitSize >= 2)
            {
                if ((parMask & 2) == 0)
                {
                    sb.Append("-0");
                }
                else
                {
                    sb.Append("-1");
                }
            }
            if (parBitSize >= 3)
            {
                if ((parMask & 4) == 0)
                {
                    sb.Append("-0");
                }
                else
                {
                    sb.Append("-1");
                }
            }

            AppAction_CaseSwitchLogicWall caseSwitchLogicWall = (AppAction_CaseSwitchLogicWall)MakeNewAction("AppAction_CaseSwitchLogicWall", sb.ToString());
            // The mask is stored as the action's switch state, so the action records which
            // combination it stands for.
            caseSwitchLogicWall.switchState.ValidWert = parMask;

            for (int i = 0; i < parBitSize; i++)
            {
                appInput = parUsedInputContainer[i] as AppInput;
                if (appInput != null)
                {
                    // A set bit connects the input directly; a clear bit inserts a negate action,
                    // so the case action sees the inverted signal.
                    if ((parMask & (1<<i)) != 0)
                    {
                        appInput.Add(caseSwitchLogicWall);
                    }
                    else
                    {
                        appNot = (AppAction_Negate)MakeNewAction("AppAction_Negate");
                        appInput.Add(appNot);
                        appNot.Add(caseSwitchLogicWall);
                    }
                }
            }
            parViewBoxRegion.Add(caseSwitchLogicWall);

            return caseSwitchLogicWall;
        }

        /// <summary>
        /// Returns false as soon as a group without dummy gear is found. It also returns false for
        /// a used, non-dummy Dali input that has an action with no dummy input among its users.
        /// Otherwise it returns true, including when both containers are empty.
        /// </summary>
        private bool CheckSimpleDesign()
        {
            for (int i = 0; i < outputContainer.Count; i++)
            {
                AppOutput_BLGroup appGroup = outputContainer.GetElement(i) as AppOutput_BLGroup;
                if (appGroup != null)
                {
                    int cnt = 0;
                    for (int j = 0; j < appGroup.Count; j++)
                    {
                        AppOutput_BLGear appGear = appGroup.GetElement(j) as AppOutput_BLGear;
                        if (appGear != null)
                        {
                            // The continue skips nothing that follows, so each dummy gear in the
                            // group is counted.
                            if (appGear.dummyDevice.Wert == true)
                            {
                                cnt++;
                                continue;
                            }
                        }
                    }
                    if (cnt == 0)
                    {
                        return false;
                    } 
                }
            }
            for (int i = 0; i < inputContainer.Count; i++)
            {
                AppInput appInput = inputContainer.GetElement(i) as AppInput;
                if (appInput != null)
                {
                    if (appInput.InputFamily == AppInput.TypeInputFamily.Dali)
                    {
                        if (appInput.IsUsed == true)
                        {
                            if (appInput.dummyDevice.Wert == false)
                            {
                                for (int j = 0; j < appInput.Count; j++)
                                {
                                    AppAction appAction = appInput.GetElement(j) as AppAction;
                                    if (appAction != null)
                                    {
                                        int cnt = 0;
                                        for (int k = 0; k < appAction.UserCount; k++)
                                        {
                                            AppInput actionInput = appAction.UserGetElement(k) as AppInput;
                                            if (actionInput != null)
                                            {
                                                if (actionInput.dummyDevice.Wert == true)
                                                {
                                                    cnt++;
                                                }
                                            }
                                        }
                                        if (cnt == 0)
                                        {
                                            return false;
                                        } 
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True when at least one pair of a design input and an output of the mapping design output
        /// can be connected under the given case. GetOutput returns null past the last output,
        /// which ends the loop.
        /// </summary>
        public bool DesignMappingCanBeConnected(AppActionMappingDesignInput designInput, AppActionMappingDesignOutput mappingOutput, AppAction_Case parActionCase)
        {
            AppOutput appOutput = null;
            for (int i=0; ;i++)
            {
                appOutput = mappingOutput.GetOutput(i);
                if(appOutput == null)
                {
                    break;
                }
                for (int j=0; j<designInput.Count; j++)
                {
                    AppInput appInput = designInput.GetElement(j) as AppInput;
                    if (appInput != null)
                    {
                        if (DesignCanBeConnected(appInput, appOutput, parActionCase) == true)
                        {
                             return true;
                        }
                    }
                }
            } // over all outputs
            return false;
        }

        /// <summary>
        /// Connects the inputs collected in a design input to the outputs of a mapping design
        /// output. Only the first input of each XmlName gets its own connection; other matching
        /// inputs join the action it created, and matching outputs join its connection action. Used
        /// inputs and outputs leave the design containers, empty containers are destroyed, and
        /// unused groups are merged with similar ones. Returns the single AppActionMapping shared
        /// by all connection actions, or null if they belong to different mappings.
        /// </summary>
        public AppActionMapping DesignMappingConnect(AppActionMappingDesignInput parDesignInput, AppActionMappingDesignOutput parMappingOutput, ViewBoxRegion parViewBoxRegion, AppAction_Case parActionCase)
        {
            StringContainer strInput = new StringContainer();
            ElementContainer elmCntUsedOutput = new ElementContainer();
            ElementContainer elmCntConnectionAction = new ElementContainer();
            ElementContainer elmCntUnusedGroup = new ElementContainer();
            int i;


            CheckChangeCombinationSuspend();

            // The outer loop ends once destroyedDevice is set: either the output index has run
            // past the end, or a connection action has been created and has already taken the
            // later outputs.
            int j = 0;                  // index of output container
            bool destroyedDevice = false;
            for (; ; j++)
            {
                // i moves on only when the input stayed in the design input. A connected input is
                // deleted, and the next one shifts into slot i.
                for (i=0; ; )
                {
                    AppInput appInput;
                    bool destroyedInputDevice = false;

                    appInput = parDesignInput.GetElement(i) as AppInput;
                    if (appInput == null)
                    {
                        break;
                    }
                    bool alreadyConnected = parMappingOutput.ExistConnection(appInput, true, parActionCase);
                    AppOutput appOutput = parMappingOutput.GetOutput(j);
                    if(appOutput == null)
                    {
                        destroyedDevice = true;
                    }
                    bool canBeConnected = DesignCanBeConnected(appInput, appOutput, parActionCase);
                    if (alreadyConnected == false)
                    {
                        if (canBeConnected == true)
                        {
                            // strInput holds the XmlNames already connected in this call, so an
                            // input type is connected at most once. The further inputs of that
                            // type are attached in the sweep below.
                            if (strInput.Exist(appInput.XmlName) == false)
                            {
                                strInput.Add(appInput.XmlName);
                                // A group that nothing uses yet is remembered, so that after
                                // connecting it can be merged with a similar existing group.
                                if (appOutput.XmlName == "AppOutput_BLGroup" && appOutput.IsUsed == false)
                                {
                                    elmCntUnusedGroup.Add(appOutput);
                                }

                                AppAction appAction = null;
                                AppAction appConnectionAction = null;

                                if (DesignConnectInputToOutput(appInput, appOutput, parActionCase, ref appAction, ref appConnectionAction) == false)
                                {
                                    continue;
                                }
                                elmCntConnectionAction.Add(appConnectionAction);

                                RegionCheckAddDevice(parViewBoxRegion, appInput, -1, -1);
                                parDesignInput.Delete(appInput);
                                elmCntUsedOutput.Add(appOutput);
                                destroyedInputDevice = true;
                                parMappingOutput.CheckOutputInRegion(appOutput, parViewBoxRegion);
                                if (appAction != null)
                                {
                                    // -- all previously not clicked inputs, wich can be connected, too -> all connected
                                    for (int k = 0; ; )
                                    {
                                        bool conv = false;

                                        // k advances only when otherInput stayed; moving it shifts
                                        // the next input into slot k.
                                        AppInput otherInput = parDesignInput.GetElement(k) as AppInput;
                                        if (otherInput == null)
                                        {
                                            break;
                                        }
                                        if (parMappingOutput.ExistConnection(otherInput, true, parActionCase) == false)
                                        {
                                            if (String.Compare(appInput.XmlName, otherInput.XmlName, true) == 0)
                                            {
                                                conv = true;
                                            }
                                            else if (otherInput.ConnectXmlNameFilter.Filter(appAction.XmlName) == true)
                                            {
                                                conv = true;
                                            }
                                        }
                                        if (conv == true)
                                        {
                                            otherInput.Add(appAction);

                                            RegionCheckAddDevice(parViewBoxRegion, otherInput, -1, -1);
                                            parDesignInput.Delete(otherInput);
                                        }
                                        else
                                        {
                                            k++;
                                        }
                                    }
                                }
                                if (appConnectionAction != null)
                                {
                                    destroyedDevice = true;
                                    // all previously not clicked outputs, wich can be connected, too -> all connected
                                    for (int k = j; ; k++)
                                    {
                                        appOutput = parMappingOutput.GetOutput(k);
                                        if (appOutput == null)
                                        {
                                            break;
                                        }
                                        if (appOutput.ConnectXmlNameFilter.Filter(appConnectionAction.XmlName) == true)
                                        {
                                            appConnectionAction.Add(appOutput);
                                            elmCntUsedOutput.Add(appOutput);

                                            parMappingOutput.CheckOutputInRegion(appOutput, parViewBoxRegion);
                                            appOutput.SendChangeMessage("toString");
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (destroyedInputDevice == false)
                    {
                        i++;
                    }
                }                         // over all inputs connected
                if (destroyedDevice == true)
                {
                    break;
                }
            }                             // over all outputs

            // In mapping design mode, the outputs used here are removed from the design output,
            // which is destroyed once it has none left.
            if (parMappingOutput.PropModeActionMappingDesign == true)
            {
                for (i = 0; i < elmCntUsedOutput.Count; i++)
                {
                    AppOutput appOutput = elmCntUsedOutput[i] as AppOutput;
                    if (appOutput != null)
                    {
                        parMappingOutput.Delete(appOutput);
                    }
                }
            }
            if (parDesignInput.Count == 0)
            {
                parDesignInput.Destroy();
            }
            if (parMappingOutput.PropModeActionMappingDesign == true)
            {
                if (parMappingOutput.GetOutputCount() == 0)
                {
                    parMappingOutput.Destroy();
                }
            }

            AppOutput_BLGroup actGroup;
            if (elmCntUnusedGroup.Count > 0)
            {
                for (i = 0; i < elmCntUnusedGroup.Count; i++)
                {
                    actGroup = elmCntUnusedGroup[i] as AppOutput_BLGroup;
                    // Each group that was unused before connecting is passed to
                    // CleanUpSimilareGroup, which may replace it with a similar existing group.
                    outputContainer.CleanUpSimilareGroup(actGroup, true);
                }
            }
            CheckChangeCombination();

            // get back attendant actionMapping
            AppActionMapping appActionMapping = null;
            // All connection actions should belong to one AppActionMapping; that mapping is
            // returned, and a mismatch gives null.
            for (i = 0; i < elmCntConnectionAction.Count; i++)
            {
                AppActionMapping app = elmCntConnectionAction[i].UserGetElementByXmlName("AppActionMapping") as AppActionMapping;
                if (appActionMapping == null)
                {
                    appActionMapping = app;
                }
                else if (appActionMapping != app)
                {
                    return null;
                }
            }
            return appActionMapping;
        }

		/// <summary>
		/// True when the input can be connected under the given case to at least one output of the
		/// action mapping.
		/// </summary>
		public bool DesignMappingCanBeConnected(AppActionMapping parActionMapping, AppInput parAppInput, AppAction_Case parActionCase)
		{
			AppOutput appOutput = null;
			for (int j=0; ;j++)
			{
				appOutput = parActionMapping.GetOutput(j);
				if(appOutput == null)
				{
					break;
				}
				if (DesignCanBeConnected(parAppInput, appOutput, parActionCase) == true)
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Connects one input to every output of an action mapping. Before a new connection is
        /// made, the output-side actions already created in this call are tried, so outputs that
        /// fit share one action. Returns true when at least one new connection was made.
        /// </summary>
        public bool DesignMappingConnected(AppActionMapping parActionMapping, AppInput parAppInput, AppAction_Case actionCase)
        {
            AppOutput appOutput = null;
            ElementContainer elmCntOutput = new ElementContainer();

            CheckChangeCombinationSuspend();
            int i = 0;                  // index of output container
            bool actionCreated = false;
            for (; ; i++)
            {
                bool isALreadyConnected = false;
                appOutput = parActionMapping.GetOutput(i);
                if (appOutput == null)
                {
                    break;
                }
                for (int j = 0; j < elmCntOutput.Count; j++)
                {
                    AppAction appAction = elmCntOutput[j] as AppAction;

                    // The first remembered action that accepts the output takes it, and no new
                    // action is created for that output.
                    if (appAction != null && DesignCanBeConnected(appAction, appOutput))
                    {
                        appAction.Add(appOutput);
                        isALreadyConnected = true;
                        break;
                    }
                }
                if (isALreadyConnected == false)
                {
                    AppAction appInputAction = null;
                    AppAction appOutputAction = null;
                    DesignConnectInputToOutput(parAppInput, appOutput, actionCase, ref appInputAction, ref appOutputAction);
                    // The output-side action is remembered so later outputs of the mapping can
                    // reuse it.
                    elmCntOutput.Add(appOutputAction);
                    actionCreated = true;
                }
            }

            CheckChangeCombination();
            return actionCreated;
        }

		/// <summary>
		/// True when the action mapping accepts at least one output of the design output under the
		/// given case.
		/// </summary>
		public bool DesignMappingCanBeConnected(AppActionMapping actionMapping, AppActionMappingDesignOutput mappingOutput, AppAction_Case parActionCase)
		{
			AppOutput appOutput = null;
			for (int i=0; ;i++)
			{
				appOutput = mappingOutput.GetOutput(i);
				if(appOutput == null)
				{
					break;
				}
				if (actionMapping.CheckCanAddOutput(appOutput, parActionCase) == true)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Adds each output of the design output to the action mapping and returns that same
		/// mapping. In design mode, each added output is moved into the region and removed from the
		/// design output, which is destroyed once empty.
		/// </summary>
		public AppActionMapping DesignMappingConnect(AppActionMapping parActionMapping, AppActionMappingDesignOutput parMappingOutput, ViewBoxRegion parViewBoxRegion, AppAction_Case actionCase)
		{

			CheckChangeCombinationSuspend();

			int j = 0;                  // index of output container
			for (;;)
			{
				AppOutput appOutput = parMappingOutput.GetOutput(j);
				if(appOutput == null)
				{
					break;
				}
				// j advances only when the output stays in the design output. A deleted output
				// lets the next one shift into slot j.
				if (parActionMapping.AddOutput(appOutput) == true)
				{
					if (parMappingOutput.PropModeActionMappingDesign == true)
					{
                        parMappingOutput.CheckOutputInRegion(appOutput, parViewBoxRegion);
						parMappingOutput.Delete(appOutput);
					}
					else
					{
						j++;
					}
					appOutput.SendChangeMessage("toString");
				}
				else
				{
					j++;
				}
			}

			if (parMappingOutput.PropModeActionMappingDesign == true)
			{
				if (parMappingOutput.GetOutputCount() == 0)
				{
					parMappingOutput.Destroy();
				}
			}
			CheckChangeCombination();

			return parActionMapping;
		}
		#region --------- Action AppAction mapping ------------------------------

		/// <summary>
		/// Reports every pairing as connectable without inspecting either argument.
		/// </summary>
		public bool DesignMappingCanBeConnected(AppActionMappingDesignAction parActionMappingDesignAction, AppActionMappingDesignInput parDesignInput)
		{
			return true;
		}

		/// <summary>
		/// Connects each input of the design input to the first action held by the design action.
		/// Connected inputs go into the region and leave the design input. The design input is
		/// destroyed only when every input connected, and the design action only when at least one
		/// did. Nothing happens if the design action holds no action.
		/// </summary>
		public void DesignMappingConnect(AppActionMappingDesignAction parActionMappingDesignAction, AppActionMappingDesignInput parDesignInput, ViewBoxRegion parViewBoxRegion, AppAction_Case parActionCase)
		{
			AppAction appAction = null;
			bool destroeedInput;
      	    bool destroeedAction;

			// Only the first element that is an AppAction is used; later ones are ignored.
			for (int i=0; i<parActionMappingDesignAction.Count; i++)
			{
				appAction = parActionMappingDesignAction.GetElement(i) as AppAction;
				if (appAction != null)
				{
					break;
				}
			}
			if (appAction == null)
			{
				return;
			}
			destroeedInput = true;
			destroeedAction = false;

			for (int i=parDesignInput.Count; i>=0; i--)
			{
				AppInput appInput = parDesignInput.GetElement(i) as AppInput;
				if (appInput != null)
				{
					if (DesignConnectInputToActionByAction(appInput, appAction, parActionCase) == true)
					{
						RegionCheckAddDevice(parViewBoxRegion, appInput, -1, -1);
						parDesignInput.Delete(appInput);
						// Despite its name, destroeedAction records that at least one input was
						// connected, so the action is added to the region only once.
						if (destroeedAction == false)
						{
							destroeedAction = true;
							RegionCheckAddDevice(parViewBoxRegion, appAction, -1, -1);
						}
					}
					else
					{
						destroeedInput = false;
					}
				}
			}
			if (destroeedInput == true)
			{
				parDesignInput.Destroy();
			}
			if (destroeedAction == true)
			{
				parActionMappingDesignAction.Destroy();
			}
		}		
		#endregion        
		#region --------- ActionMapping AppAction mapping ------------------------
		/// <summary>
		/// Reports every pairing as connectable without inspecting either argument.
		/// </summary>
		public bool DesignMappingCanBeConnected(AppActionMappingAction parActionMappingAction, AppActionMappingDesignInput parDesignInput)
		{
			return true;
		}
        /// <summary>
        /// Works like the design action overload above, except that the action mapping itself is
        /// kept. Only the design input is destroyed, and only after all of its inputs were
        /// connected.
        /// </summary>
        public void DesignMappingConnect(AppActionMappingAction parActionMappingAction, AppActionMappingDesignInput parDesignInput, ViewBoxRegion parViewBoxRegion, AppAction_Case parActionCase)
		{
			AppAction appAction = null;
			bool destroeedInput;
			bool destroeedAction;

			for (int i=0; i<parActionMappingAction.Count; i++)
			{
				appAction = parActionMappingAction.GetElement(i) as AppAction;
				if (appAction != null)
				{
					break;
				}
			}
			if (appAction == null)
			{
				return;
			}
			destroeedInput = true;
			destroeedAction = false;

			for (int i=parDesignInput.Count; i>=0; i--)
			{
				AppInput appInput = parDesignInput.GetElement(i) as AppInput;
				if (appInput != null)
				{
					if (DesignConnectInputToActionByAction(appInput, appAction, parActionCase) == true)
					{
						RegionCheckAddDevice(parViewBoxRegion, appInput, -1, -1);
						parDesignInput.Delete(appInput);
						if (destroeedAction == false)
						{
							destroeedAction = true;
							RegionCheckAddDevice(parViewBoxRegion, appAction, -1, -1);
						}
					}
					else
					{
						destroeedInput = false;
					}
				}
			}
			if (destroeedInput == true)
			{
				parDesignInput.Destroy();
			}
		}		
		#endregion        
		#region ----------- AppActionMapping to AppInput connect --------------------------
		/// <summary>
		/// False when the mapping action has no connect action, or when an action among this
		/// application's users already has the input as a user. Otherwise true only if the
		/// connection data holds a connection between the input and the connect action.
		/// </summary>
		public bool DesignMappingCanBeConnected(AppActionMappingAction parActionMappingAction, AppInput parAppInput)
		{
			AppAction action = parActionMappingAction.ParConnectAction;
			if (action == null)
			{
				return false;
			}
			for (int i = 0; i < UserCount; i++)
			{
				AppAction eltAction = UserGetElement(i) as AppAction;
				if (eltAction != null)
				{
					if (eltAction.UserContains(parAppInput) == true)
					{
						return false;
					}
				}
			}
			if (parActionMappingAction.PropApplication.connectionData.GetConnectionCount(parAppInput, action) > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Connects the input to the first AppAction held by the mapping action. Nothing happens
		/// when there is no such action or the input is null.
		/// </summary>
		public void DesignMappingConnected(AppActionMappingAction parActionMappingAction, AppInput parAppInput, AppAction_Case parActionCase)
		{
			AppAction action = null;
			for (int i=0; i<parActionMappingAction.Count; i++)
			{
				action = parActionMappingAction.GetElement(i) as AppAction;
				if (action != null)
				{
					break;
				}
			}
			if (action == null)
			{
				return;
			}
			if (parAppInput != null)
			{
				DesignConnectInputToActionByAction(parAppInput, action, parActionCase);
			}
		}
		#endregion        
		#region --------- Action AppAction mapping ------------------------------

		/// <summary>
		/// True when the connection data links the mapping action's connect action to at least one
		/// output of the design output; false when there is no connect action.
		/// </summary>
		public bool DesignMappingCanBeConnected(AppActionMappingAction actionMappingAction, AppActionMappingDesignOutput mappingOutput)
		{
			AppOutput appOutput = null;
			if (actionMappingAction.ParConnectAction == null)
			{
				return false;
			}

			for (int i=0; ;i++)
			{
				appOutput = mappingOutput.GetOutput(i);
				if (appOutput == null)
				{
					break;
				}
				if (actionMappingAction.PropApplication.connectionData.GetConnectionCount(actionMappingAction.ParConnectAction, appOutput) > 0)
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Connects the mapping action's connect action to each output of the design output through
        /// the application's DesignConnectActionToOutputByAction. In design mode, each connected
        /// output moves into the region and leaves the design output, which is destroyed once
        /// empty.
        /// </summary>
        public void DesignMappingConnect(AppActionMappingAction parActionMappingAction, AppActionMappingDesignOutput parMappingOutput, ViewBoxRegion parViewBoxRegion, AppAction_Case actionCase)
		{
			int i = 0; 
			AppAction action = parActionMappingAction.ParConnectAction;
			if (action == null)
			{
				return;
			}

			CheckChangeCombinationSuspend();

			for (;;i++)
			{
				AppAction appConnectionAction = null;
				AppOutput appOutput = parMappingOutput.GetOutput(i);
				if(appOutput == null)
				{
					break;
				}
				if (parActionMappingAction.PropApplication.DesignConnectActionToOutputByAction(action, appOutput, ref appConnectionAction, actionCase) == true)
				{
					if (parMappingOutput.PropModeActionMappingDesign == true)
					{
						parMappingOutput.CheckOutputInRegion(appOutput, parViewBoxRegion);
						parMappingOutput.Delete(appOutput);
						i--;                                // the next output has moved into slot i
					}
				}
			}
			if (parMappingOutput.PropModeActionMappingDesign == true)
			{
				if (parMappingOutput.GetOutputCount() == 0)
				{
					parMappingOutput.Destroy();
				}
			}
			CheckChangeCombination();
		}
		#endregion        
		#region ---------------------------------------------------
		/// <summary>
		/// Reports every pairing as connectable without inspecting either argument.
		/// </summary>
		public bool DesignMappingCanBeConnected(AppActionMappingDesignAction parActionMappingDesignAction, AppActionMappingDesignOutput parMappingOutput)
		{
			return true;
		}
		#endregion        
	}
}
