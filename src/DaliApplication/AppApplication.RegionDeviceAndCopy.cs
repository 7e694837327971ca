/*
 * Places devices into view-box regions, removes them again, and copies a whole region into a
 * destination application, together with its devices, case actions and mapped actions. To add a
 * device, the code wraps it in a new view box and picks the box's region index (input or output
 * side) from the device's XmlName. Input-side boxes are placed by a row scan and output-side boxes
 * on a grid of cells 150 wide and 50 high. Removal destroys the device's view box in a region and
 * first recurses into child outputs. Copying passes one ElementCopyHelper, which maps each
 * original to its copy, through the view-box, device-title and mix-light helpers, so later steps
 * can rewire users and children to the copies. Change-combination checks in the destination are
 * suspended for the whole copy and run once before labels, comments and guids are carried over.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace DaliApplication
{
    public partial class AppApplication : ElementDataItems
    {
        #region static functional methods
        /// <summary>
        /// Returns false when the region or device is null, or when a view box of the region
        /// already holds the device, so a second call for the same device adds nothing. A negative
        /// x or y asks for an automatic position; otherwise the given pair is stored as it is. Once
        /// past those checks the result is true, even when the XmlName matches no case and no view
        /// box is made.
        /// </summary>
        public static bool RegionCheckAddDevice(ViewBoxes.ViewBoxRegion viewBoxRegion, Element device, int x = -1, int y = -1)
        {
            bool retVal = false;
            if ((viewBoxRegion == null) || (device == null))
            {
                return retVal;
            }

            if (viewBoxRegion.AnyViewBoxContainsElement(device))
            {
                // Device schon in der ViewBoxRegion enthalten
                return retVal;
            }

            if ((viewBoxRegion != null) && (device != null)
                && (device.XmlName == "AppOutput_BLGroup"))
            {
                // A group gets no view box of its own. Each AppOutput child is added, then each
                // AppOutput member of that child, all at automatic positions. The result is true
                // if any of these recursive calls returned true, so a group whose children are all
                // shown already yields false.
                for (int i = 0; i < device.Count; i++)
                {
                    AppOutput ApOut = device.GetElement(i) as AppOutput;
                    if (ApOut != null)
                    {
                        // add Group itself
                        retVal |= RegionCheckAddDevice(viewBoxRegion, ApOut, -1, -1);
                        // add all members of group
                        for (int j = 0; j < ApOut.Count; j++)
                        {
                            AppOutput ApOutMember = ApOut[j] as AppOutput;
                            if (ApOutMember != null)
                            {
                                retVal |= RegionCheckAddDevice(viewBoxRegion, ApOutMember, -1, -1);
                            }
                        }
                    }
                }

                return retVal;
            }

            ViewBoxes.ViewBox viewbox = null;
            // Only the XmlName decides the side. Names not listed here, and device titles of other
            // classes, leave viewbox null, so nothing is added to the region.
            switch (device.XmlName)
            {
                #region Addinput
                case "AppOutput_Relay":
                case "AppInput_ClockEvent":
                case "AppInput_ClockRange":
                case "AppInput_Clock2DateRange":
                case "AppInput_DateRange":
                case "AppInput_UdpSliderLevel":
                case "AppInput_UdpSliderMired":
                case "AppInput_UdpSliderRgb":
                case "AppInput_UdpButton":
                case "AppInput_UdpSwitch":
                case "AppInput_UdpEncoder":
                case "AppInput_UdpPir":
                case "AppInput_UdpLeadingLevel":
                case "AppInput_RegulationParameter":
                case "AppInput_LeadingLevel":
                case "AppInput_TimeSlider":
                case "AppInput_UdpButtonLevel":
                case "AppInput_UdpButtonLevelRgb":
                case "AppInput_UdpButtonLevelRgbw":
                case "AppInput_UdpButtonLevelMired":
                case "AppInput_LampFailure":
                case "AppInput_DaliLineFailure":
                case "AppInput_UdpChangeScene":
                case "AppOutput_UdpSenderButton":
                case "AppOutput_UdpSenderSwitch":
                case "AppOutput_UdpSenderPir":
                case "AppOutput_UdpSenderLightLevel":
                case "AppOutput_UdpSenderSensorValue":
                case "AppOutput_UdpSenderState":
                case "AppInput_UdpState":
                case "AppInput_KnxInput":
                case "AppInput_KnxInputPercent":
                case "AppInput_KnxInputScene":
                case "AppInput_KnxInputMotion":
                case "AppInput_KnxInputLightlevel":
                case "AppOutput_KnxLight":
                case "AppOutput_KnxLightMonitor":
                case "AppOutput_KnxBlind":
                case "AppOutput_KnxError":
                case "AppInput_Effect":
                case "AppInput_EffectLight":
                case "AppInput_EffectDayLightSimulation":
                case "AppInput_EffectRgb":
                case "AppInput_EffectFade":
                case "AppInput_StateVariable":
                case "XML_AppInput_ActionCaseStart":
                case "XML_AppInput_SwarmZoneState":
                case "AppInput_SceneReservation":
                case "AppInput_EmergencyLight":
                case "AppInput_AutoConfiguration":
                case "AppOutput_SequencerControl":
                case "AppOutput_StateVariableControl":
                    viewbox = new ViewBoxes.ViewBox(ViewBoxes.ViewBox.TypeRegionIndex.Input);
                    break;
                #endregion Addinput

                #region Addoutput
                case "AppInput_CouplerButton":
                case "AppInput_CouplerSwitch":
                case "AppInput_CouplerPir":
                case "AppInput_CouplerLightSensor":
                case "AppInput_CouplerEncoder":
                case "AppInput_CouplerSlider":
                case "AppOutput_BLGear":
                case "AppOutput_MiredMix":
                case "AppOutput_RgbMix":
                case "AppOutput_RgbwMix":
                    viewbox = new ViewBoxes.ViewBox(ViewBoxes.ViewBox.TypeRegionIndex.Output);
                    break;
                #endregion Addoutput

                // Device titles go on the output side only for the InputCoupler and TouchPannel
                // classes.
                case "DeviceTitel":
                    #region Addtitle
                    DaliCommunication.DeviceTitel deviceTitel = device as DaliCommunication.DeviceTitel;
                    if (deviceTitel != null)
                    {
                        switch (deviceTitel.deviceTitelClass)
                        {
                            case DaliCommunication.TypeDeviceTitelClass.InputCoupler:
                                viewbox = new ViewBoxes.ViewBox(ViewBoxes.ViewBox.TypeRegionIndex.Output);
                                break;
                            case DaliCommunication.TypeDeviceTitelClass.TouchPannel:
                                viewbox = new ViewBoxes.ViewBox(ViewBoxes.ViewBox.TypeRegionIndex.Output);
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion Addtitel
                    break;
                default:
                    break;
            }

            if (viewbox != null)
            {
                // The device goes into the box before the box is positioned and added to the
                // region, so the position searches below only see boxes already in the region and
                // never the new one.
                viewbox.Add(device);
                if (x < 0 || y < 0)
                {
                    if (viewbox.regionIndex.Wert == ViewBoxes.ViewBox.TypeRegionIndex.Output)
                    {
                        // Output-side boxes take the first free cell of the grid that
                        // RegionGetNextFreePosition scans.
                        RegionGetNextFreePosition(viewBoxRegion, ref x, ref y);
                    }
                    else
                    {
                        // Input-side boxes stay at x 0 and take the lowest y that no other input
                        // box of the region has exactly. Each hit raises y by one and restarts the
                        // scan over all boxes. Example: input boxes at y 0, 1 and 3 give y 2.
                        x = 0;
                        y = 0;
                        while (true)
                        {
                            bool freeFound = true;
                            for (int i = 0; i < viewBoxRegion.Count; i++)
                            {
                                ViewBoxes.ViewBox vb = viewBoxRegion.GetElement(i) as ViewBoxes.ViewBox;
                                if ((vb != null) && (vb.regionIndex.Wert == viewbox.regionIndex.Wert) && (vb.y.Wert == y))
                                {
                                    y += 1;
                                    freeFound = false;
                                    break;
                                }
                            }
                            if (freeFound)
                            {
                                break;
                            }
                        }
                    }
                }

                // Both values are cast to uint. Negative values never reach this point, because a
                // negative x or y was replaced above.
                viewbox.x.ValidWert = (uint)x;
                viewbox.y.ValidWert = (uint)y;

                // A box with manual false can later be removed by RegionRemoveDevice even when
                // onlyIfnotManual is set.
                viewbox.manual.ValidWert = false;

                viewBoxRegion.Add(viewbox, TypeMessageFilter.Nothing);
            }


            return true;
        }

        /// <summary>
        /// Free Position Search
        /// </summary>
        public static void RegionGetNextFreePosition(ViewBoxes.ViewBoxRegion viewBoxRegion, ref int parX, ref int parY)
        {
            // Scans cells row by row, six columns per row, and returns the top-left corner of the
            // first cell that holds no output-side box of the region. Cell (xPos, y) covers x from
            // xPos*150 up to, but not including, (xPos+1)*150, and y from y*50 up to y*50+50, so a
            // box anywhere inside the cell counts. Example: output boxes at (0,0), (160,10) and
            // (300,0) fill the first three cells, giving parX 450 and parY 0. Input-side boxes are
            // ignored, and the loop only ends when a free cell is found.
            const int xStep = 150;
            const int yStep = 50;
            const int xMax = 6;

            // y counts rows, not pixels. It is scaled by yStep only in the comparison and in the
            // returned value.
            int y = 0;

            while (true)
            {
                for (int xPos = 0; xPos < xMax; xPos++)
                {
                    bool positionOccupied = false;
                    for (int vbInd = 0; vbInd < viewBoxRegion.Count; vbInd++)
                    {
                        ViewBoxes.ViewBox vb = viewBoxRegion.GetElement(vbInd) as ViewBoxes.ViewBox;
                        if ((vb != null) && (vb.regionIndex.Wert == ViewBoxes.ViewBox.TypeRegionIndex.Output)
                            && (vb.x.Wert >= xPos * xStep) && (vb.x.Wert < (xPos + 1) * xStep) && (vb.y.Wert >= y * yStep) && (vb.y.Wert < (y + 1) * yStep))
                        {
                            positionOccupied = true;
                            break;
                        }
                    }
                    if (!positionOccupied)
                    {
                        parX = xPos * xStep;
                        parY = y * yStep;
                        return;
                    }
                }
                y++;
            }

        }

        /// <summary>
        /// Adds only the AppOutput_BLGear members of the group, each at an automatic position. The
        /// group element itself, and members of other types, get no view box here. A null group
        /// does nothing.
        /// </summary>
        public static void RegionCheckAddGroup(ViewBoxes.ViewBoxRegion viewBoxRegion, AppOutput_BLGroup parGroup)
        {
            if (parGroup != null)
            {
                for (int i = 0; i < parGroup.Count; i++)
                {
                    AppOutput_BLGear gear = parGroup.GetElement(i) as AppOutput_BLGear;
                    if (gear != null)
                    {
                        RegionCheckAddDevice(viewBoxRegion, gear, -1, -1);
                    }
                }
            }
        }

        /// <summary>
        /// Puts parDevice into every region that already shows parOtherDevice. The view boxes among
        /// parOtherDevice's users are fetched by rising index until none is returned, and each
        /// box's region receives parDevice at an automatic position. A region where parDevice
        /// already has a box is left unchanged by RegionCheckAddDevice.
        /// </summary>
        public static void RegionCheckAddDeviceEqualOtherDevice(Element parDevice, Element parOtherDevice)
        {
            if ((parDevice != null) && (parOtherDevice != null))
            {
                int index = 0;
                while (true)
                {
                    ViewBoxes.ViewBox vb = parOtherDevice.UserGetElementByXmlName("ViewBox", index) as ViewBoxes.ViewBox;
                    if (vb == null)
                    {
                        break;
                    }
                    ViewBoxes.ViewBoxRegion parVbr = vb.PropViewBoxRegion;
                    if (parVbr != null)
                    {
                        RegionCheckAddDevice(parVbr, parDevice, -1, -1);
                    }
                    index++;
                }
            }
        }

        /// <param name="onlyIfnotManual">remove only if not manual flag is set</param>
        public static bool RegionRemoveDevice(ViewBoxes.ViewBoxRegion parViewBoxRegion, Element parDevice, bool onlyIfnotManual)
        {
            // Children are handled first. Every AppOutput child is removed recursively, and for
            // every AppAction child each AppOutput inside that action is removed too. Their
            // results are not used, so the return value only tells whether a box for parDevice
            // itself was destroyed.
            if (parViewBoxRegion == null)
            {
                return false;
            }

            AppOutput ApOut = parDevice as AppOutput;
            if (ApOut != null)
            {
                for (int i = 0; i < ApOut.Count; i++)
                {
                    Element el = ApOut.GetElement(i);
                    AppOutput ApOutIndex = el as AppOutput;
                    if (ApOutIndex != null)
                    {
                        RegionRemoveDevice(parViewBoxRegion, ApOutIndex, onlyIfnotManual);
                        continue;
                    }

                    if (el is AppAction)
                    {
                        AppAction ap = el as AppAction;
                        for (int j = 0; j < ap.Count; j++)
                        {
                            AppOutput ApOutIp = ap.GetElement(j) as AppOutput;
                            if (ApOutIp != null)
                            {
                                RegionRemoveDevice(parViewBoxRegion, ApOutIp, onlyIfnotManual);
                            }
                        }
                    }
                }
            }

            // Looks among the device's users for the first view box that belongs to this region
            // and, when onlyIfnotManual is set, has manual false. That box loses the device and is
            // destroyed, and the method returns true at once, so each call removes at most one box
            // for the device itself.
            for (int i = 0; i < parDevice.UserCount; i++)
            {
                ViewBoxes.ViewBox vb = parDevice.UserGetElement(i) as ViewBoxes.ViewBox;
                if (vb != null)
                {
                    if (!onlyIfnotManual || !vb.manual.Wert)
                    {
                        if (parViewBoxRegion.Contains(vb))
                        {
                            vb.Delete(parDevice);
                            vb.Destroy();
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Removes the device's non-manual box from one region, but only when
        /// IsElementPartOfViewRegion reports that the device is not part of that region. A null
        /// region does nothing.
        /// </summary>
        public static void RegionRemoveDeviceIfNotUsed(ViewBoxes.ViewBoxRegion parViewBoxRegion, Element parDevice)
        {
            if (parViewBoxRegion != null)
            {
                if (!IsElementPartOfViewRegion(parDevice, parViewBoxRegion))
                {
                    RegionRemoveDevice(parViewBoxRegion, parDevice, true);
                }
            }
        }

        /// <summary>
        /// Applies the same check and removal as RegionRemoveDeviceIfNotUsed to each ViewBoxRegion
        /// in the given container. Entries of other types are skipped, and a null container does
        /// nothing.
        /// </summary>
        public static void RegionsRemoveDeviceIfNotUsed(ElementContainer parViewBoxRegions, Element parDevice)
        {
            if (parViewBoxRegions != null)
            {
                for (int i = 0; i < parViewBoxRegions.Count; i++)
                {
                    ViewBoxes.ViewBoxRegion viewBoxRegion = parViewBoxRegions[i] as ViewBoxes.ViewBoxRegion;
                    if (viewBoxRegion != null)
                    {
                        if (!IsElementPartOfViewRegion(parDevice, viewBoxRegion))
                        {
                            RegionRemoveDevice(viewBoxRegion, parDevice, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same check and non-manual removal to every entry of this application's
        /// viewBoxRegionContainer.
        /// </summary>
        public void RegionRemoveDeviceIfNotUsedFromAllRegions(Element parDevice)
        {
            for (int i = 0; i < viewBoxRegionContainer.Count; i++)
            {
                ViewBoxes.ViewBoxRegion viewBoxRegion = viewBoxRegionContainer.GetElement(i) as ViewBoxes.ViewBoxRegion;
                if (!IsElementPartOfViewRegion(parDevice, viewBoxRegion))
                {
                    RegionRemoveDevice(viewBoxRegion, parDevice, true);
                }
            }
        }

        /// <summary>
        /// Builds a copy of one of this application's regions inside parDesApplication and returns
        /// it, or returns null when either argument is null. The order matters. View boxes are
        /// copied first, so that every device copy is in the helper. Case actions in the region
        /// come next, then the actions of mappings and mapping actions that belong to the region,
        /// each rewired by looking up copies of its users and children. Source containers such as
        /// actionMappingContainer and lanAccessContainer are read from this application, while
        /// every new element goes into parDesApplication's containers.
        /// </summary>
        public ViewBoxes.ViewBoxRegion CopyViewBoxRegion(ViewBoxes.ViewBoxRegion viewBoxRegionOriginal, AppApplication parDesApplication, string parCopyExtension)
        {
            if ((viewBoxRegionOriginal == null) || (parDesApplication == null))
            {
                return null;
            }

            // elementCopyHelper maps each original element to its copy. GetCopy returns null for
            // an original that has not been copied, and many later steps rely on that to skip an
            // element or make a choice.
            ElementCopyHelper elementCopyHelper = new ElementCopyHelper();
            // Collects the region's view boxes and its action mappings, so that a free index can
            // be computed for them in the destination.
            IndexSearchHelper indexSearchHelper = new IndexSearchHelper();

            // Keeps change-combination checks in the destination from running until the single
            // CheckChangeCombination call after all actions are linked.
            parDesApplication.CheckChangeCombinationSuspend();

            foreach (Element element in viewBoxRegionOriginal)
            {
                ViewBoxes.ViewBox vb = element as ViewBoxes.ViewBox;
                if (vb != null)
                {

                    indexSearchHelper.AddItem(vb);
                }
            }
            for (int i = 0; i < actionMappingContainer.Count; i++)
            {
                AppActionMapping el = actionMappingContainer.GetElement(i) as AppActionMapping;
                if ((el != null) && IsActionMappingPartOfViewRegion(el, viewBoxRegionOriginal))
                {
                    indexSearchHelper.AddItem(el);
                }
            }

            int indexNext = indexSearchHelper.CalculateNextFreeIndex(parDesApplication);

            // The extension passed in is replaced by the next free index as text. With index 4,
            // every clone made with parCopyExtension gets the suffix "4" and the region's
            // templateIndex becomes 4. The ushort cast keeps only the low 16 bits of the index.
            parCopyExtension = indexNext.ToString();

            // The cloned region is added to the destination before any of its boxes.
            ViewBoxes.ViewBoxRegion viewBoxRegionCopy = viewBoxRegionOriginal.MakeClone(parCopyExtension, parDesApplication) as ViewBoxes.ViewBoxRegion;
            viewBoxRegionCopy.templateIndex.ValidWert = (ushort)indexNext;
            parDesApplication.viewBoxRegionContainer.Add(viewBoxRegionCopy);


            // The Area found among the original region's users also receives the copy, so both
            // regions are listed in that one Area.
            ViewBoxes.Area area = viewBoxRegionOriginal.UserGetElementByXmlName("Area") as ViewBoxes.Area;
            if (area != null)
            {
                area.Add(viewBoxRegionCopy);
            }

            // Each box is copied through HelperCopyViewBox. A box for which no device copy could
            // be made or reused is left out of the copy.
            foreach (Element elementOrg in viewBoxRegionOriginal)
            {
                ViewBoxes.ViewBox vb = elementOrg as ViewBoxes.ViewBox;
                if (vb != null)
                {
                    ViewBoxes.ViewBox vbCopy = HelperCopyViewBox(vb, elementCopyHelper, parDesApplication, parCopyExtension);
                    if (vbCopy != null)
                    {
                        viewBoxRegionCopy.Add(vbCopy);
                    }
                }
            }

            // Case actions held directly by the region are cloned into the destination's
            // actionContainer and into the copied region. Each user of the original case that
            // already has a copy then gets the case copy added, which restores those links among
            // copies only.
            foreach (Element elementOrg in viewBoxRegionOriginal)
            {
                AppAction_Case appActionOrg = elementOrg as AppAction_Case;
                if (appActionOrg != null)
                {
                    AppAction_Case appActionCopy = appActionOrg.MakeClone(parCopyExtension, parDesApplication) as AppAction_Case;
                    if (appActionCopy != null)
                    {
                        // The case copy is stored before its users are linked, so the mapping pass
                        // below counts a user that is this case as copied.
                        elementCopyHelper.StoreCopy(appActionOrg, appActionCopy);

                        parDesApplication.actionContainer.Add(appActionCopy);
                        viewBoxRegionCopy.Add(appActionCopy);

                        for (int i = 0; i < appActionOrg.UserCount; i++)
                        {
                            Element elementActionOrg = appActionOrg.UserGetElement(i);
                            Element elementActionCopy = elementCopyHelper.GetCopy(elementActionOrg);
                            if (elementActionCopy != null)
                            {
                                elementActionCopy.Add(appActionCopy);
                            }
                        }
                    }
                }
            }

            // An action of a mapping tied to the original region is copied only when both its
            // sides survive the copy. It has a definition when some user has a copy, or when some
            // user is an AppAction other than AppAction_Case. It has a physical side when some
            // child has a copy, where a group child counts through any copied member instead of
            // through its own copy.
            for (int i = 0; i < actionMappingContainer.Count; i++)
            {
                AppActionMapping actionMapping = actionMappingContainer.GetElement(i) as AppActionMapping;
                if ((actionMapping != null) && IsActionMappingPartOfViewRegion(actionMapping, viewBoxRegionOriginal))
                {
                    for (int iAc = 0; iAc < actionMapping.Count; iAc++)
                    {
                        AppAction appAction = actionMapping.GetElement(iAc) as AppAction;
                        if (appAction != null)
                        {
                            bool hasActionDefinition = false;
                            bool hasActionPhysical = false;
                            int j;

                            for (j = 0; j < appAction.UserCount; j++)
                            {
                                Element el = appAction.UserGetElement(j);
                                if (elementCopyHelper.GetCopy(el) != null)
                                {
                                    hasActionDefinition = true;
                                    break;
                                }
                                if (el is AppAction)
                                {
                                    if (!(el is AppAction_Case))
                                    {
                                        hasActionDefinition = true;
                                        break;
                                    }
                                }
                            }
                            for (j = 0; j < appAction.Count; j++)
                            {
                                Element el = appAction.GetElement(j);
                                // For a group, a copied member sets hasActionPhysical; otherwise
                                // continue skips the direct copy check of the group element
                                // itself. Example: a group of gears A and B where only A was
                                // copied makes the action physical.
                                if (el.XmlName == "AppOutput_BLGroup")
                                {
                                    for (int jj = 0; jj < el.Count; jj++)
                                    {
                                        if (elementCopyHelper.GetCopy(el[jj]) != null)
                                        {
                                            hasActionPhysical = true;
                                            break;
                                        }
                                    }
                                    if (hasActionPhysical)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                if (elementCopyHelper.GetCopy(el) != null)
                                {
                                    hasActionPhysical = true;
                                    break;
                                }
                            }

                            if (hasActionDefinition && hasActionPhysical)
                            {
                                {
                                    // The clone is stored in the helper, added to the destination
                                    // actionContainer and retitled there from TitelBase. Users
                                    // that have copies get the clone added, and each child is
                                    // replaced by its copy.
                                    AppAction appActionCopy = appAction.MakeClone(parCopyExtension, parDesApplication) as AppAction;
                                    if (appActionCopy != null)
                                    {
                                        elementCopyHelper.StoreCopy(appAction, appActionCopy);

                                        parDesApplication.actionContainer.Add(appActionCopy);
                                        parDesApplication.actionContainer.ChangeTitel(appActionCopy, appActionCopy.TitelBase);


                                        for (j = 0; j < appAction.UserCount; j++)
                                        {
                                            Element el = appAction.UserGetElement(j);
                                            Element elementCopy = elementCopyHelper.GetCopy(el);
                                            if (elementCopy != null)
                                            {
                                                elementCopy.Add(appActionCopy);
                                            }
                                        }

                                        for (j = 0; j < appAction.Count; j++)
                                        {
                                            Element el = appAction.GetElement(j);
                                            Element elementCopy = elementCopyHelper.GetCopy(el);
                                            // A group without a copy of its own is cloned here,
                                            // stored, added to outputContainer and filled only
                                            // with copies of its members. Example: a group of
                                            // gears A and B with only A copied gives a group copy
                                            // holding A' alone. A later action with the same group
                                            // finds this copy through the helper and does not
                                            // clone the group again.
                                            if ((elementCopy == null) && el.XmlName == "AppOutput_BLGroup")
                                            {
                                                elementCopy = el.MakeClone(parCopyExtension, parDesApplication);
                                                if (elementCopy != null)
                                                {
                                                    elementCopyHelper.StoreCopy(el, elementCopy);
                                                    parDesApplication.outputContainer.Add(elementCopy);

                                                    for (int jj = 0; jj < el.Count; jj++)
                                                    {
                                                        Element elementMemberCopy = elementCopyHelper.GetCopy(el[jj]);
                                                        if (elementMemberCopy != null)
                                                            elementCopy.Add(elementMemberCopy);
                                                    }
                                                }
                                            }
                                            if (elementCopy != null)
                                                appActionCopy.Add(elementCopy);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Actions of mapping actions tied to the region are cloned without checking whether
            // their users or children were copied, and with null passed to MakeClone instead of
            // the destination. These clones are not stored in elementCopyHelper, so the label pass
            // below cannot find them.
            for (int i = 0; i < actionMappingContainer.Count; i++)
            {
                AppActionMappingAction actionMappingAction = actionMappingContainer.GetElement(i) as AppActionMappingAction;
                if ((actionMappingAction != null) && IsActionMappingActionPartOfViewRegion(actionMappingAction, viewBoxRegionOriginal))
                {
                    for (int iAc = 0; iAc < actionMappingAction.Count; iAc++)
                    {
                        AppAction appAction = actionMappingAction.GetElement(iAc) as AppAction;
                        if (appAction != null)
                        {
                            Element el;
                            Element elCopy;

                            AppAction appActionCopy = appAction.MakeClone(parCopyExtension, null) as AppAction;
                            if (appActionCopy != null)
                            {
                                parDesApplication.actionContainer.Add(appActionCopy);
                                for (int j = 0; j < appAction.UserCount; j++)
                                {
                                    el = appAction.UserGetElement(j);
                                    elCopy = elementCopyHelper.GetCopy(el);
                                    if (elCopy != null)
                                    {
                                        elCopy.Add(appActionCopy);
                                    }
                                    // Muss eigentlich damit das CheckChangeCombination() nicht mitten drin aufgerufen wird
                                    if (el is AppAction)
                                    {
                                        // A user that is itself an action is cloned as well. The
                                        // user copy receives the action copy and is then linked to
                                        // copies of its own users.
                                        AppAction appActionUser = el as AppAction;
                                        AppAction appActionUserCopy = appActionUser.MakeClone(parCopyExtension, null) as AppAction;
                                        if (appActionUserCopy != null)
                                        {
                                            parDesApplication.actionContainer.Add(appActionUserCopy);
                                            appActionUserCopy.Add(appActionCopy);
                                            for (int k = 0; k < appActionUser.UserCount; k++)
                                            {
                                                Element elUser = appActionUser.UserGetElement(k);
                                                Element elUserCopy = elementCopyHelper.GetCopy(elUser);
                                                if (elUserCopy != null)
                                                {
                                                    elUserCopy.Add(appActionUserCopy);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Each child is replaced by its copy; a child without a copy is
                                // left out of the action copy.
                                for (int j = 0; j < appAction.Count; j++)
                                {
                                    el = appAction.GetElement(j);
                                    elCopy = elementCopyHelper.GetCopy(el);
                                    if (elCopy != null)
                                    {
                                        appActionCopy.Add(elCopy);
                                    }
                                }
                            }

                        }
                    }
                }
            }

            // Runs the check once on the destination, now that every copied action is linked.
            parDesApplication.CheckChangeCombination();

            // Carries over labels, comments and guids from each source mapping that has a label or
            // a comment. The first AppAction child with a copy is used, and the first
            // AppActionMapping among that copy's users receives the values. Both breaks end the
            // search after that first copied action, even when none of its users is a mapping.
            for (int i = 0; i < actionMappingContainer.Count; i++)
            {
                AppActionMapping appActionMapping = actionMappingContainer.GetElement(i) as AppActionMapping;
                if (appActionMapping != null)
                {
                    if (
                        (!string.IsNullOrEmpty(appActionMapping.label.Text)) || (!string.IsNullOrEmpty(appActionMapping.comment.Text))
                        )
                    {
                        for (int iAc = 0; iAc < appActionMapping.Count; iAc++)
                        {
                            AppAction appAction = appActionMapping.GetElement(iAc) as AppAction;
                            if (appAction != null)
                            {
                                AppAction appActionCopy = elementCopyHelper.GetCopy(appAction) as AppAction;
                                if (appActionCopy != null)
                                {
                                    for (int iUCc = 0; iUCc < appActionCopy.UserCount; iUCc++)
                                    {
                                        AppActionMapping appActionMappingCopy = appActionCopy.UserGetElement(iUCc) as AppActionMapping;
                                        if (appActionMappingCopy != null)
                                        {
                                            if (!string.IsNullOrEmpty(parCopyExtension))
                                            {
                                                // Example: label "Hall" with extension "4" becomes
                                                // "Hall 4".
                                                appActionMappingCopy.label.ValidText = appActionMapping.label.Text + " " + parCopyExtension;
                                            }
                                            else
                                            {
                                                appActionMappingCopy.label.SetValidString = appActionMapping.label;
                                            }
                                            appActionMappingCopy.comment.SetValidString = appActionMapping.comment;
                                            // The source guid is kept only when the destination is
                                            // template-only and GetElementByGuid, called with the
                                            // guid and 2, finds nothing there. Otherwise a new
                                            // guid is set only when the source guid is invalid or
                                            // empty. In every other case the mapping copy keeps
                                            // the guid it already has.
                                            if ((parDesApplication != null) && (parDesApplication.onlyTemplate.Wert)
                                                && (appActionMapping.guid != null) && (!string.IsNullOrEmpty(appActionMapping.guid.Text))
                                                && (parDesApplication.GetElementByGuid(appActionMapping.guid.Text, 2) == null))
                                            {
                                                appActionMappingCopy.guid.SetValidString = appActionMapping.guid;
                                            }
                                            else if (!appActionMapping.guid.Valid || string.IsNullOrEmpty(appActionMapping.guid.Text))
                                            {
                                                Guid guid = System.Guid.NewGuid();
                                                appActionMappingCopy.guid.ValidText = guid.ToString();
                                            }
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return viewBoxRegionCopy;
        }


        /// <summary>
        /// Copies the device of one view box and returns a clone of the box holding that copy, or
        /// null when no device could be copied or reused. Devices are handled in order, and the
        /// loop stops at the first one that already has a copy or is an input, device title or
        /// output; devices of other types are skipped.
        /// </summary>
        private ViewBoxes.ViewBox HelperCopyViewBox(ViewBoxes.ViewBox viewBoxOriginal, ElementCopyHelper elementCopyHelper, AppApplication parDesApplication, string parCopyExtension)
        {
            Element element = null;
            foreach (Element deviceOrig in viewBoxOriginal)
            {
                // A device that is already copied, for example through an earlier box or a device
                // title, is reused instead of being cloned again.
                element = elementCopyHelper.GetCopy(deviceOrig);
                if (element != null)
                {
                    break;
                }

                // For an input whose device title has a parent title, the whole title tree is
                // copied first. When HelperCopyDeviceTitel succeeds, that copies this input as
                // well, and the lookup just after picks it up.
                if (deviceOrig is AppInput)
                {
                    AppInput appInput = deviceOrig as AppInput;
                    DaliCommunication.DeviceTitel deviceTitel = appInput.ConnectDeviceTitel;
                    if (deviceTitel != null)
                    {
                        DaliCommunication.DeviceTitel deviceTitelParent = deviceTitel.GetElementByXmlName("DeviceTitel") as DaliCommunication.DeviceTitel;
                        if (deviceTitelParent != null)
                        {
                            HelperCopyDeviceTitel(deviceTitelParent, elementCopyHelper, parDesApplication, parCopyExtension);
                            element = elementCopyHelper.GetCopy(deviceOrig);
                            if (element != null)
                            {
                                break;
                            }
                        }
                    }
                    // An input allowed to travel with the region is cloned into the destination
                    // inputContainer and stored, unless the helper already has an entry for it. In
                    // that case element stays null and the box is not copied.
                    if (appInput.CopyWithRegionAllowed)
                    {
                        if (elementCopyHelper.ExistCopy(deviceOrig))
                        {
                            break;
                        }
                        element = appInput.MakeClone(parCopyExtension, parDesApplication);
                        parDesApplication.inputContainer.Add(element);
                        elementCopyHelper.StoreCopy(deviceOrig, element);


                        AppInput_Udp appInputUdp = appInput as AppInput_Udp;
                        if (appInputUdp != null)
                        {
                            // The LAN app view of a UDP input is rebuilt in the destination. When
                            // this application is template-only, one new auto-titled view is made
                            // per source view and cached in the helper. Otherwise
                            // GetMakeAppViewByTitle fetches or makes the destination view with the
                            // same title. The copied input is then added to that view.
                            AppLanAppView appLanAppView = appInputUdp.UserGetElementByXmlName("LanAppView") as AppLanAppView;
                            if (appLanAppView != null)
                            {
                                AppLanAppView appLanAppViewCopy = null;
                                if ((onlyTemplate != null) && onlyTemplate.Wert)
                                {
                                    appLanAppViewCopy = elementCopyHelper.GetCopy(appLanAppView) as AppLanAppView;
                                    if (appLanAppViewCopy == null)
                                    {
                                        appLanAppViewCopy = new AppLanAppView();
                                        parDesApplication.lanAppViewContainer.AutoTitel(appLanAppViewCopy, appLanAppView.Titel.Text, Element.TitleSeperator.Blank, true);
                                        parDesApplication.lanAppViewContainer.Add(appLanAppViewCopy);
                                        elementCopyHelper.StoreCopy(appLanAppView, appLanAppViewCopy);
                                    }
                                }
                                else
                                {
                                    appLanAppViewCopy = parDesApplication.lanAppViewContainer.GetMakeAppViewByTitle(appLanAppView.Titel.Text);
                                }

                                if (appLanAppViewCopy != null)
                                {
                                    appLanAppViewCopy.Add(element);
                                }
                            }

                            // add Lan-AccessData
                            for (byte accBit = 0; accBit < 32; accBit++)
                            {
                                // Each of the 32 bits of the flags selects an access-data index.
                                // For each set bit that has no entry in the destination, an entry
                                // with that index, title and password is made from this
                                // application's entry, and an index with no source entry is
                                // skipped. Example: flags 0x5 need indices 0 and 2.
                                if ((appInputUdp.lanAccessDataLanAccessFlags.Wert & (1 << accBit)) != 0)
                                {
                                    AppLanAccessData appLanAccessData = parDesApplication.lanAccessContainer.GetAppLanAccessDataByIndex(accBit);
                                    if (appLanAccessData == null)
                                    {
                                        AppLanAccessData appLanAccessDataFromApp = lanAccessContainer.GetAppLanAccessDataByIndex(accBit);
                                        if (appLanAccessDataFromApp != null)
                                        {
                                            appLanAccessData = new AppLanAccessData(accBit, appLanAccessDataFromApp.Titel.Text, appLanAccessDataFromApp.passWord.Text);
                                            parDesApplication.lanAccessContainer.AutoTitel(appLanAccessData, appLanAccessDataFromApp.Titel.Text, true, false);
                                            parDesApplication.lanAccessContainer.Add(appLanAccessData);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                    else
                    {
                        // An input that may not travel with the region is mapped to the first
                        // destination input with the same XmlName. When there is none, the box is
                        // not copied.
                        element = parDesApplication.inputContainer.GetElementByXmlName(appInput.XmlName);
                        if (element == null)
                        {
                            break;
                        }
                        elementCopyHelper.StoreCopy(deviceOrig, element);
                        break;
                    }
                }
                // Device titles are copied through HelperCopyDeviceTitel, which returns null when
                // a linked input may not be copied.
                if (deviceOrig is DaliCommunication.DeviceTitel)
                {
                    element = HelperCopyDeviceTitel(deviceOrig as DaliCommunication.DeviceTitel, elementCopyHelper, parDesApplication, parCopyExtension);
                    break;
                }
                if (deviceOrig is AppOutput)
                {
                    AppOutput appOutput = deviceOrig as AppOutput;
                    // Outputs allowed to travel are cloned into outputContainer; mixed lights also
                    // get their member gears cloned into the copy's groups.
                    if (appOutput.CopyWithRegionAllowed)
                    {
                        if (elementCopyHelper.ExistCopy(deviceOrig))
                        {
                            break;
                        }
                        element = appOutput.MakeClone(parCopyExtension, parDesApplication);
                        parDesApplication.outputContainer.Add(element);
                        elementCopyHelper.StoreCopy(deviceOrig, element);

                        if ((appOutput.XmlName == "AppOutput_MiredMix")
                            || (appOutput.XmlName == "AppOutput_RgbMix")
                            || (appOutput.XmlName == "AppOutput_RgbwMix"))
                        {
                            HelperCopyMixLight(appOutput, element as AppOutput, parDesApplication, parCopyExtension);
                        }
                        break;
                    }
                    else
                    {
                        // An output that may not travel is not cloned. The destination box refers
                        // to the same output object as the source, and the helper records that
                        // output as its own copy.
                        element = appOutput;
                        elementCopyHelper.StoreCopy(deviceOrig, element);
                        break;
                    }
                }
            }

            if (element != null)
            {
                // The box clone is made with a null extension and receives only the one copied
                // device.
                ViewBoxes.ViewBox viewBoxCopy = viewBoxOriginal.MakeClone(null, parDesApplication) as ViewBoxes.ViewBox;
                viewBoxCopy.Add(element);
                return viewBoxCopy;
            }

            return null;
        }

        /// <summary>
        /// Copies a device title together with every input that hangs below it through a sub-title,
        /// and returns the copy of the title. The title's users are walked from last to first, and
        /// for each sub-title its input users, again from last to first. It returns null when an
        /// input has no copy and may not be copied, when no title copy is found or made, or when
        /// there are no sub-titles or inputs at all. Copies made before such a return stay in the
        /// destination and in the helper.
        /// </summary>
        private DaliCommunication.DeviceTitel HelperCopyDeviceTitel(DaliCommunication.DeviceTitel deviceTitel, ElementCopyHelper elementCopyHelper, AppApplication parDesApplication, string parCopyExtension)
        {
            DaliCommunication.DeviceTitel deviceTitelCopy = null;
            DaliCommunication.DeviceTitel deviceTitelSubCopy = null;
            AppInput inputDeviceCopy = null;

            for (int i = deviceTitel.UserCount - 1; i >= 0; i--)
            {
                DaliCommunication.DeviceTitel deviceTitelSub = deviceTitel.UserGetElement(i) as DaliCommunication.DeviceTitel;
                if (deviceTitelSub != null)
                {
                    for (int iSub = deviceTitelSub.UserCount - 1; iSub >= 0; iSub--)
                    {
                        AppInput inputDevice = deviceTitelSub.UserGetElement(iSub) as AppInput;
                        if (inputDevice != null)
                        {
                            inputDeviceCopy = elementCopyHelper.GetCopy(inputDevice) as AppInput;
                            if (inputDeviceCopy == null)
                            {
                                if (!inputDevice.CopyWithRegionAllowed)
                                {
                                    return null;
                                }
                                // Inputs are cloned with a null extension. Their connected title
                                // gets the input's template title when this application is
                                // template-only, otherwise the source input's title text.
                                inputDeviceCopy = inputDevice.MakeClone(null, parDesApplication) as AppInput;
                                if ((inputDeviceCopy != null) && (!elementCopyHelper.ExistCopy(inputDevice)))
                                {
                                    if (onlyTemplate.Wert)
                                    {
                                        inputDeviceCopy.ConnectDeviceTitel.Titel.ValidText = inputDevice.titleTemplate.Text;
                                    }
                                    else
                                    {
                                        inputDeviceCopy.ConnectDeviceTitel.Titel.ValidText = inputDevice.ConnectDeviceTitel.Titel.Text;
                                    }
                                    parDesApplication.inputContainer.Add(inputDeviceCopy);
                                    elementCopyHelper.StoreCopy(inputDevice, inputDeviceCopy);
                                }
                            }
                            // The first input handled decides the title copy. A title of the same
                            // class that already sits below that input copy's sub-title is reused;
                            // otherwise the given title is cloned with the extension and added to
                            // DeviceTitelContainer. Every later input links to that same copy.
                            deviceTitelSubCopy = inputDeviceCopy.ConnectDeviceTitel;
                            if (deviceTitelCopy == null)
                            {
                                for (int j = 0; j < deviceTitelSubCopy.Count; j++)
                                {
                                    deviceTitelCopy = deviceTitelSubCopy.GetElement(j) as DaliCommunication.DeviceTitel;
                                    if ((deviceTitelCopy != null) && (deviceTitelCopy.deviceTitelClass == deviceTitel.deviceTitelClass))
                                    {
                                        break;
                                    }
                                    deviceTitelCopy = null;
                                }
                                if (deviceTitelCopy == null)
                                {
                                    deviceTitelCopy = deviceTitel.MakeClone(parCopyExtension, parDesApplication) as DaliCommunication.DeviceTitel;
                                    parDesApplication.DeviceTitelContainer.Add(deviceTitelCopy);
                                }
                            }
                            if (deviceTitelCopy != null)
                            {
                                // The title copy is added to the sub-title copy unless the title
                                // copy already contains the sub-title copy.
                                if (!deviceTitelCopy.Contains(deviceTitelSubCopy))
                                {
                                    deviceTitelSubCopy.Add(deviceTitelCopy);
                                }
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
            }

            return deviceTitelCopy;
        }

        /// <summary>
        /// Clones the member gears of each colour group of a mixed light into the matching group of
        /// its copy. A mired mix uses its GroupWarm and GroupCould groups, while RGB and RGBW mixes
        /// use group indices 0, 1 and 2. When the source and the copy are not both of the same one
        /// of these types, nothing is copied.
        /// </summary>
        private void HelperCopyMixLight(AppOutput parMixOutput, AppOutput parMixOutputCopy, AppApplication parDesApplication, string parCopyExtension)
        {
            AppOutput_BLGroup group;
            AppOutput_BLGroup groupCopy;

            AppOutput_MiredMix mixLightMired = parMixOutput as AppOutput_MiredMix;
            AppOutput_MiredMix mixLightMiredCopy = parMixOutputCopy as AppOutput_MiredMix;
            if ((mixLightMired != null) && (mixLightMiredCopy != null))
            {
                group = mixLightMired.GroupWarm;
                groupCopy = mixLightMiredCopy.GroupWarm;
                HelperCopyMixLightGroup(group, groupCopy, parDesApplication, parCopyExtension);

                group = mixLightMired.GroupCould;
                groupCopy = mixLightMiredCopy.GroupCould;
                HelperCopyMixLightGroup(group, groupCopy, parDesApplication, parCopyExtension);

                return;
            }
            AppOutput_RgbMix mixLightRgb = parMixOutput as AppOutput_RgbMix;
            AppOutput_RgbMix mixLightRgbCopy = parMixOutputCopy as AppOutput_RgbMix;
            if ((mixLightRgb != null) && (mixLightRgbCopy != null))
            {
                for (byte i = 0; i < 3; i++)
                {
                    group = mixLightRgb.GetRgbGroup(i);
                    groupCopy = mixLightRgbCopy.GetRgbGroup(i);
                    HelperCopyMixLightGroup(group, groupCopy, parDesApplication, parCopyExtension);
                }

                return;
            }
            AppOutput_RgbwMix mixLightRgbw = parMixOutput as AppOutput_RgbwMix;
            AppOutput_RgbwMix mixLightRgbwCopy = parMixOutputCopy as AppOutput_RgbwMix;
            if ((mixLightRgbw != null) && (mixLightRgbwCopy != null))
            {
                for (byte i = 0; i < 3; i++)
                {
                    group = mixLightRgbw.GetRgbwGroup(i);
                    groupCopy = mixLightRgbwCopy.GetRgbwGroup(i);
                    HelperCopyMixLightGroup(group, groupCopy, parDesApplication, parCopyExtension);
                }

                return;
            }
        }

        /// <summary>
        /// Each AppOutput_BLGear in the source group is cloned, then added to the copy group and to
        /// the destination outputContainer. These clones are not recorded in any copy helper. A
        /// null group on either side does nothing.
        /// </summary>
        private void HelperCopyMixLightGroup(AppOutput_BLGroup parGroup, AppOutput_BLGroup parGroupCopy, AppApplication parDesApplication, string parCopyExtension)
        {
            if ((parGroup != null) && (parGroupCopy != null))
            {
                for (int j = 0; j < parGroup.Count; j++)
                {
                    AppOutput_BLGear appOutput_BLGear = parGroup.GetElement(j) as AppOutput_BLGear;
                    if (appOutput_BLGear != null)
                    {
                        Element elementCopy = appOutput_BLGear.MakeClone(parCopyExtension, parDesApplication);
                        parGroupCopy.Add(elementCopy);
                        parDesApplication.outputContainer.Add(elementCopy);
                    }
                }
            }
        }

#endregion static functional methods
    }
}
