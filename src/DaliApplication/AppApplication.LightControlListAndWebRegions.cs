/*
 * Builds report sections that list UDP inputs and senders linked to each DALI Professional LAN
 * device, plus KNX data. It also rebuilds action-mapping entries, emits per-port valuable-data
 * script lines, and regenerates light control lists with their ballast lists and swarm helpers.
 * The remaining methods save the project and serve web-facing queries over areas, regions,
 * templates and action mappings. Several methods share actionClusterHelperContainer, so each
 * FillActionClusterHelperContainer call must come directly before the code that reads it.
 * MakeLightControlList is order-sensitive: it clears old state, builds lists, resolves them, links
 * them, derives ballasts and gear groups, updates actions, and only then rebuilds the swarm
 * helper.
 */
using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using Common;
using Bralatix;
using ViewBoxes;

namespace DaliApplication {
	public partial class AppApplication : ElementDataItems {

		#region Report
		/// <summary>
		/// For each LAN device, scans UDP inputs and UDP senders that have useDaliUnit set and
		/// whose child LAN outputs or inputs point at that device, writing one row per match. The
		/// chapter is always added, even when no device has a connection.
		/// </summary>
		private void FillReportHelper_LanConnetionByDaliUnit(ReportSection parSection) {
			bool daliUnitInConnectionFlag = false;
			ReportSection reportSectionDaliUnit = null;
			ReportSectionRow reportSectionRow = null;
			ReportSection titleReportSection = null;

			titleReportSection = parSection.AddMakeChapter("Connection to other DALI Professional controller");
			for (int cnt = 0; cnt < lanDeviceContainer.Count; ++cnt) {
				AppLanDevice daliPro_Device = lanDeviceContainer.GetElement(cnt) as AppLanDevice;
				if (daliPro_Device == null) {
					continue;
				}
				// Reset per device and shared by the input and output scans, so a device gets at
				// most one table header, created lazily on its first match. Devices without any
				// connection get no subsection.
				daliUnitInConnectionFlag = false;

				for (int inpCnt = 0; inpCnt < inputContainer.Count; ++inpCnt) {
					AppInput_Udp udpInput = inputContainer.GetElement(inpCnt) as AppInput_Udp;
					if (udpInput != null && udpInput.useDaliUnit.Wert) {
						for (int lanCnt = 0; lanCnt < udpInput.Count; ++lanCnt) {
							AppLanOutput lanOutput = udpInput.GetElement(lanCnt) as AppLanOutput;
							// The device match is by reference, not by title.
							if (lanOutput != null && lanOutput.PropLanDevice == daliPro_Device) {
								if (!daliUnitInConnectionFlag) {
									reportSectionDaliUnit = FillReportHelper_MakeHeaderLanDevice(titleReportSection, daliPro_Device.Titel.Text);
									daliUnitInConnectionFlag = true;
								}
								// Cell order must match the header built in
								// FillReportHelper_MakeHeaderLanDevice: title, label, type,
								// direction, then the title of the linked element.
								reportSectionRow = new ReportSectionRow();
								HelperTableAddText(reportSectionRow, udpInput, "titel");
								HelperTableAddText(reportSectionRow, udpInput, "label");
								reportSectionRow.AddText(udpInput.ComType, false);
								reportSectionRow.AddText("In", false);
								HelperTableAddText(reportSectionRow, lanOutput, "titel");
								reportSectionDaliUnit.AddRow(reportSectionRow);
							}
						}
					}
				}

				// Same scan for UDP senders; their "Out" rows go into the same table as the
				// device's "In" rows.
				for (int outCnt = 0; outCnt < outputContainer.Count; ++outCnt) {
					AppOutput_UdpSender udpOutput = outputContainer.GetElement(outCnt) as AppOutput_UdpSender;
					if (udpOutput != null && udpOutput.useDaliUnit.Wert) {
						for (int lanCnt = 0; lanCnt < udpOutput.Count; ++lanCnt) {
							AppLanInput lanInput = udpOutput.GetElement(lanCnt) as AppLanInput;
							if (lanInput != null && lanInput.PropLanDevice == daliPro_Device) {
								if (!daliUnitInConnectionFlag) {
									reportSectionDaliUnit = FillReportHelper_MakeHeaderLanDevice(titleReportSection, daliPro_Device.Titel.Text);
									daliUnitInConnectionFlag = true;
								}
								reportSectionRow = new ReportSectionRow();
								HelperTableAddText(reportSectionRow, udpOutput, "titel");
								HelperTableAddText(reportSectionRow, udpOutput, "label");
								reportSectionRow.AddText(udpOutput.ComType, false);
								reportSectionRow.AddText("Out", false);
								HelperTableAddText(reportSectionRow, lanInput, "titel");
								reportSectionDaliUnit.AddRow(reportSectionRow);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates a table subsection titled after the device and listed in the table of contents,
		/// then attaches it to the parent. It writes a bold five-column header row and returns the
		/// section so callers can append data rows in the same column order.
		/// </summary>
		private ReportSection FillReportHelper_MakeHeaderLanDevice(ReportSection parSection, string parDaliUnitTitle) {
			ReportSection reportSectionDaliUnit = null;
			reportSectionDaliUnit = new ReportSection(ReportSection.SectionStyle.Table, true);
			reportSectionDaliUnit.Title = "DALI Pro Controller: " + parDaliUnitTitle;
			reportSectionDaliUnit.TableOfContents = true;
			parSection.AddSubSection(reportSectionDaliUnit);
			ReportSectionRow reportSectionRow = new ReportSectionRow();
			reportSectionRow.AddText("Titel", true);
			reportSectionRow.AddText("Label", true);
			reportSectionRow.AddText("Type", true);
			reportSectionRow.AddText("In/Out", true);
			reportSectionRow.AddText("Connection", true);
			reportSectionDaliUnit.AddRow(reportSectionRow);
			return reportSectionDaliUnit;
		}

		/// <summary>
		/// Refreshes knxBaos usage information from this application before writing its report, so
		/// the report reflects current usage. Without a KNX interface, a single explanatory row is
		/// added instead.
		/// </summary>
		public void FillReport_Knx(ReportSection parSection) {
			ReportSectionRow row = null;
			if (knxBaos != null) {
				knxBaos.UpdateUsingInfo(this);
				knxBaos.FillReport(parSection, null);
			} else {
				string text;
				row = new ReportSectionRow();
				text = "No KNXP IP Interface existing";
				row.AddText(text);
				parSection.AddRow(row);
			}
		}
		#endregion

		public bool GenerationAddTestBralatix(BralatixData bralatixData , ErrorContainer error) {
			return true;
		}

		#region ActionMapping
		/// <summary>
		/// Rebuilds action mapping in two passes, OutputOther then OutputBallast. Each pass refills
		/// the shared actionClusterHelperContainer right before actionMappingContainer.Update reads
		/// it, so a Fill and its Update must stay paired. Action-based entries are reconciled last.
		/// </summary>
		public bool UpdateActionMapping(ErrorContainer error, bool debugOut) {
			FillActionClusterHelperContainer(TypeActionConnectionClass.OutputOther, true, debugOut);
			actionMappingContainer.Update(actionClusterHelperContainer, TypeActionConnectionClass.OutputOther, false);

			FillActionClusterHelperContainer(TypeActionConnectionClass.OutputBallast, true, debugOut);
			actionMappingContainer.Update(actionClusterHelperContainer, TypeActionConnectionClass.OutputBallast, true);

			return UpdataActionMappingAction(error);
		}

		/// <summary>
		/// Mark and sweep: clears flagOk on every AppActionMappingAction, numbers the actions, and
		/// flags one existing entry per usable action or creates a new one. Entries still unflagged
		/// afterwards are destroyed.
		/// </summary>
		private bool UpdataActionMappingAction(ErrorContainer error) {
			int cnt, actionCnt;
			AppActionMappingAction actionMappingAction = null;
			for (cnt = 0; cnt < actionMappingContainer.Count; ++cnt) {
				actionMappingAction = actionMappingContainer[cnt] as AppActionMappingAction;
				if (actionMappingAction != null) {
					actionMappingAction.flagOk = false;
				}
			}
			// The first call, with a null case, starts numbering at 0. Each action case then
			// continues from the value returned by the previous call. If the final value is 0,
			// nothing is matched or created, and the sweep destroys every existing action-mapping
			// action.
			int maxActionUserIndex = actionContainer.UpdateConnectionIndex(TypeActionConnectionClass.ActionOutput, 0, null);
			for (cnt = 0; cnt < actionContainer.Count; ++cnt) {
				AppAction_Case actionCase = actionContainer.GetElement(cnt) as AppAction_Case;
				if (actionCase != null) {
					maxActionUserIndex = actionContainer.UpdateConnectionIndex(TypeActionConnectionClass.ActionOutput, maxActionUserIndex, actionCase);
				}
			}
			if (maxActionUserIndex > 0) {
				for (actionCnt = 0; actionCnt < actionContainer.Count; ++actionCnt) {
					bool makeActionMappingActionFlag = false;
					AppAction action = actionContainer[actionCnt] as AppAction;
					// Actions without a connection index, or not usable for mapping, get no entry;
					// any entry that only they would have claimed stays unflagged and is
					// destroyed.
					if (action == null || action.connectionUserIndex < 0 || !action.UsableForActionMapping) {
						continue;
					}
					for (cnt = 0; cnt < actionMappingContainer.Count; ++cnt) {
						actionMappingAction = actionMappingContainer[cnt] as AppActionMappingAction;
						// Already-flagged entries are skipped, so each entry serves one action.
						// Example: entry E contains actions A and B; A flags E, B finds E taken,
						// and a new entry is created for B.
						if (actionMappingAction == null || actionMappingAction.flagOk || !actionMappingAction.Contains(action)) {
							continue;
						}
						actionMappingAction.flagOk = true;
						makeActionMappingActionFlag = true;
						break;
					}
					if (!makeActionMappingActionFlag) {
						actionMappingAction = new AppActionMappingAction(action);
						actionMappingAction.flagOk = true;
						actionMappingContainer.Add(actionMappingAction);
					}
				}
			}
			// Sweeps from the last index down, so unvisited indices stay unchanged if Destroy
			// takes the entry out of the container.
			for (cnt = actionMappingContainer.Count - 1; cnt >= 0; --cnt) {
				actionMappingAction = actionMappingContainer[cnt] as AppActionMappingAction;
				if (actionMappingAction != null && !actionMappingAction.flagOk) {
					actionMappingAction.Destroy();
				}
			}
			return true;
		}
		#endregion

		#region ValuableData
		/// <summary>
		/// The declaration and the event-list generator both call these helpers, so both script
		/// parts use matching per-port names.
		/// </summary>
		public string GenerateValuableData_GetArrayName(byte parPort) {
			return ("$global_ValuableDataParam_" + DaliHelper.PortToString(parPort));
		}

		public string GenerateValuableData_GetEventListName(byte parPort) {
			return ("ev_ValuableDataHandler_" + DaliHelper.PortToString(parPort));
		}

		/// <summary>
		/// Runs only when the valuable-data or maintenance option is visible. For each port from 0
		/// to DaliUnitPortSize minus 1, it clears element [3] of the port's array and binds state
		/// address 0x20 plus the port to element [0]. It then sets the port's event list into
		/// $global_temp and registers it under handle 0x70 plus the port. Example: port 2 yields
		/// "0x22" and "0x72", since X2 gives two uppercase hex digits.
		/// </summary>
		public bool GenerateValuableData_AddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error) {
			if (applicationOptions.visibleValuableData.Wert || applicationOptions.visibleMaintenance.Wert) {
				string paramArrayName;
				string eventHandlerName;
				byte generatedByte;

				bralatixData.AddBralatixSourceLine(tab, "");
				bralatixData.AddBralatixSourceLine(tab, "//Valuable data");
				for (byte port = 0; port < DaliUnitPortSize; ++port) {
					paramArrayName = GenerateValuableData_GetArrayName(port);
					// Blank separator lines go between ports, not before the first one.
					if (port > 0) {
						bralatixData.AddBralatixSourceLine(tab, "");
					}
					bralatixData.AddBralatixSourceLine(tab, paramArrayName + "[3] = 0");
					
					generatedByte = (byte)(0x20 + port);
					bralatixData.AddBralatixSourceLine(tab, "SetStateVariableAddress( 0x" + generatedByte.ToString("X2") + ", " + paramArrayName + "[0] )");
					
					eventHandlerName = GenerateValuableData_GetEventListName(port);
					bralatixData.AddBralatixSourceLine(2, "SetEventListId( $global_temp, " + eventHandlerName + " )");
					
					generatedByte = (byte)(0x70 + port);
					bralatixData.AddBralatixSourceLine(2, "SetHandleEventList( 0x" + generatedByte.ToString("X2") + ", $global_temp )");
				}
			}
			return true;
		}

		/// <summary>
		/// Emits one EventList block per port, named by GenerateValuableData_GetEventListName so
		/// the SetEventListId lines from the declaration refer to it. It uses the same option gate
		/// as the declaration, so either both parts are generated or neither is.
		/// </summary>
		public bool GenerateValuableData_AddEventList(BralatixData bralatixData, ErrorContainer error) {
			string eventHandlerName;
			const byte tab = 2;

			if (applicationOptions.visibleValuableData.Wert || applicationOptions.visibleMaintenance.Wert) {
				for (byte port = 0; port < DaliUnitPortSize; ++port) {
					eventHandlerName = GenerateValuableData_GetEventListName(port);
					bralatixData.AddBralatixSourceLine(0, "");
					bralatixData.AddBralatixSourceLine(0, "");
					bralatixData.AddBralatixSourceLine(0, "EventList " + eventHandlerName);

					string paramArrayName = GenerateValuableData_GetArrayName(port);
					// The query array name is built inline here rather than by a helper; it
					// appears only in this block.
					string queryArrayName = "$local_ValuableDataQuery_" + DaliHelper.PortToString(port);
					bralatixData.AddBralatixSourceLine(tab, "SetPriorityLow()");
					bralatixData.AddBralatixSourceLine(tab, paramArrayName + "[5] = 0");
					bralatixData.AddBralatixSourceLine(tab, queryArrayName + "[5] = 0");

					// Runs the port's query on the parameter and query arrays, waits with Delay(
					// 50 ), then sends the answer over UDP using the same two arrays.
					bralatixData.AddBralatixSourceLine(tab, "ValuableDataQuery( " + port.ToString() + ", " + paramArrayName + "[], " + queryArrayName + "[] )");
					bralatixData.AddBralatixSourceLine(tab, "Delay( 50 )");
					bralatixData.AddBralatixSourceLine(tab, "ValuableDataSendAnswerUdp( " + port.ToString() + ", " + paramArrayName + "[], " + queryArrayName + "[] )");
					bralatixData.AddBralatixSourceLine(0, "EndList");
				}
			}
			return true;
		}
		#endregion

		#region Light Control List
		/// <summary>
		/// The helper container is created lazily in GenerationUpdateSwarmHelper, so it can still
		/// be null here.
		/// </summary>
		private void GenerationClearSwarmHelper() {
			if (helperSwarmRegionContainer != null) {
				helperSwarmRegionContainer.ClearContainer();
			}
		}

		/// <summary>
		/// For each light control list, finds the first AppOutput_BL whose first connected item is
		/// a ViewBoxRegion. If that region has swarmMode on, the list is registered under the
		/// region through GetMakeItem; either way, scanning of that list stops there. Each list is
		/// therefore registered at most once, and only according to its first such region.
		/// </summary>
		private void GenerationUpdateSwarmHelper() {
			GenerationClearSwarmHelper();
			for (int cnt = 0; cnt < lightControlListContainer.Count; ++cnt) {
				AppLightControlList lightControlList = lightControlListContainer.GetElement(cnt) as AppLightControlList;
				if (lightControlList == null) {
					continue;
				}
				for (int cnt2 = 0; cnt2 < lightControlList.Count; ++cnt2) {
					AppOutput_BL output = lightControlList.GetElement(cnt2) as AppOutput_BL;
					if (output == null) {
						continue;
					}
					ElementContainer viewBoxRegionContainer = output.GetConnectedViewBoxRegions();
					if (viewBoxRegionContainer == null || viewBoxRegionContainer.Count < 1) {
						continue;
					}
					// Only index 0 is examined; if it is not a ViewBoxRegion, the loop tries the
					// next output instead.
					ViewBoxRegion viewBoxRegion = viewBoxRegionContainer[0] as ViewBoxRegion;
					if (viewBoxRegion == null) {
						continue;
					}
					if (!viewBoxRegion.swarmMode.Wert) {
						break;
					}
					if (helperSwarmRegionContainer == null) {
						helperSwarmRegionContainer = new AppHelperSwarmRegionContainer();
					}
					AppHelperSwarmRegion helperSwarmRegion = helperSwarmRegionContainer.GetMakeItem(viewBoxRegion);
					if (helperSwarmRegion != null) {
						helperSwarmRegion.Add(lightControlList);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Rebuilds all light control lists from scratch, then derives ballast lists, gear groups,
		/// action updates, leading light and swarm helpers. It returns false as soon as one step
		/// fails into parError, leaving the later steps undone.
		/// </summary>
		public bool MakeLightControlList(ErrorContainer parError) {
			AppLightControlList lightControlList = null;

			bool debug = false;
			bool crownFunctionFlag = false;
			// Drops all previous results first: the swarm helper, each action's light control list
			// references, and the lists themselves, so every run starts empty.
			GenerationClearSwarmHelper();
			for (int cnt1 = 0; cnt1 < actionContainer.Count; ++cnt1) {
				AppAction action = actionContainer.GetElement(cnt1) as AppAction;
				if (action != null) {
					action.ClearLightControlList();
				}
			}
			lightControlListContainer.DestroyContainer(true);

			// Fills the shared actionClusterHelperContainer for light outputs; the link step
			// further down reads it again, so nothing in between may refill it.
			FillActionClusterHelperContainer(TypeActionConnectionClass.LightOutput, true, debug);
			for (int cnt1 = 0; cnt1 < actionClusterHelperContainer.Count; ++cnt1) {
				AppActionClusterHelper actionClusterHelper = actionClusterHelperContainer[cnt1] as AppActionClusterHelper;
				if (actionClusterHelper == null) {
					continue;
				}
				// Within each cluster, every helper with generateSlaveLight acts as a master and
				// takes in all non-master helpers it does not already contain. Example: for
				// cluster [M, S1, S2] with master M, M ends up containing S1 and S2; a second
				// master would also take both.
				for (int cnt2 = 0; cnt2 < actionClusterHelper.Count; ++cnt2) {
					AppActionConnectionHelper masterConnectionHelper = actionClusterHelper.GetElement(cnt2) as AppActionConnectionHelper;
					if (masterConnectionHelper == null || !masterConnectionHelper.generateSlaveLight) {
						continue;
					}
					for (int cnt3 = 0; cnt3 < actionClusterHelper.Count; ++cnt3) {
						AppActionConnectionHelper slaveConnectionHelper = actionClusterHelper.GetElement(cnt3) as AppActionConnectionHelper;
						if (slaveConnectionHelper == null || slaveConnectionHelper.generateSlaveLight || masterConnectionHelper.Contains(slaveConnectionHelper)) {
							continue;
						}
						masterConnectionHelper.Add(slaveConnectionHelper);
					}
				}
			}
			// Each qualifying connection helper gets a new list whose index is the current count,
			// so lists are numbered 0, 1, 2 in creation order. Mix-light and broadcast-gear
			// resolution run immediately for each new list.
			for (int cnt = 0; cnt < actionConnectionHelperContainer.Count; ++cnt) {
				AppActionConnectionHelper actionConnectionHelper = actionConnectionHelperContainer.GetElement(cnt) as AppActionConnectionHelper;
				if (actionConnectionHelper != null && AppLightControlList.CheckActionConnectionHelperForLightControlList(actionConnectionHelper)) {
					lightControlList = new AppLightControlList(lightControlListContainer.Count, actionConnectionHelper);
					lightControlListContainer.Add(lightControlList);
					lightControlList.ResolveForMixLight();
					lightControlList.ResolveForBroadcasGear();
				}
			}

			// crownFunctionFlag is OR-ed, so a true result from any list in either of the two
			// identical passes triggers the warning at the end.
			for (int cnt = 0; cnt < lightControlListContainer.Count; ++cnt) {
				lightControlList = lightControlListContainer.GetElement(cnt) as AppLightControlList;
				if (lightControlList != null) {
					crownFunctionFlag |= lightControlList.ResolveForOverlappingGroups();
				}
			}
			for (int cnt = 0; cnt < lightControlListContainer.Count; ++cnt) {
				lightControlList = lightControlListContainer.GetElement(cnt) as AppLightControlList;
				if (lightControlList != null) {
					crownFunctionFlag |= lightControlList.ResolveForOverlappingGroups();
				}
			}
			// The count is captured before the loop, so lists that ResolveForOffsetGroups adds to
			// the container are not processed in this loop.
			int countLightControlList = lightControlListContainer.Count;
			for (int cnt = 0; cnt < countLightControlList; ++cnt) {
				lightControlList = lightControlListContainer.GetElement(cnt) as AppLightControlList;
				if (lightControlList != null) {
					lightControlList.ResolveForOffsetGroups(lightControlListContainer);
				}
			}

			// A cluster holding more than one AppLightControlList gets a new Link-typed list,
			// appended with the next index, which takes over those lists; afterwards the cluster
			// holds only the link. The inner loop deletes from the cluster, so it runs backwards
			// to avoid skipping items. Example: a cluster with L3 then L5 gives a link containing
			// L5 then L3.
			for (int cnt = 0; cnt < actionClusterHelperContainer.Count; ++cnt) {
				AppActionClusterHelper actionClusterHelper = actionClusterHelperContainer.GetElement(cnt) as AppActionClusterHelper;
				if (actionClusterHelper == null || actionClusterHelper.CountOfXmlName("AppLightControlList") <= 1) {
					continue;
				}
				lightControlList = new AppLightControlList(lightControlListContainer.Count);
				lightControlList.typeLightList = AppLightControlList.TypeLightList.Link;
				lightControlListContainer.Add(lightControlList);
				for (int cnt2 = actionClusterHelper.Count - 1; cnt2 >= 0; --cnt2) {
					AppLightControlList lightControlListOld = actionClusterHelper.GetElement(cnt2) as AppLightControlList;
					if (lightControlListOld != null) {
						lightControlList.Add(lightControlListOld);
						actionClusterHelper.Delete(lightControlListOld);
					}
				}
				actionClusterHelper.Add(lightControlList);
			}

			// Link lists are in lightControlListContainer too, so they also get their type updated
			// and capture gears into the freshly cleared ballast list.
			ballastListContainer.ClearContainer(true);
			for (int cnt = 0; cnt < lightControlListContainer.Count; ++cnt) {
				lightControlList = lightControlListContainer.GetElement(cnt) as AppLightControlList;
				if (lightControlList != null) {
					lightControlList.UpdateTypeLightList();
					lightControlList.CaptureGearsToBallastList(ballastListContainer);
				}
			}

			// A missing statistic container is created and added to this application, so
			// ResolveGearGroups always receives one.
			AppStatisticContainer statisticContainer = GetElementByXmlName("AppStatisticContainer") as AppStatisticContainer;
			if (statisticContainer == null) {
				statisticContainer = new AppStatisticContainer(this);
				Add(statisticContainer);
			}
			if (!ballastListContainer.ResolveGearGroups(statisticContainer, defaultParameter , parError)) {
				return false;
			}
			// Gear groups must be resolved before each list updates its action; leading-light
			// resolution per action comes after that.
			for (int cnt = 0; cnt < lightControlListContainer.Count; ++cnt) {
				lightControlList = lightControlListContainer.GetElement(cnt) as AppLightControlList;
				if (lightControlList != null && !lightControlList.UpdateAction(parError)) {
					return false;
				}
			}
			for (int cnt = 0; cnt < actionContainer.Count; ++cnt) {
				AppAction action = actionContainer.GetElement(cnt) as AppAction;
				if (action != null && !action.GenerateResolveLeadingLight(lightControlListContainer, parError)) {
					return false;
				}
			}
			// The swarm helper is rebuilt only once the lists are final. The crown-function notice
			// is only a warning, so the method still returns true.
			GenerationUpdateSwarmHelper();
			if (crownFunctionFlag) {
				parError.AddWarning(Resource.GetString("IDS_I_CrownFunction"), null);
			}
			return true;
		}
		#endregion

		#region ApplicationHandling
		/// <summary>
		/// Writes only when the stored file name is valid and non-empty; otherwise it returns false
		/// without writing. The logbook entry is made only on success.
		/// </summary>
		public bool WebProjectFileSave() {
			bool retValue = false;
			if (fileName.Valid && fileName.Text.Length > 0) {
				retValue = WriteXmlFile(fileName.Text);
			}
			if (retValue) {
				ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Save project " + fileName.Text);
			}
			return retValue;
		}

		/// <summary>
		/// The new name is stored before writing, so it stays set even if the write fails.
		/// </summary>
		public bool WebProjectFileSaveAs(string parFileName) {
			bool retValue = false;
			fileName.ValidText = parFileName;
			retValue = WriteXmlFile(fileName.Text, false);
			if (retValue) {
				ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Save project as " + fileName.Text);
			}
			return retValue;
		}

		#endregion
		
		#region Web-Server Functions
		/// <summary>
		/// Loads templates when template slot 0 is empty, then walks the template applications by
		/// index until the first null. It adds what each template's WebGetAllRegions returns.
		/// </summary>
		public ElementContainer WebGetAllTemplates() {
			ElementContainer retValue = new ElementContainer();
			if (AppApplicationCenter.applicationContainer.GetTemplateApplication(0) == null) {
				AppApplicationCenter.applicationContainer.UpdateLoadTemplate(null);
			}
			int cnt = 0;
			while (true) {
				AppApplication application = AppApplicationCenter.applicationContainer.GetTemplateApplication(cnt);
				if (application == null) {
					break;
				}
				ElementContainer elementContainer = application.WebGetAllRegions();
				retValue.Add(elementContainer);
				++cnt;
			}
			return retValue;
		}

		/// <summary>
		/// Topics are the area titles of every template application, collected in template order
		/// and then area order.
		/// </summary>
		public StringContainer WebGetAllTemplateTopics() {
			StringContainer retValue = new StringContainer();
			int cnt = 0;
			while (true) {
				AppApplication application = AppApplicationCenter.applicationContainer.GetTemplateApplication(cnt);
				if (application == null) {
					break;
				}
				ElementContainer elementContainer = application.WebGetAllAreas();
				if (elementContainer != null) {
					for (int cnt2 = 0; cnt2 < elementContainer.Count; ++cnt2) {
						retValue.Add(elementContainer[cnt2].Titel.Text);
					}
				}
				++cnt;
			}
			return retValue;
		}

		/// <summary>
		/// Area-title matching is case-insensitive, as done in WebGetAllRegionsInAreaByTitle.
		/// </summary>
		public ElementContainer WebGetAllTemplatesInTopic(string parAreaTitle) {
			ElementContainer retValue = new ElementContainer();
			int cnt = 0;
			while (true) {
				AppApplication application = AppApplicationCenter.applicationContainer.GetTemplateApplication(cnt);
				if (application == null) {
					break;
				}
				ElementContainer elementContainer = application.WebGetAllRegionsInAreaByTitle(parAreaTitle);
				retValue.Add(elementContainer);
				++cnt;
			}
			return retValue;
		}

		public ElementContainer WebGetAllAreas() {
			ElementContainer retValue = new ElementContainer();
			for (int cnt = 0; cnt < areaContainer.Count; ++cnt) {
				retValue.Add(areaContainer.GetElement(cnt));
			}
			return retValue;
		}

		/// <summary>
		/// Does nothing for an unknown GUID or a match that is not an Area.
		/// </summary>
		public void WebAreaDestroy(string parAreaGuid) {
			Area area = areaContainer.GetElementByGuid(parAreaGuid) as Area;
			if (area != null) {
				DesignDestroyArea(area, true);
			}
		}

		/// <summary>
		/// An unknown area GUID gives an empty container; otherwise the result holds the area's
		/// direct children.
		/// </summary>
		public ElementContainer WebGetAllRegionsInArea(string parAreaGuid) {
			ElementContainer retValue = new ElementContainer();
			Element area = areaContainer.GetElementByGuid(parAreaGuid);
			if (area != null) {
				for (int cnt = 0; cnt < area.Count; ++cnt) {
					retValue.Add(area.GetElement(cnt));
				}
			}
			return retValue;
		}

		/// <summary>
		/// string.Compare with ignoreCase true matches titles without regard to case. Only the
		/// first matching area is used; later areas with the same title are ignored.
		/// </summary>
		public ElementContainer WebGetAllRegionsInAreaByTitle(string parAreaTitle) {
			ElementContainer retValue = new ElementContainer();
			for (int cnt = 0; cnt < areaContainer.Count; ++cnt) {
				Element area = areaContainer.GetElement(cnt);
				if (area != null && string.Compare(area.Titel.Text, parAreaTitle, true) == 0) {
					for (int cnt2 = 0; cnt2 < area.Count; ++cnt2) {
						retValue.Add(area.GetElement(cnt2));
					}
					break;
				}
			}
			return retValue;
		}

		/// <summary>
		/// Only elements that are Area contribute their children.
		/// </summary>
		public ElementContainer WebGetAllRegions() {
			ElementContainer retValue = new ElementContainer();
			for (int cnt = 0; cnt < areaContainer.Count; ++cnt) {
				Area area = areaContainer.GetElement(cnt) as Area;
				if (area != null) {
					for (int cnt2 = 0; cnt2 < area.Count; ++cnt2) {
						retValue.Add(area.GetElement(cnt2));
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Returns null when the GUID is unknown or the element is not a ViewBoxRegion.
		/// </summary>
		public ViewBoxRegion WebGetRegionByGuid(string parRegionGuid) {
			return viewBoxRegionContainer.GetElementByGuid(parRegionGuid, 1) as ViewBoxRegion;
		}

		/// <summary>
		/// True only when the region exists and holds an action case.
		/// </summary>
		public bool WebCheckRegionForSeparator(string parRegionGuid) {
			bool retValue = false;
			ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElementByGuid(parRegionGuid) as ViewBoxRegion;
			if (viewBoxRegion != null) {
				retValue = AppAction_Case.ExistActionCaseInElement(viewBoxRegion);
			}
			return retValue;
		}

		/// <summary>
		/// Only direct children of the region that are AppAction_Case are returned.
		/// </summary>
		public ElementContainer WebGetActionCasesOfRegion(string parRegionGuid) {
			ElementContainer retValue = new ElementContainer();
			ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElementByGuid(parRegionGuid) as ViewBoxRegion;
			if (viewBoxRegion != null) {
				for (int cnt = 0; cnt < viewBoxRegion.Count; ++cnt) {
					AppAction_Case appAction_Case = viewBoxRegion.GetElement(cnt) as AppAction_Case;
					if (appAction_Case != null) {
						retValue.Add(appAction_Case);
					}
				}
			}
			return retValue;
		}

		public void WebRegionDestroy(string parRegionGuid) {
			ViewBoxRegion viewBoxRegion = areaContainer.GetElementByGuid(parRegionGuid) as ViewBoxRegion;
			if (viewBoxRegion != null) {
				DesignDestroyRegion(viewBoxRegion, true);
			}
		}

		/// <summary>
		/// Both GUIDs must resolve, otherwise nothing changes. The region is removed from the Area
		/// it currently belongs to, then added to the target; when both are the same area, it is
		/// removed and re-added.
		/// </summary>
		public void WebRegionMove(string parRegionGuid, string parAreaGuid) {
			Element area = areaContainer.GetElementByGuid(parAreaGuid);
			ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElementByGuid(parRegionGuid) as ViewBoxRegion;
			if (area != null && viewBoxRegion != null) {
				Element areaOld = viewBoxRegion.UserGetElementByXmlName("Area");
				if (areaOld != null) {
					areaOld.Delete(viewBoxRegion);
				}
				area.Add(viewBoxRegion);
			}
		}

		/// <summary>
		/// Refreshes emergency light first. Regions without action cases return only mappings that
		/// have no action case; regions with cases return an empty container here.
		/// </summary>
		public ElementContainer WebGetAllActionMappingOfRegion(string parRegionGuid) {
			ElementContainer retValue = new ElementContainer();
			WebUpdateEmergencyLight(parRegionGuid);
			ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElementByGuid(parRegionGuid, 1) as ViewBoxRegion;
			if (viewBoxRegion != null && !AppAction_Case.ExistActionCaseInElement(viewBoxRegion)) {
				for (int cnt = 0; cnt < actionMappingContainer.Count; ++cnt) {
					AppActionMapping actionMapping = actionMappingContainer.GetElement(cnt) as AppActionMapping;
					if (actionMapping != null && actionMapping.PropActionCase == null && IsActionMappingPartOfViewRegion(actionMapping, viewBoxRegion)) {
						retValue.Add(actionMapping);
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Counterpart for regions with action cases: it returns only mappings bound to the given
		/// case and is empty when the region has no cases or the case is unknown.
		/// </summary>
		public ElementContainer WebGetAllActionMappingOfRegion(string parRegionGuid, string parActionCaseGuid) {
			ElementContainer retValue = new ElementContainer();
			WebUpdateEmergencyLight(parRegionGuid);
			ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElementByGuid(parRegionGuid) as ViewBoxRegion;
			AppAction_Case actionCase = actionContainer.GetElementByGuid(parActionCaseGuid) as AppAction_Case;
			if (viewBoxRegion != null && actionCase != null && AppAction_Case.ExistActionCaseInElement(viewBoxRegion)) {
				for (int cnt = 0; cnt < actionMappingContainer.Count; ++cnt) {
					AppActionMapping actionMapping = actionMappingContainer.GetElement(cnt) as AppActionMapping;
					if (actionMapping != null && actionMapping.PropActionCase == actionCase && IsActionMappingPartOfViewRegion(actionMapping, viewBoxRegion)) {
						retValue.Add(actionMapping);
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Action-case children are left out; only plain actions of the mapping are returned.
		/// </summary>
		public ElementContainer WebGetAllActionOfActionMapping(AppActionMapping parActionMapping) {
			ElementContainer retValue = new ElementContainer();
			if (parActionMapping != null) {
				for (int cnt = 0; cnt < parActionMapping.Count; ++cnt) {
					AppAction appAction = parActionMapping.GetElement(cnt) as AppAction;
					if (appAction != null && !(appAction is AppAction_Case)) {
						retValue.Add(appAction);
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Searches template applications in index order; the first one holding the GUID wins. An
		/// unknown area GUID makes a new area. It returns null when no template contains the
		/// region.
		/// </summary>
		public ViewBoxRegion WebCopyTemplateRegionIntoApplication(string parTemplateGuid, string parAreaGuid) {
			ViewBoxRegion viewBoxRegionNew = null;
			int cnt = 0;
			while (true) {
				AppApplication templateApplication = AppApplicationCenter.applicationContainer.GetTemplateApplication(cnt);
				if (templateApplication == null) {
					break;
				}
				ViewBoxRegion viewBoxRegion = templateApplication.viewBoxRegionContainer.GetElementByGuid(parTemplateGuid) as ViewBoxRegion;
				if (viewBoxRegion != null) {
					Area area = areaContainer.GetElementByGuid(parAreaGuid) as Area;
					if (area == null) {
						area = AreaMakeNew();
					}
					viewBoxRegionNew = WebCopyTemplateRegionIntoApplication(templateApplication, viewBoxRegion);
					area.Add(viewBoxRegionNew);
					break;
				}
				++cnt;
			}
			return viewBoxRegionNew;
		}

		/// <summary>
		/// Copies the template region into this application and stamps it with the template's
		/// title, GUID, comment, version, description and picture. Each feature the application now
		/// uses has its visibility option switched on; options are only ever turned on here, never
		/// off.
		/// </summary>
		private ViewBoxRegion WebCopyTemplateRegionIntoApplication(AppApplication parTemplateApplication, ViewBoxRegion parTemplateRegion) {
			ViewBoxRegion viewBoxRegionNew = parTemplateApplication.CopyViewBoxRegion(parTemplateRegion, this, string.Empty);
			viewBoxRegionNew.templateTitle.ValidText = parTemplateRegion.titel.Text;
			viewBoxRegionNew.templateGuid.ValidText = parTemplateRegion.guid.Text;
			viewBoxRegionNew.templateComment.ValidText = parTemplateRegion.comment.Text;
			viewBoxRegionNew.templateVersion.ValidText = parTemplateRegion.TemplateVersionString;
			viewBoxRegionNew.templateDescriptionHtml = parTemplateRegion.templateDescriptionHtml;
			viewBoxRegionNew.templatePictureBase64 = parTemplateRegion.templatePictureBase64;
			viewBoxRegionNew.templatePictureBase64 = parTemplateRegion.templatePictureBase64;
			if (ExistConfigurationToLan_Connect() && !applicationOptions.visibleLanNet.Wert) {
				applicationOptions.visibleLanNet.ValidWert = true;
			}
			if (ExistConfigurationToDivider() && !applicationOptions.visibleDivider.Wert) {
				applicationOptions.visibleDivider.ValidWert = true;
			}
			if (ExistConfigurationToSequencer() && !applicationOptions.visibleSequenzer.Wert) {
				applicationOptions.visibleSequenzer.ValidWert = true;
			}
			if (ExistConfigurationToKnx() && !applicationOptions.visibleKnx.Wert) {
				applicationOptions.visibleKnx.ValidWert = true;
			}
			if (ExistConfigurationToSwarm() && !applicationOptions.visibleSwarm.Wert) {
				applicationOptions.visibleSwarm.ValidWert = true;
			}
			return viewBoxRegionNew;
		}

		/// <summary>
		/// Collects AppInput users of actions in the region's mappings that are external devices
		/// with a valid titleTemplate.
		/// </summary>
		public ElementContainer WebGetAllDummyCouplerInputsInRegion(string parRegionGuid) {
			ElementContainer retValue = new ElementContainer();
			ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElementByGuid(parRegionGuid) as ViewBoxRegion;
			if (viewBoxRegion != null) {
				for (int cnt = 0; cnt < actionMappingContainer.Count; ++cnt) {
					AppActionMapping actionMapping = actionMappingContainer.GetElement(cnt) as AppActionMapping;
					if (actionMapping != null && IsActionMappingPartOfViewRegion(actionMapping, viewBoxRegion)) {
						for (int cnt2 = 0; cnt2 < actionMapping.Count; ++cnt2) {
							AppAction action = actionMapping.GetElement(cnt2) as AppAction;
							if (action != null) {
								for (int cnt3 = 0; cnt3 < action.UserCount; ++cnt3) {
									AppInput input = action.UserGetElement(cnt3) as AppInput;
									if (input != null && input.IsExternDevice && input.titleTemplate != null && input.titleTemplate.Valid) {
										retValue.Add(input);
									}
								}
							}
						}
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// For each output group in the region's actions, adds only the first gear with a valid
		/// titleTemplate. Mix-light outputs are searched through their inner actions' groups with
		/// the same first-gear rule. Example: a group with gears G1 (no template), G2 and G3 (both
		/// valid) contributes only G2.
		/// </summary>
		public ElementContainer WebGetAllDummyEcgOutputsInRegion(string parRegionGuid) {
			ElementContainer retValue = new ElementContainer();
			ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElementByGuid(parRegionGuid) as ViewBoxRegion;
			if (viewBoxRegion != null) {
				for (int cnt = 0; cnt < actionMappingContainer.Count; ++cnt) {
					AppActionMapping actionMapping = actionMappingContainer.GetElement(cnt) as AppActionMapping;
					if (actionMapping != null && IsActionMappingPartOfViewRegion(actionMapping, viewBoxRegion)) {
						for (int cnt2 = 0; cnt2 < actionMapping.Count; ++cnt2) {
							AppAction action = actionMapping.GetElement(cnt2) as AppAction;
							if (action != null) {
								for (int cnt3 = 0; cnt3 < action.Count; ++cnt3) {
									AppOutput output = action.GetElement(cnt3) as AppOutput;
									AppOutput_BLGroup outputGroup = output as AppOutput_BLGroup;
									if (outputGroup != null) {
										for (int cnt4 = 0; cnt4 < outputGroup.Count; ++cnt4) {
											AppOutput_BLGear outputGear = outputGroup.GetElement(cnt4) as AppOutput_BLGear;
											if (outputGear != null && outputGear.titleTemplate != null && outputGear.titleTemplate.Valid) {
												retValue.Add(outputGear);
												break;
											}
										}
									} else if (output.IsMixLight) {
										for (int cnt4 = 0; cnt4 < output.Count; ++cnt4) {
											AppAction mixAction = output.GetElement(cnt4) as AppAction;
											if (mixAction != null) {
												for (int cnt5 = 0; cnt5 < mixAction.Count; ++cnt5) {
													AppOutput_BLGroup mixOutputGroup = mixAction.GetElement(cnt5) as AppOutput_BLGroup;
													if (mixOutputGroup != null) {
														for (int cnt6 = 0; cnt6 < mixOutputGroup.Count; ++cnt6) {
															AppOutput_BLGear mixOutputGear = mixOutputGroup.GetElement(cnt6) as AppOutput_BLGear;
															if (mixOutputGear != null && mixOutputGear.titleTemplate != null && mixOutputGear.titleTemplate.Valid) {
																retValue.Add(mixOutputGear);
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
			}
			return retValue;
		}

		/// <summary>
		/// Same input filter as WebGetAllDummyCouplerInputsInRegion, applied to one mapping looked
		/// up by GUID; an unknown GUID gives an empty container.
		/// </summary>
		public ElementContainer WebGetAllDummyCouplerInputsInActionMapping(string parActionMappingGuid) {
			ElementContainer retValue = new ElementContainer();
			AppActionMapping actionMapping = actionMappingContainer.GetElementByGuid(parActionMappingGuid) as AppActionMapping;
			if (actionMapping != null) {
				for (int cnt2 = 0; cnt2 < actionMapping.Count; ++cnt2) {
					AppAction action = actionMapping.GetElement(cnt2) as AppAction;
					if (action != null) {
						for (int cnt3 = 0; cnt3 < action.UserCount; ++cnt3) {
							AppInput input = action.UserGetElement(cnt3) as AppInput;
							if (input != null && input.IsExternDevice && input.titleTemplate != null && input.titleTemplate.Valid) {
								retValue.Add(input);
							}
						}
					}
				}
			}
			return retValue;
		}
		#endregion
	}
}
