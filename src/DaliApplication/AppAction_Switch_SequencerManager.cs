/*
 * Defines an action that turns the on/off state of its inputs into sequencer commands: one key
 * chosen for switching on, another for switching off. InitClass builds the shared descriptor list
 * once. The constructor binds switchMode (default parallelMode), switchOn (default start) and
 * switchOff (default stop) to that list. GenerateAddEventList writes an event list that sums the
 * input variables, tests the sum serially or in parallel, and branches to the on or off commands.
 * HelperAddActionBralatix writes those commands for each AppAction_Sequencer in the container.
 * GenerateAddInitBralatix_Function restarts the list at init under the name from
 * GenerateGetSignalEventListName.
 */
using System;
using System.Windows.Forms;

using Common;
using Bralatix;

namespace DaliApplication
{
    public class AppAction_Switch_SequencerManager : AppAction
    {
        /// <summary>
        /// Either serialMode or parallelMode. It only affects generation when more than one input
        /// exists.
        /// </summary>
        public ValidString switchMode = null;
        /// <summary>
        /// switchOn and switchOff hold keys registered in InitClass. The key nothing writes no code
        /// for that branch.
        /// </summary>
        public ValidString switchOn = null;
        public ValidString switchOff = null;

        /// <summary>
        /// Static, so the ChangeEnable calls in FillDataItemDiscriptorList alter the editors of
        /// every instance at once.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;
                DataItemEditor_ListToString editor = null;

                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                // These two keys are the texts compared in GenerateAddEventList and
                // GenerateAddInitBralatix_Function.
                discriptor = new DataItemDiscriptor("switchMode", "IDS_P_SwitchMode", "IDS_C_Default", TypeTranslation.ByList);
                editor = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = editor;
                editor.AddItem("serialMode", "IDS_V_SerialMode");
                editor.AddItem("parallelMode", "IDS_V_ParallelMode");
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("switchOn", "IDS_P_SwitchOn", "IDS_C_SwitchOn", TypeTranslation.ByList);
                editor = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = editor;
                editor.AddItem("nothing", "IDS_V_Nothing");
                editor.AddItem("start", "IDS_Start");
                editor.AddItem("reStart", "IDS_V_ReStart");
                editor.AddItem("stop", "IDS_Stop");
                editor.AddItem("break", "IDS_V_Break");
                editor.AddItem("goOn", "IDS_V_GoOn");
                // Unlike the command keys, these two only set the sequencer's PirLook variable.
                // FillDataItemDiscriptorList enables them only when the sequencer has a
                // presence-detection input.
                editor.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                editor.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                dataItemList.list.Add(discriptor);

                // switchOff offers the same keys as switchOn, through its own editor instance.
                discriptor = new DataItemDiscriptor("switchOff", "IDS_P_SwitchOff", "IDS_C_SwitchOff", TypeTranslation.ByList);
                editor = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = editor;
                editor.AddItem("nothing", "IDS_V_Nothing");
                editor.AddItem("start", "IDS_Start");
                editor.AddItem("reStart", "IDS_V_ReStart");
                editor.AddItem("stop", "IDS_Stop");
                editor.AddItem("break", "IDS_V_Break");
                editor.AddItem("goOn", "IDS_V_GoOn");
                editor.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                editor.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                dataItemList.list.Add(discriptor);
            }
        }

        /// <summary>
        /// Runs InitClass if needed, then registers guid, titel and the three switch items with
        /// their defaults.
        /// </summary>
        public AppAction_Switch_SequencerManager()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppAction_Switch_SequencerManager";
            name = "IDS_N_ActionSwitchSequencerManager";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            switchMode = new ValidString(dataItemList.GetDataItemByName("switchMode"), this);
            switchMode.ValidText = "parallelMode";
            dataItems.Add(switchMode);
            switchOn = new ValidString(dataItemList.GetDataItemByName("switchOn"), this);
            switchOn.ValidText = "start";
            dataItems.Add(switchOn);
            switchOff = new ValidString(dataItemList.GetDataItemByName("switchOff"), this);
            switchOff.ValidText = "stop";
            dataItems.Add(switchOff);
        }

        public override string TitelBase
        {
            get
            {
                return "ActSwitchSequManager";
            }
        }

        /// <summary>
        /// True when either switchOn or switchOff holds the given key. With the defaults, start and
        /// stop both give true, and goOn gives false.
        /// </summary>
        public override bool IsFunctionSet(string parFunctionName)
        {
            if (switchOn.Text == parFunctionName || switchOff.Text == parFunctionName)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// In onlyDefault mode, switchMode is offered only with two or more inputs. switchOn and
        /// switchOff follow, after their presence entries are enabled or disabled. The sequencer is
        /// looked up with GetElementByXmlName here, not among the users. Outside 1..deepMax,
        /// nothing is added before the base call.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    DataItemDiscriptor discriptor = null;
                    DataItemEditor_ListToString editor = null;

                    if (InputCount > 1)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("switchMode"));
                    }
                    // If the editor is not a DataItemEditor_ListToString, the enable step is
                    // skipped, but the descriptor is still added.
                    discriptor = dataItemList.GetDataItemByName("switchOn");
                    editor = discriptor.DataItemEditor as DataItemEditor_ListToString;
                    if (editor != null)
                    {
                        AppAction_Sequencer main = GetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                        if (main != null && main.IsInputPresenceDetectionConnected())
                        {
                            editor.ChangeEnable("suppressPresenceDetection", true);
                            editor.ChangeEnable("enablePresenceDetection", true);
                        }
                        else
                        {
                            editor.ChangeEnable("suppressPresenceDetection", false);
                            editor.ChangeEnable("enablePresenceDetection", false);
                        }
                    }
                    list.AddItem(discriptor);
                    discriptor = dataItemList.GetDataItemByName("switchOff");
                    editor = discriptor.DataItemEditor as DataItemEditor_ListToString;
                    if (editor != null)
                    {
                        AppAction_Sequencer main = GetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                        if (main != null && main.IsInputPresenceDetectionConnected())
                        {
                            editor.ChangeEnable("suppressPresenceDetection", true);
                            editor.ChangeEnable("enablePresenceDetection", true);
                        }
                        else
                        {
                            editor.ChangeEnable("suppressPresenceDetection", false);
                            editor.ChangeEnable("enablePresenceDetection", false);
                        }
                    }
                    list.AddItem(discriptor);
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_Switch_SequencerManager ret = new AppAction_Switch_SequencerManager();
            Guid idNew = Guid.NewGuid();
            ret.guid.ValidText = idNew.ToString();

            ret.switchMode.SetValidString = switchMode;
            ret.switchOn.SetValidString = switchOn;
            ret.switchOff.SetValidString = switchOff;

            if (parCopyExtension != null)
            {
                AppActionContainer actionContainer = null;
                AppApplication application = parSystem as AppApplication;
                if (application != null)
                {
                    actionContainer = application.actionContainer;
                }
                else
                {
                    actionContainer = ActionContainer;
                }
                if (actionContainer != null)
                {
                    string newTitel = StringUtil.MakeCopyString(Titel.Text, parCopyExtension);
                    actionContainer.ChangeTitel(ret, newTitel);
                }
            }
            return ret;
        }

        /// <summary>
        /// Empty body: index is left unchanged.
        /// </summary>
        public override void UpdateConnectionIndex(ref int index, TypeActionConnectionClass actionConnectionClass, AppAction_Case actionCase)
        {
        }

        /// <summary>
        /// Always reports success, and parError receives nothing.
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            return true;
        }

        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // With switchMode limited to the two listed values, this emits the ReStart of the
            // event list at init whenever inputs are connected.
            if (InputCount > 0 && (InputCount == 1 || switchMode.Text == "serialMode" || switchMode.Text == "parallelMode"))
            {
                // Refers to the list that GenerateAddEventList writes under the same name.
                bralatixData.AddBralatixSourceLine(tab, "ReStart( " + GenerateGetSignalEventListName() + " )");
            }
            return true;
        }

        /// <summary>
        /// The name is derived from the title. For example, titel Hall gives Cleanup of ev_Hall, so
        /// renaming the element changes the list name.
        /// </summary>
        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + titel.Text);
        }

        /// <summary>
        /// Without inputs, nothing is written and true is returned.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            if (InputCount == 0)
            {
                return true;
            }
            AppInput input = null;

            // A blank line and a //Switch comment line are written at column 0, just before the
            // EventList header.
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Switch Update: " + titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

            string inputVariable;
            if (InputCount > 1)
            {
                // The sum variable is named from the title. The list resets it to 0, then adds the
                // variable of each AppInput user.
                string localAddUserVariable = StringUtil.Cleanup("$local_In" + titel.Text);

                bralatixData.AddBralatixSourceLine(2, localAddUserVariable + " = 0");
                for (int i = 0; i < UserCount; i++)
                {
                    input = UserGetElement(i) as AppInput;
                    if (input != null)
                    {
                        inputVariable = input.GenerateGetVariableName();
                        bralatixData.AddBralatixSourceLine(2, localAddUserVariable + " += " + inputVariable);
                    }
                }
                // Serial needs the sum to equal InputCount. For example, three inputs give If( sum
                // == 3 ). Parallel needs a sum of at least 1. Any text other than serialMode takes
                // the parallel branch.
                if (switchMode.Text == "serialMode")
                {
                    bralatixData.AddBralatixSourceLine(2, "If( " + localAddUserVariable + " == " + InputCount.ToString() + " )   //Serial Connection");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(2, "If( " + localAddUserVariable + " >= 1 )   //Parallel Connection");
                }
            }
            else
            {
                // With a single input, the first AppInput among the users is taken. input stays
                // null if no user is an AppInput.
                for (int i = 0; i < UserCount; i++)
                {
                    input = UserGetElement(i) as AppInput;
                    if (input != null)
                    {
                        break;
                    }
                }
                if (input != null)
                {
                    inputVariable = input.GenerateGetVariableName();
                    bralatixData.AddBralatixSourceLine(2, "If( " + inputVariable + " > 0 )   //On");
                }
                else
                {
                    // Reports the missing input and returns false, after the EventList header has
                    // been written.
                    error.AddError("Missing input Device", this);
                    return false;
                }
            }
            // The on and off commands are written at depth 4, inside the If/Else at depth 2.
            HelperAddActionBralatix(4, switchOn, bralatixData, error);
            bralatixData.AddBralatixSourceLine(2, "Else    //Off");
            HelperAddActionBralatix(4, switchOff, bralatixData, error);
            bralatixData.AddBralatixSourceLine(2, "EndIf");
            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }

        /// <summary>
        /// tab is a copy here, so depth changes made by GenerateAddOtherSequenceStopSteps stay
        /// within this call. Returns false only when those stop steps fail for an exclusive
        /// sequence.
        /// </summary>
        private bool HelperAddActionBralatix(byte tab, ValidString action, BralatixData bralatixData, ErrorContainer error)
        {
            if (action.Text != "nothing")
            {
                string eventSequencerName;
                string localVariable;
                AppAction_Sequencer sequencer;
                // Every AppAction_Sequencer in the container receives the same command, in
                // container order.
                foreach (Element element in container)
                {
                    sequencer = element as AppAction_Sequencer;
                    if (sequencer != null)
                    {
                        eventSequencerName = sequencer.GenerateGetSignalEventListName();
                        if (eventSequencerName != null)
                        {
                            switch (action.Text)
                            {
                                case "start":
                                    if (sequencer.sequenceExclusive.Wert)
                                    {
                                        if (!sequencer.GenerateAddOtherSequenceStopSteps(bralatixData, ref tab, error))
                                        {
                                            return false;
                                        }
                                    }
                                    bralatixData.AddBralatixSourceLine(tab, "Start( " + eventSequencerName + " )");
                                    sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                    break;
                                case "reStart":
                                    if (sequencer.sequenceExclusive.Wert)
                                    {
                                        if (!sequencer.GenerateAddOtherSequenceStopSteps(bralatixData, ref tab, error))
                                        {
                                            return false;
                                        }
                                    }
                                    bralatixData.AddBralatixSourceLine(tab, "ReStart( " + eventSequencerName + " )");
                                    sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                    break;
                                case "stop":
                                    bralatixData.AddBralatixSourceLine(tab, "Stop( " + eventSequencerName + " )");
                                    sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                    break;
                                case "break":
                                    bralatixData.AddBralatixSourceLine(tab, "Break( " + eventSequencerName + " )");
                                    sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                    break;
                                case "goOn":
                                    bralatixData.AddBralatixSourceLine(tab, "GoOn( " + eventSequencerName + " )");
                                    sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                    break;
                                // Setting PirLook to 1 makes the If( PirLook == 0 ) guards written
                                // by AppAction_SequencerControl_Node skip their commands.
                                // enablePresenceDetection sets it back to 0.
                                case "suppressPresenceDetection":
                                    localVariable = sequencer.GenerateGetVariableName("PirLook");
                                    bralatixData.AddBralatixSourceLine(tab, localVariable + " = 1");
                                    sequencer.GenerateAddUdpFeedbackSteps_PirLook(bralatixData, tab, error);
                                    break;
                                case "enablePresenceDetection":
                                    localVariable = sequencer.GenerateGetVariableName("PirLook");
                                    bralatixData.AddBralatixSourceLine(tab, localVariable + " = 0");
                                    sequencer.GenerateAddUdpFeedbackSteps_PirLook(bralatixData, tab, error);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            return true;
        }
    }
}
