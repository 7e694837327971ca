/*
 * Holds the application's AppActionMapping elements and keeps those of one connection class in
 * step with a set of AppActionClusterHelper objects. Update first clears flagOk on the mappings of
 * that class. It then pairs unconsumed helpers with existing mappings of the same action case, in
 * rounds that tolerate more differences each time. Every mapping left unflagged is destroyed, and
 * each helper still unconsumed gets a new mapping if it is usable as one. GetContainerElement
 * creates mappings by XML name; the remaining members cover display, reporting and lookup of a
 * mapping by output.
 */
using System;

using Common;

namespace DaliApplication
{
	public class AppActionMappingContainer : Element
	{
		/// <summary>
		/// Hidden from property browsing; resolves the AppApplication through
		/// UserGetElementByXmlName, or null.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
			public AppApplication PropApplication
		{
			get
			{
				return (UserGetElementByXmlName("AppApplication") as AppApplication);
			}
		}

		public AppActionMappingContainer()
		{
			xmlName="AppActionMappingContainer";
			name="ActionMappingContainer";
			generateToStringMessageWithCountChange = true;
			storeContainerInXml = true;
		}

		public override string ToString()
		{
			return ("Action Mappings ("+ Count.ToString() + ")");
		}

		public override string GetTextInfo(string formatText)
		{
			switch (formatText)
			{
				case "PropertyControl": return (this.Name);
			}
			return (base.GetTextInfo(formatText));
		}

		public override void FillReport(ReportSection parSection,string parFilterString)
		{
			ReportSection section = new ReportSection(ReportSection.SectionStyle.Table, true);
			section.Title = "Funktionen - Mapping";
			section.TableOfContents = true;
			parSection.AddSubSection(section);
			if (container != null)
			{ 
				for (int i = 0; i < container.Count; i++)
				{
					container[i].FillReport(section, null);
				}
			}
		}

		/// <summary>
		/// Only "AppActionMapping" creates an element; any other name returns null and adds
		/// nothing. The new mapping is auto-titled and given a fresh guid on request before it is
		/// added.
		/// </summary>
		public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
		{
			ElementDataItems result=null;
			if (xmlName == "AppActionMapping") { result = new AppActionMapping(false); }

			if (result != null)
			{
				if (autoTitel)
				{
					AutoTitel(result, Element.TitleSeperator.UnderScore);
				}

				if (makeGuid)
				{
					Guid guidValue = Guid.NewGuid();
					result.guid.ValidText = guidValue.ToString();
				}

				Add(result);
			}
			return (result);
		}

		public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
		{
			return (TypeMessageFilter.ChangeMessageFilterPositiv);
		}

		public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
		{
			return(new StringContainer() { "toString", "label", "titleTemplate" });
		}

		public void Update(Element parActionClusterHelperContainer, TypeActionConnectionClass parActionConnectionClass, bool parSendUpdate)
		{
			int actionMappingIndex = 0, actionClusterHelperIndex = 0;
			AppActionMapping actionMapping = null;
			AppActionClusterHelper actionHelper = null;

			// Every mapping of this class starts unconfirmed; any that is not confirmed again
			// below is destroyed after the matching loop.
			for (actionMappingIndex = 0; actionMappingIndex < Count; actionMappingIndex++)
			{
				actionMapping = container[actionMappingIndex] as AppActionMapping;
				if (actionMapping != null)
				{
					if (actionMapping.actionConnectionClass == parActionConnectionClass)
					{
						actionMapping.flagOk = false;
					}
				}
			}

			// correctValueMax is the difference count tolerated in the current round. Round 0
			// accepts only exact matches, so closer mappings claim helpers before looser ones.
			int correctValueMax = 0;
			if (parActionClusterHelperContainer != null)
			{
				while(true)
				{
					bool existHelper = false;
					bool forceNoPossible = true;
					
					for (actionClusterHelperIndex = 0; actionClusterHelperIndex < parActionClusterHelperContainer.Count; actionClusterHelperIndex++)
					{
						actionHelper = parActionClusterHelperContainer[actionClusterHelperIndex] as AppActionClusterHelper;
						if (actionHelper != null)
						{
							if (!actionHelper.mappingUpdate)
							{
								existHelper = true;
								for (actionMappingIndex = 0; actionMappingIndex < Count; actionMappingIndex++)
								{
									actionMapping = container[actionMappingIndex] as AppActionMapping;
									if (actionMapping != null)
									{
										if (actionMapping.actionConnectionClass == parActionConnectionClass)
										{
											if (!actionMapping.flagOk)
											{
												if (actionMapping.actionCase == actionHelper.resolvedActionCase)
												{
													int correctValue = 0;
													int wrongValue = 0;
													actionMapping.CountNumberOfWrongItems(actionHelper, ref correctValue, ref wrongValue);
													// A mapping matches when its difference count equals
													// the current tolerance and either that tolerance is
													// below its child count or every child is a correct
													// helper action. Example: children A, B, C against
													// helper actions A, B give correct 2 and wrong 1, so
													// the mapping matches in round 1 and is rebuilt from
													// the helper; wrong 0 would only confirm it.
													if (wrongValue == correctValueMax)
													{
														if (correctValueMax < actionMapping.Count || correctValue == actionMapping.Count)
														{
															if (wrongValue > 0)
															{
																actionMapping.UpdateToActionClusterHelper(actionHelper);
															}
															else
															{
																actionHelper.mappingUpdate = true;
																actionMapping.flagOk = true;
															}
															actionMapping.SendChangeMessage("toString");
															break;
														}
													}
													// A mapping with more children than the tolerance
													// may still match in a later round; when no such
													// mapping exists, or no helper is left unconsumed,
													// the loop ends.
													if (actionMapping.Count > correctValueMax)
													{
														forceNoPossible = false;
													}
												}
											}
										}
									}
								}
							}
						}
					}
					if (!existHelper || forceNoPossible) { break; }
					else {correctValueMax += 1; }
				}
			}

			// Unconfirmed mappings of this class are destroyed here; mappings of other connection
			// classes are untouched.
			for (actionMappingIndex = Count-1; actionMappingIndex >= 0; actionMappingIndex--)
			{
				actionMapping = container[actionMappingIndex] as AppActionMapping;
				if (actionMapping != null)
				{
					if (actionMapping.actionConnectionClass == parActionConnectionClass)
					{
						if (!actionMapping.flagOk) { actionMapping.Destroy(); }
					}
				}
			}

			// Each helper that nothing matched gets a new mapping with a fresh guid, this
			// connection class and an auto title based on "Mapping", provided
			// UsableAsActionMapping allows it; other helpers are left without a mapping.
			if (parActionClusterHelperContainer != null)
			{
				for (actionClusterHelperIndex = 0; actionClusterHelperIndex < parActionClusterHelperContainer.Count; actionClusterHelperIndex++)
				{
					actionHelper = parActionClusterHelperContainer[actionClusterHelperIndex] as AppActionClusterHelper;
					if (actionHelper != null)
					{
						if (!actionHelper.mappingUpdate)
						{
							if (actionHelper.UsableAsActionMapping())
							{
								actionMapping = new AppActionMapping(true);
								actionMapping.actionConnectionClass = parActionConnectionClass;
								AutoTitel(actionMapping, "Mapping", true, true);
								Add(actionMapping);
								actionMapping.SetActionClusterHelper(actionHelper);
								actionMapping.flagOk = true;
							}
						}
					}
				}
			}
			// The Update message goes out only on request, and only after all matching,
			// destruction and creation are done.
			if (parSendUpdate)
			{
				SendMessage(new ChangeMessage(this, TypeMessage.Update));
			}
		}

		/// <summary>
		/// Returns the index-th (from 0) mapping whose first action lists the output, counting each
		/// listing, or null when there are fewer.
		/// </summary>
		public AppActionMapping GetActionMappingByOutput(AppOutput appOuput, int index)
        {
			int foundIndex = 0;
			for (int i = 0; i < Count; i++)
			{
				if (container[i] is AppActionMapping actionMapping)
				{
					int c = 0;
					AppOutput output;
					while ((output = actionMapping.GetOutput(c)) != null)
					{
						if (output == appOuput)
						{
							if (foundIndex == index) { return (actionMapping); }
							foundIndex += 1;
						}
						c += 1;
					}
				}
			}
			return null;
		}
	}
}
