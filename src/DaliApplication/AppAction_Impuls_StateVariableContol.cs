/*
 * Defines an action that, when fired, sets a linked state variable to one chosen state, stored as
 * a byte where 255 means no state. Its editable properties come from one static descriptor list
 * that every instance shares. The constructor binds per-instance values to that list, and
 * FillDataItemDiscriptorList rebuilds the state choices from the AppInput_StateVariable reached
 * through the connected AppOutput_StateVariableControl. The delay is not held here: under an
 * AppAction_Sequencer it is read and written through that sequencer. Edits go through
 * CheckDataItem to be normalised and SetDataItem to be stored, and a duplicate button clones the
 * action and rewires its links.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DaliCommunication;
using Bralatix;

namespace DaliApplication
{
    public class AppAction_Impuls_StateVariableContol : AppAction
    {
        /// <summary>
        /// Chosen state index. 255 is the "Nothing" entry offered in the editor and the
        /// constructor's default, while 0 up to the state count minus one select a state.
        /// </summary>
        public Common.ValidByte action;


        /// <summary>
        /// Built once on first use and shared by all instances. This includes the ListToByte editor
        /// of "action", whose entries FillDataItemDiscriptorList clears and refills each time it
        /// runs.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Does nothing once the list exists. "timeDelay" gets a descriptor here but no
        /// per-instance field, because its value is kept by the sequencer.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                Common.DataItemDiscriptor da = null;
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.AddItem(new Common.DataItemDiscriptor("guid", 150));
                dataItemList.AddItem(new Common.DataItemDiscriptor("titel", 150));
                dataItemList.AddItem(new Common.DataItemDiscriptor("toString", 150));
                da = new Common.DataItemDiscriptor("timeAction", "IDS_P_TimeAction", "IDS_C_Timing", 75);
                dataItemList.AddItem(da);
                da = new Common.DataItemDiscriptor("timeDelay", "IDS_P_TimeDelay", "IDS_C_Timing", 75);
                dataItemList.AddItem(da);
                da = new Common.DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", Common.TypeTranslation.ByList);
                da.DataItemEditor = new Common.DataItemEditor_ListToByte();
                dataItemList.AddItem(da);
            }
        }

        /// <summary>
        /// Binds guid, titel, timeAction and action to the shared descriptors and registers them in
        /// dataItems. timeAction starts at 0 and action at 255, so a new instance selects no state.
        /// </summary>
        public AppAction_Impuls_StateVariableContol()
        {
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "AppAction_Impuls_StateVariableContol";
            name = "IDS_N_ActionImpulsStateVariableContol";
            guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            timeAction = new Common.ValidDouble(dataItemList.GetDataItemByName("timeAction"), this); timeAction.ValidWert = 0;
            dataItems.Add(timeAction);
            action = new Common.ValidByte(dataItemList.GetDataItemByName("action"), this); action.Wert = 255;
            dataItems.Add(action);
        }

        public override string TitelBase { get { return "ActImpulsStateVariable"; } }

        //================================================================================
        public override void SendMessage(Common.ChangeMessage message)
        {
            // Only value changes of this element's own time or action fields refresh the derived
            // "toString" item. Every message is still passed on to the base class.
            if (message.element == this)
            {
                if (message.type == Common.TypeMessage.ChangeValue)
                {
                    string name = message.name;
                    if (name == "timeAction" || name == "timeDelay" || name == "action")
                        SendChangeMessage("toString");
                }
            }
            base.SendMessage(message);
        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Adds items only for depths 1 to deepMax. Outside that range nothing is added here,
            // but the base class is still called.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // Timing fields are shown only when the action hangs under a sequencer, since
                    // the delay is stored there.
                    if (IsConnectedToSequencer())
                    {
                        list.AddItem(dataItemList.GetDataItemByName("timeDelay"));
                        list.AddItem(dataItemList.GetDataItemByName("timeAction"));
                    }

                    Common.DataItemDiscriptor da = dataItemList.GetDataItemByName("action");
                    if (da != null)
                    {
                        Common.DataItemEditor_ListToByte editor = da.DataItemEditor as Common.DataItemEditor_ListToByte;
                        if (editor != null)
                        {
                            // The editor is shared by all instances, so it is cleared and refilled
                            // for this instance's state variable on every call. With 3 states the
                            // choices become 255 "Nothing", then 0, 1 and 2, each with its label
                            // in parentheses when one exists. With no linked state variable
                            // GetStateCount returns 0, and only "Nothing" remains.
                            editor.Clear();
                            editor.AddItem(255, Common.Resource.GetString("IDS_V_Nothing"));
                            for (byte j = 0; j < GetStateCount(); j++)
                            {
                                string label = GetStateLabel(j);
                                if (!string.IsNullOrEmpty(label))
                                    editor.AddItem(j, "State " + j + " (" + label + ")");
                                else
                                    editor.AddItem(j, "State " + j);
                            }
                        }
                        list.AddItem(da);
                    }
                }
                else
                {
                    // Outside the default view every descriptor of the class is added, and the
                    // action choices are not rebuilt.
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
                return null;
            switch (discriptor.Name)
            {
                // Has a value only under a sequencer. Otherwise the break leads to the final
                // return of null.
                case "timeDelay":
                    {
                        AppAction_Sequencer sequencerParent = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                        if (sequencerParent != null)
                        {
                            return new Common.StringObject(StringUtil.NumberToTimeString(sequencerParent.GetDelay(this)));
                        }
                        break;
                    }
                // The action time is displayed in parentheses.
                case "timeAction": return new Common.StringObject("(" + StringUtil.NumberToTimeString(timeAction.Wert) + ")");
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
            return null;
        }

        public override string ToString()
        {
            return "Set state variable " + titel.Text;
        }

        public override Common.ButtonParameterContainer GetButtonParameterContainer()
        {
            Common.ButtonParameterContainer button = base.GetButtonParameterContainer();
            // The duplicate button is offered only inside a sequencer.
            if (IsConnectedToSequencer())
            {
                string toolTip = Common.Resource.GetString("IDS_Copy");
                Image image = Common.Resource.GetBitmap("Button_Copy1", "LibrarySyrovio");
                button.Add(toolTip, image, DlgButtonDuplicateAction);
            }
            return button;
        }

        public virtual void DlgButtonDuplicateAction(object sender, EventArgs e)
        {
            AppApplication app = this.Application;
            if (app != null)
            {
                // Combination checks are suspended while the clone is added and linked, and they
                // run once at the end through CheckChangeCombination.
                app.CheckChangeCombinationSuspend();

                AppAction_Impuls_StateVariableContol action = MakeClone(null, null) as AppAction_Impuls_StateVariableContol;
                // The clone is placed 10 later than this action, so 20 becomes 30. MakeClone does
                // not set timeAction, so it is set here.
                action.timeAction.ValidWert = (UInt16)(timeAction.wert + 10);
                app.actionContainer.Add(action);

                // The clone gets the same predecessors as this action: each user that is an input,
                // or else an action, has the clone added to it.
                for (int i = 0; i < UserCount; i++)
                {
                    AppInput input = UserGetElement(i) as AppInput;
                    if (input != null)
                    {
                        input.Add(action);
                    }
                    else
                    {
                        AppAction preAction = UserGetElement(i) as AppAction;
                        if (preAction != null)
                        {
                            preAction.Add(action);
                        }
                    }
                }

                // Only elements that are outputs are linked to the clone.
                for (int i = 0; i < Count; i++)
                {
                    AppOutput output = GetElement(i) as AppOutput;
                    if (output != null)
                    {
                        action.Add(output);
                    }
                }

                // Announces the clone so that it becomes the selected action.
                Common.BroadcastMessageCenter.Send(this, "selectAppAction", app, action, null, null);

                app.CheckChangeCombination();
            }
        }

        //================================================================================

        public override bool CheckDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            // Time fields must parse as a time string. On success valueString is rewritten in the
            // normalised format and true is returned. On failure false is returned and parError is
            // left unchanged.
            if (
                (name == "timeAction") ||
                (name == "timeDelay")
                )
            {
                double val = 0;
                if (StringUtil.TimeStringToNumber(valueString, ref val))
                {
                    valueString = StringUtil.NumberToTimeString(val);
                    return true;
                }
                return false;
            }
            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }

        public override bool SetDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            double time = 0;
            // timeAction is stored directly on this action, while timeDelay is stored in the
            // sequencer. Without a sequencer, or with an unparsable string, the method returns
            // false.
            switch (name)
            {
                case "timeAction": if (StringUtil.TimeStringToNumber(valueString, ref time)) { timeAction.ValidWert = time; return true; } break;
                case "timeDelay":
                    {
                        AppAction_Sequencer sequencerParent = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                        if (sequencerParent != null)
                        {
                            if (StringUtil.TimeStringToNumber(valueString, ref time))
                            {
                                sequencerParent.SetDelay(this, time);
                                // The delay is read back after SetDelay, so valueString shows what
                                // the sequencer kept rather than the typed text.
                                time = sequencerParent.GetDelay(this);
                                valueString = StringUtil.DoubleToTimeDelayString(time);
                                return true;
                            }
                        }
                        break;
                    }
                default:
                    return base.SetDataItem(name, discriptor, ref valueString, ref parError);
            }
            return false;
        }


        /// <summary>
        /// Gives the copy a fresh guid and this action's state byte, while timeAction keeps its
        /// default of 0. The title changes only when parCopyExtension is given. It goes through the
        /// container of parSystem when that is an application, or else through this action's own
        /// container.
        /// </summary>
        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            AppAction_Impuls_StateVariableContol action = new AppAction_Impuls_StateVariableContol();

            Guid guid = Guid.NewGuid();
            action.guid.ValidText = guid.ToString();

            action.action.SetValidByte = this.action;

            if (parCopyExtension != null)
            {
                AppActionContainer acontainer = null;
                AppApplication app = parSystem as AppApplication;
                if (app != null)
                    acontainer = app.actionContainer;
                else
                    acontainer = this.ActionContainer;

                if (acontainer != null)
                    acontainer.ChangeTitel(action, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
            }
            return action;
        }              

        //=================================================================================

        private bool IsConnectedToSequencer()
        {
            // True when any user of this action is an AppAction_Sequencer.
            AppAction_Sequencer sequencerParent = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
            if (sequencerParent != null)
                return true;
            return false;
        }
        
        //==================================

        public override bool GenerateExistInlineEventBralatix()
        {
            // Reports that an inline event exists. The sub-generator below emits no source lines
            // and returns true.
            return true;
        }
        
        public override bool GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
        {
            return true;
        }

        //=================================================================================
        private byte GetStateCount()
        {
            // Follows the output AppOutput_StateVariableControl to its user
            // AppInput_StateVariable, and returns 0 when either link is missing.
            AppOutput_StateVariableControl outputStateVariableControl = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
            if (outputStateVariableControl != null)
            {
                AppInput_StateVariable inputStatVariable = outputStateVariableControl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
                if (inputStatVariable != null)
                {
                    return (inputStatVariable.stateCount.Wert);
                }
            }
            return 0;
        }

        private string GetStateLabel(int parStateId)
        {
            // Uses the same lookup path as GetStateCount, and returns an empty string when the
            // chain is incomplete.
            AppOutput_StateVariableControl outputStateVariableControl = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
            if (outputStateVariableControl != null)
            {
                AppInput_StateVariable inputStatVariable = outputStateVariableControl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
                if (inputStatVariable != null)
                {
                    return inputStatVariable.GetStateLabel(parStateId);
                }
            }
            return string.Empty;
        }

    }
}
