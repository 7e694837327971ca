/*
 * Defines an action that, for each connected sequencer, writes one command chosen by the user
 * (start, reStart, stop, break or goOn) as inline event code. InitClass builds the descriptor list
 * once for the class, and all instances share it. Each constructor then binds its ValidString and
 * ValidDouble items to those descriptors by name. The action time is stored in timeAction.
 * timeDelay has no field: its value is read from and written to the sequencer found among the
 * users, through GetDelay and SetDelay. Code generation goes through each
 * AppOutput_SequencerControl in the container to reach its sequencer, and may wrap the command in
 * a presence-detection guard.
 */
using System;
using System.Text;

using System.Windows.Forms;
using System.Drawing;

using Common;
using Bralatix;

namespace DaliApplication
{
    public class AppAction_SequencerControl_Node : AppAction
    {
        /// <summary>
        /// Shared by every instance and filled only once. The constructor looks up descriptors here
        /// by name, so InitClass must have run before any item is created.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Holds one of the keys registered in InitClass. The constructor sets start. With nothing,
        /// GenerateAddInlineEventBralatixSub writes no code.
        /// </summary>
        public ValidString action = null;

        /// <summary>
        /// Because of the null check, later calls keep the list built by the first call.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;

                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.AddItem(new DataItemDiscriptor("titel", "IDS_Title", 150));
                // toString has no item of its own. SendMessage raises a change for this name
                // whenever timeAction, timeDelay or action changes.
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                
                discriptor = new DataItemDiscriptor("timeAction", "IDS_P_TimeAction", "IDS_C_Timing", 75);
                dataItemList.AddItem(discriptor);
                // timeDelay gets a descriptor but no field. Its value is held by the sequencer and
                // handled in GetDataItemStringObject and SetDataItem.
                discriptor = new DataItemDiscriptor("timeDelay", "IDS_P_TimeDelay", "IDS_C_Timing", 75);
                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", TypeTranslation.ByList);
                // Each first argument below is the key stored in action and compared in
                // GetTextInfo and GenerateAddInlineEventBralatixSub. The second argument is the
                // resource text shown for it.
                DataItemEditor_ListToString editor = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = editor;
                editor.AddItem("nothing", "IDS_V_Nothing"); 
                editor.AddItem("start", "IDS_Start");
                editor.AddItem("reStart", "IDS_V_ReStart"); 
                editor.AddItem("stop", "IDS_Stop");
                editor.AddItem("break", "IDS_V_Break"); 
                editor.AddItem("goOn", "IDS_V_GoOn");
                dataItemList.AddItem(discriptor);
            }
        }
        /// <summary>
        /// Runs InitClass if needed, then registers guid, titel, timeAction (default 0) and action
        /// (default start) in dataItems. No timeDelay item is created.
        /// </summary>
        public AppAction_SequencerControl_Node()
        {
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "AppAction_SequencerControl_Node";
            name = "SequencerControl";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            timeAction = new ValidDouble(dataItemList.GetDataItemByName("timeAction"), this);
            timeAction.ValidWert = 0;
            dataItems.Add(timeAction);

            action = new ValidString(dataItemList.GetDataItemByName("action"), this);
            action.ValidText = "start";
            dataItems.Add(action);
        }

        public override string TitelBase
        {
            get
            {
                return "SequencerControl";
            }
        }

        /// <summary>
        /// A value change on this element to timeAction, timeDelay or action also announces a
        /// change of toString. Every message, handled or not, is then forwarded to the base class.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            if (message.element == this && message.type == TypeMessage.ChangeValue)
            {
                switch (message.name)
                {
                    case "timeAction":
                    case "timeDelay":
                    case "action":
                        SendChangeMessage("toString");
                        break;
                    default:
                        break;
                }
            }
            // weiter
            base.SendMessage(message);
        }

        /// <summary>
        /// Descriptors are added only when deep lies in 1..deepMax. With onlyDefault, only
        /// timeDelay, timeAction and action are added, in that order. Otherwise the whole class
        /// list is added. The base class is called in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("timeDelay"));
                    list.AddItem(dataItemList.GetDataItemByName("timeAction"));
                    list.AddItem(dataItemList.GetDataItemByName("action"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Builds display text per item. timeDelay is formatted from the sequencer's stored delay,
        /// and the result is null when no sequencer user exists. timeAction is the formatted time
        /// wrapped in parentheses. Other names go to the base class. A null descriptor gives null.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
            {
                return null;
            }
            switch (discriptor.Name)
            {
                case "timeDelay":
                    AppAction_Sequencer sequencer = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                    if (sequencer != null)
                    {
                        return new StringObject(StringUtil.NumberToTimeString(sequencer.GetDelay(this)));
                    }
                    break;
                case "timeAction":
                    return new StringObject("(" + StringUtil.NumberToTimeString(timeAction.Wert) + ")");
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
            return null;
        }

        /// <summary>
        /// For PropertyControl, returns the function label followed by the action time. For
        /// ViewBoxCategory, returns the sequencer category plus the localized command name, or Name
        /// when action is nothing or an unknown key. Any other format, and null, goes to the base
        /// class.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            if (formatText != null)
            {
                switch (formatText)
                {
                    case "PropertyControl":
                        return Resource.GetString("IDS_Function") + " (" + StringUtil.NumberToTimeString(timeAction.Wert) + ")";
                    case "ViewBoxCategory":
                        string category = Resource.GetString("IDS_N_ActionSequenzer");
                        switch (action.Text)
                        {
                            case "start":
                                return category + " (" + Resource.GetString("IDS_Start") + ")";
                            case "reStart":
                                return category + " (" + Resource.GetString("IDS_V_ReStart") + ")";
                            case "stop":
                                return category + " (" + Resource.GetString("IDS_Stop") + ")";
                            case "break":
                                return category + " (" + Resource.GetString("IDS_V_Break") + ")";
                            case "goOn":
                                return category + " (" + Resource.GetString("IDS_V_GoOn") + ")";
                            default:
                                return Name;
                        }
                    default:
                        break;
                }
            }
            return base.GetTextInfo(formatText);
        }

        /// <summary>
        /// Creates a fresh instance with a new GUID and copies only the action choice. When
        /// parCopyExtension is given, a copy title is applied. This goes through the action
        /// container of parSystem if it is an AppApplication, otherwise through this element's own
        /// ActionContainer. If neither container exists, the title is left at its default.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_SequencerControl_Node ret = new AppAction_SequencerControl_Node();
            Guid idNew = Guid.NewGuid();
            ret.guid.ValidText = idNew.ToString();

            ret.action.SetValidString = action;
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
        /// Appends a Copy button, wired to DlgButtonDuplicateAction, to the buttons supplied by the
        /// base class.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer bpc = base.GetButtonParameterContainer();

            string _titel = Resource.GetString("IDS_Copy");
            Image _image = Resource.GetBitmap("Button_Copy1", "LibrarySyrovio");
            bpc.Add(_titel, _image, new EventHandler(DlgButtonDuplicateAction));

            return bpc;
        }

        /// <summary>
        /// Duplicates this node inside its application, giving the clone a later time and the same
        /// connections. Change checking is suspended first, and CheckChangeCombination runs only
        /// after all connections are made. The method does nothing when there is no application.
        /// </summary>
        public virtual void DlgButtonDuplicateAction(object sender, EventArgs e)
        {
            AppApplication application = Application;
            if (application != null)
            {
                application.CheckChangeCombinationSuspend();
                // A null copy extension makes MakeClone skip the title change.
                AppAction_SequencerControl_Node newAction = MakeClone(null, null) as AppAction_SequencerControl_Node;
                // The sum is cast to ushort, which drops any fraction. For example, a timeAction
                // of 5.5 gives 15.5, stored as 15.
                newAction.timeAction.ValidWert = (ushort)(timeAction.wert + 10);
                application.actionContainer.Add(newAction);
                // Each user that is an AppInput, or otherwise an AppAction, is connected to the
                // clone. This gives the clone the same upstream elements as this node.
                for (int i = 0; i < UserCount; i++)
                {
                    AppInput input = UserGetElement(i) as AppInput;
                    if (input != null)
                    {
                        input.Add(newAction);
                    }
                    else
                    {
                        AppAction action = UserGetElement(i) as AppAction;
                        if (action != null)
                        {
                            action.Add(newAction);
                        }
                    }
                }
                // Only the children that are AppOutput elements are attached to the clone. Other
                // children are not carried over.
                for (int i = 0; i < Count; i++)
                {
                    AppOutput output = GetElement(i) as AppOutput;
                    if (output != null)
                    {
                        newAction.Add(output);
                    }
                }
                // Announces the clone under selectAppAction before the suspended change check is
                // resumed.
                BroadcastMessageCenter.Send(this, "selectAppAction", application, newAction, null, null);
                application.CheckChangeCombination();
            }
        }

        /// <summary>
        /// For both time items, parses valueString and rewrites it in the standard time format. A
        /// parse failure returns false, and parError is left unset. Other names are checked by the
        /// base class.
        /// </summary>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (name == "timeAction" || name == "timeDelay")
            {
                double tempWert = 0;
                if (StringUtil.TimeStringToNumber(valueString, ref tempWert))
                {
                    valueString = StringUtil.NumberToTimeString(tempWert);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return base.CheckDataItem(name, discriptor, ref valueString, ref  parError);
        }

        /// <summary>
        /// timeAction is parsed and stored directly. timeDelay is handed to the sequencer found
        /// among the users. Returns false when parsing fails or, for timeDelay, when no sequencer
        /// exists. Names not listed go to the base class.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            double tempWert = 0;
            switch (name)
            {
                case "timeAction":
                    if (StringUtil.TimeStringToNumber(valueString, ref tempWert))
                    {
                        timeAction.ValidWert = tempWert;
                        return true;
                    }
                    break;
                case "timeDelay":
                    AppAction_Sequencer sequencer = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                    if (sequencer != null && StringUtil.TimeStringToNumber(valueString, ref tempWert))
                    {
                        sequencer.SetDelay(this, tempWert);
                        // valueString is rewritten from the delay read back from the sequencer,
                        // not from the parsed input.
                        tempWert = sequencer.GetDelay(this);
                        valueString = StringUtil.DoubleToTimeDelayString(tempWert);
                        return true;
                    }
                    break;
                default:
                    return base.SetDataItem(name, discriptor, ref valueString, ref  parError);
            }
            return false;
        }

        /// <summary>
        /// Always true, so this action always reports that it has inline event code.
        /// </summary>
        public override bool GenerateExistInlineEventBralatix()
        {
            return true;
        }

        /// <summary>
        /// Writes the chosen command at depth tab for each AppOutput_SequencerControl in the
        /// container whose sequencer user yields an event list name. With action nothing, no code
        /// is written and true is returned. False comes only from failing stop steps for an
        /// exclusive sequence.
        /// </summary>
        public override bool GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
        {
            if (action.Text != "nothing")
            {
                AppOutput_SequencerControl sequencerControlNode;
                foreach (Element element in container)
                {
                    sequencerControlNode = element as AppOutput_SequencerControl;
                    if (sequencerControlNode != null)
                    {
                        AppAction_Sequencer sequencer = sequencerControlNode.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                        if (sequencer != null)
                        {
                            string sequenceEventListeName = sequencer.GenerateGetSignalEventListName();
                            if (sequenceEventListeName != null)
                            {
                                // If the sequencer has a presence-detection look function and a
                                // non-empty PirLook variable, the command is wrapped in If( var ==
                                // 0 ) ... EndIf and indented two more.
                                // AppAction_Switch_SequencerManager writes that same variable as 1
                                // or 0.
                                bool usePresenceDetection = false;
                                if (sequencer.IsInputPresenceDetectionLookFunctionConnected())
                                {
                                    string localVariable = sequencer.GenerateGetVariableName("PirLook");
                                    if (!String.IsNullOrEmpty(localVariable))
                                    {
                                        usePresenceDetection = true;
                                        bralatixData.AddBralatixSourceLine(tab, "If( " + localVariable + " == 0 )");
                                        tab += 2;
                                    }
                                }
                                switch (action.Text)
                                {
                                    case "start":
                                        // For an exclusive sequence, stop steps for the other
                                        // sequences are written first. tab is passed by reference,
                                        // so that call can change the depth used after it.
                                        if (sequencer.sequenceExclusive.Wert)
                                        {
                                            if (!sequencer.GenerateAddOtherSequenceStopSteps(bralatixData, ref tab, error))
                                            {
                                                return false;
                                            }
                                        }
                                        bralatixData.AddBralatixSourceLine(tab, "Start( " + sequenceEventListeName + " )");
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
                                        bralatixData.AddBralatixSourceLine(tab, "ReStart( " + sequenceEventListeName + " )");
                                        sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                        break;
                                    case "stop":
                                        bralatixData.AddBralatixSourceLine(tab, "Stop( " + sequenceEventListeName + " )");
                                        sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                        break;
                                    case "break":
                                        bralatixData.AddBralatixSourceLine(tab, "Break( " + sequenceEventListeName + " )");
                                        sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                        break;
                                    case "goOn":
                                        bralatixData.AddBralatixSourceLine(tab, "GoOn( " + sequenceEventListeName + " )");
                                        sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                        break;
                                    // An unknown key writes no command, but the presence guard
                                    // below is still closed.
                                    default:
                                        break;
                                }
                                // Closing the guard and lowering tab by two returns to the
                                // original depth for the next output in the loop.
                                if (usePresenceDetection)
                                {
                                    bralatixData.AddBralatixSourceLine(tab, "EndIf");
                                    tab -= 2;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
    }
}
