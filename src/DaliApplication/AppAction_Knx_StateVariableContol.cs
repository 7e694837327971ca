/*
 * Generates a Bralatix event list for a KNX 1-bit signal. When the signal is above zero, the list
 * sets a linked state variable to the switchOn state; otherwise it sets it to the switchOff state.
 * It then restarts that variable's event list. A static descriptor list, built once, defines the
 * editable items. FillDataItemDiscriptorList refills its two list editors on every call with the
 * states of the linked variable. State count, labels and code emission all reach the variable
 * through the same path, AppOutput_StateVariableControl then AppInput_StateVariable, and they fall
 * back quietly when either link is missing.
 */
using Common;
using System;
using System.Text;

namespace DaliApplication
{
    public class AppAction_Knx_StateVariableContol : AppAction
    {
        /// <summary>
        /// Static, so every instance shares these descriptors and their editors; this is why the
        /// switch editors must be cleared and refilled for the current instance before use.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        public ValidByte switchOn;
        public ValidByte switchOff;
        public ValidBool onlyInCondition;

        /// <summary>
        /// The null guard makes repeated calls harmless, so the constructor can call this on each
        /// construction without adding duplicate descriptors.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                // Only the editor type is set here; its selectable entries depend on the linked
                // state variable and are filled per instance in FillDataItemDiscriptorList.
                DataItemDiscriptor discriptor = new DataItemDiscriptor("switchOn", "IDS_P_SwitchOn", "IDS_C_Default", TypeTranslation.ByList);
                discriptor.DataItemEditor = new DataItemEditor_ListToByte();
                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("switchOff", "IDS_P_SwitchOff", "IDS_C_Default", TypeTranslation.ByList);
                discriptor.DataItemEditor = new DataItemEditor_ListToByte();
                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.AddItem(discriptor);
            }
        }

        /// <summary>
        /// Makes sure the shared descriptors exist before looking them up by name, then creates
        /// each value item bound to its descriptor and registers it in dataItems.
        /// </summary>
        public AppAction_Knx_StateVariableContol()
            : base()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppAction_Knx_StateVariableContol";
            name = "IDS_N_ActionKnxStateVariableContol";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            this.dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(titel);
            switchOn = new ValidByte(dataItemList.GetDataItemByName("switchOn"), this);
            // By default, on selects state 1.
            switchOn.ValidWert = 1;
            this.dataItems.Add(switchOn);
            switchOff = new ValidByte(dataItemList.GetDataItemByName("switchOff"), this);
            // By default, off is 255, the same value that FillDataItemDiscriptorList lists under
            // IDS_V_Nothing.
            switchOff.ValidWert = 255;
            this.dataItems.Add(switchOff);
            onlyInCondition = new ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
            onlyInCondition.ValidWert = false;
            this.dataItems.Add(onlyInCondition);
        }

        public override string TitelBase
        {
            get
            {
                return "ActKnxStateVariable";
            }
        }

        /// <summary>
        /// Own items are added only when deep lies in 1..deepMax, for example deep 1 with deepMax
        /// 2; the base items are added in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, Boolean onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                DataItemDiscriptor discriptor;

                discriptor = dataItemList.GetDataItemByName("switchOn");
                if (discriptor != null)
                {
                    DataItemEditor_ListToByte editor = discriptor.DataItemEditor as DataItemEditor_ListToByte;
                    if (editor != null)
                    {
                        // The editor is shared across instances, so without Clear the entries from
                        // earlier calls or other instances would pile up.
                        editor.Clear();
                        editor.AddItem(255, Resource.GetString("IDS_V_Nothing"));

                        // Example: a state count of 3 with a label only on state 1 gives the
                        // entries 255, "State 0", "State 1 (label)", "State 2". The counter is a
                        // byte and the count is at most 255, so the loop stops at 254 and never
                        // adds a second 255 entry. Every pass calls GetStateCount again.
                        for (byte i = 0; i < this.GetStateCount(); i++)
                        {
                            string tmpLabel = GetStateLabel(i);

                            if (!String.IsNullOrEmpty(tmpLabel))
                            {
                                editor.AddItem(i, "State " + i + " (" + tmpLabel + ")");
                            }
                            else
                            {
                                editor.AddItem(i, "State " + i);
                            }
                        }
                    }
                    // The descriptor is added even when its editor is not a
                    // DataItemEditor_ListToByte; in that case it simply has no refreshed entries.
                    list.AddItem(discriptor);
                }

                // Same refill as for switchOn, because both values choose from the same set of
                // states.
                discriptor = dataItemList.GetDataItemByName("switchOff");
                if (discriptor != null)
                {
                    DataItemEditor_ListToByte editor = discriptor.DataItemEditor as DataItemEditor_ListToByte;
                    if (editor != null)
                    {
                        editor.Clear();
                        editor.AddItem(255, Resource.GetString("IDS_V_Nothing"));

                        for (byte i = 0; i < this.GetStateCount(); i++)
                        {
                            string tmpLabel = GetStateLabel(i);

                            if (!String.IsNullOrEmpty(tmpLabel))
                            {
                                editor.AddItem(i, "State " + i + " (" + tmpLabel + ")");
                            }
                            else
                            {
                                editor.AddItem(i, "State " + i);
                            }
                        }
                    }
                    list.AddItem(discriptor);
                }

                // onlyInCondition is offered only while a condition is connected.
                if (IsConditionConnected)
                {
                    list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// The clone gets a fresh GUID and copies switchOn, switchOff and onlyInCondition. Its
        /// title is set through the action container of parSystem when that is an AppApplication,
        /// and through this action's own container otherwise. With no container, this method sets
        /// no title.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_Knx_StateVariableContol clone = new AppAction_Knx_StateVariableContol();
            clone.guid.ValidText = Guid.NewGuid().ToString();
            clone.switchOn.ValidWert = this.switchOn.Wert;
            clone.switchOff.ValidWert = this.switchOff.Wert;
            clone.onlyInCondition.ValidWert = this.onlyInCondition.Wert;

            AppActionContainer actionContainer = null;
            AppApplication app = parSystem as AppApplication;
            if (app != null)
            {
                actionContainer = app.actionContainer;
            }
            else
            {
                actionContainer = ActionContainer;
            }

            if (actionContainer != null)
            {
                // A null extension gives the clone the unchanged title; otherwise MakeCopyString
                // builds the title from the original and the extension.
                if (parCopyExtension != null)
                {
                    actionContainer.ChangeTitel(clone, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
                else
                {
                    actionContainer.ChangeTitel(clone, this.Titel.Text);
                }
            }
            return clone;
        }

        /// <summary>
        /// Adds no checks of its own, so the result equals base.Check.
        /// </summary>
        public override Boolean Check(Boolean parIncludeDevices, ErrorContainer parError)
        {
            Boolean retval = true;

            if (!base.Check(parIncludeDevices, parError))
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Only the "Knx1bit" action name gives a variable; any other name returns null. Example:
        /// the title "Lamp" gives Cleanup("$global_1bit_Lamp").
        /// </summary>
        public override string GenerateGetVariableName(string parActionName)
        {
            if (parActionName == "Knx1bit")
            {
                return StringUtil.Cleanup("$global_1bit_" + titel.Text);
            }

            return null;
        }

        public override string GenerateGetSignalEventListName()
        {
            // Cleanup runs twice, first on the title alone and then on the prefixed result.
            return StringUtil.Cleanup("ev_" + StringUtil.Cleanup(titel.Text));
        }

        /// <summary>
        /// Nothing is emitted and true is returned when the Knx1bit event list name is null;
        /// otherwise a full EventList … EndList block is written.
        /// </summary>
        public override Boolean GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error)
        {
            string eventListNameKnx1bit = null;
            string constKnx1bitLocal = null;//Lokaler Name des Konstanten vom Knx 1 Signal
            // Starting indentation for the case check, which may change it through ref.
            byte tabDeep = 2;

            eventListNameKnx1bit = GenerateGetSignalEventListName("Knx1bit");
            if (eventListNameKnx1bit != null)
            {
                constKnx1bitLocal = GenerateGetVariableName("Knx1bit");
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Knx 1 bit: " + titel.Text);

                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListNameKnx1bit);
                //Fallunterscheidung: Auf welchen Zustand masche ich das Signal?
                if (!GenerateHelper_CheckCase(bralatixData, ref tabDeep, error))
                {
                    // Lines already added for this list stay in bralatixData when the case check fails.
                    return false;
                }

                // Example for the title "Lamp": "If( $global_1bit_Lamp > 0 )   //On", the
                // set-state lines at indent 4, "Else    //Off", the off-state lines, then "EndIf".
                // Any value above zero counts as on.
                bralatixData.AddBralatixSourceLine(2, "If( " + constKnx1bitLocal + " > 0 )   //On");
                // Setze Statusvariable auf AN
                this.GenerationHelperAddSetStateBralatix(bralatixData, error, 4, this.switchOn.Wert);
                bralatixData.AddBralatixSourceLine(2, "Else    //Off");
                // Setze Statusvariable auf AUS
                this.GenerationHelperAddSetStateBralatix(bralatixData, error, 4, this.switchOff.Wert);
                bralatixData.AddBralatixSourceLine(2, "EndIf");

                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            return true;
        }

        /// <summary>
        /// Emits "&lt;variable&gt; = &lt;value&gt;" and then, if the variable has an event list
        /// name, "ReStart( &lt;list&gt; )". The value is written as a number, for example 255
        /// becomes "x = 255". If the control or the variable cannot be found, no lines are written;
        /// it returns true in every case.
        /// </summary>
        private Boolean GenerationHelperAddSetStateBralatix(Bralatix.BralatixData bralatixData, ErrorContainer error, byte parTab, byte parStateValue)
        {
            AppOutput_StateVariableControl ctrl = this.GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;

            if (ctrl != null)
            {
                AppInput_StateVariable variableElement = ctrl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;

                if (variableElement != null)
                {
                    // Lokalen Namen des Signals bestimmen, welches geändert werden soll.
                    string eventVariableNameChangeState = variableElement.GenerateGetVariableName();

                    //Neuer Use-Case Status am Element setzen
                    bralatixData.AddBralatixSourceLine(parTab, eventVariableNameChangeState + " = " + parStateValue);

                    //Eventlist des Signals welches verändert wird, starten (Eventliste zieht den Rest)
                    string eventListNameVariableChangeEvent = variableElement.GenerateGetEventListName();
                    if (eventListNameVariableChangeEvent != null)
                    {
                        bralatixData.AddBralatixSourceLine(parTab, "ReStart( " + eventListNameVariableChangeEvent + " )");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns 0 when the control or the variable is missing, so each switch editor then offers
        /// only the 255 entry.
        /// </summary>
        private byte GetStateCount()
        {

            AppOutput_StateVariableControl ctrl = this.GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;

            if (ctrl != null)
            {
                AppInput_StateVariable variableElement = ctrl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;

                if (variableElement != null)
                {
                    return variableElement.stateCount.Wert;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns an empty string when the link is missing; callers treat an empty string as no
        /// label and fall back to plain "State n".
        /// </summary>
        private string GetStateLabel(int parStateId)
        {

            AppOutput_StateVariableControl ctrl = this.GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;

            if (ctrl != null)
            {
                AppInput_StateVariable variableElement = ctrl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;

                if (variableElement != null)
                {
                    return variableElement.GetStateLabel(parStateId);
                }
            }
            return string.Empty;
        }
    }
}
