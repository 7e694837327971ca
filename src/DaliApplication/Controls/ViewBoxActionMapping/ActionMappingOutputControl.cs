/*
 * Shows the outputs of one action-mapping design element as an expander of categories and items,
 * keeps that view in step with model change messages, and lets the user connect inputs or add
 * outputs by drag and drop and remove things from context menus. The constructor works out which
 * model element feeds the box and fills it through UpdateExpanderData.
 * UserChangeMessageEventHandler calls the same sync, either incrementally or as a full rebuild.
 * DragAndDropRequest only decides the drop effect, and DragAndDropped then changes the model,
 * which in turn raises the change messages that refresh the view. The region passed to the
 * constructor and the cached data source are the state shared between these paths.
 */
namespace DaliApplication.Controls.ViewBoxActionMapping
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using Common;
	using Common.Controls;

	using ViewBoxes;
	using ViewBoxes.Controls;

	/// <summary>
	/// Expander-type box whose categories and items mirror the data items of the design output
	/// element. The user data of each category and item is the model object it shows, and lookups,
	/// pruning and context menus find entries again by that object.
	/// </summary>
	public class ActionMappingOutputControl: 
		ViewBoxControl
	{
		/// <summary>
		/// Region given at construction. It decides whether an item title is shown in parentheses
		/// and whether the "make visible in zone" menu entry appears, and it is used when removing
		/// a group category. Other removals use PropZoneViewBoxRegion instead.
		/// </summary>
		private ViewBoxRegion viewBoxRegionDevices = null;

		/// <summary>
		/// Which model element feeds the box; Nothing means no element has been found yet.
		/// </summary>
		public enum DataSource
		{
			Nothing,
			DesignMapping,
			ActionMapping
		}

		/// <summary>
		/// Cached result of PropDataSource. It stays Nothing until a lookup succeeds, so every read
		/// retries while neither element exists.
		/// </summary>
		private DataSource dataSource = DataSource.Nothing;

		/// <summary>
		/// Payload for item context menu entries: the item's output and the output of its category.
		/// Either field is null when the matching user data is not an AppOutput, for example a
		/// category keyed by a function name string.
		/// </summary>
		private class MenueItemData
		{
			public AppOutput expanderAppOutput = null;
			public AppOutput itemAppOutput = null;

			public MenueItemData( AppOutput parExpanderAppOutput, AppOutput parItemAppOutput)
			{
				this.expanderAppOutput = parExpanderAppOutput;
				this.itemAppOutput = parItemAppOutput;
			}
		}

		/// <summary>
		/// The initial expanded or minimized state is restored from the flag that
		/// StateCurrentMinimizedExpandedChanged stores on the action mapping. With no data source
		/// the constructor returns early, leaving the title "?" and the box empty.
		/// </summary>
		public ActionMappingOutputControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl, ViewBoxRegion parViewBoxRegionDevices)
		{
			this.viewBoxRegionDevices = parViewBoxRegionDevices;

			this.SetType(BoxControl.BoxType.Expander);
			this.CreateContextMenue(Data.ControlMenu);
			this.Init(viewBox, viewBoxRegionControl);
			AppActionMapping appActionMappingFromOutput = this.PropActionMapping;
			if (appActionMappingFromOutput != null && appActionMappingFromOutput.expanderMinimizedForOutput == true)
			{
				this.StateCurrent = BoxControl.States.Minimized;
			}
			else
			{
				this.StateCurrent = BoxControl.States.Expanded;
			}
			this.ShowResizer = false;
			this.ShowExtension = false;

			// Action mapping sets DesignIndex 0 and design mapping sets 2; both use the same
			// title.
			switch(this.PropDataSource)
			{
				case DataSource.DesignMapping:
					this.Title = "Outputs";
					DesignIndex = 2;
					break;
				case DataSource.ActionMapping:
					this.Title = "Outputs";
					DesignIndex = 0;
					break;
				default:
					this.Title = "?";
					return;
			}
			// An incremental sync is enough here because the box has no entries yet.
			this.UpdateExpanderData(false);
		}

		/// <summary>
		/// Resolves lazily, and the action mapping takes precedence. PropActionMapping is only
		/// non-null when the design output exists and holds an AppActionMapping child. So a design
		/// output with such a child gives ActionMapping, and one without it gives DesignMapping.
		/// </summary>
		public DataSource PropDataSource
		{
			get
			{
				if (dataSource == DataSource.Nothing)
				{
					if (this.PropActionMapping != null)
					{
						dataSource = DataSource.ActionMapping;
					}
					else if (this.PropActionMappingDesignOutput != null)
					{
						dataSource = DataSource.DesignMapping;
					}
				}
				return dataSource;
			}
		}


		/// <summary>
		/// Two-step lookup: the design output element in the view box, then the AppActionMapping
		/// element inside it. The result is null when either step finds nothing.
		/// </summary>
		public AppActionMapping PropActionMapping
		{
			get
			{
				if (viewBox != null)
				{
					AppActionMappingDesignOutput parAppActionMappingDesignOutput = viewBox.GetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;
					if (parAppActionMappingDesignOutput != null)
					{
						return parAppActionMappingDesignOutput.GetElementByXmlName("AppActionMapping") as AppActionMapping;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Same first step as PropActionMapping; null when there is no view box or no such element.
		/// </summary>
		public AppActionMappingDesignOutput PropActionMappingDesignOutput
		{
			get
			{
				if (viewBox != null)
				{
					return viewBox.GetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;
				}
				return null;
			}
		}

		/// <summary>
		/// Returns the region stored in the tag of the view box's own region. The result is null
		/// when that region is missing or its tag is not a ViewBoxRegion.
		/// </summary>
		public ViewBoxRegion PropZoneViewBoxRegion
		{
			get
			{
				ViewBoxRegion regionDevices = viewBox.PropViewBoxRegion;
				if (regionDevices != null)
				{
					return regionDevices.tag as ViewBoxRegion;
				}
				return null;
			}
		}

		/// <summary>
		/// Syncs the box with the design output between RedrawLock and RedrawUnLock. With repaint
		/// true, every category is removed first, so all titles, images and menus are built again.
		/// Otherwise only missing entries are added and stale ones pruned. Nothing changes when
		/// there is no design output, apart from the optional clearing.
		/// </summary>
		public void UpdateExpanderData(bool repaint)
		{
			AppActionMappingDesignOutput appActionMappingDesignOutput = this.PropActionMappingDesignOutput;

			this.RedrawLock();

			if (repaint == true)
			{
				// Walks backward because RemoveCategory shrinks CategoryList.
				for( int i = this.CategoryList.Count - 1; i >= 0; i--)
				{
					this.RemoveCategory(this.CategoryList[i].Data.UserData);
				}
			}

			if (appActionMappingDesignOutput != null)
			{
				string itemTitle = null;
				string expanderTitle = null;
				object itemUserData = null;
				object expanderUserData = null;

				// Asks the design output for data items by index until GetDataItem returns false.
				// Each call fills the item title and user data and the category title and user
				// data through the reused ref variables.
				for( int outputIndex = 0; appActionMappingDesignOutput.GetDataItem(outputIndex, ref itemTitle, ref itemUserData, ref expanderTitle, ref expanderUserData) == true; outputIndex++)
				{
					// Items already shown are skipped entirely, so an incremental sync does not
					// refresh their title or image. Those updates come through
					// ExpanderChangeTitel, UpdateCrownFunction or a full rebuild.
					if (this.GetDataIndex(itemUserData, BoxControl.BoxDataType.Item) == -1)
					{
						int iExpander;

						// Categories are matched by user data. A new category gets its context
						// menu once, at creation.
						iExpander = this.GetDataIndex(expanderUserData, BoxControl.BoxDataType.Category);
						if (iExpander < 0)
						{
							iExpander = this.AddCategory(expanderTitle, expanderUserData);
							this.CreateContextMenueExpander(this.BoxCategoryControlMenu(iExpander), expanderUserData);
						}

						// In action mapping mode, an element not contained in the constructor's
						// region is shown in parentheses, e.g. "Lamp 1" becomes "(Lamp 1)".
						// CreateContextMenueDataItem applies the same test to offer the "make
						// visible in zone" entry.
						if (this.PropDataSource == DataSource.ActionMapping)
						{
							Element parElement = itemUserData as Element;
							if (parElement != null)
							{
								if (AppApplication.ContainsViewBoxRegionElement(parElement, this.viewBoxRegionDevices) == false)
								{
									itemTitle = "(" + itemTitle + ")";
								}
							}
						}

						MenueItemData menueItemData = new MenueItemData(expanderUserData as AppOutput, itemUserData as AppOutput);

						Image image = null;
						AppOutput itemAppOutput = itemUserData as AppOutput;
						if(itemAppOutput != null)
						{
							AppActionMapping dummyType1 = null;
							ElementContainer dummyType2 = null;
							// Items whose output reports a crown function get the Crown16 bitmap;
							// the two ref results are discarded.
							if (itemAppOutput.CheckIsCrownFunction(ref dummyType1, ref dummyType2) == true )
							{
								image = Resource.GetBitmap("Crown16", "LibrarySyrovio");
							}
						}

						int iData = this.AddCategoryItem(iExpander, itemTitle, itemUserData, image);
						this.CreateContextMenueDataItem(this.BoxCategoryItemControlMenu(iExpander, iData),  menueItemData);
					}
				}

				// Pruning pass, backward because removals shrink the lists. A category the model
				// no longer has is removed as a whole. Otherwise each of its items is checked with
				// ExistDataItem.
				for( int iExpander = this.CategoryList.Count - 1; iExpander >= 0; iExpander--)
				{
					if (appActionMappingDesignOutput.ExistCategory(this.CategoryList[iExpander].Data.UserData) == false)
					{
						this.RemoveCategory(this.CategoryList[iExpander].Data.UserData);
					}
					else
					{
						for (int iData = this.CategoryList[iExpander].ItemList.Count - 1; iData >= 0; iData--)
						{
							if (appActionMappingDesignOutput.ExistDataItem(this.CategoryList[iExpander].ItemList[iData].Data.UserData) == false)
							{
								this.RemoveCategoryItem(iExpander, iData);
								// data was delete
							}
						}
					}
				}
			}

			this.RedrawUnLock();
		}

		/// <summary>
		/// Updates only the icon of an output already shown as an item. Whether the item currently
		/// has an image is taken as the old crown state, so the image is set or cleared only when
		/// that differs from the fresh CheckIsCrownFunction result.
		/// </summary>
		private void UpdateCrownFunction(Element parElement)
		{
			AppOutput parAppOutput = parElement as AppOutput;
			if (parAppOutput != null && this.GetDataIndex(parElement, BoxControl.BoxDataType.Item) >= 0)
			{
				AppActionMapping dummyType1 = null;
				ElementContainer dummyType2 = null;

				bool functionState_new = parAppOutput.CheckIsCrownFunction(ref dummyType1, ref dummyType2);
				bool functionState_old = false;
				if (this.GetDataItemImage(parElement) != null)
				{
					functionState_old = true;
				}

				if (functionState_new != functionState_old)
				{
					if (functionState_new == true)
					{
						Image image = Resource.GetBitmap("Crown16", "LibrarySyrovio");
						this.SetDataItemImage(parElement, image);
					}
					else
					{
						this.SetDataItemImage(parElement, null);
					}
				}
			}
		}

		/// <summary>
		/// Add and delete messages trigger a full rebuild. Value changes are split by message name.
		/// Title-related names go to ExpanderChangeTitel. A null or "toString" name triggers an
		/// incremental sync for UDP level sender and KNX monitor outputs, and only a crown icon
		/// refresh for all other elements. "makeUpdate" triggers a full rebuild.
		/// </summary>
		public override void UserChangeMessageEventHandler(ChangeMessage message)
		{
			switch(message.type)
			{
				case TypeMessage.AddElement:
				case TypeMessage.DeleteElement:
					this.UpdateExpanderData(true);
					break;
				case TypeMessage.ChangeValue:
						switch(message.name)
					{
						case "titel":
						case "titelFull":
						case "titleTemplate":
						case "offsetValue":
						case "offsetGroup":
							this.ExpanderChangeTitel(message.element, true);
							break;
					}

					if (message.name == null || message.name == "toString")
					{
						if (message.element.XmlName == "AppOutput_UdpSenderLightLevel" || message.element.XmlName == "AppOutput_KnxLightMonitor")
						{
							this.UpdateExpanderData(false);
						}
						else
						{
							this.UpdateCrownFunction(message.element);
						}
					}

					if (message.name == "makeUpdate")
					{
						this.UpdateExpanderData(true);
					}
					break;
			}
		}

		/// <summary>
		/// The carrier wraps the entry's user data; user data that is not an Element yields a
		/// carrier holding null.
		/// </summary>
		public override object DragStartRequest(BoxControlDataBase parBoxData)
		{
			return new DragElemenCarrier(parBoxData.UserData as Element);
		}
    
		/// <summary>
		/// Three checks in order. First, a dragged AppInput is tested for a connection. Second, a
		/// dragged AppOutput dropped on a category or item is tested against the output type rules.
		/// Third, a carrier with sub-elements is tested against the target group or function
		/// category. Anything not accepted returns None.
		/// </summary>
		public override DragDropEffects DragAndDropRequest(BoxControlDataBase parBoxData, DragEventArgs e, object parTag)
		{
			AppInput appInput = DragElemenCarrier.GetElement(e) as AppInput;
			if (appInput != null) 
			{
				// An action-case-start input may only go onto an AppAction_Case tag. A swarm zone
				// state input is refused when there is no zone region or that region is in swarm
				// mode.
				if (appInput.XmlName == "XML_AppInput_ActionCaseStart")
				{
					if ((parTag is AppAction_Case) == false)
					{
						return DragDropEffects.None;
					}
				}
				else if (appInput.XmlName == "XML_AppInput_SwarmZoneState")
				{
					ViewBoxRegion regionDevices = this.PropZoneViewBoxRegion; 
					if (regionDevices == null || regionDevices.swarmMode.Wert == true)
					{
						return DragDropEffects.None;
					}
				}

				AppApplication application = appInput.Application;
				if (application != null)
				{
					// In action mapping mode the mapping itself is asked. Otherwise Copy is
					// returned as soon as any output held by the design output can be connected to
					// the input.
					AppActionMapping appActionMappingFromOutput = this.PropActionMapping;
					if (appActionMappingFromOutput != null)
					{
						if (application.DesignMappingCanBeConnected(appActionMappingFromOutput, appInput, parTag as AppAction_Case) == true)
						{
							return DragDropEffects.Copy;
						}
					}
					else
					{
						AppActionMappingDesignOutput appActionMappingDesignOutput = this.PropActionMappingDesignOutput;
						if (appActionMappingDesignOutput != null)
						{
							for(int i = 0; i < appActionMappingDesignOutput.Count; i++)
							{
								AppOutput appOutput = appActionMappingDesignOutput.GetElement(i) as AppOutput;
								if (appOutput != null)
								{
									if (application.DesignCanBeConnected(appInput, appOutput, parTag as AppAction_Case) == true)
									{
										return DragDropEffects.Copy;
									}
								}
							}
						}
					}
				}
			}

			if (parBoxData != null)
			{
				// Outputs are only accepted on a category or an item, never on the box itself or
				// on empty space.
				if(parBoxData.DataType != BoxControl.BoxDataType.Box && parBoxData.DataType != BoxControl.BoxDataType.None)
				{
					AppOutput appOutput = DragElemenCarrier.GetElement(e) as AppOutput;
					if (appOutput != null)
					{
						// Refuses an output already shown as a category or already inside one, so
						// the same output cannot be added twice.
						if (this.GetDataIndex(appOutput, BoxControl.BoxDataType.Category) < 0 && this.ExpanderItemDataGetExpanderIndex(appOutput) < 0)
						{
							AppActionMappingDesignOutput appActionMappingDesignOutput = this.PropActionMappingDesignOutput;
							if (appActionMappingDesignOutput != null && appOutput.CheckCanConnectForActionCase(parTag as AppAction_Case) == true)
							{
								switch(appActionMappingDesignOutput.PropOutputType)
								{
									// Gear/group/mix mapping: groups and mix lights are always
									// accepted. A single gear is accepted only when it is neither
									// in an offset group nor used in a mix light. Level senders
									// and KNX monitors are accepted only when no gear is connected
									// yet; otherwise a warning is logged and the drop is refused
									// outright.
									case AppActionMapping.OutputType.GearGroupMix:
										if (appOutput.XmlName == "AppOutput_BLGroup")
										{
											return DragDropEffects.Copy;
										}
										else if (this.IsTypeMixLight(appOutput.XmlName) == true)
										{
											return DragDropEffects.Copy;
										}
										else if (appOutput is AppOutput_BLGear)
										{
											AppOutput_BLGear parAppOutput_BLGear =  appOutput as AppOutput_BLGear;
											if (parAppOutput_BLGear != null)
											{
												if (parAppOutput_BLGear.IsPartOfOffsetGroup() == false && parAppOutput_BLGear.IsUsedInMixLight == false)
												{
													return DragDropEffects.Copy;
												}
											}
										}
										else if (appOutput.XmlName == "AppOutput_UdpSenderLightLevel")
										{
											AppOutput_UdpSenderLightLevel parAppOutput_UdpSenderLightLevel = appOutput as AppOutput_UdpSenderLightLevel;
											if (parAppOutput_UdpSenderLightLevel != null)
											{
												if (parAppOutput_UdpSenderLightLevel.IsWithGearConnected() == false)
												{
													return DragDropEffects.Copy;
												}

												ProtocolCenter.Add(LogbookTypes.RaiseCategory.WARNING, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_LeveltMonitorAlreadyUsed"));
											}
											return DragDropEffects.None;
										}
										else if (appOutput.XmlName == "AppOutput_KnxLightMonitor")
										{
											AppOutput_KnxLightMonitor parAppOutput_KnxLightMonitor = appOutput as AppOutput_KnxLightMonitor;
											if (parAppOutput_KnxLightMonitor != null)
											{
												if (parAppOutput_KnxLightMonitor.IsWithGearConnected() == false)
												{
													return DragDropEffects.Copy;
												}

												ProtocolCenter.Add(LogbookTypes.RaiseCategory.WARNING, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_LeveltMonitorAlreadyUsed"));
											}
											return DragDropEffects.None;
										}
										break;
									// Relay, sequencer control and state variable control mappings
									// accept only their own output type.
									case AppActionMapping.OutputType.Relay:
										if ((parBoxData.DataType == BoxControl.BoxDataType.Category || parBoxData.DataType == BoxControl.BoxDataType.Item)
											&& (appOutput.XmlName == "AppOutput_Relay")
											)
										{
											return DragDropEffects.Copy;
										}
										break;
									// Multi mappings accept an output only when the design output
									// already contains outputs of the same XmlName.
									case AppActionMapping.OutputType.Multi:
										if ((parBoxData.DataType == BoxControl.BoxDataType.Category || parBoxData.DataType == BoxControl.BoxDataType.Item) && appActionMappingDesignOutput.CheckContainsOutputsOfType(appOutput.XmlName) == true)
										{
											return DragDropEffects.Copy;
										}
										break;
									case AppActionMapping.OutputType.SequencerControl:
										if ((parBoxData.DataType == BoxControl.BoxDataType.Category || parBoxData.DataType == BoxControl.BoxDataType.Item)
											&& (appOutput.XmlName == "AppOutput_SequencerControl"))
										{
											return DragDropEffects.Copy;
										}
										break;
									case AppActionMapping.OutputType.StateVariableControl:
										if ((parBoxData.DataType == BoxControl.BoxDataType.Category || parBoxData.DataType == BoxControl.BoxDataType.Item)
											&& (appOutput.XmlName == "AppOutput_StateVariableControl"))
										{
											return DragDropEffects.Copy;
										}
										break;
									default:
										break;
								}
							}
						}
					}
					else
					{
						// The target is taken from the category, or for an item from its parent
						// category. A group category supplies a group target, and a string
						// category supplies a function name. The empty catch also covers a null
						// UserData, whose GetType call throws; in that case both stay null.
						DragElemenCarrier parDragElemenCarrier = (DragElemenCarrier)e.Data.GetData(typeof(DragElemenCarrier));
						if (parDragElemenCarrier != null && parDragElemenCarrier.ExistSubElements == true)
						{
							AppOutput_BLGroup appOutput_BLGroupTarget = null;
							string groupFunctionName = null;
							try
							{
								switch (parBoxData.DataType)
								{
									case BoxControl.BoxDataType.Category:
										appOutput_BLGroupTarget = parBoxData.UserData as AppOutput_BLGroup;
										if (parBoxData.UserData.GetType() == typeof(string))
										{
											groupFunctionName = (string)parBoxData.UserData;
										}
										break;
									case BoxControl.BoxDataType.Item:
										appOutput_BLGroupTarget = parBoxData.Parent.UserData as AppOutput_BLGroup;
										if (parBoxData.Parent.UserData.GetType() == typeof(string))
										{
											groupFunctionName = (string)parBoxData.Parent.UserData;
										}
										break;
								}
							}
							catch{}

							// Copy is returned for the first gear that can join the target group,
							// or the first mix element whose XmlName equals the category's
							// function name. Gears are skipped when there is no group target.
							foreach(Element subElement in parDragElemenCarrier.subElements)
							{
								AppOutput_BLGear appOutput_BLGear = subElement as AppOutput_BLGear;
								if (appOutput_BLGear != null)
								{
									if (appOutput_BLGroupTarget == null)
									{
										continue;
									}
									if (appOutput_BLGear.IsPartOfOffsetGroup() == true || appOutput_BLGear.IsUsedInMixLight == true)
									{
										continue;
									}

									return DragDropEffects.Copy;
								}
								else if (subElement != null)
								{
									if (subElement.XmlName == "AppOutput_MiredMix" || subElement.XmlName == "AppOutput_RgbMix" || subElement.XmlName == "AppOutput_RgbwMix")
									{
										if (subElement.XmlName == groupFunctionName)
										{
											return DragDropEffects.Copy;
										}
									}
								}
							}
						}
					}
				}
			}
			return DragDropEffects.None; 
		}

		/// <summary>
		/// parTag must be a TagDataExpander holding the region at index 0 and the action case at
		/// index 1. A dropped AppOutput is added by output type, a carrier with sub-elements is
		/// added to the target group or function, and a dropped AppInput is then connected to the
		/// outputs.
		/// </summary>
		public override void DragAndDropped(BoxControlDataBase parBoxData, DragEventArgs e, object parTag)
		{
			bool newConnect = false;

			TagDataExpander selectedTag = parTag as TagDataExpander;  
			if (selectedTag == null)
			{
				return;
			}
			ViewBoxRegion regionDevices = selectedTag.Get(0) as ViewBoxRegion;
			AppAction_Case parAppAction_Case = selectedTag.Get(1) as AppAction_Case;

			AppOutput output = DragElemenCarrier.GetElement(e) as AppOutput;
			if (output != null)
			{
				{
					AppActionMappingDesignOutput appActionMappingDesignOutput = this.PropActionMappingDesignOutput;
					if (appActionMappingDesignOutput != null)
					{
						switch(appActionMappingDesignOutput.PropOutputType)
						{
							// Groups and mix lights are added as outputs. A gear is added into the
							// group of the target category, or of the item's parent category, when
							// the group does not already contain it and the gear is neither in an
							// offset group nor used in a mix light. The region check runs only in
							// action mapping mode.
							case AppActionMapping.OutputType.GearGroupMix:
								if (output.XmlName == "AppOutput_BLGroup")
								{
									appActionMappingDesignOutput.AddOutput(output, regionDevices);
								}

								if (IsTypeMixLight(output.XmlName) == true)
								{
									appActionMappingDesignOutput.AddOutput(output, regionDevices);
								}

								if (output is AppOutput_BLGear)
								{
									AppOutput_BLGroup expanderBLGroup = null;
									switch (parBoxData.DataType)
									{
										case BoxControl.BoxDataType.Category:
											expanderBLGroup = parBoxData.UserData as AppOutput_BLGroup;
											break;
										case BoxControl.BoxDataType.Item:
											expanderBLGroup = parBoxData.Parent.UserData as AppOutput_BLGroup;
											break;
									}
									if (expanderBLGroup != null)
									{
										if (expanderBLGroup.Contains(output) == false)
										{
											AppOutput_BLGear bLGear = output as AppOutput_BLGear;
											if (bLGear != null)
											{
												if (bLGear.IsPartOfOffsetGroup() == false && bLGear.IsUsedInMixLight == false)
												{
													expanderBLGroup.Add(bLGear);
													if (appActionMappingDesignOutput.PropActionMapping != null)
													{
														appActionMappingDesignOutput.CheckOutputInRegion(bLGear, regionDevices);
													}
												}
											}
										}
									}
								}

								// A level sender or KNX monitor attaches to a structure. On a
								// category this is the first element of the group; on an item it
								// is the item itself. Only gear and mix structures qualify. The
								// two change messages then make listeners redraw, and "makeUpdate"
								// rebuilds this box fully.
								if (output.XmlName == "AppOutput_UdpSenderLightLevel" || output.XmlName == "AppOutput_KnxLightMonitor")
								{
									AppOutput_BL expanderStrukture  = null;
									switch (parBoxData.DataType)
									{
										case BoxControl.BoxDataType.Category:
											AppOutput_BLGroup functionGroup  = parBoxData.UserData as AppOutput_BLGroup;
											if (functionGroup != null)
											{
												expanderStrukture = functionGroup.GetElement(0) as AppOutput_BL;
											}
											break;
										case BoxControl.BoxDataType.Item:
											expanderStrukture = parBoxData.UserData as AppOutput_BL;
											break;
									}
									if (expanderStrukture != null && expanderStrukture.XmlName != "AppOutput_BLGear" && expanderStrukture.XmlName != "AppOutput_MiredMix" && expanderStrukture.XmlName != "AppOutput_RgbMix" && expanderStrukture.XmlName != "AppOutput_RgbwMix")
									{
										expanderStrukture = null;
									}

									if (expanderStrukture != null)
									{
										expanderStrukture.Add(output);

										if (appActionMappingDesignOutput.PropActionMapping != null)
										{
											appActionMappingDesignOutput.CheckOutputInRegion(output, regionDevices);
										}

										output.SendChangeMessage("toString");
										output.SendChangeMessage("makeUpdate");
									}
								}
								break;
							case AppActionMapping.OutputType.Relay:
								if (output.XmlName == "AppOutput_Relay")
								{
									appActionMappingDesignOutput.AddOutput(output, regionDevices);
								}
								break;
							case AppActionMapping.OutputType.Multi:
								if (appActionMappingDesignOutput.CheckContainsOutputsOfType(output.XmlName) == true)
								{
									appActionMappingDesignOutput.AddOutput(output, regionDevices);
								}
								break;
							case AppActionMapping.OutputType.SequencerControl:
								if (output.XmlName == "AppOutput_SequencerControl")
								{
									appActionMappingDesignOutput.AddOutput(output, regionDevices);
								}
								break;
							case AppActionMapping.OutputType.StateVariableControl:
								if (output.XmlName == "AppOutput_StateVariableControl")
								{
									appActionMappingDesignOutput.AddOutput(output, regionDevices);
								}
								break;
							default:
								break;
						}
					}
				}
			}
			else
			{
				// With a group target, each free gear not yet in the group is added and
				// region-checked. Without one, mix elements are added directly in design mode when
				// absent, and otherwise through AddOutput only when their XmlName matches the
				// category's function name.
				DragElemenCarrier parDragElemenCarrier = (DragElemenCarrier)e.Data.GetData(typeof(DragElemenCarrier));
				if (parDragElemenCarrier != null && parDragElemenCarrier.ExistSubElements == true)
				{
					AppActionMappingDesignOutput appActionMappingDesignOutput = this.PropActionMappingDesignOutput;
					if (appActionMappingDesignOutput != null)
					{
						AppOutput_BLGroup appOutput_BLGroupTarget = null;
						string groupFunctionName = null;
						try
						{
							switch (parBoxData.DataType)
							{
								case BoxControl.BoxDataType.Category:
									appOutput_BLGroupTarget = parBoxData.UserData as AppOutput_BLGroup;
									if (parBoxData.UserData.GetType() == typeof(string))
									{
										groupFunctionName = (string)parBoxData.UserData;
									}
									break;
								case BoxControl.BoxDataType.Item:
									appOutput_BLGroupTarget = parBoxData.Parent.UserData as AppOutput_BLGroup;
									if (parBoxData.Parent.UserData.GetType() == typeof(string))
									{
										groupFunctionName = (string)parBoxData.Parent.UserData;
									}
									break;
							}
						}
						catch{}

						if (appOutput_BLGroupTarget != null)
						{
							foreach(Element subElement in parDragElemenCarrier.subElements)
							{
								if (appOutput_BLGroupTarget.Contains(subElement) == false)
								{
									AppOutput_BLGear appOutput_BLGear = subElement as AppOutput_BLGear;
									if (appOutput_BLGear != null)
									{
										if (appOutput_BLGear.IsPartOfOffsetGroup() == true || appOutput_BLGear.IsUsedInMixLight == true)
										{
											continue;
										}

										appOutput_BLGroupTarget.Add(appOutput_BLGear);
										appActionMappingDesignOutput.CheckOutputInRegion(appOutput_BLGear, regionDevices);
									}
								}
							}
						}
						else
						{
							foreach(Element subElement in parDragElemenCarrier.subElements)
							{
								if (subElement != null)
								{
									if (subElement.XmlName == "AppOutput_MiredMix" || subElement.XmlName == "AppOutput_RgbMix" || subElement.XmlName == "AppOutput_RgbwMix")
									{
										if (appActionMappingDesignOutput.PropModeActionMappingDesign == true)
										{
											if (appActionMappingDesignOutput.Contains(subElement) == false)
											{
												appActionMappingDesignOutput.Add(subElement);
												appActionMappingDesignOutput.CheckOutputInRegion(subElement as AppOutput, regionDevices);
											}
										}
										else if (subElement.XmlName == groupFunctionName)
										{
											appActionMappingDesignOutput.AddOutput(subElement as AppOutput, regionDevices);
										}
									}
								}
							}

						}
					}
				}
			}

			// Connecting a dropped input. In action mapping mode the mapping connects it, and on
			// success the input is added to the region.
			AppInput input = DragElemenCarrier.GetElement(e) as AppInput;
			if (input != null) 
			{
				ElementContainer usedAppOutputs = new ElementContainer();

				AppApplication application = input.Application;
				if (application != null)
				{
					AppActionMapping appActionMappingFromOutput = this.PropActionMapping;
					if (appActionMappingFromOutput != null)
					{
						if (application.DesignMappingConnected(appActionMappingFromOutput, input, parAppAction_Case) == true)
						{
							AppApplication.RegionCheckAddDevice(regionDevices, input, -1);
						}
					}
					else
					{
						AppActionMappingDesignOutput appActionMappingDesignOutput = this.PropActionMappingDesignOutput;
						if (appActionMappingDesignOutput != null)
						{
							// Combination checks are suspended here and run again by
							// CheckChangeCombination at the end, so that every connection in this
							// drop is made before the check.
							application.CheckChangeCombinationSuspend();

							ElementContainer bLGroupAutoDestroy = new ElementContainer();

							// Walks the outputs backward because each connected output is deleted
							// from the design output inside the loop.
							for(int i = appActionMappingDesignOutput.Count - 1; i >= 0; i--)
							{
								output = appActionMappingDesignOutput.GetElement(i) as AppOutput;
										  
								if (output != null)
								{
									bool used = false;
									if (output.XmlName == "AppOutput_BLGroup")
									{
										// Groups that are unused before connecting are recorded
										// here and cleaned up after the loop.
										if (output.IsUsed == false)
										{
											bLGroupAutoDestroy.Add(output);
										}
									}

									// usedAppOutputs holds the actions created earlier in this
									// same drop. An output that one of them can take is added to
									// it instead of creating another action.
									for(int j = 0; j < usedAppOutputs.Count; j++)
									{
										AppAction appAction = usedAppOutputs[j] as AppAction;
										if (appAction != null)
										{
											if (application.DesignCanBeConnected(appAction, output) == true)
											{
												appAction.Add(output);
												AppApplication.RegionCheckAddDevice(regionDevices, output, -1);
												output.SendChangeMessage("toString");
												used = true;
												break;
											}
										}
									}

									if (used == false)
									{
										AppAction usedSwarAction = null;
										AppAction usedWisAction = null;

										// Connecting creates or finds two actions. usedWisAction
										// is kept for reuse by later outputs in the loop.
										if (application.DesignConnectInputToOutput(input, output, parAppAction_Case, ref usedSwarAction, ref usedWisAction) == true)
										{
											usedAppOutputs.Add(usedWisAction);

											// With no region yet, a new one is made. When the
											// visible-area option is set, it is also placed in a
											// new area.
											if (regionDevices == null)
											{
												regionDevices = application.RegionMakeNew();
												if (application.applicationOptions.visibleArea.Wert == true)
												{
													application.AreaMakeNew(true).Add(regionDevices);
												}
											}

											// The non-short-circuit | runs both
											// RegionCheckAddDevice calls. For example, input
											// already in the region (false) and output newly added
											// (true) gives true.
											bool dataInRegion = newConnect | AppApplication.RegionCheckAddDevice(regionDevices, input, -1) | AppApplication.RegionCheckAddDevice(regionDevices, output, -1);
											used = true;

											if (dataInRegion == true)
											{
												// Both actions are repaired only when something
												// joined the region; the second repair is skipped
												// when both references are the same action.
												usedSwarAction.CheckRepairForValidFunction();
												if (usedSwarAction != usedWisAction)
													usedWisAction.CheckRepairForValidFunction();
											}
										}
									}
									// Outputs that were connected are removed from the design
									// output, whichever way they were connected.
									if (used == true)
									{
										appActionMappingDesignOutput.Delete(output);
									}
								}
							}

							// found BLGroup after connect
							if (bLGroupAutoDestroy.Count > 0)
							{
								for(int i = 0; i < bLGroupAutoDestroy.Count; i++)
								{
									AppOutput_BLGroup appOutput_BLGroup = bLGroupAutoDestroy[i] as AppOutput_BLGroup;
									application.outputContainer.CleanUpSimilareGroup(appOutput_BLGroup, true);
								}
							}

							if (regionDevices != null)
								BroadcastMessageCenter.Send(this, "selectViewBoxRegion", application, regionDevices, null, null);

							// Once every output has been connected, the design output element is
							// destroyed.
							if (appActionMappingDesignOutput.Count == 0)
							{
								appActionMappingDesignOutput.Destroy();
							}

							application.CheckChangeCombination();
						}
					}
				}
			}
		}

		/// <summary>
		/// Box-level menu with a single remove entry bound to Handler_DeleteBox.
		/// </summary>
		public override void CreateContextMenue(ControlMenu parControlMenu)
		{
			if (parControlMenu != null)
			{
				string menueCommand = string.Empty;
            
				parControlMenu.Clear();
				menueCommand = Resource.GetString("IDS_M_Remove");
				parControlMenu.AddMenuEntry("Button_ItemDelete", menueCommand, menueCommand, new ControlMenu.ControlMenuEventHandler(this.Handler_DeleteBox));

				parControlMenu.CreateContextMenu();
			}
		}

		/// <summary>
		/// Destroys the action mapping, passing the zone region; in design mode it destroys the
		/// design output element instead.
		/// </summary>
		void Handler_DeleteBox(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			AppActionMapping appActionMappingFromOutput = this.PropActionMapping;
			if (appActionMappingFromOutput != null)
			{
				appActionMappingFromOutput.DestroyActionMapping(this.PropZoneViewBoxRegion);
			}
			else
			{
				AppActionMappingDesignOutput appActionMappingDesignOutput = this.PropActionMappingDesignOutput;
				if (appActionMappingDesignOutput != null)
				{
					appActionMappingDesignOutput.Destroy();
				}
			}
		}

		/// <summary>
		/// Category menu; the remove entry carries the category's user data as parData for
		/// Handler_DeleteExpander.
		/// </summary>
		private void CreateContextMenueExpander(ControlMenu parControlMenu, object parCategoryUserData)
		{
			if (parCategoryUserData != null && parControlMenu != null)
			{
				string menueCommand = string.Empty;
            
				parControlMenu.Clear();
				menueCommand = Resource.GetString("IDS_M_Remove");
				parControlMenu.AddMenuEntry("Button_ItemDelete", menueCommand, menueCommand, new ControlMenu.ControlMenuEventHandler(this.Handler_DeleteExpander), parCategoryUserData);

				parControlMenu.CreateContextMenu();
			}
		}

		/// <summary>
		/// A group category is removed as one output using the constructor's region. Any other
		/// category is treated as a function name string. Every output in the output container with
		/// that XmlName is removed using the zone region, walking the container from the end. A
		/// non-string parData throws on the cast and the empty catch ends the handler with no
		/// change.
		/// </summary>
		void Handler_DeleteExpander(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			AppActionMappingDesignOutput appActionMappingDesignOutput = this.PropActionMappingDesignOutput;
			if (appActionMappingDesignOutput != null)
			{
				AppOutput_BLGroup appOutput_BLGroup = parData as AppOutput_BLGroup;
				if (appOutput_BLGroup != null)
				{
					appActionMappingDesignOutput.RemoveOutput(appOutput_BLGroup, this.viewBoxRegionDevices);
				}
				else
				{
					try
					{
						string functionName = (string)parData;
						Element ioContainer = appActionMappingDesignOutput.PropOutputContainer;
						if (ioContainer != null)
						{
							bool somethingDelete = false;
							for(int i = ioContainer.Count - 1; i >= 0; i--)
							{
								AppOutput appOutput = ioContainer.GetElement(i) as AppOutput;
								if (appOutput != null)
								{
									if (appOutput.XmlName == functionName)
									{
										if (appActionMappingDesignOutput.RemoveOutput(appOutput, this.PropZoneViewBoxRegion) == true)
										{
											somethingDelete = true;
										}
									}
								}
							}
						}
					}
					catch{}
				}
			}
		}

		/// <summary>
		/// The remove entry is left out for gears flagged as dummy devices. In action mapping mode,
		/// items outside the constructor's region also get an entry that adds them to it.
		/// </summary>
		private void CreateContextMenueDataItem(ControlMenu parControlMenu, MenueItemData parMenueItemData)
		{
			if (parMenueItemData != null && parControlMenu != null)
			{
				string menueCommand = string.Empty;
            
				parControlMenu.Clear();
				bool dummyDevice = false;
				AppOutput_BLGear appOutput_BLGear = parMenueItemData.itemAppOutput as AppOutput_BLGear;
				if (appOutput_BLGear != null)
				{
					if (appOutput_BLGear.dummyDevice.Wert == true)
						dummyDevice = true;
				}

				if (dummyDevice == false)
				{
					menueCommand = Resource.GetString("IDS_M_Remove");
					parControlMenu.AddMenuEntry("Button_ItemDelete", menueCommand, menueCommand, new ControlMenu.ControlMenuEventHandler(this.Handler_DeleteItem), parMenueItemData);
				}

				if (this.PropDataSource == DataSource.ActionMapping)
				{
					if (AppApplication.ContainsViewBoxRegionElement(parMenueItemData.itemAppOutput, this.viewBoxRegionDevices) == false)
					{
						menueCommand = Resource.GetString("IDS_M_MakeInZoneVisible");
						parControlMenu.AddMenuEntry("Button_ItemAdd", menueCommand, menueCommand, new ControlMenu.ControlMenuEventHandler(this.Handler_DeviceAddToRegion), parMenueItemData);
					}
				}

				parControlMenu.CreateContextMenu();
			}
		}

		/// <summary>
		/// A gear inside a group is deleted from the group, and the group is destroyed once it is
		/// empty. A gear without a group returns with no change. A level sender or monitor is
		/// detached from its first gear user. Any other output is removed from the design output.
		/// </summary>
		void Handler_DeleteItem(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			AppApplication appApplication = null;

			MenueItemData menueItemData = parData as MenueItemData;
			if (menueItemData != null && menueItemData.itemAppOutput != null)
			{
				appApplication = menueItemData.itemAppOutput.Application;
				if (appApplication == null)
				{
					return;
				}

				if (menueItemData.itemAppOutput is AppOutput_BLGear)
				{ 
					if (menueItemData.expanderAppOutput is AppOutput_BLGroup)
					{
						// Removing the last gear of a group while the action mapping has at most
						// one output asks for confirmation, and "No" cancels. For example, one
						// gear and GetOutputCount 1 shows the prompt. In design mode there is no
						// action mapping and no prompt.
						if (menueItemData.expanderAppOutput.Count == 1)
						{
							AppActionMapping appActionMappingFromOutput = this.PropActionMapping;
							if (appActionMappingFromOutput != null &&  appActionMappingFromOutput.GetOutputCount() <=1 && MessageBox.Show(Resource.GetString("IDS_Q_WithRemoveFunctionDelete"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.No)
							{
								return;
							}
						}
				
						menueItemData.expanderAppOutput.Delete(menueItemData.itemAppOutput);
						AppApplication.RegionRemoveDeviceIfNotUsed(this.PropZoneViewBoxRegion, menueItemData.itemAppOutput);
						
						if (menueItemData.expanderAppOutput.Count == 0)
						{
							appApplication.DesignDestroyGroup(menueItemData.expanderAppOutput as AppOutput_BLGroup);
						}

						menueItemData.itemAppOutput.SendChangeMessage("toString");
					}
					return;
				}

				if (menueItemData.itemAppOutput.XmlName == "AppOutput_UdpSenderLightLevel" || menueItemData.itemAppOutput.XmlName == "AppOutput_KnxLightMonitor")
				{
					// Only the first user that is a gear loses the output before the handler
					// returns. If no user is a gear, the code falls through to the general removal
					// below.
					for(int i = 0; i < menueItemData.itemAppOutput.UserCount; i++)
					{
						AppOutput_BLGear  appOutput_BL_Gear = menueItemData.itemAppOutput.UserGetElement(i) as AppOutput_BLGear;
						if (appOutput_BL_Gear != null)
						{
							appOutput_BL_Gear.Delete(menueItemData.itemAppOutput);
							menueItemData.itemAppOutput.SendChangeMessage("toString");
							appOutput_BL_Gear.SendChangeMessage("makeUpdate");

							return;
						}
					}
				}

				{
					AppActionMappingDesignOutput appActionMappingDesignOutput = this.PropActionMappingDesignOutput;
					if (appActionMappingDesignOutput != null)
					{
						AppActionMapping appActionMappingFromOutput = this.PropActionMapping;
						// Same confirmation rule as for the last gear of a group: it applies only
						// with an action mapping of at most one output.
						if (appActionMappingFromOutput != null &&  appActionMappingFromOutput.GetOutputCount() <=1 && MessageBox.Show(Resource.GetString("IDS_Q_WithRemoveFunctionDelete"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.No)
						{
							return;
						}

						appActionMappingDesignOutput.RemoveOutput(menueItemData.itemAppOutput, this.PropZoneViewBoxRegion);
					}
				}
			}
		}

		/// <summary>
		/// Adds the item's output to the constructor's region. The "titel" message then goes
		/// through the change handler, which refreshes the title.
		/// </summary>
		void Handler_DeviceAddToRegion(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			MenueItemData menueItemData = parData as MenueItemData;
			if (menueItemData != null && menueItemData.itemAppOutput != null && viewBoxRegionDevices != null)
			{
				AppApplication.RegionCheckAddDevice(viewBoxRegionDevices, menueItemData.itemAppOutput, -1);
				menueItemData.itemAppOutput.SendChangeMessage("titel");
			}
		}

		/// <summary>
		/// Stores the expander state on the action mapping so the constructor can restore it. While
		/// minimized, the subtitle shows the connected output titles, with 40 passed as the length
		/// argument. In design mode nothing is stored.
		/// </summary>
		public override void StateCurrentMinimizedExpandedChanged()
		{
			AppActionMapping appActionMappingFromOutput = this.PropActionMapping;
			if (appActionMappingFromOutput != null)
			{
				if (this.StateCurrent == BoxControl.States.Minimized)
				{
					appActionMappingFromOutput.expanderMinimizedForOutput = true;
					this.SubTitle = appActionMappingFromOutput.GetConnectedOutputTitle(40);
				}
				else
				{
					appActionMappingFromOutput.expanderMinimizedForOutput = false;
					this.SubTitle = null;
				}
			}
		}

		/// <summary>
		/// True only for the three mix light output types.
		/// </summary>
		private bool IsTypeMixLight(string parXmlName)
		{
			if(parXmlName == "AppOutput_MiredMix" || parXmlName == "AppOutput_RgbMix" || parXmlName == "AppOutput_RgbwMix")
			{
				return true;
			}
			return false;
		}
	}
}
