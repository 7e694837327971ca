/*
 * Builds a zone-separator case action whose switchState is the case number under which its child
 * actions run inside a ViewBoxRegion. The wall with switchState 0 owns the region's event list: it
 * names the list, restarts it at init, resets the region's last-case variable and generates the
 * list body. That body sums one bit per connected input into the region's case variable and exits
 * when the case is unchanged. It then asks every wall in the region to emit its stop block keyed
 * on the old case and its start block keyed on the new one. The remaining generators emit guards
 * comparing the case variable with switchState.
 */
using Common;
using Bralatix;
using System;
using System.Text;

namespace DaliApplication
{
    public class AppAction_CaseSwitchLogicWall : AppAction_Case
    {
        /// <summary>
        /// Shared by all instances and built once by InitClass; the constructor calls InitClass
        /// while it is still null.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Case number of this wall; the value 0 also marks the wall that generates the region's
        /// event list.
        /// </summary>
        public ValidByte switchState;
        public ValidString comment;
        public ValidBool lightSynchronisation;
        public ValidBool switchSynchronisation;

        public override bool InputActivated                        //Eingänge Aktivierbar ja / nein
        {
            get { return true; }
        }

        new public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;

                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                // switchStateInfo and input get descriptors but no stored data item; their text is
                // computed on demand in GetDataItemStringObject.
                discriptor = new DataItemDiscriptor("switchStateInfo", "IDS_P_SwitchState", "IDS_C_Default", true);
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("switchState", "Intern Switch State", "IDS_C_Default", true);
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("input", "IDS_L_Input", "IDS_C_Default", true);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("lightSynchronisation", "IDS_P_LightSynchronisation", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("switchSynchronisation", "IDS_P_SwitchSynchronisation", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
            }
        }

        public AppAction_CaseSwitchLogicWall()
        {
            if (dataItemList == null) InitClass();

            xmlName = "AppAction_CaseSwitchLogicWall";
            name = "Switch Logic Wall";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            // Unlike the two synchronisation flags, switchState gets no initial value, so the
            // generators that require it to be valid skip an unset wall.
            switchState = new ValidByte(dataItemList.GetDataItemByName("switchState"), this);
            dataItems.Add(switchState);
            comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
            dataItems.Add(comment);
            lightSynchronisation = new ValidBool(dataItemList.GetDataItemByName("lightSynchronisation"), this);
            lightSynchronisation.ValidWert = false;
            dataItems.Add(lightSynchronisation);
            switchSynchronisation = new ValidBool(dataItemList.GetDataItemByName("switchSynchronisation"), this);
            switchSynchronisation.ValidWert = false;
            dataItems.Add(switchSynchronisation);
        }

        public override string TitelBase
        {
            get { return "ActDividingWall"; }
        }

        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            //Wall separator hat keine Parameter
            return null;
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                // The default view leaves out guid, toString and the internal switchState, and
                // shows the computed switchStateInfo and input texts instead.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("switchStateInfo"));
                    list.AddItem(dataItemList.GetDataItemByName("input"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName("lightSynchronisation"));
                    list.AddItem(dataItemList.GetDataItemByName("switchSynchronisation"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                // Inputs attached directly are listed with "= 1", and inputs attached to a user
                // action with "= 0". For example, a direct input Door plus an action fed by Window
                // gives "Door = 1, Window = 0".
                case "switchStateInfo":
                    {
                        StringBuilder builder = new StringBuilder();

                        AppInput inputItem = null;

                        //Für die aktivierung wird ein Eingang benötigt
                        for (int i = 0; i < UserCount; i++)
                        {
                            inputItem = UserGetElement(i) as AppInput;
                            if (inputItem != null)
                            {
                                if (builder.Length > 0)
                                {
                                    builder.Append(", ");
                                }
                                builder.Append(inputItem.TitelFull.Text);
                                builder.Append(" = 1");
                            }

                            //Wenn hier weitere Inputs sind dann jeweils Negiert
                            AppAction actionNegate = UserGetElement(i) as AppAction;
                            if (actionNegate != null)
                            {
                                for (int j = 0; j < actionNegate.UserCount; j++)
                                {
                                    inputItem = actionNegate.UserGetElement(j) as AppInput;
                                    if (inputItem != null)
                                    {
                                        if (builder.Length > 0)
                                        {
                                            builder.Append(", ");
                                        }
                                        builder.Append(inputItem.TitelFull.Text);
                                        builder.Append(" = 0");
                                    }
                                }
                            }
                        }
                        return new StringObject(builder.ToString());
                    }

                case "input":
                    {
                        return new StringObject(GetConnectedInputString(-1));
                    }

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }

        public override string ToString()
        {
            return Titel.Text;
        }

        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            // Only AppAction children are accepted; null or any other element is refused with -1.
            if (item != null && item is AppAction)
            {
                return base.Add(item, messageFilter, changeMessageFilter);
            }
            return -1;
        }

        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            // The clone gets a fresh GUID, so it is never identified with its source; the state,
            // comment and both synchronisation flags are copied over.
            AppAction_CaseSwitchLogicWall clone = new AppAction_CaseSwitchLogicWall();

            //SmartGuid
            Guid g = Guid.NewGuid();
            clone.guid.ValidText = g.ToString();

            clone.switchState.SetValidByte = switchState;
            clone.comment.SetValidString = comment;
            clone.lightSynchronisation.ValidWert = lightSynchronisation.Wert;
            clone.switchSynchronisation.ValidWert = switchSynchronisation.Wert;

            // The title is rebuilt only when a copy extension is given. The container comes from
            // the target system when that is an AppApplication, and otherwise from this action's
            // own container.
            if (parCopyExtension != null)
            {
                AppActionContainer acContainer = null;
                AppApplication applikation = parSystem as AppApplication;
                if (applikation != null)
                {
                    acContainer = applikation.actionContainer;
                }
                else
                {
                    acContainer = ActionContainer;
                }

                if (acContainer != null)
                {
                    acContainer.ChangeTitel(clone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }

            return clone;
        }

        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                // Any title passes the check here; SetDataItem then routes the new title through
                // AutoTitel instead of storing it directly.
                case "titel":
                    return true;
                default:
                    return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
            }
        }

        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                case "titel":
                    {
                        ActionContainer.AutoTitel(this, valueString, false, false);
                        return true;
                    }
                default:
                    return base.SetDataItem(name, discriptor, ref valueString, ref parError);
            }
        }

        //Gibt eine Liste der direkt und indirekt verbundenen Eingaen zurück (in einem String)
        public override StringContainer GetConnectedInput()
        {
            StringContainer sc = new StringContainer();

            // Direct inputs add their full title. Action users add the inputs found by their own
            // GetConnectedInput, so inputs reached through chains of actions are included.
            for (int i = 0; i < UserCount; i++)
            {
                AppInput inputItem = UserGetElement(i) as AppInput;
                if (inputItem != null)
                {
                    sc.Add(inputItem.TitelFull.Text);
                }
                else
                {
                    AppAction actionItem = UserGetElement(i) as AppAction;
                    if (actionItem != null)
                    {
                        StringContainer temp = actionItem.GetConnectedInput();
                        sc.Add(temp);
                    }
                }
            }
            return sc;
        }

        //////////////////////////////////////////////////////////////////////
        //Generator

        //Eventlist name generator
        public override string GenerateGetSignalEventListName()
        {
            // Only a valid case-0 wall names an event list, built as "ev_" plus the cleaned title.
            // Every other wall returns null, which makes init and event-list generation skip it.
            if (switchState.Valid && switchState.Wert == 0x00)
            {
                return StringUtil.Cleanup("ev_" + titel.Text);
            }
            
            return null;
        }

        //Generate Projekt Init
        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Emits the init-time ReStart only for the case-0 wall, the only one with a name.
            string evName = GenerateGetSignalEventListName();
            if (!string.IsNullOrEmpty(evName))
            {
                bralatixData.AddBralatixSourceLine(tab, "ReStart( " + evName + " )");
            }
            return true;
        }

        //Generate Projekt Init
        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Only the case-0 wall declares the reset, so each region is reset once.
            if (switchState.Valid == false || switchState.Wert != 0x00)
            {
                return true;
            }

            string lastCaseVariable = string.Empty;
            ViewBoxes.ViewBoxRegion region = UserGetElementByXmlName("ViewBoxRegion") as ViewBoxes.ViewBoxRegion;
            if (region != null)
            {
                lastCaseVariable = region.GenerationGetCaseVariable("LastCaseVariable");
            }
            else
            {
                error.AddError("Zone separator - zone not found", this);
                return false;
            }

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Reset zone separator " + region.Titel.Text);
            // Setting the last case to -1 makes the first run differ from any computed case, which
            // is a sum of bits and so never negative, so that run does not exit early.
            bralatixData.AddBralatixSourceLine(tab, lastCaseVariable + " = -1");

            return true;
        }

        //Generate EventList
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            // Body lines of the event list are indented by 2; the EventList and EndList lines sit
            // at column 0.
            byte tab = 2;
            StringContainer conditions = new StringContainer();
            string caseVariable = string.Empty;
            string lastCaseVariable = string.Empty;

            if (switchState.Valid == false || switchState.Wert != 0x00)
            {
                return true;
            }

            ViewBoxes.ViewBoxRegion region = UserGetElementByXmlName("ViewBoxRegion") as ViewBoxes.ViewBoxRegion;
            if (region != null)
            {
                caseVariable = region.GenerationGetCaseVariable("CaseVariable");
                lastCaseVariable = region.GenerationGetCaseVariable("LastCaseVariable");
            }
            else
            {
                error.AddError("Zone separator - zone not found", this);
                return false;
            }

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//DividingWall: " + titel?.ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());
            // Saves the previous case before the case variable is cleared and rebuilt, so the two
            // can be compared afterwards.
            bralatixData.AddBralatixSourceLine(tab, lastCaseVariable + " = " + caseVariable);
            bralatixData.AddBralatixSourceLine(tab, caseVariable + " = 0");    //Case variable clear

            //Connected Inputs (no negate) for case 0 separator 
            {
                ElementContainer inputItems = new ElementContainer(); ;
                // Each connected input i adds bit i while it is on. For example, with inputs 0 and
                // 2 on, the case becomes 1 + 4 = 5, and the wall whose switchState is 5 starts.
                AddConnectedInput(inputItems);         //all connected inputs
                for (int i = 0; i < inputItems.Count; i++)
                {
                    AppInput input = (AppInput)inputItems[i];
                    // Any deactivated input fails the whole event list with an error.
                    if (input.activated.Wert == false)
                    {
                        error.AddError("Inputs for the zone separator must be activated", this);
                        return false;
                    }

                    string varInput = input.GenerateGetVariableName();
                    bralatixData.AddBralatixSourceLine(tab, "If( " + varInput + " != 0 )   //if on");
                    byte set = (byte)(1 << i);
                    bralatixData.AddBralatixSourceLine(tab + 2, caseVariable + " += " + set.ToString());
                    bralatixData.AddBralatixSourceLine(tab, "EndIf");
                }
            }

            //Stop no longer controlled light controllers and other event lists (and stop prog)
            bralatixData.AddBralatixSourceLine(tab, "If( " + lastCaseVariable + " == " + caseVariable + " )");
            bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
            bralatixData.AddBralatixSourceLine(tab, "EndIf");

            //Add stop progam
            for (int i = 0; i < region.Count; i++)
            {
                AppAction_CaseSwitchLogicWall wall = region.GetElement(i) as AppAction_CaseSwitchLogicWall;
                if (wall != null)
                {
                    // A false result from any wall aborts generation; the EndList line is then not
                    // written.
                    if (wall.GenerateCaseAddInlineBralatix_Stop(lastCaseVariable, bralatixData, tab, error) == false)
                    {
                        return false;
                    }
                }
            }

            //Add programme blocks
            for (int i = 0; i < region.Count; i++)
            {
                AppAction_CaseSwitchLogicWall wall = region.GetElement(i) as AppAction_CaseSwitchLogicWall;
                if (wall != null)
                {
                    if (wall.GenerateCaseAddInlineBralatix_Start(caseVariable, bralatixData, tab, error) == false)
                    {
                        return false;
                    }
                }
            }

            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
        }

        /// <summary>
        /// Emits one If block that fires when the previous case equals this wall's switchState.
        /// Inside it, the light-controller arrays of child actions are stopped, followed by the
        /// event lists of child sequencers. tab is passed by value, so the caller's indentation is
        /// unaffected, and the method always returns true.
        /// </summary>
        public bool GenerateCaseAddInlineBralatix_Stop(string parLastCaseVariable, BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            StringContainer lightControllerNames = new StringContainer();

            bralatixData.AddBralatixSourceLine(tab, "If( " + parLastCaseVariable + " == " + switchState.Wert + "  )  //if end");

            for (int i = 0; i < Count; i++)
            {
                AppAction action = GetElement(i) as AppAction;
                if (action != null)
                {
                    if (action.lightControlList != null)
                    {
                        string lightControllerName = action.lightControlList.GenerateGetArrayName();
                        lightControllerNames.Add(lightControllerName);
                    }
                }
            }

            // The names are collected first and then written, so all controller stops come before
            // the sequencer stops.
            for (int i = 0; i < lightControllerNames.Count; i++)
            {
                string lightControllerName = lightControllerNames.GetItem(i);
                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSeparatorStop( " + lightControllerName + "[] )");
            }

            //Stop event line inputs
            for (int i = 0; i < Count; i++)
            {
                AppAction_Sequencer seq = GetElement(i) as AppAction_Sequencer;
                if (seq != null)
                {
                    string evlName = seq.GenerateGetSignalEventListName();
                    // Sequencers without an event-list name are skipped.
                    if (evlName != null)
                    {
                        bralatixData.AddBralatixSourceLine(tab + 2, "Stop( " + evlName + " )");
                    }
                }
            }

            bralatixData.AddBralatixSourceLine(tab, "EndIf");

            return true;
        }

        /// <summary>
        /// Emits one If block that fires when the new case equals this wall's switchState. Each
        /// child's light-controller array is either synchronised or restored, depending on
        /// lightSynchronisation. Inline events are added for children that have an
        /// XML_AppInput_ActionCaseStart user. When switchSynchronisation is set, the event lists of
        /// children with a switch input are restarted.
        /// </summary>
        public bool GenerateCaseAddInlineBralatix_Start(string parCaseVariable, BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            StringContainer lightControllerNames = new StringContainer();
            ElementContainer actionInlineEvents = null;

            bralatixData.AddBralatixSourceLine(tab, "If( " + parCaseVariable + " == " + switchState.Wert + "  )   //if start");
            // Indents the block body; it is restored before the EndIf, so the caller's indentation
            // is unchanged.
            tab += 2;

            for (int i = 0; i < Count; i++)
            {
                AppAction action = GetElement(i) as AppAction;
                if (action != null)
                {
                    if (action.lightControlList != null)
                    {
                        string lightControllerName = action.lightControlList.GenerateGetArrayName();
                        lightControllerNames.Add(lightControllerName);
                    }

                    if (action.UserGetElementByXmlName("XML_AppInput_ActionCaseStart", 0) != null)
                    {
                        // Created only when a qualifying child exists; a null container means
                        // there are no inline events to write.
                        if (actionInlineEvents == null) { actionInlineEvents = new ElementContainer(); }
                        actionInlineEvents.Add(action);
                    }
                }
            }

            for (int i = 0; i < lightControllerNames.Count; i++)
            {
                string lightControllerName = lightControllerNames.GetItem(i);
                // Synchronisation passes 1 to the separator call; otherwise the controller is
                // restored with 0.
                if (lightSynchronisation.Wert == true)
                {
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListSeparatorSynchronize( " + lightControllerName + "[], 1 )");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListRestore( " + lightControllerName + "[], 0 )");
                }
            }

            if (actionInlineEvents != null)
            {
                for (int i = 0; i < actionInlineEvents.Count; i++)
                {
                    AppAction action = actionInlineEvents[i] as AppAction;
                    if (action != null && action.GenerateExistInlineEventBralatix() == true)
                    {
                        // tab is passed by reference, so the inline generator may change the
                        // indentation; any failure aborts the whole start block.
                        if (action.GenerateAddInlineEventBralatix(bralatixData, ref tab, null, error, true) == false)
                        {
                            return false;
                        }
                    }
                }
            }

            if (switchSynchronisation.Wert == true)
            {
                //Add event list startups.. 
                for (int i = 0; i < Count; i++)
                {
                    AppAction seq = GetElement(i) as AppAction;
                    if (seq != null)
                    {
                        //Check if at the input an switch is connected (for restart only)
                        if (seq.GenerateHelper_IsInputSwitchConnected() == true)
                        {
                            string evlName = seq.GenerateGetSignalEventListName();
                            if (evlName != null)
                            {
                                bralatixData.AddBralatixSourceLine(tab, "ReStart( " + evlName + " )");
                            }
                        }
                    }
                }
            }

            tab -= 2;
            bralatixData.AddBralatixSourceLine(tab, "EndIf");

            return true;
        }

        public override bool GenerateCaseCheckForExit(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            ViewBoxes.ViewBoxRegion region = UserGetElementByXmlName("ViewBoxRegion") as ViewBoxes.ViewBoxRegion;
            if (region != null)
            {
                string caseVariableName = region.GenerationGetCaseVariable("CaseVariable");
                // The guard ends the generated block unless the region is currently in this wall's
                // case.
                bralatixData.AddBralatixSourceLine(tab, "If( " + caseVariableName + " != " + switchState.Wert + "  )   //if not active");
                bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }
            else
            {
                // A wall outside any region is an error here and stops generation, whereas the
                // load-shed case only warns.
                error.AddError("Zone separator - zone not found", this);
                return false;
            }

            return true;
        }

        public override bool GenerateCaseCheckForIf(BralatixData bralatixData, ref byte tab, ref byte ifCount, ErrorContainer error)
        {
            ViewBoxes.ViewBoxRegion region = UserGetElementByXmlName("ViewBoxRegion") as ViewBoxes.ViewBoxRegion;
            if (region != null)
            {
                string caseVariableName = region.GenerationGetCaseVariable("CaseVariable");
                bralatixData.AddBralatixSourceLine(tab, "If( " + caseVariableName + " == " + switchState.Wert + "  )   //if active");
                // Leaves the If open for the caller, who writes the body at the increased tab and
                // closes as many blocks as ifCount records.
                tab += 2;
                ifCount++;
            }
            else
            {
                error.AddError("Zone separator - zone not found", this);
                return false;
            }

            return true;
        }
    }
}
