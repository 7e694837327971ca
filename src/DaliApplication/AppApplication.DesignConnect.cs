/*
 * Edits and queries the design graph of inputs, actions and outputs. In this graph Add puts a
 * child under a parent, read back through Count/GetElement, and the code reads the parent back
 * from the child's user list through UserCount/UserGetElement. The connection methods intersect
 * the XmlNameFilter of an input with that of an output to find the action types allowed between
 * them, create those actions, chain them from input to output, and wrap an AppOutput_BLGear target
 * in an AppOutput_BLGroup. When several connection data items fit, the input, output and case are
 * parked in the temp fields until the menu calls DlgSelectConnectionDataItem. The search methods
 * walk users and children recursively, ordered by TypeClassFamily, and the destroy methods unlink
 * a chain before destroying its parts and pruning leftovers.
 */
using System.Drawing;

using System.Windows.Forms;

using Common;

using DaliCommunication;

using ViewBoxes;

namespace DaliApplication
{
    public partial class AppApplication : ElementDataItems
    {
        #region Action

        /// <summary>
        /// Gives inputDestination the same actions as inputSource. With flagMove set it moves them
        /// instead of copying. Only actions that were really added are recorded in copyElements, so
        /// DesignCleanUpInput can later remove exactly those again.
        /// </summary>
        public void DesignCopyInputConnection(AppInput inputSource, AppInput inputDestination, bool flagMove, ElementContainer copyElements)
        {
            // Inputs of different XmlName never exchange actions, and a missing input makes the
            // call a no-op.
            if (inputSource == null
                || inputDestination == null
                || inputSource.XmlName != inputDestination.XmlName)
                return;

            // Walks backwards because a move deletes the current action from inputSource. A
            // forward index would then skip the element that slides into the freed slot.
            for (int i = inputSource.Count - 1; i >= 0; i--)
            {
                if (inputSource.GetElement(i) is AppAction action)
                {
                    // An action already on the destination is not added twice and is not recorded
                    // in copyElements.
                    if (!inputDestination.Contains(action))
                    {
                        inputDestination.Add(action);
                        if (copyElements != null)
                            copyElements.Add(action);
                    }
                    // The source loses the action even when the destination already had it. In
                    // that case a move only removes the duplicate link from the source.
                    if (flagMove)
                        inputSource.Delete(action);
                }
            }
        }

        /// <summary>
        /// Undoes a DesignCopyInputConnection by deleting from parInput every child listed in
        /// copyElements. Neither argument is checked for null. The loop runs backwards because
        /// children are deleted while it walks.
        /// </summary>
        public void DesignCleanUpInput(AppInput parInput, ElementContainer copyElements)
        {
            for (int i = parInput.Count - 1; i >= 0; --i)
            {
                Element child = parInput.GetElement(i);
                if (copyElements.Contains(child))
                    parInput.Delete(child);
            }
        }

        /// <summary>
        /// Links an existing action under an input. This only happens when the input is an external
        /// device and its ConnectXmlNameFilter accepts the action's XmlName. The result is true
        /// only when the link was made.
        /// </summary>
        public bool DesignActionAddInput(ViewBoxRegion parViewBoxRegionRegion, AppAction parAction, AppInput parInput)
        {
            if (parAction == null || parInput == null || !parInput.IsExternDevice)
                return false;

            if (parInput.ConnectXmlNameFilter.Filter(parAction.XmlName))
            {
                // An action marked OnlySingleInput that already has an activated input is refused,
                // so it never gets a second input this way.
                if (parAction.OnlySingleInput && parAction.InputActivated)
                    return false;
  
                // The order matters: link first, then refresh the input's text, register the input
                // with the region, and finally notify the action. Receivers of the update then
                // already see the new link.
                parInput.Add(parAction);
                parInput.SendChangeMessage("toString");
                RegionCheckAddDevice(parViewBoxRegionRegion, parInput, -1, -1);

                ChangeMessage message = new ChangeMessage(parAction, TypeMessage.Update);
                parAction.SendMessage(message);
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Ersetzen einer Aktion  (z.B. Fade) gegen eine andere Action z.B. (Fader)
        /// mit gem‰ﬂ Parameter parFlagSelection wird die neue Aktion wieder zum 
        /// Selektierten gemacht.
        /// </summary>
        public void ReplaceAction(AppAction parActionOld, string parXmlNameActionNew, bool parFlagSelection)
        {
            // Swaps parActionOld for a new action of XmlName parXmlNameActionNew and moves the old
            // action's links onto it. If no new action can be obtained, nothing changes and the
            // old action stays in place.
            if (parActionOld == null)
                return;

            AppAction actionNew = actionContainer.GetContainerElement(parXmlNameActionNew, true, true) as AppAction;

            if (actionNew == null)
                return;

            // All rewiring and the Destroy happen between CheckChangeCombinationSuspend and
            // CheckChangeCombination. Any new early exit placed between them would leave the
            // suspend call without its partner.
            CheckChangeCombinationSuspend();
            // Every input that held the old action now also holds the new one.
            for (int i = 0; i < parActionOld.UserCount; ++i)
                if (parActionOld.UserGetElement(i) is AppInput input)
                    input.Add(actionNew);

            // Only AppOutput children move to the new action. Other children of the old action are
            // not carried over.
            for (int i = 0; i < parActionOld.Count; ++i)
                if (parActionOld.GetElement(i) is AppOutput output)
                    actionNew.Add(output);

            // Actions upstream of the old one now lead into the new one. A case container is an
            // AppAction user too, so a case that held the old action gets the new one.
            for (int i = 0; i < parActionOld.UserCount; ++i)
                if (parActionOld.UserGetElement(i) is AppAction user)
                    user.Add(actionNew);
            
            // Destroy runs only after all three loops have read the old action's users and
            // children. Destroying earlier would lose the links that are being copied.
            parActionOld.Destroy();

            CheckChangeCombination();
            if (!parFlagSelection) return;
            
            // Only sent when parFlagSelection is true; the message names the new action for
            // selection.
            BroadcastMessageCenter.Send(this, "selectAppAction", this, actionNew, null, null);
        }
        #endregion
        
        #region Connect

        /// <summary>
        /// Order-independent check on two device titles. One title must be an InputChannel and the
        /// other a ControlGear. Two titles of the same class leave one side null and give false.
        /// </summary>
        public bool DesignCanBeConnected(DeviceTitel deviceTitel_1, DeviceTitel deviceTitel_2)
        {
            DeviceTitel deviceTitelInput = null;
            DeviceTitel deviceTitelGear = null;

            if (deviceTitel_1 != null && deviceTitel_2 != null)
            {
                if (deviceTitel_1.deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                    deviceTitelInput = deviceTitel_1;
                else if (deviceTitel_2.deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                    deviceTitelInput = deviceTitel_2;

                if (deviceTitel_1.deviceTitelClass == TypeDeviceTitelClass.ControlGear)
                    deviceTitelGear = deviceTitel_1;
                else if (deviceTitel_2.deviceTitelClass == TypeDeviceTitelClass.ControlGear)
                    deviceTitelGear = deviceTitel_2;

                if (deviceTitelInput != null && deviceTitelGear != null)
                {
                    // The title's AppInput and AppOutput children are looked up by XmlName. A
                    // title without them gives false.
                    AppInput input = deviceTitelInput.GetElementByXmlName("AppInput") as AppInput;
                    AppOutput output = deviceTitelGear.GetElementByXmlName("AppOutput") as AppOutput;

                    if (input != null && output != null)
                    {
                        XmlNameFilter xmlNameFilterInput = input.ConnectXmlNameFilter;
                        XmlNameFilter xmlNameFilterOutput = output.ConnectXmlNameFilter;
                        // The result is the input filter's judgement of the output filter. Any
                        // missing filter or element falls through to false.
                        if (xmlNameFilterInput != null && xmlNameFilterOutput != null)
                            return xmlNameFilterInput.Filter(xmlNameFilterOutput);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Pr¸fen der Zulassigkeit der Elementkombination
        /// </summary>
        /// <param name="parActionCase">actionCase</param>
		public bool DesignCanBeConnected(AppInput appInput, AppOutput appOutput, AppAction_Case parActionCase)
        {
            // Dry run of an input-to-output connection with zone and combination checks. Both
            // elements must belong to this application. Returns true only when the allowed action
            // types are not empty and no existing user of the output, or of a partner group,
            // breaks a rule. Nothing is linked here, but the rejection reasons are logged.
            if(appInput != null && appOutput != null)
            {
                if(appInput.Application != this)
                    return false;
                if(appOutput.Application != this)
                    return false;
                    
                XmlNameFilter xmlNameFilterInput = appInput.ConnectXmlNameFilter;
                XmlNameFilter xmlNameFilterOutput = null;

                // A gear is checked against the class-level filter of AppOutput_BLGroup, because
                // connecting a gear wraps it in a group. InitClass fills that static filter on
                // first use.
                if(appOutput is AppOutput_BLGear)
                {
                    if(AppOutput_BLGroup.connectXmlNameFilter == null)
                        AppOutput_BLGroup.InitClass();
                
                    xmlNameFilterOutput = AppOutput_BLGroup.connectXmlNameFilter;
                }
                else
                {
                    xmlNameFilterOutput = appOutput.ConnectXmlNameFilter;
                }
                if(xmlNameFilterInput != null && xmlNameFilterOutput != null)
                {
                    // FilterResult yields the action names accepted by both sides. A null or empty
                    // result ends at the final return false.
                    XmlNameFilter combinationXmlNameFilter = xmlNameFilterInput.FilterResult(xmlNameFilterOutput);

                    if(combinationXmlNameFilter != null && combinationXmlNameFilter.Count > 0)
                    {
                        // The combined filter is handed to the output's CleanUpXmlNameFilter
                        // before the checks below use it.
                        appOutput?.CleanUpXmlNameFilter(combinationXmlNameFilter);

                        // Zone rule for each action already using this output. With no case given,
                        // an output already used inside a case is refused. With a case given, the
                        // existing action's case region must equal that case's region. For
                        // example, parActionCase null and action.PropActionCase set gives the
                        // UsedInZoneSeparator message and false.
                        for(int i = 0; i < appOutput.UserCount; ++i)
                        {
                            if(appOutput.UserGetElement(i) is AppAction action)
                            {
                                if(parActionCase == null)
                                {
                                    if(action.PropActionCase != null)
                                    {
                                        ProtocolCenter.AddIfNotEqualToLast(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_UsedInZoneSeparator"));
                                        return false;
                                    }
                                }
                                else
                                {
                                    if(parActionCase.PropViewBoxRegion != action.PropActionCase_ViewBoxRegion)
                                    {
                                        ProtocolCenter.AddIfNotEqualToLast(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_UsedOutsideZoneSeparator"));
                                        return false;
                                    }
                                }
                                // Only actions in the same case, or all actions when no case is
                                // given, face the combination rules. If the input already holds
                                // such an action, CheckForExeptionConnection must approve its
                                // XmlName. CheckForIlligalConnection refuses on its own.
                                if(parActionCase == null || parActionCase == action.PropActionCase)
                                {
                                    if(appInput.Contains(action))
                                    {
                                        if(!AppConnectionData.CheckForExeptionConnection(combinationXmlNameFilter, action.XmlName))
                                            return false;
                                    }
                                    if(AppConnectionData.CheckForIlligalConnection(combinationXmlNameFilter, action.XmlName))
                                        return false;
                                }
                            }
                        }

                        // A gear may sit in several groups. For a group target, the other groups
                        // sharing any of its gears are collected first. For example, when group G1
                        // holds gear X and X is also in G2, then G2's actions are checked too.
                        if(appOutput is AppOutput_BLGroup)
                        {
                            ElementContainer gearPartnerContainer = new ElementContainer();
                            for(int i = 0; i < appOutput.Count; ++i)
                            {
                                if(appOutput.GetElement(i) is AppOutput_BLGear blGear)
                                {
                                    for(int j = 0; j < blGear.UserCount; ++j)
                                    {
                                        if(blGear.UserGetElement(j) is AppOutput_BLGroup gearPartnerGroup)
                                        {
                                            if(gearPartnerGroup != appOutput)
                                                gearPartnerContainer.Add(gearPartnerGroup);
                                        }
                                    }
                                }
                            }
                            for(int i = 0; i < gearPartnerContainer.Count; ++i)
                            {
                                AppOutput_BLGroup gearPartnerGroup = gearPartnerContainer[i] as AppOutput_BLGroup;

                                for(int j = 0; j < gearPartnerGroup.UserCount; ++j)
                                {
                                    // Same zone rule as above for the partner groups' actions.
                                    // Here an action the input already holds is refused outright,
                                    // with no exception check.
                                    if(gearPartnerGroup.UserGetElement(j) is AppAction action)
                                    {
                                        if(parActionCase == null)
                                        {
                                            if(action.PropActionCase != null)
                                            {
                                                ProtocolCenter.AddIfNotEqualToLast(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_UsedInZoneSeparator"));
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            if(parActionCase.PropViewBoxRegion != action.PropActionCase_ViewBoxRegion)
                                            {
                                                ProtocolCenter.AddIfNotEqualToLast(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_UsedOutsideZoneSeparator"));
                                                return false;
                                            }
                                        }
                                        if(parActionCase == null || parActionCase == action.PropActionCase)
                                        {
                                            if(appInput.Contains(action))
                                                return false;
                                            else
                                            {
                                                if(AppConnectionData.CheckForIlligalConnection(combinationXmlNameFilter, action.XmlName))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Reached only when the combined filter is not empty and every user check
                        // passed.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Action-to-output variant. It only asks whether the output's filter, or the group filter
        /// for a gear, accepts the action's XmlName. Unlike the input overload it does not check
        /// that the elements belong to this application.
        /// </summary>
        public bool DesignCanBeConnected(AppAction appAction, AppOutput appOutput)
        {
            if(appAction != null && appOutput != null)
            {
                XmlNameFilter xmlNameFilterOutput = null;

                if(appOutput is AppOutput_BLGear)
                {
                    if(AppOutput_BLGroup.connectXmlNameFilter == null)
                        AppOutput_BLGroup.InitClass();
                
                    xmlNameFilterOutput = AppOutput_BLGroup.connectXmlNameFilter;
                }
                else
                {
                    xmlNameFilterOutput = appOutput.ConnectXmlNameFilter;
                }
                if(xmlNameFilterOutput.Filter(appAction.XmlName))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Interactive connect. It returns 0 when nothing was done, 1 when exactly one connection
        /// data item applied and the chain was built at once, and 2 when a selection menu was
        /// opened and the connection waits for DlgSelectConnectionDataItem.
        /// </summary>
        public byte DesignConnectInputToOutput(AppInput appInput, AppOutput appOutput, AppAction_Case actionCase, Point mousePoint)
        {
            if(appInput == null || appOutput == null)
                return 0;
            if(appInput.Application != this)
                return 0;
            if(appOutput.Application != this)
                return 0;

            AppConnectionDataItem connectionDataItem = null;

            XmlNameFilter xmlNameFilterInput = appInput.ConnectXmlNameFilter;
            XmlNameFilter xmlNameFilterOutput = appOutput.ConnectXmlNameFilter;
            if(xmlNameFilterInput != null && xmlNameFilterOutput != null)
            {
                // Whether the user has ExpertII access is passed to both the count and the item
                // lookup. The same pair of filters can therefore give different counts for
                // different access rights.
                bool flagExpert = GlobalAccessValue.CheckAccess(AccessRight.ExpertII);
                int count = connectionData.GetConnectionCount(xmlNameFilterInput, xmlNameFilterOutput, true, flagExpert);
                switch(count)
                {
                case 0:
                    return 0;

                case 1:
                    connectionDataItem = connectionData.GetConnectionDataItem(xmlNameFilterInput, xmlNameFilterOutput, 0, true, flagExpert);
                    if(DesignConnectInputToOutput(appInput, appOutput, actionCase, connectionDataItem))
                        return 1;

                    return 0;

                default:
                    // Dialog f¸r Connection

                    tempAppInput = appInput;
                    tempAppOutput = appOutput;
                    tempActionCase = actionCase;

                    // The temp fields keep the pair for the menu callback. Nothing here clears
                    // them, so the callback always uses the last pair stored. A return of 2 means
                    // the menu was shown, not that a connection exists.
                    if(connectionData.ShowConnectionMenue(xmlNameFilterInput, xmlNameFilterOutput, mousePoint, DlgSelectConnectionDataItem))
                        return 2;

                    return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Menu callback: finishes the parked connection with the chosen item. A null item or a
        /// missing parked pair does nothing, and the bool result of the connect is not used.
        /// </summary>
        public void DlgSelectConnectionDataItem(AppConnectionDataItem connectionDataItem)
        {
            if(connectionDataItem != null)
            {
                if(tempAppInput != null && tempAppOutput != null)
                {
                    DesignConnectInputToOutput(tempAppInput, tempAppOutput, tempActionCase, connectionDataItem);
                }
            }
        }
        
        /// <summary>
        /// Builds the whole chain described by one connection data item. For in name A, one between
        /// name B and out name C, the array is [A, B, C] and the links become input→A→B→C→output.
        /// When in and out names are equal, the last slot is the last action already made, so no
        /// extra out action is created.
        /// </summary>
        public bool DesignConnectInputToOutput(AppInput appInput, AppOutput appOutput, AppAction_Case actionCase, AppConnectionDataItem connectionDataItem)
        {
            if(appInput == null || appOutput == null || connectionDataItem == null)
                return false;

            int countAction = connectionDataItem.GetActionCount();
            if(countAction == 0)
                return false;

            // The indexing assumes GetActionCount equals one plus the between count, plus one more
            // when the in and out names differ.
            AppAction[] action = new AppAction[countAction];
            action[0] = MakeNewAction(connectionDataItem.xmlNameActionIn, string.Empty);

            int countBetween = connectionDataItem.GetActionBetweenCount();
            for(int i = 0; i < countBetween; ++i)
                action[i + 1] = MakeNewAction(connectionDataItem.GetActionBetween(i), string.Empty);

            if(connectionDataItem.xmlNameActionIn != connectionDataItem.xmlNameActionOut)
                action[countAction - 1] = MakeNewAction(connectionDataItem.xmlNameActionOut, string.Empty);

            // Every new action of the chain is registered in the case, not just the first one.
            if(actionCase != null)
            {
                for(int i = 0; i < countAction; ++i)
                {
                    actionCase.Add(action[i]);
                }
            }

            // Only the first action hangs under the input; each later action hangs under its
            // predecessor.
            appInput.Add(action[0]);
            for(int i = 1; i < countAction; ++i)
            {
                action[i - 1].Add(action[i]);
            }

            // A gear is never linked directly. A fresh group is made, the gear goes into it, and
            // the group becomes the last action's child.
            if(appOutput is AppOutput_BLGear blGear)
            {
                if(MakeNewOutput("AppOutput_BLGroup", null, null) is AppOutput_BLGroup gearGroup)
                {
                    gearGroup.Add(blGear);
                    action[countAction - 1].Add(gearGroup);
                }
            }
            else
            {
                action[countAction - 1].Add(appOutput);
            }
            return true;
        }

        /// <summary>
        /// Convenience overload that discards which actions were created.
        /// </summary>
        public bool DesignConnectInputToOutput(AppInput appInput, AppOutput appOutput, AppAction_Case actionCase)
        {
            AppAction appActionInput = null;
            AppAction appActionOutput = null;

            return DesignConnectInputToOutput(appInput, appOutput, actionCase, ref appActionInput, ref appActionOutput);
        }

        /// <summary>
        /// Makes a one-action link from the input to the output. Gear and group targets go to
        /// DesignConnectInputToGear and then get the default configuration of the input-side
        /// action, because that method does not apply it. Other outputs get a new action of the
        /// first allowed type. On success, appActionInput and appActionOutput report the created
        /// action.
        /// </summary>
        public bool DesignConnectInputToOutput(AppInput appInput, AppOutput appOutput, AppAction_Case actionCase,
            ref AppAction appActionInput, ref AppAction appActionOutput)
        {
            if (appInput == null || appOutput == null) return false;

            if (appOutput.XmlName == "AppOutput_BLGear"
                || appOutput.XmlName == "AppOutput_BLGroup")
            {
                if (DesignConnectInputToGear(appInput, appOutput, actionCase,
                    ref appActionInput, ref appActionOutput) == null) return false;

                // DesignConnectInputToGear fills appActionInput only when it was null on entry. A
                // caller passing a preset value gets that value configured here.
                if (appActionInput == null) return false;

                appActionInput.MakeDefaultConfiguration();
                appInput.SendChangeMessage("toString");
                appOutput.SendChangeMessage("toString");
                return true;
            }

            if (appInput.Application != this) return false;
            if (appOutput.Application != this) return false;

            XmlNameFilter xmlNameFilterInput = appInput.ConnectXmlNameFilter;
            XmlNameFilter xmlNameFilterOutput = appOutput.ConnectXmlNameFilter;
            if (xmlNameFilterInput == null || xmlNameFilterOutput == null) return false;

            // check auf action in beiden wegen
            XmlNameFilter combinationXmlNameFilter = xmlNameFilterInput.FilterResult(xmlNameFilterOutput);
            // Cleanup runs before the emptiness check, so an output that empties the combined
            // filter makes the connection fail.
            if (combinationXmlNameFilter != null) appOutput?.CleanUpXmlNameFilter(combinationXmlNameFilter);
            if (combinationXmlNameFilter == null || combinationXmlNameFilter.Count <= 0) return false;

            // The first entry of the combined filter decides the action type; the order of
            // FilterResult therefore matters.
            string xmlNameNewAction = combinationXmlNameFilter[0];

            AppAction action = null;
            if (action == null)
            {
                // Any action of the same XmlName already on the input is passed to MakeNewAction
                // as third argument.
                action = MakeNewAction(xmlNameNewAction, string.Empty, appInput.GetElementByXmlName(xmlNameNewAction) as AppAction);
                if (action == null) return false;

                appInput.Add(action);
                appActionInput = action;

                if (actionCase != null) actionCase.Add(action);
                appActionInput.MakeDefaultConfiguration();
            }
            // The output is added only if the action does not already hold it. appActionOutput is
            // set only in that case.
            if (!action.Contains(appOutput))
            {
                action.Add(appOutput);
                appActionOutput = action;
            }
            appInput.SendChangeMessage("toString");
            appOutput.SendChangeMessage("toString");
            return true;
        }

        /// <summary>
        /// Gear connect plus default configuration of the created action. It returns the group the
        /// gear ended up in, or null.
        /// </summary>
        public AppOutput_BLGroup DesignConnectInputToGear(AppInput appInput, AppOutput appOutput, 
            AppAction_Case actionCase)
        {
            AppAction appActionInput = null;
            AppAction appActionOutput = null;
            AppOutput_BLGroup appOutput_BLGroup = DesignConnectInputToGear(appInput, appOutput, actionCase,
                ref appActionInput, ref appActionOutput);
            appActionInput?.MakeDefaultConfiguration();

            return appOutput_BLGroup;
        }

        /// <summary>
        /// Links an input to a gear or group through a new action of the first allowed type, and
        /// returns the group used. The ref results are only filled when they are null on entry.
        /// CheckRepairForValidFunction runs on appActionInput, which may be a caller-supplied
        /// action rather than the new one. The default configuration is left to the callers.
        /// </summary>
        public AppOutput_BLGroup DesignConnectInputToGear(AppInput appInput, AppOutput appOutput, AppAction_Case actionCase,
            ref AppAction appActionInput, ref AppAction appActionOutput)
        {
            if (appInput == null || appOutput == null) return null;
            if (appInput.Application != this) return null;
            if (appOutput.Application != this) return null;

            XmlNameFilter xmlNameFilterInput = appInput.ConnectXmlNameFilter;
            XmlNameFilter xmlNameFilterOutput = null;

            if (appOutput is AppOutput_BLGear)
            {
                if (AppOutput_BLGroup.connectXmlNameFilter == null)
                    AppOutput_BLGroup.InitClass();

                xmlNameFilterOutput = AppOutput_BLGroup.connectXmlNameFilter;
            }
            else
            {
                xmlNameFilterOutput = appOutput.ConnectXmlNameFilter;
            }
            // The output filter was chosen just above: the static group filter for a gear, the
            // output's own filter otherwise. A missing filter on either side returns null before
            // anything is created.
            if (xmlNameFilterInput == null || xmlNameFilterOutput == null) return null;

            // check auf action in beiden wegen
            XmlNameFilter combinationXmlNameFilter = xmlNameFilterInput.FilterResult(xmlNameFilterOutput);
            if (combinationXmlNameFilter != null) appOutput?.CleanUpXmlNameFilter(combinationXmlNameFilter);
            if (combinationXmlNameFilter == null || combinationXmlNameFilter.Count <= 0) return null;
            
            string xmlNameNewAction = combinationXmlNameFilter[0];

            AppAction action = null;
            if (action == null)
            {
                action = MakeNewAction(xmlNameNewAction, string.Empty, appInput.GetElementByXmlName(xmlNameNewAction) as AppAction);
                if (action == null) return null;

                appInput.Add(action);
                if (appActionInput == null) appActionInput = action;
                if (actionCase != null) actionCase.Add(action);
            }
            if (appActionOutput == null) appActionOutput = action;

            // A group target is attached directly and returned as the group.
            if (appOutput.XmlName == "AppOutput_BLGroup")
            {
                action.Add(appOutput);
                appActionInput.CheckRepairForValidFunction();
                return appOutput as AppOutput_BLGroup;
            }

            // A gear joins a group already under the new action if there is one. Otherwise a new
            // group is made to hold it.
            AppOutput_BLGroup outputGroup = action.GetElementByXmlName("AppOutput_BLGroup") as
                AppOutput_BLGroup;
            if (outputGroup != null)
            {
                outputGroup.Add(appOutput);
                appActionInput.CheckRepairForValidFunction();
                return outputGroup;
            }

            outputGroup = MakeNewOutput("AppOutput_BLGroup", null, null) as AppOutput_BLGroup;
            if (outputGroup != null)
            {
                outputGroup.Add(appOutput);
                action.Add(outputGroup);
                appActionInput.CheckRepairForValidFunction();
                return outputGroup;
            }

            return null;
        }

        /// <summary>
        /// Verschalten einer Aktion mit einem Ausgang nach folgenden Kriterien:
        /// -	appAction mit appOutput √ºber ver-wendeten XmlNameFilter AbschnittAppAction
        /// -	ExpertDlg wird ausgeblendet
        /// -	es wird nach der Zuordnung lastMakeAction mit XmlNameFilter der Abschnittaktion verwendet, wenn diese Aktion aus der Aufzeichnung erstellt worden ist
        /// </summary>
        public bool DesignConnectActionToOutputByAction(
            AppAction appAction, AppOutput appOutput, ref AppAction parLastMakeAction, AppAction_Case actionCase)
        {
            // Connects an output behind an existing action. Exactly one connection data item must
            // lead from the action's XmlName to the output's filter. parLastMakeAction is reused
            // when its XmlName matches the item's out name, so successive calls for several
            // outputs share one action. The action finally used is written back to
            // parLastMakeAction.
            if (appAction == null || appOutput == null) return false;

            if(appAction.Application != this) return false;
            if(appOutput.Application != this) return false;

            XmlNameFilter xmlNameFilterOutput = appOutput.ConnectXmlNameFilter;
            if (xmlNameFilterOutput == null) return false;    
        
            // Verbindung zwischen Aktion letzte Me√üprogrammaktion und appOutput muss 

            int connectionDataItemCount = connectionData.GetConnectionCount(appAction.XmlName, xmlNameFilterOutput);
            // Zero or several possible items both count as failure. There is no menu in this path.
            if(connectionDataItemCount != 1) return false;                                     
                                                                                              
            AppConnectionDataItem connectionDataItem = connectionData.GetConnectionDataItem(appAction.XmlName, xmlNameFilterOutput,0);
            if(connectionDataItem == null)        return false;

            // Aktion an appAction anheften
            AppAction action = null;
            if (parLastMakeAction != null &&
                parLastMakeAction.XmlName == connectionDataItem.xmlNameActionOut)
            {
                action = parLastMakeAction;
            }
            else
            {
                action = MakeNewAction(connectionDataItem.xmlNameActionOut);
            }
            if (action == null) return false;

            // The ref is updated before the links are made, so the next call can reuse this
            // action.
            parLastMakeAction = action;
            appAction.Add(action);
            action.TimeActionAutoset();
            
            // With a case, both the new action and appAction end up in it. appAction is added only
            // if the case lacks it.
            if(actionCase != null)
            {
                actionCase.Add(action);
                if (!actionCase.Contains(appAction))
                    actionCase.Add(appAction);
            }

            // For a gear, the group returned by GetSingleGroupOfGear is reused. Only when that
            // gives null is a new group made around the gear.
            if (appOutput is AppOutput_BLGear)
            {
                AppOutput_BLGroup outputGroup = GetSingleGroupOfGear(appOutput);

                if (outputGroup == null)
                {
                    outputGroup = MakeNewOutput("AppOutput_BLGroup", null, null) as AppOutput_BLGroup;
                    if (outputGroup != null) outputGroup.Add(appOutput);
                }
                action.Add(outputGroup);
            }
            else
                action.Add(appOutput);

            return true;
        }

        /// <summary>
        /// Verschalten eines Eingangs mit einer bestehenden Aktion nach folgenden Kriterien:
        /// -	appInput mit appAction √ºber ver-wendeten XmlNameFilter AbschnittAppAction
        /// -	ExpertDlg wird ausgeblendet
        /// -	precheck wird nicht angewandt
        /// </summary>
        public bool DesignConnectInputToActionByAction(AppInput appInput, AppAction appAction, AppAction_Case actionCase)
        {
            // Inserts a new action between an input and an existing action. Exactly one connection
            // data item must lead from the input's filter to that action's XmlName. The result is
            // input→new action→appAction, followed by an update message from the application to
            // appAction. actionCase is not used in this method.
            if(appInput == null || appAction == null) return false;

            if(appInput.Application != this) return false;
            if(appAction.Application != this) return false;

            XmlNameFilter xmlNameFilterInput = appInput.ConnectXmlNameFilter;
            if(xmlNameFilterInput == null) return false;    

        
            // Verbindung zwischen appInput und Aktion letzte Me√üprogrammaktion muss 

            int conneckionDataItemCount = connectionData.GetConnectionCount(xmlNameFilterInput, appAction.XmlName);
            if(conneckionDataItemCount != 1) return false; 

            AppConnectionDataItem conneckionDataItem = connectionData.GetConnectionDataItem(xmlNameFilterInput, appAction.XmlName,0);
            if(conneckionDataItem == null)                                 return false;

            // Aktion an appInput und appAction
            AppAction action = MakeNewAction(conneckionDataItem.xmlNameActionIn);
            if(action == null) return false;

            appInput.Add(action);
            action.Add(appAction);

            appAction.SendMessage(new ChangeMessage(this, TypeMessage.Update));

            return true;
        }

        #endregion

        #region Search
        /// <summary>
        /// Default search overload that does not allow exception connections.
        /// </summary>
        public static bool DesignIsConnectedToElement(Element element, Element selectElement, 
           bool checkActionCase, AppAction_Case actionCase)
        {
            return DesignIsConnectedToElement(element, selectElement, checkActionCase, actionCase, false);
        }

        /// <summary>
        /// Pr¸ft, ob ein Element verkn¸pft ist.
        /// </summary>
        public static bool DesignIsConnectedToElement(Element element, Element selectElement, 
            bool checkActionCase, AppAction_Case actionCase, bool parAllowExeption)
        {
            // Searches the graph for a link between element and selectElement. Elements whose
            // family is None never match, and equal references match at once.
            TypeClassFamily familyElement     = UtilGetTypeClassFamily(element);
            TypeClassFamily familySelectElement = UtilGetTypeClassFamily(selectElement); 

            if(familyElement     == TypeClassFamily.None) return false;
            if(familySelectElement == TypeClassFamily.None) return false;

            // Vergleich der Referenzen
            if(element == selectElement) return true;
        
            // Verkn¸pfungsprobe -> UserCount
            if(familyElement <= familySelectElement)
            {
                // Upward search through users of selectElement, done when element's family is not
                // above selectElement's. With parAllowExeption set, a direct user match is ignored
                // when CheckForExeptionConnection approves selectElement's XmlName.
                for(int i = 0; i < selectElement.UserCount; ++i)
                {
                    Element childElement = selectElement.UserGetElement(i);

                    // Vergleich der Referenzen
                    if(childElement == element)
                        if (!parAllowExeption || !AppConnectionData.CheckForExeptionConnection(null, selectElement.XmlName))
                            return true;
 
                    TypeClassFamily family = UtilGetTypeClassFamily(childElement);
                    if(family == TypeClassFamily.Action)
                    {
                        if(childElement is AppAction action)
                        {
                            // With checkActionCase set, actions that fail CheckForActionCase are
                            // skipped. They are neither recursed into nor matched by family.
                            if(checkActionCase && !action.CheckForActionCase(actionCase))
                                continue;
                        }
                    }
                    // The search recurses only into users of a family above element's. The strict
                    // comparison bounds how far up the search climbs.
                    if(family > familyElement)
                    {
                        if(DesignIsConnectedToElement(element, childElement, checkActionCase, actionCase, parAllowExeption))
                            return true;
                    }
                }
            }
        
            // Verkn¸pfungsprobe -> Count
            if(familyElement >= familySelectElement)
            {
                // Downward search through children, done when element's family is not below
                // selectElement's. Equal families are searched in both directions.
                for(int i = 0; i < selectElement.Count; ++i)
                {
                    Element childElement = selectElement.GetElement(i);

                    if(childElement == element) return true;

                    TypeClassFamily family = UtilGetTypeClassFamily(childElement);
                    if(family == TypeClassFamily.Action)
                    {
                        if(childElement is AppAction action)
                        {
                            if(checkActionCase && !action.CheckForActionCase(actionCase))
                                continue;

                            // When element is an input, a child action that the input also holds
                            // counts as a connection through a shared action.
                            if(familyElement == TypeClassFamily.Input)
                            {
                                if(element.Contains(action))
	                                return true;
                            }
                          }
                    }

                    if(family != TypeClassFamily.None && family <= familyElement)
                    {
                        // The downward recursion calls the four-argument overload, so
                        // parAllowExeption falls back to false below the first level.
                        if(DesignIsConnectedToElement(element, childElement, checkActionCase, actionCase))
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// True when selectInput and appInput drive a common output through different actions. For
        /// example, selectInput→A→out1 and appInput→B→out1 gives true. Only one action level is
        /// followed from selectInput, and appInput is tested only for direct ownership of the other
        /// action.
        /// </summary>
        public static bool DesignIsInputConnectedToInput(
            AppInput appInput, AppInput selectInput,
            bool checkActionCase, AppAction_Case actionCase)
        {
            if(appInput == null || selectInput == null)
               return false;

            for(int i = 0; i < selectInput.Count; ++i)
            {
                if(selectInput.GetElement(i) is AppAction action)
                {
                    if(checkActionCase && !action.CheckForActionCase(actionCase))
                        continue;

                    for(int j = 0; j < action.Count; ++j)
                    {
                        if(action.GetElement(j) is AppOutput output)
                        {
                            for(int k = 0; k < output.UserCount; ++k)
                            {
                                if(output.UserGetElement(k) is AppAction actionUser)
                                {
                                    // The same action reaching the output is not counted as a
                                    // second path.
                                    if(action != actionUser)
                                    {
                                        if(appInput.Contains(actionUser))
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
        /// Variant of DesignIsConnectedToElement. On the upward path, a direct match only counts
        /// when the user list belongs to an action whose XmlName is parXmlAction.
        /// </summary>
        public static bool DesignIsConnectedToElementByAction(Element element, Element selectElement, 
            bool checkActionCase, AppAction_Case actionCase, string parXmlAction)
        {
            TypeClassFamily familyElement     = UtilGetTypeClassFamily(element);
            TypeClassFamily familySelectElement = UtilGetTypeClassFamily(selectElement); 

            if(familyElement     == TypeClassFamily.None) return false;
            if(familySelectElement == TypeClassFamily.None) return false;

            // Vergleich der Referenzen
            if(element == selectElement) return true;
        
            // Verkn¸pfungsprobe -> UserCount
            if(familyElement <= familySelectElement)
            {
                for(int i = 0; i < selectElement.UserCount; ++i)
                {
                    Element childElement = selectElement.UserGetElement(i);
                    if(selectElement is AppAction)
                    {
                        if(selectElement.XmlName == parXmlAction)
                        {
                            // Vergleich der Referenzen
                            if(childElement == element) return true;
                        }
                    }
                    TypeClassFamily family = UtilGetTypeClassFamily(childElement);
                    if(family == TypeClassFamily.Action)
                    {
                        if(childElement is AppAction action)
                        {
                            if(checkActionCase && !action.CheckForActionCase(actionCase))
                                continue;
                        }
                    }
                    if(family > familyElement)
                    {
                        if(DesignIsConnectedToElementByAction(element, childElement, checkActionCase, actionCase, parXmlAction))
                            return true;
                    }
                }
            }
        
            // Verkn¸pfungsprobe -> Count
            if(familyElement >= familySelectElement)
            {
                for(int i = 0; i < selectElement.Count; ++i)
                {
                    Element childElement = selectElement.GetElement(i);

                    // The downward path matches without the action-name rule. Its recursion calls
                    // DesignIsConnectedToElement, so parXmlAction is not applied below this level.
                    if(childElement == element) return true;

                    TypeClassFamily family = UtilGetTypeClassFamily(childElement);
                    if(family == TypeClassFamily.Action)
                    {
                        if(childElement is AppAction action)
                        {
                            if(checkActionCase && !action.CheckForActionCase(actionCase))
                                continue;

                            if(familyElement == TypeClassFamily.Input)
                            {
                                if(element.Contains(action))
                                    return true;
                            }
                        }
                    }

                    if(family != TypeClassFamily.None && family <= familyElement)
                    {
                        if(DesignIsConnectedToElement(element, childElement, checkActionCase, actionCase))
                            return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region Destroy

        /// <summary>
        /// Destroyed eine Aktion und bereinigt diese vollst‰ndig.
        /// </summary>
        /// <param name="parAction">die Aktion</param>
        /// <param name="parRegion">die Regionnen</param>
        public void DesignDestroyAction(AppAction parAction, ViewBoxRegion parRegion)
        {
            // Collectors filled while unlinking parAction, then used for cleanup after it is gone.
            // They hold the upstream actions, the inputs that held parAction, and the outputs
            // under it.
            ElementContainer containerAction = new ElementContainer();
            ElementContainer containerUserInput  = new ElementContainer();
            ElementContainer containerUserOutput = new ElementContainer();

            if(parAction != null)
            {
                // --- Entfernen der Verbindung

                for(int i = parAction.UserCount - 1; i >= 0; --i)
                {
                    // The loop runs backwards because each Delete unlinks a user from parAction
                    // while its user list is being walked.
                    Element elementUser = parAction.UserGetElement(i);
                    if(elementUser is AppInput input)
                    {
                        containerUserInput.Add(input);

                        input.Delete(parAction);
                    }
                    else if(elementUser is AppAction action)
                    {
                        // Case containers keep their link and are not collected for the cleanup of
                        // unused actions.
                        if (elementUser is AppAction_Case) continue;
                        
                        containerAction.Add(action);
                        action.Delete(parAction);
                    }
                }
                // Outputs are only recorded, not unlinked; the output links are left to Destroy.
                for(int i = 0; i < parAction.Count; ++i)
                {
                    if(parAction.GetElement(i) is AppOutput output)
                    {
                        containerUserOutput.Add(output);
                    }
                }
                // A sequencer action is unlinked from its users but not destroyed here.
                // DesignDestroySequencer does its full teardown.
                if(parAction.XmlName != "AppAction_Sequencer")
                    parAction.Destroy();
                
                // --- remove not used actions

                for(int i = 0; i < containerAction.Count; ++i)
                {
                    if(containerAction[i] is AppAction action)
                    {
                        // An upstream action left with no output action is destroyed recursively,
                        // which cleans up its own users in turn. Case containers are excluded
                        // again here.
                        if(action.OutputActionCount == 0)
                        {
                            if(action is AppAction_Case) continue;
                         
                            DesignDestroyAction(action, parRegion); 
                        }
                    }
                }

                // --- remove intern by project intern unused elements

                for(int i = 0; i < containerUserInput.Count; ++i)
                {
                    if(containerUserInput[i] is AppInput input)
                    {
                        // The input is removed from regions that no longer use it. Outside
                        // template-only mode, an unused input marked as a dummy device is
                        // destroyed too.
                        RegionRemoveDeviceIfNotUsedFromAllRegions(input);

                        if(!onlyTemplate.Wert && !input.IsUsed && (input.dummyDevice != null) && input.dummyDevice.Wert)
                        {
                            input.Destroy();
                        }
                    }
                }
                for(int i = 0; i < containerUserOutput.Count; ++i)
                {
                    if(containerUserOutput[i] is AppOutput output)
                    {
                        RegionRemoveDeviceIfNotUsedFromAllRegions(output);

                        // Outside template-only mode, unused groups are pruned. Any dummy gears in
                        // the group are destroyed, and then the group goes too. A group without
                        // dummy gears is passed to DesignDestroyUnusedGroupAfterRemove instead.
                        // Unused outputs that are not groups get only the region cleanup.
                        if(!onlyTemplate.Wert && !output.IsUsed)
                        {
                            bool flagDestroy = false;

                            if(output is AppOutput_BLGroup outputGroup)
                            {
                                for(int j = 0; j < outputGroup.Count; ++j)
                                {
                                    if(outputGroup.GetElement(j) is AppOutput_BLGear outputGear)
                                    {
                                        if(outputGear.dummyDevice != null && outputGear.dummyDevice.Wert)
                                        {
                                            outputGear.Destroy();
                                            flagDestroy = true;
                                        }
                                    }
                                }
                                if(flagDestroy)
                                {
                                    outputGroup.Destroy();
                                }
                                else
                                {
                                    DesignDestroyUnusedGroupAfterRemove(outputGroup);
                                }
                            }
                        }
                        // Every recorded output gets its text refreshed, including those destroyed
                        // just above.
                        output?.SendChangeMessage("toString");
                    }
                }
            }
        }

        /// <summary>
        /// Destroyed eine Sequenz und bereinigt diese vollst‰ndig.
        /// </summary>
        /// <param name="parSequencer">die Sequenz</param>
        public void DesignDestroySequencer(AppAction_Sequencer parSequencer)
        {
            // Tears down a sequencer with its surrounding actions. Each action using the sequencer
            // is cut from its inputs and destroyed. Each action under the sequencer is cut from
            // its outputs and destroyed, and the sequencer itself goes last. Every loop runs
            // backwards because deletes shrink the list being walked.
            if(parSequencer == null)
                return;

            for(int i = parSequencer.UserCount - 1; i >= 0; --i)
            {
                if(parSequencer.UserGetElement(i) is AppAction actionUser)
                {
                    for(int j = actionUser.UserCount - 1; j >= 0; --j)
                    {
                        if(actionUser.UserGetElement(j) is AppInput input)
                        {
                            // The regions are read before the Delete, while the input is still
                            // linked. Afterwards the input is removed from each of them where it
                            // is no longer used.
                            ElementContainer containerViewBoxRegion = input.GetConnectedViewBoxRegions();
                            
                            input.Delete(actionUser);
                            
                            RegionsRemoveDeviceIfNotUsed(containerViewBoxRegion, input);
                        }
                    }
                    // The user action is unlinked from the sequencer before it is destroyed.
                    actionUser.Delete(parSequencer);
                    actionUser.Destroy();
                }
            }
        
            for(int i = parSequencer.Count - 1; i >= 0; --i)
            {
                if(parSequencer.GetElement(i) is AppAction action)
                {
                    for(int j = action.Count - 1; j >= 0; --j)
                    {
                        if(action.GetElement(j) is AppOutput output)
                        {
                            // Same pattern for outputs: the regions are captured first, then the
                            // output is unlinked and the regions are cleaned.
                            ElementContainer containerViewBoxRegion = output.GetConnectedViewBoxRegions();
                            
                            action.Delete(output);
                            
                            RegionsRemoveDeviceIfNotUsed(containerViewBoxRegion, output);

                        }
                    }
                    parSequencer.Delete(action);
                    action.Destroy();
                }
            }

            // Destroyed only after every action on both sides has been unlinked and destroyed.
            parSequencer.Destroy();
        }
        #endregion

    }
}
