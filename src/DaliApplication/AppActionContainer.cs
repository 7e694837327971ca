/*
 * Holds the application's AppAction elements and passes every bulk operation on to them:
 * renumbering, validation and the code-generation stages. UpdateConnectionIndex,
 * UpdateOutputUserIndex and UpdateCaseIndex each pass one counter by reference through the actions
 * in container order. Each action's numbers therefore follow those of the actions before it, and
 * the value returned is the next unused number. Validation and the generation stages visit only
 * actions whose ActionActivated flag is set, and the Bralatix stages stop at the first action that
 * reports failure. GetContainerElement is the factory that builds, registers and sets defaults for
 * a new action from its XML name.
 */
using System;

namespace DaliApplication
{
	public class AppActionContainer : Common.Element
	{
		public AppActionContainer()
		{
			xmlName = "AppActionContainer";
			name = "Action Container";
            generateToStringMessageWithCountChange = true;
			storeContainerInXml = true;
		}

		/// <summary>
		/// The text follows the element count, so a container with 3 actions reads "3 Actions".
		/// </summary>
		public override string ToString()
		{
			return Count + " Actions";
		}

		/// <summary>
		/// Resets the connection index of every child that is an AppAction. Children of other types
		/// are skipped rather than cast, and a null container does nothing.
		/// </summary>
		public void ClearConnectionIndex()
		{
			// delete all actionConnectionIndex in all actions

			if (container != null)
			{
				for (int intCountAction = 0; intCountAction < Count; intCountAction++)
				{
					AppAction appAction = GetElement(intCountAction) as AppAction;
					if (appAction != null)
					{
						appAction.ClearConnectionIndex();
					}
				}
			}
		}

		/// <summary>
		/// Numbers the action connections of the given class and case across all actions, starting
		/// at parStarValue, with each action advancing the shared counter by reference. With a
		/// start of 10, if the first action advances it by 3 and the second by 2, the method
		/// returns 15. Every element is cast directly to AppAction, and the Add override refuses
		/// other types.
		/// </summary>
		public int UpdateConnectionIndex(TypeActionConnectionClass actionConnectionClass, int parStarValue, AppAction_Case actionCase)
		{
            int intActionConnectionIndex = parStarValue;
            if (container != null)
			{
				// all action connections are identified to faster assignment to the realization

				foreach (Common.Element element in container)
				{
					((AppAction)element).UpdateConnectionIndex(ref intActionConnectionIndex, actionConnectionClass, actionCase);
				}
			}
			return intActionConnectionIndex;
		}

		/// <summary>
		/// Rebuilds every action's connection map in two full passes: all maps are cleared first,
		/// and only then is each one rebuilt. The rebuild counter restarts at 0 for every action
		/// instead of running across actions as it does in UpdateConnectionIndex.
		/// </summary>
		public void UpdateActionConnectionMap()
		{
			if (container != null)
			{
				// ActionConnectionMap wiiird aufgrund der graphischen reihenfolge generiert
				// beim Umordenenen wird die reihenfolge der ActionConnectionMap geändert

				foreach (Common.Element element in container)
				{
					((AppAction)element).ClearActionConnectionMap();
				}

				foreach (AppAction appAction in container)
				{
					int intActionConnectionIndex = 0;
					appAction.UpdateActionConnectionMap(ref intActionConnectionIndex);
				}
			}
		}

		/// <summary>
		/// Runs the generation cleanup of every action in container order, including actions that
		/// are not activated, unlike the validation and generation passes.
		/// </summary>
		public void GenerationCleanUp()
		{
			// connected actions must assign to application realization the realization of connection due to condition

			if (container != null)
			{
				foreach (Common.Element element in container)
				{
					((AppAction)element).GenerationCleanUp();
				}
			}
		}

		/// <summary>
		/// Assigns consecutive output-user indices for the given output class across all actions,
		/// starting at 0. It returns the final counter, which equals the number of indices handed
		/// out; an empty or null container returns 0.
		/// </summary>
		public int UpdateOutputUserIndex(TypeActionOutputClass actionOutputClass)
		{
			int index = 0;
			if (container != null)
			{
				foreach (Common.Element element in container)
				{
					((AppAction)element).UpdateOutputUserIndex(ref index, actionOutputClass);
				}
			}

			return index;
		}

		/// <summary>
		/// Same scheme for case indices: one counter from 0 shared by all actions, returned as the
		/// total handed out.
		/// </summary>
		public int UpdateCaseIndex()
		{
			int index = 0;
			if (container != null)
			{
				foreach (Common.Element element in container)
				{
					((AppAction)element).UpdateCaseIndex(ref index);
				}
			}

			return index;
		}

		/// <summary>
		/// Reverse lookup from an output-user index to the case index of the first action that
		/// carries it. Negative input, a null container or no match all give -1.
		/// </summary>
		public int GetCaseIndexByOutputUserIndex(int outputUserIndex)
		{
			if (container != null && outputUserIndex >= 0)
			{
				foreach (AppAction appAction in container)
				{
					if (appAction.outputUserIndex == outputUserIndex)
					{
						return appAction.CaseIndex;
					}
				}
			}

			return -1;
		}

        /// <summary>
        /// Moves actions from oldIndex to newIndex, then closes the gap by decrementing every index
        /// above oldIndex, which includes a newIndex larger than oldIndex. Example: with (2,0), the
        /// indices 0,1,2,3 become 0,1,0,3 after the first pass and 0,1,0,2 after the second.
        /// </summary>
        public void ReplaceOutputUserIndex(int oldIndex, int newIndex)
		{
			if (container == null)
			{
				return;
			}

			foreach (AppAction appAction in container)
			{
				if (appAction.outputUserIndex == oldIndex)
				{
					appAction.outputUserIndex = newIndex;
				}
			}

			foreach (AppAction appAction in container)
			{
				if (appAction.outputUserIndex > oldIndex)
				{
					appAction.outputUserIndex--;
				}
			}
		}

		/// <summary>
		/// Validates only activated actions and keeps going after a failure, so every problem is
		/// reported into parError. The result is false if any single check failed, and true for an
		/// empty or null container.
		/// </summary>
		public bool Check(Common.ErrorContainer parError)
		{
			bool checkOk = true;
			if (container != null)
			{
				foreach (AppAction appAction in container)
				{
					if (appAction.ActionActivated)
					{
                        if (appAction.Check(false, parError) == false)
                        {
                            checkOk = false;
                        }
                    }
				}
			}

			return checkOk;
		}

		public void GenerateInit()
		{
			// Running synchronization priority handed from one qualifying RGB effect to the next.
			// The value returned by SynchronizationSetPriority becomes the input for the following
			// effect.
			int intSynchronizationMaxPriority = 0;
			// Created only when needed, so it stays null when no effect qualifies and the
			// application update below is skipped.
			Common.ElementContainer elementContainerSynchronizationGrp = null;
			if (container != null)
			{
				foreach (AppAction appAction in container)
				{
					if (appAction.ActionActivated)
					{
						appAction.GenerateInit();

                        AppAction_Effect_LightRgb appAction_Effect_Rgb = appAction as AppAction_Effect_LightRgb;
                        // Only activated RGB light effects with synchronization switched on and a
                        // mood size of at most 1 join the group. Other actions are initialized but
                        // not collected.
                        if (appAction_Effect_Rgb != null && appAction_Effect_Rgb.synchronization.Wert && appAction_Effect_Rgb.moodSize.Wert <= 1)
						{
							intSynchronizationMaxPriority = appAction_Effect_Rgb.SynchronizationSetPriority(intSynchronizationMaxPriority);
                            if (elementContainerSynchronizationGrp == null)
							{
								elementContainerSynchronizationGrp = new Common.ElementContainer();
							}
							elementContainerSynchronizationGrp.Add(appAction_Effect_Rgb);
						}
					}
				}

                // node synchronisation
                if (elementContainerSynchronizationGrp != null)
				{
                    // The owning application is looked up by XML name. If none is found, the
                    // collected group is dropped without an error.
                    AppApplication application = UserGetElementByXmlName("AppApplication") as AppApplication;
					if (application != null)
					{
						application.defaultParameter.colorSequenceContainer.UpdateSychronizationData(elementContainerSynchronizationGrp);
					}
				}

                // resolve cluster dependency
                foreach (AppAction appAction in container)
				{
					// Dependencies are resolved in a separate pass, so every activated action has
					// finished GenerateInit, and the synchronization data has been updated, before
					// any of them resolves.
					if (appAction.ActionActivated)
					{
						appAction.GenerateResolveDependency();
					}
				}
			}
		}

		/// <summary>
		/// Emits Bralatix declarations for activated actions. The tab is shared by reference, so
		/// indentation carries from one action to the next. The first failing action ends the pass
		/// with false and leaves the later actions unprocessed.
		/// </summary>
		public bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
		{
            if (container != null)
			{
				foreach (AppAction appAction in container)
				{
					if (appAction.ActionActivated)
					{
						if (appAction.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error) == false)
						{
							return false;
                        }
                    }
				}
			}

			return true;
		}

		/// <summary>
		/// Same stop-at-first-failure pattern for the init functions, run as a separate pass from
		/// the declarations with the same shared tab.
		/// </summary>
		public bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
		{
			if (container != null)
			{
				foreach (AppAction appAction in container)
				{
					if (appAction.ActionActivated)
					{
						if (appAction.GenerateAddInitBralatix_Function(bralatixData, ref tab, error) == false)
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Adds the events of each activated action to the event list and stops at the first
		/// failure; an empty or null container counts as success.
		/// </summary>
		public bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
		{
            if (container != null)
			{
				foreach (AppAction appAction in container)
				{
					if (appAction.ActionActivated)
					{
						if (appAction.GenerateAddEventList(bralatixData, error) == false)
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Post-compile step with the same rules: only activated actions, stopping at the first
		/// failure.
		/// </summary>
		public bool GenerationAfterBralatixCompile(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
		{
			// synchonisation is in this place, because cluster is generated in scene or effect init function

            if (container != null)
			{
				foreach (AppAction appAction in container)
				{
					if (appAction.ActionActivated)
					{
						if (appAction.GenerationAfterBralatixCompile(bralatixData, error) == false)
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Only AppAction items are admitted. Anything else is refused with -1 before the base
		/// container sees it, which is what the direct AppAction casts elsewhere in this class rely
		/// on.
		/// </summary>
		public override int Add(Common.Element item, Common.TypeMessageFilter messageFilter, Common.StringContainer changeMessageFilter)
		{
            if (item is AppAction == false)
            {
                return -1;
            }

            return base.Add(item, messageFilter, changeMessageFilter);
		}

		/// <summary>
		/// Factory that maps a persisted XML name to a new action of the matching type, optionally
		/// gives it a title and a GUID, adds it here and sets its defaults.
		/// </summary>
		public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
		{
            // Neue Elemente hier eintragen ---> Änderung 2 -> ,xml beachten (MakeGuid)
            // membernamen der liste und anzahl elemente

            AppAction appAction = null;
            switch (xmlName)
            {
                // Linking ******************************************
                case "AppAction_Impuls_Relay": appAction = new AppAction_Impuls_Relay(); break;
                case "AppAction_Button_Relay": appAction = new AppAction_Button_Relay(); break;
                case "AppAction_Switch_Relay": appAction = new AppAction_Switch_Relay(); break;
                case "AppAction_Pir_Relay": appAction = new AppAction_Pir_Relay(); break;
                case "AppAction_LeadingLevel_Relay": appAction = new AppAction_LeadingLevel_Relay(); break;

                case "AppAction_Switch_EnablePresence": appAction = new AppAction_Switch_EnablePresence(); break;
                case "AppAction_Switch_Condition": appAction = new AppAction_Switch_Condition(); break;
                case "AppAction_LeadingLevel_Condition": appAction = new AppAction_LeadingLevel_Condition(); break;
                case "AppAction_CaseDividingWall": appAction = new AppAction_CaseDividingWall(); break;
                case "AppAction_CaseSwitchLogicWall": appAction = new AppAction_CaseSwitchLogicWall(); break;

                case "AppAction_Negate": appAction = new AppAction_Negate(); break;

                // Sequencer *****************************************
                case "AppAction_Sequencer": appAction = new AppAction_Sequencer(); break;
                case "AppAction_Impuls_SequencerManager": appAction = new AppAction_Impuls_SequencerManager(); break;
                case "AppAction_Button_SequencerManager": appAction = new AppAction_Button_SequencerManager(); break;
                case "AppAction_Switch_SequencerManager": appAction = new AppAction_Switch_SequencerManager(); break;
                case "AppAction_SequencerControl_Node": appAction = new AppAction_SequencerControl_Node(); break;
                case "AppAction_SequencerLogic": appAction = new AppAction_SequencerLogic(); break;

                // Udp Detection ***************************************
                case "AppAction_Button_Udp": appAction = new AppAction_Button_Udp(); break;
                case "AppAction_Switch_Udp": appAction = new AppAction_Switch_Udp(); break;
                case "AppAction_Pir_Udp": appAction = new AppAction_Pir_Udp(); break; 
                case "AppAction_LightSensor_Udp": appAction = new AppAction_LightSensor_Udp(); break;
                case "AppAction_Impuls_Udp": appAction = new AppAction_Impuls_Udp(); break;

                case "AppAction_MiredMix": appAction = new AppAction_MiredMix(); break;
                case "AppAction_RgbMix": appAction = new AppAction_RgbMix(); break;
                case "AppAction_RgbwMix": appAction = new AppAction_RgbwMix(); break;

                // Action *******************************************
                case "AppAction_Button_LightList": appAction = new AppAction_Button_LightList(); break;
                case "AppAction_Switch_LightList": appAction = new AppAction_Switch_LightList(); break;
				case "AppAction_MultiSwitch_LightList": appAction = new AppAction_MultiSwitch_LightList(); break;
				case "AppAction_Pir_LightList": appAction = new AppAction_Pir_LightList(); break;
                case "AppAction_Regulation_LightList": appAction = new AppAction_Regulation_LightList(); break;
                case "AppAction_TwilightCondition_LightList": appAction = new AppAction_TwilightCondition_LightList(); break;
                case "AppAction_TwilightCondition_Relay": appAction = new AppAction_TwilightCondition_Relay(); break;
				case "AppAction_Impuls_LightList": appAction = new AppAction_Impuls_LightList(); break;
                case "AppAction_StateVariable_LightList": appAction = new AppAction_StateVariable_LightList(); break;
                case "AppAction_StateVariable_UdpState": appAction = new AppAction_StateVariable_UdpState(); break;

                case "AppAction_Effect_Light": appAction = new AppAction_Effect_Light(); break;
                // Both AppAction_Effekt_RgbMix and AppAction_Effect_LightRgb produce an
                // AppAction_Effect_LightRgb, so either name loads as the same type.
                case "AppAction_Effekt_RgbMix":
                case "AppAction_Effect_LightRgb": appAction = new AppAction_Effect_LightRgb(); break;             
                case "AppAction_Effect_DayLightSimulation": appAction = new AppAction_Effect_DayLightSimulation(); break;
				case "AppAction_Effect_Fade": appAction = new AppAction_Effect_Fade(); break;

				case "AppAction_FailureState_LightList": appAction = new AppAction_FailureState_LightList(); break;
				case "AppAction_FailureState_Relay": appAction = new AppAction_FailureState_Relay(); break;

                case "AppAction_Knx_LightList":appAction = new AppAction_Knx_LightList(); break;
                case "AppAction_KnxButton_LightList": appAction = new AppAction_KnxButton_LightList(); break;
                case "AppAction_Impuls_KnxBlind": appAction = new AppAction_Impuls_KnxBlind(); break;
                case "AppAction_KnxPercent_LightList": appAction = new AppAction_KnxPercent_LightList(); break;
                case "AppAction_KnxScene_LightList": appAction = new AppAction_KnxScene_LightList(); break;
                case "AppAction_KnxRegulation_LightList": appAction = new AppAction_KnxRegulation_LightList(); break;
                case "AppAction_Switch_KnxBlind": appAction = new AppAction_Switch_KnxBlind(); break;
                case "AppAction_Button_KnxBlind": appAction = new AppAction_Button_KnxBlind(); break;

                // Control ***************************************
                case "AppAction_SliderLevel_LightList": appAction = new AppAction_SliderLevel_LightList(); break;
				case "AppAction_SliderRgb_LightList": appAction = new AppAction_SliderRgb_LightList(); break;
				case "AppAction_SliderMired_LightList": appAction = new AppAction_SliderMired_LightList(); break;
				case "AppAction_ButtonLevel_LightList": appAction = new AppAction_ButtonLevel_LightList(); break;
				case "AppAction_ButtonLevelRgb_LightList": appAction = new AppAction_ButtonLevelRgb_LightList(); break;
                case "AppAction_ButtonLevelRgbw_LightList": appAction = new AppAction_ButtonLevelRgbw_LightList(); break;
                case "AppAction_ButtonLevelMired_LightList": appAction = new AppAction_ButtonLevelMired_LightList(); break;
				case "AppAction_ChangeScene_LightList": appAction = new AppAction_ChangeScene_LightList(); break;
				case "AppAction_Encoder_LightList": appAction = new AppAction_Encoder_LightList(); break;
				case "AppAction_LeadingLevel_LightList": appAction = new AppAction_LeadingLevel_LightList(); break;
                case "AppAction_LeadingLevelIntern_LightList": appAction = new AppAction_LeadingLevelIntern_LightList(); break;
                case "AppAction_SunFollow_LightList": appAction = new AppAction_SunFollow_LightList(); break;

                // Remote StateVariable ******************************
                case "AppAction_Button_StateVariableContol": appAction = new AppAction_Button_StateVariableContol(); break;
                case "AppAction_Switch_StateVariableContol": appAction = new AppAction_Switch_StateVariableContol(); break;
                case "AppAction_LightSensor_StateVariableContol": appAction = new AppAction_LightSensor_StateVariableContol(); break;
                case "AppAction_Impuls_StateVariableContol": appAction = new AppAction_Impuls_StateVariableContol(); break;
                case "AppAction_UdpState_StateVariableContol": appAction = new AppAction_UdpState_StateVariableContol(); break;
                case "AppAction_Knx_StateVariableContol": appAction = new AppAction_Knx_StateVariableContol(); break;
				
				case "AppAction_SwarmCorridor_LightList": appAction = new AppAction_SwarmCorridor_LightList(); break;
				case "AppAction_SceneReservation_LightList": appAction = new AppAction_SceneReservation_LightList(); break;

                case "AppAction_EmergencyLight_LightList": appAction = new AppAction_EmergencyLight_LightList(); break;
                case "AppAction_AutoConfiguration_LightList": appAction = new AppAction_AutoConfiguration_LightList(); break;
            }

            // An unknown name is logged at INFO level and null is returned; nothing is added to
            // the container.
            if (appAction == null)
            {
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Make action: missing " + xmlName);
            }
            else
            {
                if (autoTitel)
                {
                    AutoTitel(appAction, TitleSeperator.UnderScore);
                }

                if (makeGuid)
                {
                    Guid guid = Guid.NewGuid();
                    appAction.guid.ValidText = guid.ToString();
                }            

                // Defaults are applied only after the add, so SetDefaultParameter runs while the
                // action is already a member of this container.
                Add(appAction);
                appAction.SetDefaultParameter();
            }

            return appAction;
		}

        /// <summary>
        /// AppAction_Sequencer elements get a positive change-message filter whose names come from
        /// GetDefaultAddChangeMessageFilterList. Every other element, and a null element, uses no
        /// filter.
        /// </summary>
        public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Common.Element parElement)
        {
            if (parElement != null && parElement.XmlName == "AppAction_Sequencer")
            {
                return Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv;
            }

            return Common.TypeMessageFilter.Nothing;
        }

        /// <summary>
        /// Paired with the method above: for a sequencer it lists the change messages to pass,
        /// "toString" and "titel". For every other element it returns null, matching their Nothing
        /// filter.
        /// </summary>
        public override Common.StringContainer GetDefaultAddChangeMessageFilterList(Common.Element parElement)
        {
            if (parElement != null && parElement.XmlName == "AppAction_Sequencer")
            {
                Common.StringContainer StringContainer = new Common.StringContainer();
                StringContainer.Add("toString"); 
                StringContainer.Add("titel");

                return StringContainer;
            }

            return null;
        }

        public void ResetAutoTitel()
        {
        }
	}
}
