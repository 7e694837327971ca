/*
 * Manages view box regions and areas on the design surface. It creates regions and areas, removes
 * view boxes or whole regions together with the action links that only they display, and answers
 * whether an element, action or action mapping lies inside a given region. Region membership rests
 * on UtilGetViewBoxElement and ContainsViewBoxRegionElement, which the removal, copy and query
 * methods all build on. IsActionPartOfViewRegion follows action chains upstream over their users
 * and downstream over their children. Further parts wire PIR coupler inputs to UDP sender outputs
 * in a shared region, emit multi-controller Bralatix source lines, and fill a report chapter with
 * DALI groups, short addresses and scenes from the stored configuration.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Mail;
using Common;
using DaliCommunication;
using DaliControlGear;
using ViewBoxes;
using Dali;
using Bralatix;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace DaliApplication
{
	public partial class AppApplication : ElementDataItems
	{
		#region IOT LAN-Handling

	    /// <summary>
	    /// Gives every PIR coupler input in inputContainer that has no AppAction_Pir_Udp child yet
	    /// its own UDP sender output and connects the two. Inputs that already have that action are
	    /// skipped, so repeated calls do not add a second link. Each newly wired pair is placed in
	    /// the shared region titled "IOT Motion Detection". That region is created the first time
	    /// it is needed and is found by its title on later iterations and calls.
	    /// </summary>
	    public void MakeIotLanSenderMotion()
	    {
            //Jedem Input-Coupler wird dann die Action AppAction_Pir_Udp (visuell verbunden mit dem AppOutput)
            //    sofern sie dort noch nicht vorhanden ist.

            for (int i1=0; i1<inputContainer.Count; i1++)
            {
                // The as-cast filters out every input of another type; those inputs stay
                // untouched.
                AppInput_CouplerPir pir = inputContainer.GetElement(i1) as AppInput_CouplerPir;
                if (pir != null)
                {
                    if (pir.GetElementByXmlName("AppAction_Pir_Udp") == null)
                    {   // Action exisitert noch nicht
                        string regionTitel = "IOT Motion Detection";
                        // The region is looked up inside the loop, but after the first creation
                        // the lookup finds it, so all senders end up in one region.
                        ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElementByTitle(regionTitel);
                        if (viewBoxRegion == null)
                        {
                            // Unlike RegionMakeNew, this path sets no GUID and no automatic title;
                            // the fixed title is what lets later lookups find the region again.
                            viewBoxRegion = new ViewBoxRegion();
                            viewBoxRegion.titel.ValidText = regionTitel;
                            viewBoxRegionContainer.Add(viewBoxRegion);
                        }

                        // find/create udp sender
                        string titel = pir.TitelFull.Text.Replace('.', '_');
                        // The sender title is derived from the input's full title with dots turned
                        // into underscores. For example, a full title "R1.Pir2" gives
                        // "R1_Pir2_to_Lan".
                        titel += "_to_Lan";
                        AppOutput_UdpSenderPir udpSender = outputContainer.GetOutputByTitle(titel) as AppOutput_UdpSenderPir;
                        // An existing sender with that title is reused only while it is not in
                        // use. If it is in use, a new sender is taken from the container and given
                        // the same title.
                        if (udpSender == null || udpSender.IsUsed == true)
                        {
                            udpSender = outputContainer.GetContainerElement("AppOutput_UdpSenderPir", true, true) as AppOutput_UdpSenderPir;
                            outputContainer.ChangeTitel(udpSender, titel);
                        }

                        AppAction actionCreated = null;
                        AppAction parActionCaseAction = null;
                        // Only a successful connection puts the pair into the region; -1 and -1
                        // are passed on as the position to RegionCheckAddDevice.
                        if (DesignConnectInputToOutput(pir, udpSender, null, ref actionCreated, ref parActionCaseAction))
                        {
                            RegionCheckAddDevice(viewBoxRegion, pir, -1, -1);
                            RegionCheckAddDevice(viewBoxRegion, udpSender, -1, -1);
                        }
                    }
                }
            }
	    }
        
        #endregion

        #region General Poller

        /// <summary>
        /// Performs no checks and returns true, so callers continue with generation.
        /// </summary>
        public bool GenerateMultiController_Check(ErrorContainer error)
        {
            return true;
        }

        public string GenerateMultiController_GetArrayName(byte parPort)
        {
            // Name of the per-port global parameter array that the port's EventList reads. The
            // suffix comes from DaliHelper.PortToString, so the declaration part and the EventList
            // part agree as long as both call this helper.
            return "$global_MultiControllerParam_" + DaliHelper.PortToString(parPort);
        }

        public string GenerateMultiController_GetEventListName(byte parPort)
        {
            // Name of the per-port EventList. It is used both when the list id is loaded with
            // SetEventListId and when the list body is written, so both sides must keep calling
            // this helper.
            return "ev_MultiControllerHandler_" + DaliHelper.PortToString(parPort);
        }

        /// <summary>
        /// Writes the init part for the multi controller. For each DALI port it loads the id of
        /// that port's EventList into $global_temp and registers it as a handler with handle 0x80
        /// plus the port number. Nothing is written when the visibleMultiController option is off,
        /// and the method returns true in both cases.
        /// </summary>
        public bool GenerateMultiController_AddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            
            if (applicationOptions.visibleMultiController.Wert)
            {
                bralatixData.AddBralatixSourceLine(tab, "");
                bralatixData.AddBralatixSourceLine(tab, "//Multi Controller");

                string eventListName;
                // Ports run from 0 to DaliUnitPortSize minus one.
                // GenerateMultiController_AddEventList uses the same range, so every handler
                // registered here has a list emitted there.
                for (byte port = 0; port<DaliUnitPortSize; port++)
                {
                    // A blank line separates the port blocks but is not written before the first
                    // one.
                    if (port > 0) bralatixData.AddBralatixSourceLine(tab, "");

                    eventListName = GenerateMultiController_GetEventListName(port);
                    // These lines use a fixed indentation of 2 instead of tab; tab is taken by ref
                    // but is not changed here.
                    bralatixData.AddBralatixSourceLine(2, "SetEventListId( $global_temp, " + eventListName + " )");

                    // The handle is 128 plus the port, printed as two hex digits: port 0 gives
                    // 0x80 and port 3 gives 0x83. The byte cast holds this value while the port
                    // stays below 128.
                    byte eventListIdHandlePort = (byte)(128 + port);                    
                    bralatixData.AddBralatixSourceLine(2, "SetHandleEventList( 0x" + eventListIdHandlePort.ToString("X2") + ", $global_temp )");
                }
            }

            return true;
        }


        /// <summary>
        /// Emits one EventList block per DALI port when the multi-controller option is on. Each
        /// block has a header naming the list, a ReadSignalEvent into element 0 of the port's
        /// parameter array, the body supplied by the light control list container, and EndList.
        /// Returns false as soon as one body cannot be generated, otherwise true.
        /// </summary>
        public bool GenerateMultiController_AddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            // tab is shared by ref across all ports, so any indentation change left by the body
            // generator carries into the next port's block.
            byte tab = 2;
            if (applicationOptions.visibleMultiController.Wert)
            {
                for (byte port = 0; port < DaliUnitPortSize; port++)
                {
                    string eventListName = GenerateMultiController_GetEventListName(port);
                    string arrayName = GenerateMultiController_GetArrayName(port);

                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
                    // Reads into index 0 of the array named by
                    // GenerateMultiController_GetArrayName; the body generator below receives the
                    // same array name.
                    bralatixData.AddBralatixSourceLine(2, "ReadSignalEvent( " + arrayName + "[0] )");

                    // A failure returns false at once; later ports are then not emitted.
                    if (!this.lightControlListContainer.GenerateAddInitBralatix_MultiController(bralatixData, ref tab, port, arrayName, error))
                        return false;

                    bralatixData.AddBralatixSourceLine(0, "EndList");
                }
            }

            return true;
        }
        #endregion
        
		#region report

        /// <summary>
        /// Adds a "DALI configuration" chapter to the report. Without valid configuration data it
        /// only writes a hint naming the upload folder. Otherwise, for each used DALI group output,
        /// it adds a table of distinct port/group or port/short-address entries. It also adds a
        /// table of scene titles mapped to DALI scenes 0 to 15, taken from the first gear that
        /// produced such an entry.
        /// </summary>
        public void FillReport_DaliSceneConfig(ReportSection parSection)
        {
            string s;
            ReportSection chapterConfigAppl = null;
            ReportSection groupChapter = null;
            ReportSection tableSection = null;
            ReportSectionRow row = null;

            s = "DALI configuration";
            chapterConfigAppl = parSection.AddMakeChapter(s);

            // A missing bralatixData and one whose configurationValid flag is false both lead to
            // the hint instead of tables.
            if (bralatixData == null || !bralatixData.configurationValid.Wert)
            {
                ReportSectionRow hintRow = new ReportSectionRow();
                s = Resource.GetString("IDS_I_NoValidConfigurationData");
                hintRow.AddText(s);
                hintRow.AddText("<BR>");
                s = Resource.GetString("IDS_I_ConfigurationDataFolder");
                // The folder is the base path plus "Upload". It is created on demand, so the hint
                // names a folder that exists.
                string folder = PathUtil.GetBasePath();
                folder = folder + Path.DirectorySeparatorChar + "Upload";
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                // The resource text is a format string whose placeholder receives the folder path.
                s = string.Format(s, folder);
                hintRow.AddText(s);


                // The hint row goes into parSection itself, next to the chapter just created, and
                // the method ends without tables.
                parSection.AddRow(hintRow);
                return;
            }

            // Only outputs that are AppOutput_BLGroup and IsUsed get a chapter; other outputs and
            // unused groups are skipped.
            for (int iG = 0; iG < outputContainer.Count; iG++)
            {
                // Reset for each group, so each group's scene table is based on that group's own
                // first listed gear.
                AppOutput_BLGear firstGear = null;
                AppOutput_BLGroup group = outputContainer.GetElement(iG) as AppOutput_BLGroup;

                if (group != null)
                {
                    if (group.IsUsed)
                    {
                        s = "Group: " + group.Titel.Text;
                        groupChapter = chapterConfigAppl.AddMakeChapter(s);

                        // Distinct address entries of this group; each entry becomes one table
                        // row.
                        List <TypeAddressInfo> addressInfoList = new List <TypeAddressInfo>();

                        for (int iD = 0; iD < group.Count; iD++)
                        {
                            AppOutput_BLGear gear = group.GetElement(iD) as AppOutput_BLGear;
                            if (gear != null)
                            {
                                DeviceTitel titel = gear.ConnectDeviceTitel;
                                // Virtual gears and gears without a connected device title are
                                // left out of both tables.
                                if (bralatixData != null && !gear.IsVirtual && titel != null)
                                {

                                    // The per-gear configuration is looked up by the device
                                    // title's port and short address.
                                    ControlGearConfig102 controlGearConfig = bralatixData.controlGearConfigContainer.GetMakeGear(titel.port.Wert, titel.shortAddress.Wert);
                                    if (controlGearConfig != null)
                                    {
                                        // A negative value marks a gear in no DALI group; zero or
                                        // more is the group the entry is filed under.
                                        int firstGroup = controlGearConfig.GetFirstGroup();

                                        // eventuell vorhanden?
                                        bool foundIt = false;
                                        // Linear search over earlier entries for one with the same
                                        // port and group.
                                        for (int iA = 0; iA<addressInfoList.Count; iA++)
                                        {
                                            if (addressInfoList[iA].port == titel.port.Wert && addressInfoList[iA].group == firstGroup)
                                            {
                                                // Gears sharing a port and a DALI group collapse
                                                // into one report row. Gears with no group (negative
                                                // firstGroup) count as duplicates only when their short
                                                // address also matches, so each ungrouped gear gets
                                                // its own row.
                                                if (firstGroup >= 0 || (addressInfoList[iA].shortAddress == titel.shortAddress.Wert))
                                                {
                                                    foundIt = true;
                                                    break;
                                                }
                                            }
                                        }
                                        
                                        // Example: gears on port 0 with groups 3, 3, -1 (address
                                        // 5) and -1 (address 7) give three entries: (0, 3, -1),
                                        // (0, -1, 5) and (0, -1, 7). The table shows them as rows
                                        // 0/3/., 0/./5 and 0/./7.
                                        if (!foundIt)
                                        {
                                            TypeAddressInfo addressInfo = new TypeAddressInfo();
                                            addressInfo.port = titel.port.Wert;
                                            addressInfo.group = firstGroup;
                                            // Grouped entries store -1 as short address, so the
                                            // table shows only the group; ungrouped entries keep
                                            // their short address.
                                            if (firstGroup < 0)
                                            {
                                                addressInfo.shortAddress = titel.shortAddress.Wert;
                                            }
                                            else
                                            {
                                                addressInfo.shortAddress = -1;
                                            }
                                            addressInfoList.Add (addressInfo);
                                            // firstGear is set only by a gear that created a new
                                            // entry, so a gear skipped as a duplicate never
                                            // becomes the scene source.
                                            if (firstGear == null)
                                            {
                                                firstGear = gear;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                        // The address table is added only when at least one gear produced an
                        // entry. Its header gives the ranges 0...15 for groups and 0...63 for
                        // short addresses.
                        if (addressInfoList.Count > 0)
                        {
                            tableSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                            tableSection.Title = "DALI Groups/Short Address";
                            tableSection.TableOfContents = true;
                            tableSection.TitleWithNumber = true;
                            groupChapter.AddSubSection(tableSection);
                            row = new ReportSectionRow();
                            row.AddText(Resource.GetString("IDS_Port"), true);
                            row.AddText(Resource.GetString("IDS_Groups") + " (0...15)", true);
                            row.AddText(Resource.GetString("IDS_P_ShortAddress") + " (0...63)", true);
                            tableSection.AddRow(row);

                            for (int i = 0; i<addressInfoList.Count; i++)
                            {
                                row = new ReportSectionRow();
                                // A negative group or short address is printed as "." in the cells
                                // below.
                                s = DaliHelper.PortToString(addressInfoList[i].port);
                                row.AddText(s, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                s = ".";
                                if (addressInfoList[i].group >= 0)
                                {
                                    s = addressInfoList[i].group.ToString();
                                }
                                row.AddText(s, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                s = ".";
                                if (addressInfoList[i].shortAddress >= 0)
                                {
                                    s = addressInfoList[i].shortAddress.ToString();
                                }
                                row.AddText(s, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                tableSection.AddRow(row);
                            }
                        }


                        // Scenes are read from a single representative gear; a group with no
                        // qualifying gear gets no scene table.
                        if (firstGear != null)
                        {
                            AppScenesTitelList scenesTitelList = new AppScenesTitelList();
                            scenesTitelList.SetSelectElement(firstGear);
                            // The title list is filled for the selected gear before it is
                            // iterated.
                            scenesTitelList.Fill();

                            AppLightControlList lightControlList = firstGear.UserGetElementByXmlName(AppLightControlList.xmlName) as AppLightControlList;
                            if (lightControlList != null)
                            {
                                if (scenesTitelList.Count > 0)
                                {
                                    // first becomes true once the scene table exists. The table is
                                    // built lazily, so a group whose scenes all fall outside 0 to
                                    // 15 gets no empty table.
                                    bool first = false;

                                    for (int si = 0; si < scenesTitelList.Count; si++)
                                    {
                                        DeviceTitel sTitel = scenesTitelList.GetElement(si) as DeviceTitel;
                                        if (sTitel != null)
                                        {
                                            // The scene number is looked up by the scene's title
                                            // in the gear's light control list.
                                            byte sceneNr = lightControlList.GetSceneNumber(sTitel.Titel.Text);
                                            // Scene numbers above 15 are skipped; since sceneNr is
                                            // a byte, the rows cover only 0 to 15.
                                            if (sceneNr <= 15)
                                            {
                                                if (!first)
                                                {
                                                    tableSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                                                    tableSection.Title = "DALI Scenes";
                                                    tableSection.TableOfContents = true;
                                                    tableSection.TitleWithNumber = true;
                                                    groupChapter.AddSubSection(tableSection);
                                                    row = new ReportSectionRow();
                                                    row.AddText(Resource.GetString("IDS_Title"), true);
                                                    row.AddText("DALI Szene (0...15)", true);
                                                    tableSection.AddRow(row);
                                                    first = true;
                                                }
                                                row = new ReportSectionRow();
                                                row.AddText(sTitel.Titel.Text, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                                s = sceneNr.ToString();
                                                row.AddText(s, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                                tableSection.AddRow(row);
                                            }
                                        }
                                    }

                                }
                            }
                        } // firstGear!=null

                    }

                }
            }
        }
		
		#endregion

		#region edit

        /// <summary>
        /// Takes a view box out of a region. Link actions between its element and other elements of
        /// the same region are removed unless another region still shows both ends. With parCleanUp
        /// the element may be destroyed, and with parSetDefaultTitle its title is reset. Returns
        /// false and leaves the region unchanged when an argument is null or the view box holds no
        /// element of a known class family.
        /// </summary>
        public bool DesignRemoveViewBoxFromRegion(ViewBox viewBox, ViewBoxRegion viewBoxRegion, AppAction_Case selectCase, bool parCleanUp, bool parSetDefaultTitle)
        {
            if (viewBox == null || viewBoxRegion == null) return false;

            // The view box's element is its first child of a known class family, as found by
            // UtilGetViewBoxElement.
            Element viewBoxObj = UtilGetViewBoxElement(viewBox);
            if (viewBoxObj != null)
            {
                // For a DeviceTitel the removal is done per input: each user that is itself a
                // DeviceTitel with an AppInput is processed, not the DeviceTitel itself.
                if (viewBoxObj.XmlName == "DeviceTitel")
                {   // aus USB-Modulen müssen alle Eingänge (IOT) entfernt werden
                    for (int i = 0; i < viewBoxObj.UserCount; i++)
                    {
                        DeviceTitel deviceTitel = viewBoxObj.UserGetElement(i) as DeviceTitel;
                        if (deviceTitel != null && deviceTitel.AppInput != null)
                        {
                            HelperRemoveSimpleViewBoxFromRegion(deviceTitel.AppInput, viewBox, viewBoxRegion, selectCase, parCleanUp);
                        }
                    }
                }
                else
                {

                    // Any other element is processed directly.
                    HelperRemoveSimpleViewBoxFromRegion(viewBoxObj, viewBox, viewBoxRegion, selectCase, parCleanUp);
                }
            
                // Only gears and inputs have their title reset; other element kinds keep theirs.
                if (parSetDefaultTitle)
                {
                    AppOutput_BLGear gear = viewBoxObj as AppOutput_BLGear;
                    if (gear != null)
                    {
                        gear.SetDefaultTitle();            
                    }
                    else
                    {
                        AppInput input = viewBoxObj as AppInput;
                        if (input != null)
                        {
                            input.SetDefaultTitle();
                        }
                    }
                }

                // The view box leaves the region last, after all connection checks. Until then the
                // helper skips it by identity while it is still inside.
                viewBoxRegion.Delete(viewBox);
                return true;
            }
            return false;
        }

        // only for helper
        private void HelperRemoveSimpleViewBoxFromRegion(Element element, ViewBox viewBox, ViewBoxRegion viewBoxRegion, AppAction_Case selectCase, bool parCleanUp)
        {
            // Removes the element's links to the other elements shown in the region, except links
            // that another region also shows. This flag is set once at least one link is removed,
            // and from then on the element is not destroyed even with parCleanUp.
            bool destroyDeviceOk = false;

            for (int i1 = 0; i1 < viewBoxRegion.Count; i1++)
            {
                ViewBox viewBox1 = viewBoxRegion[i1] as ViewBox;
                // The view box being removed is skipped by identity, so the element is never
                // compared with itself.
                if (viewBox1 != null && viewBox1 != viewBox)
                {
                    Element viewBoxElement1 = UtilGetViewBoxElement(viewBox1);
                    // A link is deleted only if the two elements are connected and no other region
                    // contains both. For example, input A and gear B shown together in regions R1
                    // and R2 keep their action when A is removed from R1.
                    if (viewBoxElement1 != null && DesignIsConnectedToElement(element, viewBoxElement1, true, selectCase) && !ContainsOtherViewBoxRegionBothElements(element, viewBoxElement1, viewBoxRegion))
                    {
                        DesignDeleteActionConnection(element, viewBoxElement1, parCleanUp);
                        destroyDeviceOk = true;
                    }
                }
            }
            // The element is destroyed only with parCleanUp, only when no link was removed here,
            // and only when no other view box shows it.
            if (parCleanUp && !destroyDeviceOk && !IsElementUsedInOtherRegion(element, viewBox, viewBoxRegion))
            {
                if (!DesignDestroyDevice(element))
                {   // das löschen war nicht erfolgreich
                    // aber alle Veränderungen trotzdem an den Baum leiten
                    element.SendChangeMessage("toString");
                }
            }
            // An output that no other view box shows also loses its sequencer connection, whether
            // or not the destroy step above ran.
            AppOutput output = element as AppOutput;
            if (output != null && !IsElementUsedInOtherRegion(element, viewBox, viewBoxRegion))
            {
                output.DeleteConnectionToSequencer();
            }
        }

        /// <summary>
        /// Returns true when any user of the element is a ViewBox other than parViewBox. View boxes
        /// in any region count, including other view boxes in the same region.
        /// </summary>
        private bool IsElementUsedInOtherRegion(Element parElement, ViewBox parViewBox, ViewBoxRegion parViewBoxRegion)
        {
            for (int ie = 0; ie < parElement.UserCount; ie++)
            {
                ViewBox v = parElement.UserGetElement(ie) as ViewBox;
                if (v != null)
                {
                    if (v != parViewBox)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Destroys every region of the area, then the area itself, and marks the parameters
        /// changed once.
        /// </summary>
        public void DesignDestroyArea(Area parArea, bool parCleanUp)
        {
            // Walking from the end keeps the remaining indices valid if destroying a region
            // removes it from the area.
            for (int i = parArea.Count - 1; i >= 0; i--)
            {
                ViewBoxRegion viewBoxRegion = parArea.GetElement(i) as ViewBoxRegion;
                if (viewBoxRegion != null)
                { 
                    DesignDestroyRegion(viewBoxRegion, parCleanUp);
                }
            }

            parArea.Destroy();

            ChangedParameter();
        }

        public void DesignDestroyRegion(ViewBoxRegion parViewBoxRegion, bool parCleanUp)
        {
            // This variant resets the titles of gears and inputs to their defaults.
            DesignDestroyRegion(parViewBoxRegion, parCleanUp, true);
        }

        /// <summary>
        /// Removes each view box through DesignRemoveViewBoxFromRegion with no selected case, then
        /// destroys every action that uses an action case placed in the region, then destroys the
        /// region. A null region is ignored.
        /// </summary>
        public void DesignDestroyRegion(ViewBoxRegion parViewBoxRegion, bool parCleanUp, bool parSetDefaultTitle)
        {
            if (parViewBoxRegion != null)
            {
                // Combination checks are suspended during the bulk removal and run once at the end
                // by CheckChangeCombination.
                CheckChangeCombinationSuspend();

                // The loop runs backwards because each view box removal deletes the current
                // element from the region.
                for (int i = parViewBoxRegion.Count - 1; i >= 0; i--)
                {
                    Element element = parViewBoxRegion.GetElement(i);

                    ViewBox viewBox = element as ViewBox;
                    if (viewBox != null)
                    {
                        DesignRemoveViewBoxFromRegion(viewBox, parViewBoxRegion, null, parCleanUp, parSetDefaultTitle);
                    }
                    else
                    {   // case
                        AppAction_Case actionCase = element as AppAction_Case;
                        if (actionCase != null)
                        {
                            // Users of the case are walked from the end, since destroying an
                            // action may drop it from the user list.
                            for (int iAC = actionCase.UserCount-1; iAC>=0; iAC--)
                            {
                                AppAction action1 = actionCase.UserGetElement(iAC) as AppAction;
                                if (action1 != null)
                                {
                                    action1.Destroy();
                                }
                            }
                        }
                    }
                }

                parViewBoxRegion.Destroy();
                ChangedParameter();
                CheckChangeCombination();
            }
        }
        
        /// <summary>
        /// Tells whether an element is shown in the region, either by its own view box or through a
        /// coupler. A DeviceTitel counts as present when the region shows one of its coupler
        /// inputs. An input counts as present when the region shows the device whose coupler
        /// contains it. Elements of unknown class family and a null region give false.
        /// </summary>
        public static bool ContainsViewBoxRegionElement(Element element, ViewBoxRegion viewBoxRegion)
        {
            TypeClassFamily classFamily = UtilGetTypeClassFamily(element);

            if (viewBoxRegion != null && classFamily != TypeClassFamily.Unknown)
            {
                for (int i1 = 0; i1 < viewBoxRegion.Count; i1++)
                {
                    ViewBox viewBox1 = viewBoxRegion[i1] as ViewBox;
                    if (viewBox1 != null)
                    {
                        Element viewBoxElement1 = UtilGetViewBoxElement(viewBox1);
                        if (viewBoxElement1 != null)
                        {
                            // A direct match on the view box's element settles the result
                            // regardless of family.
                            if (viewBoxElement1 == element)
                            {
                                return true;
                            }

                            TypeClassFamily classFamily1 = UtilGetTypeClassFamily(viewBoxElement1);
                            // Coupler matching is tried only across the device and input families;
                            // elements of the same family match only by identity.
                            if (classFamily != classFamily1)
                            {  // verschiedene Element-Klassen -> prüfen ob gleicher Adapter
                                // im Adapter liegen aber möglicherweise mehrere Geräte bzw. Inputs, die jedoch zusammen verschoben werden
                                // deswegen müssen in einem ViewRegion-Gruppen weitgehend auch alle verwendeten Geräte/Eingänge des Adapters in dieser ViewRegion-Gruppen vorhanden sein
                                if (classFamily == TypeClassFamily.Device && classFamily1 == TypeClassFamily.Input)
                                {
                                    DeviceTitel device = element as DeviceTitel;
                                    if (device != null && device.CouplerContainsInput(viewBoxElement1 as AppInput))
                                    {
                                        return true;
                                    }
                                }
                                if (classFamily == TypeClassFamily.Input && classFamily1 == TypeClassFamily.Device)
                                {
                                    DeviceTitel device = viewBoxElement1 as DeviceTitel;
                                    if (device != null && device.CouplerContainsInput(element as AppInput))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks through the sibling regions of notThisViewBoxRegion, found via its
        /// ViewBoxRegionContainer user, for one that contains both elements under the rules of
        /// ContainsViewBoxRegionElement. Returns false when the region is null, has no such
        /// container, or no sibling holds both elements.
        /// </summary>
        public bool ContainsOtherViewBoxRegionBothElements(Element element1, Element element2, ViewBoxRegion notThisViewBoxRegion)
        {
            if (notThisViewBoxRegion != null)
            {
                ViewBoxRegionContainer viewBoxRegionContainer = notThisViewBoxRegion.UserGetElementByXmlName("ViewBoxRegionContainer") as ViewBoxRegionContainer;
                if (viewBoxRegionContainer != null)
                {
                    for (int i = 0; i < viewBoxRegionContainer.Count; i++)
                    {
                        ViewBoxRegion viewBoxRegion = viewBoxRegionContainer[i] as ViewBoxRegion;
                        if (viewBoxRegion != null && viewBoxRegion != notThisViewBoxRegion)
                        {
                            if (ContainsViewBoxRegionElement(element1, viewBoxRegion) && ContainsViewBoxRegionElement(element2, viewBoxRegion))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first child of the view box whose class family is known. Returns null for a
        /// null box or one with no such child; later children are ignored.
        /// </summary>
        public static Element UtilGetViewBoxElement(ViewBox viewBox)
        {
            if (viewBox != null)
            {
                for (int i = 0; i < viewBox.Count; i++)
                {
                    Element element = viewBox[i];

                    TypeClassFamily classFamily = UtilGetTypeClassFamily(element);

                    if (classFamily != TypeClassFamily.Unknown)
                    {
                        return element;
                    }
                }
            }
            return null;
        }

        public static bool IsElementPartOfViewRegion(Element parElement, ViewBoxRegion parViewBoxRegion)
        {
            // Variant without an action mapping, so no action is excluded.
            return IsElementPartOfViewRegion(parElement, parViewBoxRegion, null);
        }

        /// <summary>
        /// Tells whether an element is linked into the region through its actions. An input
        /// qualifies when one of its actions reaches an output inside the region. An output
        /// qualifies when one of the actions feeding it has its input side inside the region.
        /// Actions contained in parActionMapping are left out, and the element's own view box is
        /// not consulted.
        /// </summary>
        public static bool IsElementPartOfViewRegion(Element parElement, ViewBoxRegion parViewBoxRegion, AppActionMapping parActionMapping)
        {
            if (parViewBoxRegion == null)
                return false;

            if (parElement is AppInput)
            {   // bei dem Input müssen alle zugehörigen Actions angesprochen sein. 
                // For inputs the actions are the element's children; for outputs they are its
                // users.
                for (int iAction = 0; iAction < parElement.Count; iAction++)
                {
                    AppAction action0 = parElement.GetElement(iAction) as AppAction;
                    if (action0 != null)
                    {
                        if (parActionMapping == null || !parActionMapping.Contains(action0))
                        {
                            // Speziell für IsElementPartOfViewRegion()
                            // Prüft ob die Eingänge der Action alle oder die Ausgänge einer Action einem Region angehörren
                            if (IsActionPartOfViewRegion(action0, parViewBoxRegion, true, false))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {
                if (parElement is AppOutput)
                {
                    // A group qualifies when any of its member gears does.
                    if (parElement is AppOutput_BLGroup)
                    {   // Group
                        for (int iElement = 0; iElement < parElement.Count; iElement++)
                        {
                            if (IsElementPartOfViewRegion(parElement[iElement], parViewBoxRegion))
                            {
                                return true;
                            }
                        }
                    }
                    else if (parElement is AppOutput_BLGear)
                    {
                        // For a gear, only actions that reach it through one of its groups are
                        // checked: the gear's users that are groups, and those groups' users that
                        // are actions.
                        for (int i = 0; i < parElement.UserCount; i++)
                        {
                            AppOutput_BLGroup group = parElement.UserGetElement(i) as AppOutput_BLGroup;
                            if (group != null)
                            {
                                for (int i2 = 0; i2 < group.UserCount; i2++)
                                {
                                    AppAction action = group.UserGetElement(i2) as AppAction;
                                    if (action != null)
                                    {
                                        if (parActionMapping == null || !parActionMapping.Contains(action))
                                        {
                                            if (IsActionPartOfViewRegion(action, parViewBoxRegion, false, true))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other output uses its direct user actions.
                        for (int i = 0; i < parElement.UserCount; i++)
                        {
                            AppAction action = parElement.UserGetElement(i) as AppAction;
                            if (action != null)
                            {
                                if (parActionMapping == null || !parActionMapping.Contains(action))
                                {
                                    if (IsActionPartOfViewRegion(action, parViewBoxRegion, false, true))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Speziell für IsElementPartOfViewRegion()
        /// Prüft ob die Eingänge der Action alle oder die Ausgänge einer Action einem Region angehörren
        /// </summary>
        /// <param name="parAction"></param>
        /// <param name="parViewBoxRegion"></param>
        /// <param name="parIgnoreInput">Überprüfung der Eingänge ignorieren; die Eingänge soll nicht überprüft werden</param>
        /// <param name="parIgnoreOutput">Überprüfung der Ausgänge ignorieren; Ausgänge sollen nicht überprüft werden</param>
        /// <returns></returns>
        public static bool IsActionPartOfViewRegion(AppAction parAction, ViewBoxRegion parViewBoxRegion, bool parIgnoreInput, bool parIgnoreOutput)
        {
            // The input side holds when one input of the action, or one upstream action, lies in
            // the region; a single match is enough. An upstream AppAction_Sequencer without inputs
            // also satisfies it. The output side then holds when one output, one member of a group
            // output, or one downstream action reaches the region.
            if (parAction == null || parViewBoxRegion == null)
                return false;

            bool ioCorrect = false;

            if (!parIgnoreInput)
            {
                for (int i = 0; i < parAction.UserCount; i++)
                {
                    AppInput input = parAction.UserGetElement(i) as AppInput;
                    if (input != null && ContainsViewBoxRegionElement(input, parViewBoxRegion))
                    {
                        ioCorrect = true;
                        break;
                    }
                }

                // Upstream actions, the users that are actions, are followed recursively with the
                // output check off, walking the chain back to its inputs.
                for (int i = 0; i < parAction.UserCount; i++)
                {
                    AppAction action = parAction.UserGetElement(i) as AppAction;
                    if (action != null)
                    {
                        if (IsActionPartOfViewRegion(action, parViewBoxRegion, false, true))
                        {
                            ioCorrect = true;
                            break;
                        }
                        else if (action.XmlName == "AppAction_Sequencer" && action.InputCount == 0)
                        {
                            // A sequencer without inputs has nothing to trace back and is taken as
                            // satisfying the input side.
                            ioCorrect = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                ioCorrect = true; // Über Input wird nichts geprüft; deswegen darf keine Aussage getroffen werden
            }


            if (!ioCorrect)
            {
                return false; // bereits Input test ist negativ
            }

            if (ioCorrect)  //damit alle Rückmeldungen sortiert sind
            {   // jetzt müssen auch alle Outputs einer Action im Bereich sein
                // With parIgnoreOutput the result is true once the input side held; otherwise at
                // least one output in the region is required.
                if (!parIgnoreOutput)
                {
                    for (int i = 0; i < parAction.Count; i++)
                    {
                        AppOutput output = parAction.GetElement(i) as AppOutput;
                        // For a group output only its members are compared with the region, not
                        // the group itself.
                        AppOutput_BLGroup group = output as AppOutput_BLGroup;
                        if (group != null)
                        {
                            for (int i2 = 0; i2 < group.Count; i2++)
                            {
                                output = group.GetElement(i2) as AppOutput;
                                if (output != null && ContainsViewBoxRegionElement(output, parViewBoxRegion))
                                {
                                    return true;
                                }
                            }
                        }
                        else if (output != null && ContainsViewBoxRegionElement(output, parViewBoxRegion))
                        {
                            return true;
                        }
                    }
                    // Downstream actions, the children that are actions, are followed with the
                    // input check off, tracing the chain forward to its outputs.
                    for (int i = 0; i < parAction.Count; i++)
                    {
                        AppAction action = parAction.GetElement(i) as AppAction;
                        if (action != null)
                        {
                            if (IsActionPartOfViewRegion(action, parViewBoxRegion, true, false))
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    return true;
                }
            }

            // No output, group member or downstream action reached the region.
            return false;
        }

        /// <summary>
        /// Collects the regions connected to the action's inputs, to its upstream actions
        /// (recursively) and to its outputs. parOnlyOutputs limits the collection to the outputs,
        /// and parOnlySwarm keeps only regions in swarm mode. Returns null when no region was added
        /// and no upstream action was visited.
        /// </summary>
        public static ElementContainer GetConnectedViewBoxRegionsOfAction(AppAction parAction, bool parOnlyOutputs, bool parOnlySwarm)
        {
            if (parAction == null)
                return null;

            ElementContainer container = null;
            ElementContainer container1 = null;


            if (!parOnlyOutputs)
            {
                for (int i = 0; i < parAction.UserCount; i++)
                {
                    AppInput input = parAction.UserGetElement(i) as AppInput;
                    if (input != null)
                    {
                        container1 = input.GetConnectedViewBoxRegions();
                        if (container1 != null)
                        {
                            for (int i1 = 0; i1 < container1.Count; i1++)
                            {
                                ViewBoxRegion viewBoxRegion = container1[i1] as ViewBoxRegion;
                                if (viewBoxRegion != null)
                                {
                                    if (!parOnlySwarm || viewBoxRegion.swarmMode.Wert)
                                    {
                                        if (container == null)
                                        {
                                            container = new ElementContainer();
                                        }
                                        container.Add(viewBoxRegion);
                                    }
                                }
                            }
                        }
                    }
                }

                for (int i = 0; i < parAction.UserCount; i++)
                {
                    AppAction action = parAction.UserGetElement(i) as AppAction;
                    if (action != null)
                    {
                        // The recursion passes the same flags, so the swarm filter applies along
                        // the whole chain.
                        container1 = GetConnectedViewBoxRegionsOfAction(action, parOnlyOutputs, parOnlySwarm);
                        if (container == null)
                        {
                            container = new ElementContainer();
                        }
                        container.Add(container1);
                    }
                }
            }

            // Outputs are always read, whatever parOnlyOutputs says.
            for (int i = 0; i < parAction.Count; i++)
            {
                AppOutput output = parAction.GetElement(i) as AppOutput;
                if (output != null)
                {
                    container1 = output.GetConnectedViewBoxRegions();
                    if (container1 != null)
                    {
                        for (int i1 = 0; i1 < container1.Count; i1++)
                        {
                            ViewBoxRegion viewBoxRegion = container1[i1] as ViewBoxRegion;
                            if (viewBoxRegion != null)
                            {
                                if (!parOnlySwarm || viewBoxRegion.swarmMode.Wert)
                                {
                                    if (container == null)
                                    {
                                        container = new ElementContainer();
                                    }
                                    container.Add(viewBoxRegion);
                                }
                            }
                        }
                    }
                }
            }
            return container;
        }


        /// <summary>
        /// Returns true when some action in the mapping has both its input side and its output side
        /// in the region. The two sides are checked separately, each with the other side switched
        /// off.
        /// </summary>
        public static bool IsActionMappingPartOfViewRegion(AppActionMapping actionMapping, ViewBoxRegion parViewBoxRegion)
        {
            if (actionMapping == null || parViewBoxRegion == null)
                return false;

            for (int i=0; i<actionMapping.Count;i++)
            {
                AppAction action = actionMapping[i] as AppAction;
                
                if (action != null && IsActionPartOfViewRegion(action, parViewBoxRegion, false, true)) // Input
                {
                    if (IsActionPartOfViewRegion(action, parViewBoxRegion, true, false)) // Output: minimal einer muss enthalten sein
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether an action-mapping entry belongs to the region, based on its connected
        /// action. The entry belongs when a child action reaches the region on the output side, or
        /// a parent action does on the input side. It also belongs when the action's children lead
        /// to no output and its parents to no input. A null argument or a missing connected action
        /// gives false.
        /// </summary>
        public static bool IsActionMappingActionPartOfViewRegion(AppActionMappingAction actionMappingAction, ViewBoxRegion parViewBoxRegion)
        {
            if (actionMappingAction == null || parViewBoxRegion == null)
                return false;

            // in diesem actionMappingAction ist eine Action enthalten, die auf einem UsbCoupler/Geberator (Gerät) angeschlossen ist.
            // diese prüfen, ob in dem Viewbereich

            AppAction action = actionMappingAction.ParConnectAction;
            if (action == null)
            {
                return false;
            }

            // sind actions innerhalb der gerätschaft intern verlinkt
            bool enthalten = false;
            // Sum of the outputs of child actions outside the region; zero means none of them is
            // linked to an output.
            int countA=0;


            for (int i = 0; i < action.Count; i++)
            {
                AppAction action1 = action.GetElement(i) as AppAction;
                if (action1 != null)
                {
                    if (IsActionPartOfViewRegion(action1, parViewBoxRegion, true, false))
                    {
                        enthalten = true;
                    }
                    else
                    {
                        countA += action1.OutputCount; // für spätere Prüfung merken
                    }
                }
            }


            // Parents are examined only when a child matched or no child has outputs; a child
            // linked to outputs outside the region makes the result false. Example: two children
            // outside the region with 1 and 2 outputs give countA 3 with enthalten false, so the
            // method returns false.
            if (enthalten || countA == 0)
            {
                // Ab hier keine Action der Gerätschaft verlinkt auf eine Output bzw eine Action: dann enthalten auf dieser Action ?
                int countB = 0;

                for (int i = 0; i < action.UserCount; i++)
                {
                    AppAction parAction = action.UserGetElement(i) as AppAction;
                    if (parAction != null)
                    {
                        if (IsActionPartOfViewRegion(parAction, parViewBoxRegion, false, true))
                        {
                            return true;
                        }
                        else
                        {
                            // Inputs of parents outside the region are summed the same way as
                            // countA.
                            countB += parAction.InputCount; // für spätere Prüfung merken
                        }
                    }
                }


                if (enthalten)
                {
                    return true;
                }
                
                // Example: countA 0 and one parent outside the region with 2 inputs give countB 2,
                // so the method ends with false.
                if (countB == 0)
                {
                    return true; // weder irgendwelche Outputs noch Actions der Gerätschaft sind verlinkt 
                }

            }
            return false;

        }
        /// <summary>
        /// Places every non-case action that belongs to the region and passes CheckForActionCase
        /// into each action case of the region. The first case gets the action itself, and every
        /// other case gets a copy with the same inputs and outputs. Links from an action to its
        /// child actions are then rebuilt between the copies. Nothing happens for a null region or
        /// a region without action cases.
        /// </summary>
        public void DesignUpdateViewBoxRegionForActionCase(ViewBoxRegion parViewBoxRegion)
        {
            int i, i1;


            if (parViewBoxRegion == null)
                return;

            ElementContainer actionCaseContainer = new ElementContainer();
            for (i = 0; i < parViewBoxRegion.Count; i++)
            {
                AppAction_Case appActionCase = parViewBoxRegion.GetElement(i) as AppAction_Case;
                if (appActionCase != null)
                {
                    actionCaseContainer.Add(appActionCase);
                }
            }
            if (actionCaseContainer.Count == 0)
            {
                return;
            }

            // Suspended only after the early returns, so CheckChangeCombination at the end always
            // balances it.
            CheckChangeCombinationSuspend();

            DoubleElementContainer doubleContainer = new DoubleElementContainer();


            ElementCopyHelper helper = new ElementCopyHelper();

            // The loop runs backwards from the original count. Copies appended to actionContainer
            // by DesignMakeActionCopy land beyond the start index and are not processed again.
            for (i = actionContainer.Count - 1; i >= 0; i--)
            {
                AppAction action = actionContainer.GetElement(i) as AppAction;
                if (action != null)
                {
                    if (!(action is AppAction_Case))
                    {
                        bool onlyOutputs = false;
                        // For a sequencer only the output side decides membership; its input check
                        // is switched off.
                        if (action.XmlName == "AppAction_Sequencer")
                        {
                            onlyOutputs = true;
                        }

                        if (IsActionPartOfViewRegion(action, parViewBoxRegion, onlyOutputs, false))
                        {
                            if (action.CheckForActionCase(null))
                            {
                                // erzeuge aus dieser Aktion immer Kopien und füge in die ActionCase ein
                                for (i1 = actionCaseContainer.Count - 1; i1 >= 0; i1--)
                                {
                                    // Cases are filled from last to first. For example, with three
                                    // cases, cases 2 and 1 get copies and case 0 gets the
                                    // original.
                                    AppAction_Case actionCase = actionCaseContainer[i1] as AppAction_Case;
                                    if (i1 == 0)
                                    {
                                        actionCase.Add(action);
                                    }
                                    else
                                    {
                                        AppAction actionCopy = DesignMakeActionCopy(action, actionCase);
                                        // The copy is recorded under its original so the relinking
                                        // pass can map both ends of a link.
                                        helper.StoreCopy(action, actionCopy);

                                        for (int i2 = 0; i2 < action.Count; i2++)
                                        {
                                            AppAction action1 = action.GetElement(i2) as AppAction;
                                            if (action1 != null)
                                            {
                                                // Each parent/child action pair is noted for
                                                // relinking after all copies exist.
                                                doubleContainer.AddAnyCase(action, action1);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Neuverknüpfung der neuen Actions... (auch im Case)
            for (i = 0; i < doubleContainer.Count; i++)
            {
                // A link is recreated only when both the parent and the child have a stored copy;
                // children that were not copied are skipped.
                Element element = helper.GetCopy(doubleContainer[i].e1);
                Element element1 = helper.GetCopy(doubleContainer[i].e2);
                if (element != null && element1 != null)
                {
                    element.Add(element1);
                }
            }

            CheckChangeCombination();
        }

        /// <summary>
        /// Clones the action, registers the clone in actionContainer, connects it to the same
        /// inputs and outputs as the source, and adds it to the given case. Child actions of the
        /// source are not linked here; the caller's relinking pass handles them. Returns null for
        /// null arguments or when the clone is not an AppAction.
        /// </summary>
        public AppAction DesignMakeActionCopy(AppAction parActionSource, AppAction_Case parActionCase)
        {
            if (parActionSource == null || parActionCase == null)
                return null;

            AppAction action = parActionSource.MakeClone("c", null) as AppAction;
            if (action != null)
            {
                actionContainer.Add(action);

                for (int i = 0; i < parActionSource.UserCount; i++)
                {
                    AppInput input = parActionSource.UserGetElement(i) as AppInput;
                    if (input != null)
                    {
                        // The input takes the clone as a child, mirroring how the source hangs
                        // under its inputs.
                        input.Add(action);
                    }
                }
                for (int i = 0; i < parActionSource.Count; i++)
                {
                    AppOutput output = parActionSource.GetElement(i) as AppOutput;
                    if (output != null)
                    {
                        action.Add(output);
                    }
                }

                parActionCase.Add(action);
            }
            return action;
        }

        public Area AreaMakeNew()
        {
            // Always creates a new area.
            return AreaMakeNew(false);
        }

        /// <summary>
        /// Returns the first area when flagReuseFirst is set and one exists. Otherwise, or when
        /// that first element is not an Area, it creates an area with a fresh GUID and an automatic
        /// title numbered from 1, adds it and marks the parameters changed. Reusing an area does
        /// not call ChangedParameter.
        /// </summary>
        public Area AreaMakeNew(bool flagReuseFirst)
        {
            Area area = null;

            if (flagReuseFirst && areaContainer.Count > 0)
            {
                area = areaContainer.GetElement(0) as Area;
            }

            if (area == null)
            {
                area = new Area();

                Guid guid = Guid.NewGuid();
                area.guid.ValidText = guid.ToString();
                areaContainer.AutoTitel(area, area.TitelBase, Element.TitleSeperator.Blank, 1, false);
                areaContainer.Add(area);
                ChangedParameter();
            }
            return area;
        }


        /// <summary>
        /// Creates and registers a region with a fresh GUID and an automatic title numbered from 1,
        /// then marks the parameters changed.
        /// </summary>
        public ViewBoxRegion RegionMakeNew()
        {
            ViewBoxRegion viewBoxRegion = new ViewBoxRegion();

            Guid guid = Guid.NewGuid();
            viewBoxRegion.guid.ValidText = guid.ToString();
            viewBoxRegionContainer.AutoTitel(viewBoxRegion, viewBoxRegion.TitelBase, Element.TitleSeperator.Blank, 1, false);
            viewBoxRegionContainer.Add(viewBoxRegion);
            ChangedParameter();
            return viewBoxRegion;
        }

        /// <summary>
        /// Puts a gear into the region of its group. The first gear in the group serves as a
        /// sample, and the new gear is passed, with x and y, to the overload that adds it to the
        /// region holding the sample's view box. Nothing happens for a null group, a group without
        /// gears, or a sample gear without a view box.
        /// </summary>
        public static void RegionCheckAddDevice(AppOutput_BLGroup parGroup, AppOutput_BLGear parGear, int x, int y)
        {
            if (parGroup != null)
            {
                AppOutput_BLGear sampleGear = parGroup.GetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
                if (sampleGear != null)
                {
                    ViewBox vb = sampleGear.UserGetElementByXmlName("ViewBox") as ViewBox;
                    if (vb != null)
                    {
                        RegionCheckAddDevice(vb.PropViewBoxRegion, parGear, x, y);
                    }
                }
            }

        }
		#endregion
	}
}
