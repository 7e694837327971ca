/*
 * Copies or moves an action mapping (its actions and the inputs and outputs attached to them) into
 * a view box region, and builds this application's report chapters. Copying runs in two passes
 * that share one ElementCopyHelper. The first pass clones every copyable element and records
 * source-to-copy pairs. The second pass reads those pairs back to link the clones to each other
 * and to the target region. Copying and moving both call CheckChangeCombinationSuspend before
 * changing the structure and CheckChangeCombination on each path that leaves after it. The report
 * part walks the application's containers and adds chapters, text lines and tables to a
 * ReportSection, usually creating a table only when the first matching item is found.
 */
using Common;
using Bralatix;
using ViewBoxes;
using DaliControlGear;
using System;

namespace DaliApplication
{
    /// <summary>
    /// Beschreibt den Aufbau der Applikation bzw. deren Teilcontainer
    /// </summary>
    public partial class AppApplication : ElementDataItems
    {
        /// <summary>
        /// Methode zum Kopieren einer ActionMapping in eine Region. 
        /// </summary>
        /// <param name="parActionMapping">Die ActionMapping die kopiert werden soll.</param>
        /// <param name="parViewBoxRegion">Die Region in die ActionMapping kopiert wird.</param>
        /// <param name="parCopyExtension">CopyExtension für kopierte Names.</param>
        /// <returns>true, wenn Kopieren möglich war</returns>
        public bool DesignCopyActionMapping(AppActionMapping parActionMapping, ViewBoxRegion parViewBoxRegion, string parCopyExtension)
        {
            // Returns false before the change check is suspended, so this early exit needs no
            // matching CheckChangeCombination call.
            if (parActionMapping == null || parViewBoxRegion == null)
                return false;

            // One helper instance serves both passes and every HelperCopy method. A clone stored
            // during the first pass is found again in the second pass only through this same
            // instance.
            ElementCopyHelper elementCopyHelper = new ElementCopyHelper();

            // Suspended for the whole copy and resumed by CheckChangeCombination once the second
            // pass has linked everything, or after CleanUp when the first pass fails.
            this.CheckChangeCombinationSuspend();

            bool copyAborded = false;
            // First pass: clones are created and paired in the helper, but no copies are linked
            // yet. The loop keeps going after a failure, so every action is checked before the
            // copy is given up.
            for (int indexAction = 0; indexAction < parActionMapping.Count; indexAction++)
            {
                // Elements of the mapping that are not AppAction are ignored here and in every
                // later loop over the mapping.
                if (parActionMapping.GetElement(indexAction) is AppAction action)
                {
                    // erst kontrolieren, ob alle Note kopiert werden können.
                    if (!HelperCopyAllInputsOnAction(action, elementCopyHelper, parCopyExtension))
                        copyAborded = true;


                    // The output check fails when none of the action's outputs and none of their
                    // nested outputs allow a region copy. For example, an action with no outputs
                    // at all returns false here and aborts the whole copy.
                    if (!HelperCopyAllOutputsOnAction(action, elementCopyHelper, parCopyExtension))
                        copyAborded = true;
                }
            }
            if (copyAborded)
            {
                // The helper still holds every clone that the first pass created and had already
                // added to the input, output or action containers before the failure was known.
                elementCopyHelper.CleanUp();
                // Resumes the change check suspended above, because this path leaves the method.
                this.CheckChangeCombination();
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.WARNING, LogbookTypes.Logging.DISPLAY,Resource.GetString("IDS_I_CopyNotComplete"));
                return false;
            }

            // Second pass: clones each action, then uses the pairs recorded in the first pass to
            // connect the new action to the copies of its inputs, shortcut actions and outputs.
            for (int indexAction = 0; indexAction < parActionMapping.Count; indexAction++)
            {
                if (parActionMapping.GetElement(indexAction) is AppAction actionSrc)
                {
                    int index = 0;
                    Element srcElement;
                    Element destElement;

                    // Action kopieren
                    AppAction actionDest = actionSrc.MakeClone(parCopyExtension, null) as AppAction;

                    // Beziehung zwischen Action und ihrer Kopie merken.
                    elementCopyHelper.StoreCopy(actionSrc, actionDest);

                    // The pair was stored before this check, so it is recorded even when the clone
                    // is not an AppAction and the cast gave null. In that case nothing for this
                    // action is linked.
                    if (actionDest != null)
                    {
                        // The new action joins the application's action container before any links
                        // are added to it.
                        actionContainer.Add(actionDest);

                        // Input-Devices
                        //  Output oder
                        //  Action (Shortcutblock) -> Input Devices
                        //  auf neue Action zeigen lassen.

                        #region Alle inputs auf der Action kopieren
                        index = 0;

                        // The users of the source action are its inputs and any shortcut actions.
                        // An input that forbids a region copy was paired with itself in the first
                        // pass, so GetCopy returns the original input here and that input is
                        // linked to both the old and the new action.
                        for (; index < actionSrc.UserCount; index++)
                        {
                            // Source Input auf der Action
                            srcElement = actionSrc.UserGetElement(index);

                            // Hash nach Kopie abfragen und der Action zuweisen.
                            destElement = elementCopyHelper.GetCopy(srcElement);
                            // Users without a recorded copy are skipped and stay unconnected to
                            // the new action.
                            if (destElement != null)
                            {
                                // unbedingt Region überprüfen zur eigenen ActionMapping
                                RegionCheckAddDevice(parViewBoxRegion, destElement as AppInput);

                                // Links are made from the user side, by adding the new action to
                                // the copied user.
                                destElement.Add(actionDest);

                                // Shortcut case: the user is itself an action. Its own users and
                                // their users are looked up in the helper and linked two levels
                                // deep.
                                if (srcElement is AppAction)
                                {
                                    // Sonderfall Shortcut:  Action auf einen Input-Device

                                    // alle beliebigen Elemente (z.B. Output, Action) durchsuchen auf Input kopieren und zuweisen
                                    for (int indexShortcutUser = 0; indexShortcutUser < srcElement.UserCount; indexShortcutUser++)
                                    {
                                        Element srcShortcutUser = srcElement.UserGetElement(indexShortcutUser);
                                        // A user of the shortcut action that got no copy in the
                                        // first pass has no copy here, so it is skipped together
                                        // with everything below it.
                                        Element destShortcutUser = elementCopyHelper.GetCopy(srcShortcutUser);

                                        if (destShortcutUser != null)
                                        {
                                            // Connects the copy of this second-level user to the
                                            // copy of the shortcut action, again adding from the
                                            // user side.
                                            destShortcutUser.Add(destElement);

                                            // Third level: the users of the second-level user. The
                                            // first pass cloned these only when they were inputs
                                            // allowing a region copy.
                                            for (int indexShortcutUserUser = 0; indexShortcutUserUser < srcShortcutUser.UserCount; indexShortcutUserUser++)
                                            {
                                                Element srcShortcutUserUser = srcShortcutUser.UserGetElement(indexShortcutUserUser);
                                                Element destShortcutUserUser = elementCopyHelper.GetCopy(srcShortcutUserUser);

                                                if (destShortcutUserUser != null)
                                                {
                                                    // Puts the copied input into the target region
                                                    // before linking it, the same as for direct inputs.
                                                    RegionCheckAddDevice(parViewBoxRegion, destShortcutUserUser as AppInput);

                                                    destShortcutUserUser.Add(destShortcutUser);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Alle outputs auf der Action kopieren
                        index = 0;

                        // Outputs are the action's own elements, while inputs are its users.
                        // Outputs that did not allow a copy were never paired, so only outputs for
                        // which the helper returns a copy are attached.
                        for (; index < actionSrc.Count; index++)
                        {
                            // Source Output auf der Action
                            srcElement = actionSrc.GetElement(index);

                            // Hash nach Kopie abfragen und der Action zuweisen.
                            destElement = elementCopyHelper.GetCopy(srcElement);
                            if (destElement != null)
                            {
                                // unbedingt Region überprüfen zur eigenen ActionMapping
                                RegionCheckAddDevice(parViewBoxRegion, destElement as AppOutput);

                                // Outputs are attached from the action side, the opposite
                                // direction to inputs.
                                actionDest.Add(destElement);

                                // alle beliebigen Elemente (Outputs auf dem Output) kopieren und zuweisen
                                for (int indexHelp2 = 0; indexHelp2 < srcElement.Count; indexHelp2++)
                                {
                                    // This holds the copy of the nested output, not the source element.
                                    Element destHelp2Element = elementCopyHelper.GetCopy(srcElement[indexHelp2]);

                                    // Nested outputs, such as the members of a group output, are
                                    // attached to the copied parent only if
                                    // HelperCopyAllOutputsOnOutput cloned them.
                                    if (destHelp2Element != null)
                                    {
                                        // unbedingt Region überprüfen zur eigenen ActionMapping
                                        RegionCheckAddDevice(parViewBoxRegion, destHelp2Element as AppOutput);

                                        destElement.Add(destHelp2Element);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }

            // Resumes the change check only after every link of every copied action exists, so the
            // check runs on the finished structure.
            this.CheckChangeCombination();

            // Wenn Only Template aktiv ist, dann dann kopiere ich noch die Label und Comment in die neue Hirarchie
            if (onlyTemplate.Wert)
            {
                // Title and comment are carried over only when at least one of them is non-empty.
                // An empty label together with an empty comment leaves the new mapping untouched.
                bool copyOnlyTitel = false;
                if (!string.IsNullOrEmpty(parActionMapping.label.Text))
                    copyOnlyTitel = true;
                if (!string.IsNullOrEmpty(parActionMapping.comment.Text))
                    copyOnlyTitel = true;

                if (copyOnlyTitel)
                {
                    // Looks for the first source action whose copy exists. The break at the end
                    // stops after that action, so at most one target mapping receives the texts.
                    for (int i_action = 0; i_action < parActionMapping.Count; i_action++)
                    {
                        if (parActionMapping.GetElement(i_action) is AppAction action)
                        {
                            if (elementCopyHelper.GetCopy(action) is AppAction actionDest)
                            {
                                // The target mapping is found among the users of the copied
                                // action. This lookup runs after the CheckChangeCombination call
                                // above.
                                for (int i2 = 0; i2 < actionDest.UserCount; i2++)
                                {
                                    if (actionDest.UserGetElement(i2) is AppActionMapping mapping)
                                    {
                                        mapping.label.SetValidString = parActionMapping.label;
                                        mapping.comment.SetValidString = parActionMapping.comment;
                                        // Only the first AppActionMapping user of the copied
                                        // action is updated.
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }

            // This point is reached only when the first pass found every action copyable.
            return true;
        }

        /// <summary>
        /// First-pass check and clone step for everything that uses an action: direct inputs, plus
        /// shortcut actions with two levels below them. It returns false only when an input two
        /// shortcut levels down forbids a region copy. A direct input that forbids copying is
        /// paired with itself instead and does not fail the check.
        /// </summary>
        bool HelperCopyAllInputsOnAction(AppAction parAction, ElementCopyHelper parElementCopyHelper, string parCopyExtension)
        {
            // Starts as true, so null arguments and actions without users count as copyable.
            bool resultAll = true;

            if (parAction == null || parElementCopyHelper == null)
                return resultAll;

            for (int i = 0; i < parAction.UserCount; i++)
            {
                if (parAction.UserGetElement(i) is AppInput input)
                {
                    if (input.CopyWithRegionAllowed)
                    {
                        // The ExistCopy check keeps an input shared by several actions from being
                        // cloned twice, so all copied actions later link to the same clone.
                        if (!parElementCopyHelper.ExistCopy(input))
                        {
                            Element destElement = input.MakeClone(parCopyExtension, null);
                            inputContainer.Add(destElement);

                            parElementCopyHelper.StoreCopy(input, destElement);
                        }
                    }
                    else
                    {
                        // Beziehung noch speichern, weil die Action-Kopie braucht wen er auch selbst einen Shortcut besitzt
                        parElementCopyHelper.StoreCopy(input, input);
                    }
                }
                else
                {
                    // A user that is an action (a shortcut) is cloned without an ExistCopy check
                    // and without looking at CopyWithRegionAllowed.
                    if (parAction.UserGetElement(i) is AppAction actionHelp)
                    {
                        Element destActionHelp = actionHelp.MakeClone(parCopyExtension, null);
                        actionContainer.Add(destActionHelp);
                        parElementCopyHelper.StoreCopy(actionHelp, destActionHelp);

                        // Only users of the shortcut action that are themselves actions are cloned
                        // here. Its other users get no copy in this pass.
                        for (int indexActionHelp = 0; indexActionHelp < actionHelp.UserCount; indexActionHelp++)
                        {
                            // Shortcut Action 1. Ebene
                            if (actionHelp.UserGetElement(indexActionHelp) is AppAction actionShortHelp)
                            {
                                // destActionHelp is reused for the level-one clone. The shortcut
                                // clone has already been stored in the helper, so overwriting the
                                // variable loses nothing.
                                destActionHelp = actionShortHelp.MakeClone(parCopyExtension, null);
                                actionContainer.Add(destActionHelp);
                                parElementCopyHelper.StoreCopy(actionShortHelp, destActionHelp);

                                // Level two accepts only inputs. Any other user type is skipped
                                // and does not affect the result.
                                for (int indexActionShortHelp = 0; indexActionShortHelp < actionShortHelp.UserCount; indexActionShortHelp++)
                                {
                                    // Shortcut Action 2. Ebene
                                    // es sind nur noch Input zugelässig

                                    if (actionShortHelp.UserGetElement(indexActionShortHelp) is AppInput inpuHelp)
                                    {
                                        // A level-two input that forbids a region copy is not
                                        // paired with itself the way a direct input is, so it
                                        // fails the whole check.
                                        if (inpuHelp.CopyWithRegionAllowed)
                                        {
                                            if (!parElementCopyHelper.ExistCopy(inpuHelp))
                                            {
                                                Element destElementShortHelp = inpuHelp.MakeClone(parCopyExtension, null);
                                                inputContainer.Add(destElementShortHelp);

                                                parElementCopyHelper.StoreCopy(inpuHelp, destElementShortHelp);
                                            }
                                        }
                                        else
                                        {
                                            // Mindestenz ein Input auf der zweiten Ebene ist nicht kopierbar
                                            resultAll = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return resultAll;
        }

        /// <summary>
        /// First-pass check and clone step for an action's outputs and the outputs nested in them.
        /// It returns true as soon as any top-level or nested output allows a region copy. Example:
        /// output A (not allowed, no members) and output B (allowed) give true because of B. A
        /// single output that is not allowed but holds one allowed member also gives true, through
        /// HelperCopyAllOutputsOnOutput.
        /// </summary>
        bool HelperCopyAllOutputsOnAction(AppAction parAction, ElementCopyHelper parElementCopyHelper, string parCopyExtension)
        {
            // Starts false, so null arguments and an action with no outputs report failure.
            bool resultAll = false;

            if(parAction == null || parElementCopyHelper == null)
                return resultAll;

            for(int i = 0; i < parAction.Count; i++)
            {
                AppOutput output = parAction.GetElement(i) as AppOutput;

                // Outputs that forbid a region copy are neither cloned nor paired, and on their
                // own they do not change the result.
                if (output.CopyWithRegionAllowed)
                {
                    // An output used by several actions in the mapping is cloned once and shared
                    // by all of their copies.
                    if (!parElementCopyHelper.ExistCopy(output))
                    {
                        Element destElement = output.MakeClone(parCopyExtension, null);
                        outputContainer.Add(destElement);

                        parElementCopyHelper.StoreCopy(output, destElement);
                    }
                    resultAll = true;
                }

                // Nested outputs are processed even when the parent output itself is not copyable.
                if (HelperCopyAllOutputsOnOutput(output, parElementCopyHelper, parCopyExtension))
                    resultAll = true;
            }
            return resultAll;
        }

        /// <summary>
        /// Clones the directly nested AppOutput members of an output that allow a region copy,
        /// going one level deep only. It returns true if at least one such member exists. Elements
        /// that are not AppOutput are skipped, and an output with no members returns false.
        /// </summary>
        bool HelperCopyAllOutputsOnOutput(AppOutput parOutput, ElementCopyHelper parElementCopyHelper, string parCopyExtension)
        {
            bool resultAll = false;

            if (parOutput == null || parElementCopyHelper == null)
                return resultAll;

            for (int i = 0; i < parOutput.Count; i++)
            {
                if (parOutput.GetElement(i) is AppOutput outputHelp)
                {
                    if (outputHelp.CopyWithRegionAllowed)
                    {
                        if (!parElementCopyHelper.ExistCopy(outputHelp))
                        {
                            Element destElement = outputHelp.MakeClone(parCopyExtension, null);
                            outputContainer.Add(destElement);

                            parElementCopyHelper.StoreCopy(outputHelp, destElement);
                        }
                        // Set for every allowed member, including members already cloned earlier,
                        // so a shared member still counts.
                        resultAll = true;
                    }
                }
            }
            return resultAll;
        }

        /// <summary>
        /// Methode zum Verschieben einer ActionMapping in eine andere Region. 
        /// </summary>
        /// <param name="parActionMapping">Die ActionMapping die verschoben werden soll.</param>
        /// <param name="parSourceViewBoxRegion">Quell-Region aus der die ActionMapping genommen wird.</param>
        /// <param name="parDestinationViewBoxRegion">Destination-Region in die die ActionMapping verschoben wird.</param>
        public void DesignMoveActionMapping(AppActionMapping parActionMapping, ViewBoxRegion parSourceViewBoxRegion, ViewBoxRegion parDestinationViewBoxRegion)
        {
            // A null mapping or null region ends the method before the change check is suspended.
            if (parActionMapping == null || parSourceViewBoxRegion == null || parDestinationViewBoxRegion == null)
                return;

            // Suspended while devices are added to and removed from regions, and resumed once at
            // the end.
            CheckChangeCombinationSuspend();

            // Only the region membership of devices changes here. The actions and their links are
            // not modified.
            for (int indexActionMappingHelp = 0; indexActionMappingHelp < parActionMapping.Count; indexActionMappingHelp++)
            {
                if (parActionMapping.GetElement(indexActionMappingHelp) is AppAction action)
                {
                    // Alle Inputs der Action holen
                    for (int indexActionUserHelp = 0; indexActionUserHelp < action.UserCount; indexActionUserHelp++)
                    {
                        // Each direct input is added to the destination before the source removal
                        // is decided. Removal from the source then depends on
                        // IsElementPartOfViewRegion for the source region and this mapping.
                        if (action.UserGetElement(indexActionUserHelp) is AppInput input)
                        {
                            // Destination hinzufügen.
                            RegionCheckAddDevice(parDestinationViewBoxRegion, input);

                            // nur entfernen aus Source wenn das Objekt nicht mehr btigt wird
                            if (!IsElementPartOfViewRegion(input, parSourceViewBoxRegion, parActionMapping))
                            {
                                // noch die Quelle entfernen - und die ActionMapping beachten!
                                RegionRemoveDevice(parSourceViewBoxRegion, input, false);
                            }
                        }
                    }

                    // Alle Output-Devices der Action oder Ebene1 holen
                    for (int indexOutputDevicesHelp = 0; indexOutputDevicesHelp < action.Count; indexOutputDevicesHelp++)
                    {
                        // Output oder Output aus Ebene1
                        if (action.GetElement(indexOutputDevicesHelp) is AppOutput output)
                        {
                            // Es könnte auch eine Ausgangsgruppe sein.
                            if (output.XmlName == "AppOutput_BLGroup")
                            {
                                // For a group output, the group itself is not added to or removed
                                // from a region; only its AppOutput members are moved.
                                for (int i4 = 0; i4 < output.Count; i4++)
                                {
                                    if (output.GetElement(i4) is AppOutput outputHelp2)
                                    {
                                        // Destination hinzufügen.
                                        RegionCheckAddDevice(parDestinationViewBoxRegion, outputHelp2);

                                        // nur entfernen aus Source wenn das Objekt nicht mehr btigt wird
                                        if (!IsElementPartOfViewRegion(outputHelp2, parSourceViewBoxRegion, parActionMapping))
                                        {
                                            // noch die Quelle entfernen - und die ActionMapping beachten!
                                            RegionRemoveDevice(parSourceViewBoxRegion, outputHelp2, false);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Destination hinzufügen.
                                RegionCheckAddDevice(parDestinationViewBoxRegion, output);

                                // nur entfernen aus Source wenn das Objekt nicht mehr btigt wird
                                if (!IsElementPartOfViewRegion(output, parSourceViewBoxRegion, parActionMapping))
                                {
                                    // noch die Quelle entfernen - und die ActionMapping beachten!
                                    RegionRemoveDevice(parSourceViewBoxRegion, output, false);
                                }
                            }
                        }
                    }

                    // Spezialfall Ebene3 (Action -> Action -> Action -> Input)
                    for (int indexActionUserActionHelp = 0; indexActionUserActionHelp < action.UserCount; indexActionUserActionHelp++)
                    {
                        // Level three: only sequencer actions among the users are followed. From
                        // them, only the AppInput users of their action users are moved; inputs
                        // below other shortcut action types are not visited here.
                        if (action.UserGetElement(indexActionUserActionHelp) is AppAction_Sequencer actionSequencer)
                        {
                            for (int indexActionUserActionUserActionHelp = 0; indexActionUserActionUserActionHelp < actionSequencer.UserCount; indexActionUserActionUserActionHelp++)
                            {
                                if (actionSequencer.UserGetElement(indexActionUserActionUserActionHelp) is AppAction actionUserActionUserActionHelp)
                                {
                                    for (int indexActionUserActionUserActionUserHelp = 0; indexActionUserActionUserActionUserHelp < actionUserActionUserActionHelp.UserCount; indexActionUserActionUserActionUserHelp++)
                                    {
                                        // Alle Inputs der Action holen
                                        if (actionUserActionUserActionHelp.UserGetElement(indexActionUserActionUserActionUserHelp) is AppInput inputHelp)
                                        {
                                            // Destination hinzufügen.
                                            RegionCheckAddDevice(parDestinationViewBoxRegion, inputHelp);

                                            // nur entfernen aus Source wenn das Objekt nicht mehr btigt wird
                                            if (!IsElementPartOfViewRegion(inputHelp, parSourceViewBoxRegion, parActionMapping))
                                            {
                                                // noch die Quelle entfernen - und die ActionMapping beachten!
                                                RegionRemoveDevice(parSourceViewBoxRegion, inputHelp, false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Resumes the change check after every region change is done.
            CheckChangeCombination();

            // Sent after the change check has been resumed, so the update message reflects the
            // final state of the move.
            actionMappingContainer.SendMessage(new ChangeMessage(actionMappingContainer, TypeMessage.Update));
        }

        #region Report

        /// <summary>
        /// Builds the report into parSection as a sequence of top-level chapters: general data,
        /// functions and zones, ballasts, couplers, then optional chapters chosen by the
        /// application options, and finally the configuration. Each chapter's content comes from a
        /// FillReport_ method or from the ReportFillParameter of the element that holds the values.
        /// </summary>
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            string displayText;
            string[] valueNames = null;
            ReportSection chapterHelp = null;
            ReportSection chapterHelp2 = null;

            // General

            displayText = Resource.GetString("IDS_General");
            chapterHelp = parSection.AddMakeChapter(displayText);

            // project with file name and comment
            displayText = Resource.GetString("IDS_L_Project");
            // The value names select which parameters of this application appear under the project
            // heading.
            ReportFillParameter(displayText, true, chapterHelp, new string[] { "fileName", "comment" });

            // Controller Information
            if (daliUnit != null)
            {
                // The controller subchapter is created in both branches. Only its content depends
                // on whether daliUnit is set.
                displayText = Resource.GetString("IDS_Controller");
                chapterHelp2 = chapterHelp.AddMakeChapter(displayText);


                valueNames = new string[] { "gtinInfo", "gtin", "serialNumber", "firmwareVersion", "lanPasswordExist", "connectionType"};
                displayText = Resource.GetString("IDS_L_Device");
                daliUnit.ReportFillParameter(displayText, true, chapterHelp2, valueNames);

                // LAN data is reported only when the unit holds an element under the XML name
                // LanParameter that is a LanParameter.
                if (daliUnit.GetElementByXmlName("LanParameter") is DaliCommunication.Adapter.Lan.LanParameter lan)
                {
                    // With DHCP on, only the DHCP flag is listed. With it off, the IP address,
                    // subnet mask and gateway follow it.
                    if (lan.dhcpEnable.Wert)
                    {
                        valueNames = new string[] { "dhcpEnable" };
                        displayText = Resource.GetString("IDS_L_LanProperies");
                        lan.ReportFillParameter(displayText, true, chapterHelp2, valueNames);
                    }
                    else
                    {
                        valueNames = new string[] { "dhcpEnable", "ipAddress", "subnetMask", "gatewayIpAddress" };
                        displayText = Resource.GetString("IDS_L_LanProperies");
                        lan.ReportFillParameter(displayText, true, chapterHelp2, valueNames);
                    }
                }
            }
            else
            {
                // Without a unit, the subchapter holds a single "not connected" row instead of
                // device data.
                displayText = Resource.GetString("IDS_Controller");
                chapterHelp2 = chapterHelp.AddMakeChapter(displayText);
                ReportSectionRow row = new ReportSectionRow();
                displayText = Resource.GetString("IDS_Notconnected");
                row.AddText(displayText);
                chapterHelp2.AddRow(row);
            }

            // Functions and zones
            displayText = Resource.GetString("IDS_L_FunctionsAndZones");
            // Zone tables are written per region by FillReport_Dali_TableAllRegions.
            chapterHelp = parSection.AddMakeChapter(displayText);
            FillReport_Dali_TableAllRegions(chapterHelp);

            // Alle Ballast
            displayText = Resource.GetString("IDS_Ballast");
            chapterHelp = parSection.AddMakeChapter(displayText);
            // The ballast chapter stacks its parts in this order: overview statistics, real gear,
            // virtual gear, real gear scenes and regulation.
            FillReport_Dali_TableGearOverview(chapterHelp);
            FillReport_Dali_TableRealGearDevices(chapterHelp);
            FillReport_Dali_TableVirtualGearDevices(chapterHelp);
            FillReport_Dali_TableRealGearScenes(chapterHelp);
            FillReport_Dali_Regulation(chapterHelp);

            // Alle Coupler
            displayText = Resource.GetString("IDS_Coupler");
            chapterHelp = parSection.AddMakeChapter(displayText);
            // The coupler chapter has an overview followed by the real coupler devices.
            FillReport_Dali_TableCouplerOverview(chapterHelp);
            FillReport_Dali_TableRealCouplerDevices(chapterHelp);

            // Real Time Clock (RTC)
            if (applicationOptions.visibleRtc.Wert)
            {
                // The optional chapters use fixed English titles rather than resource strings, and
                // appear only when the matching visibility option is set.
                chapterHelp = parSection.AddMakeChapter("Real Time Clock (RTC)");
                FillReport_RTC(chapterHelp);
            }

            // Ausgabe Wifi
            if (applicationOptions.visibleLan.Wert)
            {
                chapterHelp = parSection.AddMakeChapter("Smartphone Interface");
                FillReport_Smartphone(chapterHelp);
            }

            // Ausgabe LAN
            if (applicationOptions.visibleLanNet.Wert)
            {
                chapterHelp = parSection.AddMakeChapter("LAN interconnection");
                FillReport_LanConnetion(chapterHelp);
            }

            // Ausgabe KNX
            if (applicationOptions.visibleKnx.Wert)
            {
                chapterHelp = parSection.AddMakeChapter("KNX Interface");
                FillReport_Knx(chapterHelp);
            }

            // open configrurations (empty)
            if (bralatixData != null)
            {
                // The configuration chapter is added only when bralatixData exists.
                displayText = Resource.GetString("IDS_Configuration");
                chapterHelp = parSection.AddMakeChapter(displayText);
                bralatixData.FillReport(chapterHelp, null);
                // The light control list is added to the top-level section, not into the
                // configuration chapter.
                FillReport_LightControlList(parSection);
            }
        }

        /// <summary>
        /// Writes one chapter per region, or a single row saying no zone exists when the region
        /// container is empty.
        /// </summary>
        public void FillReport_Dali_TableAllRegions(ReportSection parSection)
        {
            string displayText;
            ReportSectionRow row;

            // Container elements that are not ViewBoxRegion are skipped, so a container holding
            // only other elements produces no output at all.
            if (viewBoxRegionContainer.Count > 0)
            {
                for (int indexViewRegions = 0; indexViewRegions < viewBoxRegionContainer.Count; indexViewRegions++)
                {
                    if (viewBoxRegionContainer.GetElement(indexViewRegions) is ViewBoxRegion region)
                        FillReport_Dali_TableSingleRegion(parSection, region);
                }
            }
            else
            {
                row = new ReportSectionRow();
                displayText = Resource.GetString("IDS_L_NoZoneExisting");
                row.AddText(displayText);
                parSection.AddRow(row);
            }
        }

        /// <summary>
        /// Adds a chapter titled with the zone label and the region's title, then one entry per
        /// action mapping that belongs to the region. A null region writes nothing.
        /// </summary>
        public void FillReport_Dali_TableSingleRegion(ReportSection parSection, ViewBoxRegion viewBoxRegion)
        {
            // Tracks whether any mapping matched, so a region without mappings still gets a "no
            // function" row.
            bool somethingFilled = false;

            if (viewBoxRegion != null)
            {
                string displayText = Resource.GetString("IDS_Zone");
                ReportSection sectionHelp = parSection.AddMakeChapter(displayText + ": " + viewBoxRegion.Titel.Text);

                // Alle ActionMapping
                for (int indexActionMapping = 0; indexActionMapping < actionMappingContainer.Count; indexActionMapping++)
                {
                    // IsActionMappingPartOfViewRegion receives the result of the as cast, which is
                    // null for container elements that are not AppActionMapping.
                    AppActionMapping actionMapping = actionMappingContainer.GetElement(indexActionMapping) as AppActionMapping;

                    if (IsActionMappingPartOfViewRegion(actionMapping, viewBoxRegion))
                    {
                        FillReport_Dali_TableSingleActionMappingInRegion(sectionHelp, actionMapping);
                        somethingFilled = true;
                    }
                }

                // auswertung
                if (!somethingFilled)
                {
                    ReportSectionRow row = new ReportSectionRow();
                    displayText = Resource.GetString("IDS_L_NoFunctionExisting");
                    row.AddText(displayText);
                    sectionHelp.AddRow(row);
                }
            }
        }

        /// <summary>
        /// Writes one chapter for an action mapping. The chapter holds a table of the outputs of
        /// the mapping's first action, followed by the report of every action in the mapping. A
        /// mapping without AppAction elements writes nothing.
        /// </summary>
        public void FillReport_Dali_TableSingleActionMappingInRegion(ReportSection parSection, AppActionMapping actionMapping)
        {
            string outputText;
            string outputText2;
            // Ensures the table and chapter are built only for the first action. Later actions
            // only add their own report into the same chapter.
            bool allreadyWritten = false;
            ReportSection chapterHelp = null;
            ReportSection sectionHelp = null;
            ReportSectionRow row = null;

            if (actionMapping != null)
            {
                for (int indexAction = 0; indexAction < actionMapping.Count; indexAction++)
                {
                    if (actionMapping.GetElement(indexAction) is AppAction action)
                    {
                        // Kopfzeile
                        if (!allreadyWritten)
                        {
                            // The table is filled before its chapter exists and is attached to the
                            // chapter as a subsection afterwards.
                            sectionHelp = new ReportSection(ReportSection.SectionStyle.Table, true);
                            sectionHelp.TableOfContents = true;
                            sectionHelp.TitleWithNumber = false;
                            row = new ReportSectionRow();
                            row.AddText(Resource.GetString("IDS_L_Output"), true);
                            row.AddText(Resource.GetString("IDS_Name"), true);
                            row.AddText(Resource.GetString("IDS_P_Comment"), true);
                            sectionHelp.AddRow(row);
                            allreadyWritten = true;

                            // die Individualen Ausgaben der Outputs
                            for (int indexOutput = 0; indexOutput < action.Count; indexOutput++)
                            {
                                // Only the outputs of the first action appear in the table. The
                                // other actions' outputs show up only through their own
                                // FillReport.
                                if (action.GetElement(indexOutput) is AppOutput output)
                                {
                                    row = new ReportSectionRow();
                                    switch (output.XmlName)
                                    {
                                        case "AppOutput_BLGroup":
                                            outputText = Resource.GetString("IDS_DaliGroup");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_MiredMix":
                                            outputText = Resource.GetString("IDS_L_TunableWhite");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_RgbMix":
                                            outputText = Resource.GetString("IDS_RGB");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_Relay":
                                            outputText = Resource.GetString("IDS_Relay");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_KnxLight":
                                            outputText = Resource.GetString("IDS_T_KnxOutputLight");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_KnxLightMonitor":
                                            outputText = Resource.GetString("IDS_T_KnxOutputLightMonitor");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_KnxBlind":
                                            outputText = Resource.GetString("IDS_T_KnxOutputBlind");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_KnxError":
                                            outputText = Resource.GetString("IDS_T_KnxOutputError");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_UdpSenderButton":
                                            outputText = Resource.GetString("IDS_N_UdpSenderButton");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_UdpSenderSwitch":
                                            outputText = Resource.GetString("IDS_N_UdpSenderSwitch");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_UdpSenderPir":
                                            outputText = Resource.GetString("IDS_N_UdpSenderPir");
                                            row.AddText(outputText);
                                            break;
                                        case "AppOutput_UdpSenderLightLevel":
                                            outputText = Resource.GetString("IDS_N_UdpSenderLightLevel");
                                            row.AddText(outputText);
                                            break;
                                        default:
                                            row.AddText("ToDo");
                                            break;
                                    }

                                    // The name and comment cells come from the output itself for
                                    // every kind.
                                    row.AddText(output.Titel.Text);
                                    row.AddText(output.comment.Text);
                                    sectionHelp.AddRow(row);
                                }
                            }

                            // Überschrift
                            outputText = Resource.GetString("IDS_N_ActionMapping");
                            // The chapter title joins the resource label and
                            // GetConnectedOutputTitle(40) as "label: title".
                            outputText2 = actionMapping.GetConnectedOutputTitle(40);
                            chapterHelp = parSection.AddMakeChapter(outputText + ": " + outputText2);
                            chapterHelp.AddSubSection(sectionHelp);
                            allreadyWritten = true;
                        }

                        // hier drunter mit der Action zu tun
                        action.FillReport(chapterHelp, null);
                    }
                }
            }
        }

        /// <summary>
        /// Writes gear statistics from the unit's control gear container: three summary lines, then
        /// a table with one row per statistic item. It returns without any output when there is no
        /// unit or no container.
        /// </summary>
        public void FillReport_Dali_TableGearOverview(ReportSection parSection)
        {
            string displayText;
            bool tableCreate = false;
            ReportSection sectionHelp = null;
            ReportSectionRow rowHelp = null;

            if (daliUnit == null || daliUnit.controlGearContainer == null)
                return;

            DaliCommunication.DeviceDataStatisticContainer statisticContainer = DeviceDataStatistic_Gear.CalculateStatistic(daliUnit.controlGearContainer, false);

            displayText = Resource.GetString("IDS_L_NumberOfGear");
            // The total quantity and the type count both come from the same statistic container.
            // The type count is the container's item Count.
            parSection.AddMakeText(displayText + ": " + statisticContainer.TotalQuantity().ToString());

            displayText = Resource.GetString("IDS_L_NumberOfGearTypes");
            parSection.AddMakeText(displayText + ": " + statisticContainer.Count.ToString());

            displayText = Resource.GetString("IDS_L_PartSyrovioGear");
            parSection.AddMakeText(displayText + ": " + statisticContainer.CalculateSyrovioPercentage());

            for (int i=0; i< statisticContainer.Count; i++)
            {
                DaliCommunication.DeviceDataStatisticItem statisticItemHelp = statisticContainer.GetItemByIndex(i);

                // The table and its header are built when the first item arrives, so an empty
                // statistic produces the three lines but no table.
                if (!tableCreate)
                {
                    sectionHelp = new ReportSection(ReportSection.SectionStyle.Table, true);

                    displayText = Resource.GetString("IDS_L_BallastStatistic");
                    sectionHelp.Title = displayText;
                    sectionHelp.TitleWithNumber = true;
                    sectionHelp.TableOfContents = true;
                    parSection.AddSubSection(sectionHelp);

                    rowHelp = new ReportSectionRow();
                    rowHelp.AddText(Resource.GetString("IDS_Amount"), true);
                    rowHelp.AddText(Resource.GetString("IDS_GTIN"), true);
                    rowHelp.AddText(Resource.GetString("IDS_ProductName"), true);
                    rowHelp.AddText(Resource.GetString("IDS_FWVersion"), true);
                    rowHelp.AddText(Resource.GetString("IDS_L_Manufacture"), true);
                    rowHelp.AddText(Resource.GetString("IDS_P_DaliData"), true);
                    sectionHelp.AddRow(rowHelp);

                    tableCreate = true;
                }

                rowHelp = new ReportSectionRow();
                // Every cell of the data rows is centred except the empty DALI data cell.
                rowHelp.AddText(statisticItemHelp.Count.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                rowHelp.AddText(statisticItemHelp.Gtin, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                rowHelp.AddText(statisticItemHelp.Title, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                rowHelp.AddText(statisticItemHelp.FirmwareVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                rowHelp.AddText(statisticItemHelp.Manufacture.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                // The DALI data column holds "X" when the flag is set and is left empty otherwise.
                if (statisticItemHelp.DaliData)
                    rowHelp.AddText("X", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                else
                    rowHelp.AddText(string.Empty);
                sectionHelp.AddRow(rowHelp);
            }

        }

        /// <summary>
        /// Lists each output that is a BLGear, extern and not virtual, with one row per gear that
        /// has a real control gear. Each row mixes values from the output and from the control
        /// gear. If no such gear exists, a chapter with the same title and a "None" row is added
        /// instead of the table.
        /// </summary>
        public void FillReport_Dali_TableRealGearDevices(ReportSection parSection)
        {
            string displayText;
            bool tableCreate = false;
            ReportSection sectionHelp = null;
            ReportSectionRow rowHelp = null;

            // Used both as the table title and as the fallback chapter title.
            string displayTextSection = Resource.GetString("IDS_L_BallastProperties");

            if (outputContainer != null)
            {
                for (int i = 0; i < outputContainer.Count; i++)
                {
                    if (outputContainer.GetElement(i) is AppOutput_BLGear outputGear)
                    {
                        if (outputGear.IsExternDevice && !outputGear.IsVirtual)
                        {
                            // tableCreate is set as soon as a matching gear is found, before the
                            // RealControlGear check. A gear without a control gear therefore still
                            // suppresses the "None" fallback while adding no row.
                            if (!tableCreate)
                            {
                                sectionHelp = new ReportSection(ReportSection.SectionStyle.Table, true);
                                sectionHelp.Title = displayTextSection;
                                sectionHelp.TitleWithNumber = true;
                                sectionHelp.TableOfContents = true;
                                parSection.AddSubSection(sectionHelp);

                                // There are twelve header columns, and each row below adds exactly
                                // twelve cells in the same order, so headers and cells must be
                                // changed together.
                                rowHelp = new ReportSectionRow();
                                rowHelp.AddText(Resource.GetString("IDS_Title"), true);
                                rowHelp.AddText(Resource.GetString("IDS_Port"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_ShortAddress"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_UseInRegion"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_Activated"), true);
                                rowHelp.AddText(Resource.GetString("IDS_GTIN"), true);
                                rowHelp.AddText(Resource.GetString("IDS_ProductName"), true);
                                rowHelp.AddText(Resource.GetString("IDS_FWVersion"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_DaliVersion"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_SerialNumber"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_DeviceType"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_Comment"), true);
                                sectionHelp.AddRow(rowHelp);

                                tableCreate = true;
                            }

                            DaliControlGear.ControlGear deviceGear = outputGear.RealControlGear;

                            if (deviceGear != null)
                            {
                                // hier fällt es auch auf, das ich ein AppOutput_BLGearReal belegt habe.
                                // Der Titel stimmt hier nicht mit dem Titel des Devices überein.
                                // Deshalb hier vom Output den Titel nehmen.

                                rowHelp = new ReportSectionRow();
                                // The title, activation and comment are read from the output; the
                                // port, short address, GTIN, product, firmware, version and device
                                // type come from the control gear.
                                HelperTableAddText(rowHelp, outputGear, "titel");
                                HelperTableAddText(rowHelp, deviceGear, "port", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                HelperTableAddText(rowHelp, deviceGear, "shortAddress", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                
                                // Jetzt das mit den Regionen
                                StringContainer regionNames = outputGear.GetConnectedRegions();
                                // Shows the region names, or an empty cell when
                                // GetConnectedRegions returns null.
                                if (regionNames != null)
                                    rowHelp.AddText(regionNames.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                else
                                    rowHelp.AddText(string.Empty, false);

                                HelperTableAddText(rowHelp, outputGear, "activated", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                HelperTableAddText(rowHelp, deviceGear, "gtin", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                HelperTableAddText(rowHelp, deviceGear, "xGtinInfo", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                HelperTableAddText(rowHelp, deviceGear, "firmwareVersion", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                HelperTableAddText(rowHelp, deviceGear, "version", ReportSectionRowEntry.TypeTableEntryAlignment.center);

                                // Serial number cell: it stays empty unless the device title has a
                                // valid serial. A serial flagged by serialNumberInvalid is shown
                                // in parentheses, so 123 becomes "(123)".
                                displayText = string.Empty;
                                DaliCommunication.DeviceTitel deviceTitel = deviceGear.DeviceTitel;
                                if (deviceTitel != null && deviceTitel.xSerialNumber.Valid)
                                {
                                    if (deviceTitel.serialNumberInvalid.Wert)
                                        displayText = "(" + deviceTitel.xSerialNumber.Text + ")";
                                    else
                                        displayText = deviceTitel.xSerialNumber.Text;
                                }
                                rowHelp.AddText(displayText, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

                                HelperTableAddText(rowHelp, deviceGear, "deviceType", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                HelperTableAddText(rowHelp, outputGear, "comment");
                                sectionHelp.AddRow(rowHelp);
                            }
                        }
                    }
                }
            }

            // tableCreate is still false only when no extern, non-virtual gear output was found.
            if (!tableCreate)
            {
                ReportSection chapterHelp = parSection.AddMakeChapter(displayTextSection);
                rowHelp = new ReportSectionRow();
                displayText = Resource.GetString("IDS_None");
                rowHelp.AddText(displayText);
                chapterHelp.AddRow(rowHelp);
            }

        }

        /// <summary>
        /// Returns the title of the first real, extern gear output whose connected device title
        /// matches both port and short address, or "?" when none matches. Example: port 1 with
        /// short address 5 matches only a gear whose ConnectDeviceTitel has port 1 and shortAddress
        /// 5.
        /// </summary>
        string HelperGetGearTitleByPortAndShortAddress(byte parPort, byte parShortAddress)
        {
            for (int i = 0; i < outputContainer.Count; i++)
            {
                if (outputContainer.GetElement(i) is AppOutput_BLGear outputGear)
                {
                    // Virtual gear and non-extern gear are never matched.
                    if (outputGear.IsExternDevice && !outputGear.IsVirtual)
                    {
                        DaliCommunication.DeviceTitel connectDevice = outputGear.ConnectDeviceTitel;

                        if (connectDevice != null)
                        {
                            // Both values must match; a gear with the right port but a different
                            // short address is passed over.
                            if (connectDevice.port.Wert == parPort && connectDevice.shortAddress.Wert == parShortAddress)
                            {
                                return outputGear.Titel.Text;
                            }
                        }
                    }
                }
            }

            return "?";
        }

        /// <summary>
        /// Lists the extern gear outputs that are virtual, one row each, in a five-column table
        /// built on the first match. Unlike the real gear table, no fallback row is written when
        /// none exist.
        /// </summary>
        public void FillReport_Dali_TableVirtualGearDevices(ReportSection parSection)
        {
            bool tableCreate = false;
            ReportSection tableHelpSection = null;
            ReportSectionRow rowHelp = null;

            if (outputContainer != null)
            {
                for (int i=0; i < outputContainer.Count; i++)
                {
                    if (outputContainer.GetElement(i) is AppOutput_BLGear outputGear)
                    {
                        // This is the counterpart of the real gear filter: extern and virtual
                        // instead of extern and not virtual.
                        if (outputGear.IsExternDevice && outputGear.IsVirtual)
                        {
                            if (!tableCreate)
                            {
                                tableHelpSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                                tableHelpSection.Title = Resource.GetString("IDS_L_VirtualGear");
                                tableHelpSection.TitleWithNumber = true;
                                tableHelpSection.TableOfContents = true;
                                parSection.AddSubSection(tableHelpSection);

                                rowHelp = new ReportSectionRow();
                                rowHelp.AddText(Resource.GetString("IDS_Title"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_UseInRegion"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_Activated"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_DeviceType"), true);
                                rowHelp.AddText(Resource.GetString("IDS_P_Comment"), true);
                                tableHelpSection.AddRow(rowHelp);

                                tableCreate = true;
                            }

                            DaliControlGear.ControlGear deviceGear = outputGear.RealControlGear;

                            rowHelp = new ReportSectionRow();
                            HelperTableAddText(rowHelp, outputGear, "titel");
                            
                            // The regions cell takes the string from
                            // GetConnectedRegionsString(false) directly, with default alignment.
                            rowHelp.AddText(outputGear.GetConnectedRegionsString(false), false);

                            HelperTableAddText(rowHelp, outputGear, "activated", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                            HelperTableAddText(rowHelp, outputGear, "supportDeviceType", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                            HelperTableAddText(rowHelp, outputGear, "comment");
                            tableHelpSection.AddRow(rowHelp);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
