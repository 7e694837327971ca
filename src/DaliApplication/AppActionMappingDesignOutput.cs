/*
 * Design-time holder for output devices that works in two modes. When it has an AppActionMapping
 * child, its outputs are those of that mapping's action, and adding or removing an output updates
 * each matching action in the mapping. Without such a child, the outputs are its own children.
 * Counting, indexed lookup and the flattened data-item list skip children that are not AppOutput,
 * and the data-item list also expands groups into gears and appends light-level and KNX light
 * monitors. In design mode, removing the last output destroys the holder; in mapping mode, an
 * emptied action is passed to DesignDestroyAction.
 */
using System;

namespace DaliApplication
{
    public class AppActionMappingDesignOutput : Common.ElementDataItems
    {
        /// <summary>
        /// Prefers the application of the attached mapping; otherwise uses the two-step lookup
        /// through the mapping container.
        /// </summary>
        public AppApplication PropApplication
        {
            get
            {
                AppActionMapping parActionMapping = PropActionMapping;
                if (parActionMapping != null)
                {
                    return parActionMapping.PropApplication;
                }

                AppApplication appApplication = null;
                AppActionMappingContainer actionMappingContainer = UserGetElementByXmlName("AppActionMappingContainer") as AppActionMappingContainer;
                if (actionMappingContainer != null)
                {
                    appApplication = actionMappingContainer.UserGetElementByXmlName("AppApplication") as AppApplication;
                }

                return appApplication;
            }
        }

        /// <summary>
        /// True exactly when an AppActionMapping child is present; PropModeActionMappingDesign
        /// below is its negation.
        /// </summary>
        public bool PropModeActionMappingView
        {
            get
            {
                if (PropActionMapping != null)
                {
                    return true;
                }

                return false;
            }
        }

        public bool PropModeActionMappingDesign
        {
            get
            {
                if (PropActionMapping == null)
                {
                    return true;
                }

                return false;
            }
        }

        public AppActionMapping PropActionMapping
        {
            get
            {
                return GetElementByXmlName("AppActionMapping") as AppActionMapping;
            }
        }

        /// <summary>
        /// Where outputs are read from: the mapping's action in view mode, or this holder itself in
        /// design mode. The query methods below all read through this property.
        /// </summary>
        public Common.Element PropOutputContainer
        {
            get
            {
                AppActionMapping parActionMapping = PropActionMapping;
                if (parActionMapping != null)
                {
                    return parActionMapping.PropAction;
                }
                else
				{
					return this;
                }
            }
        }

		/// <summary>
		/// Classifies the holder by the XML name of its first AppOutput. With no output, or a name
		/// not listed, the result is Nothing. The group and all three mixers share GearGroupMix,
		/// and the KNX outputs share Multi.
		/// </summary>
		public AppActionMapping.OutputType PropOutputType
		{
			get
			{
				AppOutput output = GetOutput(0);

				if (output != null)
				{
					switch (output.XmlName)
					{
						case "AppOutput_Relay": return AppActionMapping.OutputType.Relay; 

						case "AppOutput_BLGroup":
						case "AppOutput_MiredMix":
						case "AppOutput_RgbMix":
						case "AppOutput_RgbwMix": return AppActionMapping.OutputType.GearGroupMix;

						case "AppOutput_SequencerControl": return AppActionMapping.OutputType.SequencerControl;
						case "AppOutput_StateVariableControl": return AppActionMapping.OutputType.StateVariableControl;
						case "AppOutput_KnxLight":
						case "AppOutput_KnxLightMonitor":
						case "AppOutput_KnxBlind":
                        case "AppOutput_KnxError": return AppActionMapping.OutputType.Multi;
					}
				}

                // Common.ElementDataItems is not allowed as device
				return AppActionMapping.OutputType.Nothing;
			}
		}

        public AppActionMappingDesignOutput()
        {
            maxMessageJumps = 5;
			xmlName = "AppActionMappingDesignOutput";
			name = "Action Design Output";
		}

		public override string GetTextInfo(string formatText)
		{
			if (formatText != null && formatText == "PropertyControl")
			{
				return Common.Resource.GetString("IDS_N_OutputDevice");
			}

			return base.GetTextInfo(formatText);
		}

		/// <summary>
		/// True if any AppOutput read through PropOutputContainer has exactly this XML name,
		/// compared as a case-sensitive string.
		/// </summary>
		public bool CheckContainsOutputsOfType(string parXmlName)
		{
			Common.Element OutputContainer = PropOutputContainer;
			if (OutputContainer == null)
			{
				return false; //------------------------------------------------------------------------------------------
			}

			for (int index = 0; index < OutputContainer.Count; index++)
			{
                AppOutput ao = OutputContainer[index] as AppOutput;

                if (ao != null && ao.XmlName == parXmlName)
				{
                    return true; //------------------------------------------------------------------------------------------
                }
            }

            return false;
        }

		/// <summary>
		/// Counts only AppOutput children, so the count agrees with the positions used by
		/// GetOutput.
		/// </summary>
		public int GetOutputCount()
		{
			Common.Element OutputContainer = PropOutputContainer;
			if (OutputContainer == null)
			{
				return 0; //------------------------------------------------------------------------------------------
			}

			int index = 0;
			for (int ii = 0; ii < OutputContainer.Count; ii++)
			{
				AppOutput ao = OutputContainer[ii] as AppOutput;
				if (ao != null)
				{
					index++;
				}
			}

			return index;
		}

		/// <summary>
		/// Zero-based lookup among AppOutput children only. For children [output, non-output,
		/// output], index 1 returns the third child; the result is null when the index is out of
		/// range.
		/// </summary>
		public AppOutput GetOutput(int parIndex)
		{
			Common.Element outputContainer = PropOutputContainer;
			if (outputContainer == null)
			{
				return null; //------------------------------------------------------------------------------------------
			}

			int index = 0;
			for (int ii = 0; ii < outputContainer.Count; ii++)
			{
				AppOutput appoutput = outputContainer[ii] as AppOutput;
				if (appoutput != null)
				{
					if (index == parIndex)
					{
						return appoutput; //------------------------------------------------------------------------------
					}
					index++;
				}
			}

			return null;
		}

		/// <summary>
		/// Always returns false and leaves its arguments unchanged.
		/// </summary>
		public bool GetCategory(int parIndex, ref string parTitle, ref object parTag)
		{
			return false;
		}

		/// <summary>
		/// Flattens the outputs into one indexed list and fills the arguments for entry parIndex. A
		/// BLGroup has no entry of its own: each BLGear child becomes an entry with the group as
		/// category, followed by that gear's monitors. Any other output is an entry categorized by
		/// its "Category" text and XML name, followed by its own monitors. Example: relay R with
		/// one light-level monitor M, then a group with gears g1 and g2, gives 0 = R, 1 = M, 2 =
		/// g1, 3 = g2. The result is false when parIndex is past the end.
		/// </summary>
		public bool GetDataItem(int parIndex, ref string parTitel, ref object parUserData, ref string parCategoryTitel, ref object parCategoryUserData)
		{
			Common.Element outputContainer = PropOutputContainer;
			if (outputContainer == null)
			{
				return false; //--------------------------------------------------------------------------------------
			}

			// Running position in the flattened list; it advances here for each output or gear and
			// inside HelperCheckAddMonitor for each monitor.
			int index = 0;
			for (int indexOutput = 0; indexOutput < outputContainer.Count; indexOutput++)
			{
				AppOutput appoutput = outputContainer[indexOutput] as AppOutput;
				if (appoutput != null)
				{
                    if (appoutput is AppOutput_BLGroup)
					{
                        for (int indexGear = 0; indexGear < outputContainer[indexOutput].Count; indexGear++)
						{
							AppOutput_BLGear appOutPutGear = outputContainer[indexOutput][indexGear] as AppOutput_BLGear;
							if (appOutPutGear != null)
							{
								if (index == parIndex)
								{
									parTitel = appOutPutGear.TitelFull.Text;
									parUserData = appOutPutGear;
									parCategoryTitel = appoutput.TitelFull.Text;
									parCategoryUserData = appoutput;
									return true; //---------------------------------------------------------------------
								}
								index++;

								// The helper fills only the title and user data for a monitor
								// entry, so the category is set here from the enclosing group.
								if (HelperCheckAddMonitor(appOutPutGear, ref index, parIndex, ref parTitel, ref parUserData) == true)
								{
									parCategoryTitel = appoutput.TitelFull.Text;
									parCategoryUserData = appoutput;
									return true; //---------------------------------------------------------------------
								}
							}
						}
					}
					else
					{
						if (index == parIndex)
						{
							parTitel = appoutput.TitelFull.Text;
							parUserData = appoutput;

							parCategoryTitel = appoutput.GetTextInfo("Category");
							parCategoryUserData = appoutput.XmlName;
							return true; //-----------------------------------------------------------------------------
						}
						index++;

						if (HelperCheckAddMonitor(appoutput, ref index, parIndex, ref parTitel, ref parUserData) == true)
						{
							parCategoryTitel = appoutput.GetTextInfo("Category");
							parCategoryUserData = appoutput.XmlName;
							return true; //-----------------------------------------------------------------------------
						}
					}
				}
			}

			return false; //------------------------------------------------------------------------------------------
		}

		/// <summary>
		/// Walks parOutput's AppOutput_UdpSenderLightLevel children, then its
		/// AppOutput_KnxLightMonitor children, advancing the caller's shared index for each one. On
		/// reaching parIndexQuery it fills the title and user data and returns true. Otherwise the
		/// index has moved past all of them, so the caller continues counting from the right
		/// position.
		/// </summary>
		public bool HelperCheckAddMonitor(AppOutput parOutput, ref int parIndexIntern, int parIndexQuery, ref string parTitel, ref object parUserData)
		{
			// check LightLevelMonitor
			int index = 0;
			while (true)
			{
				AppOutput_UdpSenderLightLevel appOutputMoitor = parOutput.GetElementByXmlName("AppOutput_UdpSenderLightLevel", index) as AppOutput_UdpSenderLightLevel;
				if (appOutputMoitor == null)
				{
					break;
				}

				if (parIndexIntern == parIndexQuery)
				{
					parTitel = appOutputMoitor.TitelFull.Text;
					parUserData = appOutputMoitor;
					return true; //---------------------------------------------------------------------
				}
				parIndexIntern++;

				index++;
			}

			// check KnxLightMoitor
			index = 0;
			while (true)
			{
				AppOutput_KnxLightMonitor appOutputMoitor = parOutput.GetElementByXmlName("AppOutput_KnxLightMonitor", index) as AppOutput_KnxLightMonitor;
				if (appOutputMoitor == null)
				{
					break;
				}

				if (parIndexIntern == parIndexQuery)
				{
					parTitel = appOutputMoitor.TitelFull.Text;
					parUserData = appOutputMoitor;
					return true; //---------------------------------------------------------------------
				}
				parIndexIntern++;

				index++;
			}

			return false;
		}

		/// <summary>
		/// Checks a category user-data value of the kind GetDataItem produces. A BLGroup is looked
		/// up directly in the output container, and anything else is treated as an XML name string.
		/// A value that is not a string makes the cast throw, and the empty catch turns that into
		/// false.
		/// </summary>
		public bool ExistCategory(object parUserData)
		{
			if (parUserData == null)
			{
				return false; //--------------------------------------------------------------------------------------
			}

			Common.Element OutputContainer = PropOutputContainer;
			if (OutputContainer == null)
			{
				return false; //--------------------------------------------------------------------------------------
			}

			AppOutput_BLGroup appoutputgroup = parUserData as AppOutput_BLGroup;
			if (appoutputgroup != null)
			{
				return OutputContainer.Contains(appoutputgroup);
			}
			else
			{
				try
				{
					string parTypeName = (string)parUserData;
					if (OutputContainer.GetElementByXmlName(parTypeName) != null)
					{
						return true; //-------------------------------------------------------------------------------
					}
					else
					{
						return false; //------------------------------------------------------------------------------
					}
				}
				catch
				{
				}
			}

			return false;
		}

		/// <summary>
		/// True when the output is a direct member of the output container, or when it equals or is
		/// contained in a child of one of the BLGroup outputs. A non-AppOutput argument gives
		/// false.
		/// </summary>
		public bool ExistDataItem(object parUserData)
		{
			Common.Element OutputContainer = PropOutputContainer;
			if (OutputContainer == null)
			{
				return false; //--------------------------------------------------------------------------------------
			}

			AppOutput appoutput = parUserData as AppOutput;
			if (appoutput == null)
			{
				return false; //--------------------------------------------------------------------------------------
			}

			if (OutputContainer.Contains(appoutput) == true)
			{
				return true; //---------------------------------------------------------------------------------------
			}

			// If the container holds any mixer output, the answer is true for every AppOutput
			// passed in; the reason is given beside each check.
			for (int index = 0; index < OutputContainer.Count; index++)
			{
				AppOutput ao = OutputContainer[index] as AppOutput;
				if (ao != null)
				{
					if (ao.XmlName == "AppOutput_MiredMix") return true; // avoid check for mixer because we need 3 outputs: Level, Mired and Power
					if (ao.XmlName == "AppOutput_RgbMix") return true; // avoid check for mixer because we need 4 outputs: Level, Red, Green and Blue
					if (ao.XmlName == "AppOutput_RgbwMix") return true; // avoid check for mixer because we need 5 outputs: Level, Red, Green, Blue and White

					AppOutput_BLGroup group = ao as AppOutput_BLGroup;
					if (group != null)
					{
						for (int amount = 0; amount < group.Count; amount++)
						{
							Common.Element e = group.GetElement(amount);
							if (e == appoutput || e.Contains(appoutput))
							{
								return true; //-------------------------------------------------------------------------
							}
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// In design mode the type check runs before the add, so the holder must already hold a
		/// classified output. With no output yet the type is Nothing, and a StateVariableControl
		/// type has no case, so in both situations nothing is added. Region registration and the
		/// "toString" message happen only in mapping mode. A null application ends the call at
		/// once.
		/// </summary>
		public void AddOutput(AppOutput appOutput, ViewBoxes.ViewBoxRegion parViewBoxRegion)
		{
			AppActionMapping actionMapping = PropActionMapping;
			AppApplication application = PropApplication;
			if (application == null)
			{
				return;
			}

			if (actionMapping == null)
			{
				 switch (PropOutputType)
				 {
					case AppActionMapping.OutputType.Nothing : return;  //------------------------------------------------

					case AppActionMapping.OutputType.GearGroupMix:
						{
							Add(appOutput);
						}
						break;

					case AppActionMapping.OutputType.Relay:
						{
							Add(appOutput);
						}
						break;

					case AppActionMapping.OutputType.Multi:
						{
							Add(appOutput);
						}
						break;

                    case AppActionMapping.OutputType.SequencerControl:
                        {
                            Add(appOutput);
                        }
                        break;
                }
			}
			else
			{
				// suspend combinations also when one connection opened, due to inputs th connections can not be destroyed without moving the inputs
				application.CheckChangeCombinationSuspend();

				// Each action in the mapping whose XML name passes the output's
				// ConnectXmlNameFilter receives the output, so one output can join several
				// actions. Each addition registers the output with the region and sends a
				// "toString" change.
				for (int index = 0; index < actionMapping.Count; index++)
				{
					AppAction action = actionMapping.GetElement(index) as AppAction;
					if (action != null)
					{
						if (appOutput.ConnectXmlNameFilter.Filter(action.XmlName) == true)
						{
							action.Add(appOutput);
							CheckOutputInRegion(appOutput, parViewBoxRegion);
							appOutput.SendChangeMessage("toString");
						}
					}
				}

				application.CheckChangeCombination(); //allow combinations again
			}
		}

		/// <summary>
		/// Removes the output and reports whether any action was destroyed because it became empty.
		/// A null application or output returns false with nothing changed.
		/// </summary>
		public bool RemoveOutput(AppOutput appOutput, ViewBoxes.ViewBoxRegion parRegion)
		{
			bool actionDestroyed = false;
			AppActionMapping actionMapping = PropActionMapping;
			AppApplication application = PropApplication;
            if (application == null || appOutput == null)
            {
                return actionDestroyed; //----------------------------------------------------------------------
            }

			if (actionMapping == null)
			{
                // Design mode: delete the output from this holder, drop the device from the region
                // if nothing else uses it, and destroy the holder once it is empty.
                Delete(appOutput);
                AppApplication.RegionRemoveDeviceIfNotUsed(parRegion, appOutput);
                if (Count == 0)
				{
					Destroy();
				}
			}
			else
			{
                application.CheckChangeCombinationSuspend();

				// Iterates from the end so that, if destroying an emptied action removes it from
				// the mapping, the lower indices still to be visited stay valid.
				for (int index = actionMapping.Count - 1; index >= 0; index--)
				{
					AppAction action = actionMapping.GetElement(index) as AppAction;
					if (action != null)
					{
                        action.Delete(appOutput);
                        appOutput.SendChangeMessage("toString");
                        AppApplication.RegionRemoveDeviceIfNotUsed(parRegion, appOutput);
                        if (action.Count == 0)
						{
							application.DesignDestroyAction(action, parRegion);
							actionDestroyed = true;
						}
                    }
				}

				application.CheckChangeCombination();
			}

			return actionDestroyed;
		}

		/// <summary>
		/// Asks, output by output in GetOutput order, whether the input is connected to it,
		/// optionally limited to one case. The first connection found returns true, and running out
		/// of outputs returns false.
		/// </summary>
		public bool ExistConnection(AppInput parAppInput, bool parCheckActionCase, AppAction_Case parActionCase)
		{
			int index = 0;
			for (; ; )
			{
				AppOutput output = GetOutput(index);
				if (output == null)
				{
					break;
				}
				if (AppApplication.DesignIsConnectedToElement(parAppInput, output, parCheckActionCase, parActionCase, true) == true)
				{
					return true;
				}
				index++;
			}

			return false;
		}

		/// <summary>
		/// Registers the output with the region, passing -1 for the last two arguments, as
		/// CheckInputInRegion does for inputs.
		/// </summary>
		public void CheckOutputInRegion(AppOutput parAppOutput, ViewBoxes.ViewBoxRegion parViewBoxRegion)
		{
			AppApplication.RegionCheckAddDevice(parViewBoxRegion, parAppOutput, -1, -1);
        }
    }
}
