/*
 * Models a button-driven action that controls connected sequencers and turns its settings into
 * Bralatix script. InitClass builds one static descriptor list that defines the editable fields,
 * and each instance binds its ValidString and ValidBool fields to those descriptors in the
 * constructor. FillDataItemDiscriptorList decides which fields an editor shows, based on the
 * connected inputs, and switches the presence-detection entries on or off in the shared list
 * editors. For code generation, GenerateAddInitBralatix_Declaration writes the trim settings and
 * press-support warnings. GenerateAddEventList then writes one EventList that decodes the button
 * value and sends short, long and double presses through HelperGenerationAddBralatixAction to each
 * sequencer.
 */
using System;
using System.Text;
using Common;
using Bralatix;

namespace DaliApplication
{
    public class AppAction_Button_SequencerManager : AppAction
    {
        /// <summary>
        /// Built once and shared by every instance, so the descriptors and their list editors are
        /// common to all objects of this class. An enable change made while filling the list for
        /// one instance is seen by all of them.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Each field holds one of the list keys added in InitClass for its press type. The value
        /// "nothing" means no code is generated for that press.
        /// </summary>
        public ValidString shortAction;
        public ValidString longAction;
        public ValidString doubleAction;
        /// <summary>
        /// Offered in the default editor view only when UseUdpFeedback finds a UDP button among the
        /// users.
        /// </summary>
        public ValidBool supportUdpFeedback;

        static public void InitClass()
        {
            // The null check makes repeated calls harmless; the constructor also checks before
            // calling.
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;

                DataItemEditor_ListToString dataItemEditor_ListToString = null;

                dataItemList = new DataItemDiscriptorList();

                // guid, titel and toString get only a name and a width, with no list editor.
                dataItemList.AddItem(new DataItemDiscriptor("guid", 150));
                dataItemList.AddItem(new DataItemDiscriptor("titel", 150));
                dataItemList.AddItem(new DataItemDiscriptor("toString", 150));

                discriptor = new DataItemDiscriptor("shortAction", "IDS_P_ShortAction", "IDS_C_Default", TypeTranslation.ByList);
                // Each press gets its own editor instance, so the enable states and entries can
                // differ per press.
                dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_ListToString;
                dataItemEditor_ListToString.AddItem("nothing", "IDS_V_Nothing");
                dataItemEditor_ListToString.AddItem("start", "IDS_Start");
                dataItemEditor_ListToString.AddItem("reStart", "IDS_V_ReStart");
                dataItemEditor_ListToString.AddItem("stop", "IDS_Stop");
                dataItemEditor_ListToString.AddItem("break", "IDS_V_Break");
                dataItemEditor_ListToString.AddItem("goOn", "IDS_V_GoOn");
                dataItemEditor_ListToString.AddItem("Toggle", "IDS_V_Toggle");
                // The two presence entries are switched off again in FillDataItemDiscriptorList
                // unless a connected sequencer has a presence-detection input.
                dataItemEditor_ListToString.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                dataItemEditor_ListToString.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");

                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("longAction", "IDS_P_LongAction", "IDS_C_Default", TypeTranslation.ByList);
                dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_ListToString;
                dataItemEditor_ListToString.AddItem("nothing", "IDS_V_Nothing");
                dataItemEditor_ListToString.AddItem("start", "IDS_Start");
                dataItemEditor_ListToString.AddItem("reStart", "IDS_V_ReStart");
                dataItemEditor_ListToString.AddItem("stop", "IDS_Stop");
                dataItemEditor_ListToString.AddItem("break", "IDS_V_Break");
                dataItemEditor_ListToString.AddItem("goOn", "IDS_V_GoOn");
                dataItemEditor_ListToString.AddItem("Toggle", "IDS_V_Toggle");
                dataItemEditor_ListToString.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                dataItemEditor_ListToString.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                // The trim entries exist only in the long-press list. HelperGenerationAddBralatixAction
                // writes trim code only when parUseTrim is true, and only the long press passes
                // true.
                dataItemEditor_ListToString.AddItem("trim", "IDS_V_Trim");
                dataItemEditor_ListToString.AddItem("trimUp", "IDS_V_TrimUp");
                dataItemEditor_ListToString.AddItem("trimDown", "IDS_V_TrimDown");

                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("doubleAction", "IDS_P_DoubleAction", "IDS_C_Default", TypeTranslation.ByList);
                dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_ListToString;
                dataItemEditor_ListToString.AddItem("nothing", "IDS_V_Nothing");
                dataItemEditor_ListToString.AddItem("start", "IDS_Start");
                dataItemEditor_ListToString.AddItem("reStart", "IDS_V_ReStart");
                dataItemEditor_ListToString.AddItem("stop", "IDS_Stop");
                dataItemEditor_ListToString.AddItem("break", "IDS_V_Break");
                dataItemEditor_ListToString.AddItem("goOn", "IDS_V_GoOn");
                dataItemEditor_ListToString.AddItem("Toggle", "IDS_V_Toggle");
                dataItemEditor_ListToString.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                dataItemEditor_ListToString.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");

                dataItemList.AddItem(discriptor);

                // Read-only and without a backing field. GetDataItemStringObject supplies its text
                // from the connected sequencer's title.
                discriptor = new DataItemDiscriptor("sequencerTitle", "IDS_P_SequencerTitle", "IDS_C_Default", 75);
                discriptor.ReadOnly = true;

                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("supportUdpFeedback", "IDS_P_SupportUdpFedback", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();

                dataItemList.list.Add(discriptor);
            }
        }

        public AppAction_Button_SequencerManager()
        {
            // The shared descriptors must exist before the GetDataItemByName lookups below;
            // otherwise those lookups would run on a null list.
            if (dataItemList == null)
            {
                AppAction_Button_SequencerManager.InitClass();
            }

            this.xmlName = "AppAction_Button_SequencerManager";
            this.name = "IDS_N_ActionButtonSequencerManager";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            // Defaults: a short press restarts the sequence, long and double presses do nothing,
            // and UDP feedback is off.
            shortAction = new ValidString(dataItemList.GetDataItemByName("shortAction"), this);
            shortAction.ValidText = "reStart";
            dataItems.Add(shortAction);

            longAction = new ValidString(dataItemList.GetDataItemByName("longAction"), this);
            longAction.ValidText = "nothing";
            dataItems.Add(longAction);

            doubleAction = new ValidString(dataItemList.GetDataItemByName("doubleAction"), this);
            doubleAction.ValidText = "nothing";
            dataItems.Add(doubleAction);

            supportUdpFeedback = new ValidBool(dataItemList.GetDataItemByName("supportUdpFeedback"), this);
            supportUdpFeedback.ValidWert = false;
            dataItems.Add(supportUdpFeedback);
        }

        public override string TitelBase
        {
            get
            {
                return "ActSequencerManager";
            }
        }

        /// <summary>
        /// True when any of the three press slots holds parFunctionName. For example, with
        /// longAction set to "stop", IsFunctionSet("stop") returns true even if shortAction is
        /// "reStart".
        /// </summary>
        public override bool IsFunctionSet(string parFunctionName)
        {
            if (shortAction.Text == parFunctionName ||
                longAction.Text == parFunctionName ||
                doubleAction.Text == parFunctionName)
            {
                return true;
            }

            return false;
        }

        public override void SendMessage(ChangeMessage message)
        {
            // Only a value change of shortAction on this object raises the extra toString
            // notification, because GetTextInfo builds its category text from shortAction. The
            // message still goes to the base afterwards.
            if (message.element == this && message.type == TypeMessage.ChangeValue && message.name == "shortAction")
            {
                this.SendChangeMessage("toString");
            }

            base.SendMessage(message);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Fields are added only when 1 <= deep <= deepMax, while the base call below runs at
            // every depth.
            if (deep <= deepMax && deep > 0)
            {
                // The default view is cut down to what the connected inputs can use; the full view
                // adds the whole static list.
                if (onlyDefault)
                {
                    DataItemDiscriptor discriptor = null;
                    DataItemEditor_ListToString dataItemEditor_ListToString = null;

                    discriptor = dataItemList.GetDataItemByName("shortAction");
                    dataItemEditor_ListToString = discriptor.DataItemEditor as DataItemEditor_ListToString;

                    if (dataItemEditor_ListToString != null)
                    {
                        // The presence entries are enabled only if the first connected sequencer
                        // reports a presence-detection input. Because the editor is shared, this
                        // state stays until the next fill call.
                        AppAction_Sequencer sequencer = this.GetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                        if (sequencer != null && sequencer.IsInputPresenceDetectionConnected())
                        {
                            dataItemEditor_ListToString.ChangeEnable("suppressPresenceDetection", true);
                            dataItemEditor_ListToString.ChangeEnable("enablePresenceDetection", true);
                        }
                        else
                        {
                            dataItemEditor_ListToString.ChangeEnable("suppressPresenceDetection", false);
                            dataItemEditor_ListToString.ChangeEnable("enablePresenceDetection", false);
                        }
                    }

                    list.AddItem(discriptor);

                    // Long and double presses are shown only when a coupler button, or a UDP
                    // button using a DALI unit, is among the users; shortAction is always shown.
                    if (this.CheckCouplerConnected() == true || this.CheckInterconnectionConnected() == true)
                    {
                        discriptor = dataItemList.GetDataItemByName("longAction");
                        dataItemEditor_ListToString = discriptor.DataItemEditor as DataItemEditor_ListToString;

                        if (dataItemEditor_ListToString != null)
                        {
                            AppAction_Sequencer sequencer = this.GetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                            if (sequencer != null && sequencer.IsInputPresenceDetectionConnected())
                            {
                                dataItemEditor_ListToString.ChangeEnable("suppressPresenceDetection", true);
                                dataItemEditor_ListToString.ChangeEnable("enablePresenceDetection", true);
                            }
                            else
                            {
                                dataItemEditor_ListToString.ChangeEnable("suppressPresenceDetection", false);
                                dataItemEditor_ListToString.ChangeEnable("enablePresenceDetection", false);
                            }
                        }

                        list.AddItem(discriptor);
                    }

                    if (this.CheckCouplerConnected() == true || this.CheckInterconnectionConnected() == true)
                    {
                        discriptor = dataItemList.GetDataItemByName("doubleAction");
                        dataItemEditor_ListToString = discriptor.DataItemEditor as DataItemEditor_ListToString;

                        if (dataItemEditor_ListToString != null)
                        {
                            AppAction_Sequencer sequencer = this.GetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                            if (sequencer != null && sequencer.IsInputPresenceDetectionConnected())
                            {
                                dataItemEditor_ListToString.ChangeEnable("suppressPresenceDetection", true);
                                dataItemEditor_ListToString.ChangeEnable("enablePresenceDetection", true);
                            }
                            else
                            {
                                dataItemEditor_ListToString.ChangeEnable("suppressPresenceDetection", false);
                                dataItemEditor_ListToString.ChangeEnable("enablePresenceDetection", false);
                            }
                        }

                        list.AddItem(discriptor);
                    }

                    if (this.UseUdpFeedback() == true)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("supportUdpFeedback"));
                    }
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
            // A null descriptor gives null without asking the base.
            if (discriptor == null)
            {
                return null;
            }

            // sequencerTitle is taken from the first element found by the xml name
            // AppAction_Sequencer, and is null when none is connected.
            if (discriptor.Name == "sequencerTitle")
            {
                Element element = this.GetElementByXmlName("AppAction_Sequencer");
                if (element != null)
                {
                    return element.Titel.ToStringObject();
                }

                return null;
            }
            else
            {
                return base.GetDataItemStringObject(discriptor);
            }
        }

        public override string ToString()
        {
            return "Sequencer Manager " + this.titel.Text;
        }

        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            // Only elements whose XmlName is AppAction_Sequencer reach the base. Null or any other
            // element is rejected with -1.
            if (item != null)
            {
                if (item.XmlName == "AppAction_Sequencer")
                {
                    return base.Add(item, messageFilter, changeMessageFilter);
                }
            }

            return -1;
        }

        public override string GetTextInfo(string formatText)
        {
            // For the ViewBoxCategory format this returns the sequencer category text with the
            // short action in brackets; for example, "stop" appends " (" plus the IDS_Stop text
            // plus ")". The value "nothing" and any unknown value fall back to Name.
            if (formatText != null && formatText == "ViewBoxCategory")
            {
                string sequenceTypeText = Resource.GetString("IDS_N_ActionSequenzer");

                switch (shortAction.Text)
                {
                    case "start":
                        return sequenceTypeText + " (" + Resource.GetString("IDS_Start") + ")";
                    case "reStart":
                        return sequenceTypeText + " (" + Resource.GetString("IDS_V_ReStart") + ")";
                    case "stop":
                        return sequenceTypeText + " (" + Resource.GetString("IDS_Stop") + ")";
                    case "break":
                        return sequenceTypeText + " (" + Resource.GetString("IDS_V_Break") + ")";
                    case "goOn":
                        return sequenceTypeText + " (" + Resource.GetString("IDS_V_GoOn") + ")";
                    case "Toggle":
                        return sequenceTypeText + " (" + Resource.GetString("IDS_V_Toggle") + ")";
                    case "suppressPresenceDetection":
                        return sequenceTypeText + " (" + Resource.GetString("IDS_V_SuppressPresenceDetection") + ")";
                    case "enablePresenceDetection":
                        return sequenceTypeText + " (" + Resource.GetString("IDS_V_EnablePresenceDetection") + ")";
                    default:
                        return Name;
                }
            }

            return base.GetTextInfo(formatText);
        }

        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            // The constructor gives the clone its own descriptor-bound fields, and a new random
            // guid keeps it from sharing the source's identity.
            AppAction_Button_SequencerManager clone = new AppAction_Button_SequencerManager();

            Guid guid = Guid.NewGuid();
            clone.guid.ValidText = guid.ToString();

            // Only the three press actions are copied. supportUdpFeedback keeps the constructor
            // default false, and the title changes only when a copy extension is given.
            clone.shortAction.SetValidString = this.shortAction;
            clone.longAction.SetValidString = this.longAction;
            clone.doubleAction.SetValidString = this.doubleAction;

            if (parCopyExtension != null)
            {
                AppActionContainer actionContainer = null;

                // Uses the target application's action container when parSystem is one, so the
                // copied title is made against that container; otherwise it falls back to this
                // object's own container.
                AppApplication application = parSystem as AppApplication;
                if (application != null)
                {
                    actionContainer = application.actionContainer;
                }
                else
                {
                    actionContainer = this.ActionContainer;
                }

                if (actionContainer != null)
                {
                    actionContainer.ChangeTitel(clone, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
            }

            return clone;
        }

        public override void UpdateConnectionIndex(ref int index, TypeActionConnectionClass actionConnectionClass, AppAction_Case actionCase)
        {
        }

        /// <summary>
        /// Scans the users in order and returns true at the first AppInput_Udp whose XmlName is
        /// AppInput_UdpButton. With no users it returns false.
        /// </summary>
        public bool UseUdpFeedback()
        {
            for (int i = 0; i < UserCount; i++)
            {
                AppInput_Udp udp = UserGetElement(i) as AppInput_Udp;
                if (udp != null && udp.XmlName == "AppInput_UdpButton")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only shortAction is checked, so long or double presses set to a presence value do not
        /// make this true.
        /// </summary>
        public bool UseParameterPirState()
        {
            if (this.shortAction.Text == "suppressPresenceDetection" ||
                this.shortAction.Text == "enablePresenceDetection")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes speed-control settings when the long press uses a trim action, then checks each
        /// connected coupler button. It always returns true, because problems are reported only as
        /// warnings.
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            if (longAction.Text == "trim" ||
              longAction.Text == "trimUp" ||
              longAction.Text == "trimDown")
            {
                // Array slots 3, 4 and 5 get minimum 10, maximum 250 and step 5, as the written
                // comments label them. The trim loop in HelperGenerationAddBralatixAction uses the
                // same array name.
                string variableName = StringUtil.Cleanup("$global_" + this.titel.Text);

                bralatixData.AddBralatixSourceLine(tab, "");
                bralatixData.AddBralatixSourceLine(tab, "//Speed control " + this.Titel.Text);
                bralatixData.AddBralatixSourceLine(tab, variableName + "[3] = 10   //min");
                bralatixData.AddBralatixSourceLine(tab, variableName + "[4] = 250  //max");
                bralatixData.AddBralatixSourceLine(tab, variableName + "[5] = 5    //step");
            }

            // Walks the coupler buttons by index until the lookup returns null. One warning is
            // added per button for each configured press it does not enable, so two buttons
            // without long press give two warnings.
            int indexCP = 0;
            while (true)
            {
                AppInput_CouplerButton cpButton = UserGetElementByXmlName("AppInput_CouplerButton", indexCP) as AppInput_CouplerButton;

                if (cpButton == null)
                {
                    break;
                }

                if (shortAction.Text != "nothing")
                {
                    if (cpButton.EnableShortPress() == false)
                    {
                        error.AddWarning("Kurzdruck wird benötigt aber nicht vom Input unterstützt", this);
                    }
                }

                if (longAction.Text != "nothing")
                {
                    if (cpButton.EnableLongPress() == false)
                    {
                        error.AddWarning("Langdruck wird benötigt aber nicht vom Input unterstützt", this);
                    }
                }

                if (doubleAction.Text != "nothing")
                {
                    if (cpButton.EnableDoublePress() == false)
                    {
                        error.AddWarning("Doppeldruck wird benötigt aber nicht vom Input unterstützt", this);
                    }
                }

                indexCP++;
            }

            return true;
        }

        /// <summary>
        /// The name is cleaned after the "ev_" prefix is added and is used as the EventList name in
        /// GenerateAddEventList.
        /// </summary>
        public override string GenerateGetSignalEventListName()
        {
            return Common.StringUtil.Cleanup("ev_" + Common.StringUtil.Cleanup(this.titel.Text));
        }

        /// <summary>
        /// Writes one EventList that reads the button event into the title variable, translates it
        /// through the device event table, and branches on the result: 1 for short, 4 for long and
        /// 8 for double press, as the written comments say.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            string variableName = "$global_" + Common.StringUtil.Cleanup(this.titel.Text);
            // Start indent for the body lines. GenerateHelper_CheckCase may change it through ref,
            // and the press actions are written two deeper.
            byte globalTab = 2;

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Button Action: " + this.titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

            // When no sequencer is connected, the case check is skipped and the body is written at
            // the start indent.
            AppAction_Sequencer sequencer = this.GetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
            if (sequencer != null)
            {
                // On failure, lines already written stay in bralatixData and EndList is not written.
                if (!sequencer.GenerateHelper_CheckCase(bralatixData, ref globalTab, error))
                {
                    return false;
                }
            }

            // If globalTab stays 2, these lines and the If/EndIf lines are written at indent 2 and
            // the action code at indent 4.
            bralatixData.AddBralatixSourceLine(globalTab, "ReadSignalEvent( " + variableName + " )");
            bralatixData.AddBralatixSourceLine(globalTab, "ButtonValueTranslation( $global_ControlDeviceEventTable[], " + variableName + " )");

            if (shortAction.Text != "nothing")
            {
                bralatixData.AddBralatixSourceLine(globalTab, "If( " + variableName + " == 1 )     //only short press");
                if (!HelperGenerationAddBralatixAction(bralatixData, (byte)(globalTab + 2), this.shortAction.Text, false, error))
                {
                    return false;
                }
                bralatixData.AddBralatixSourceLine(globalTab, "EndIf");
            }

            if (longAction.Text != "nothing")
            {
                bralatixData.AddBralatixSourceLine(globalTab, "If( " + variableName + " == 4 )     //only long press");
                if (!HelperGenerationAddBralatixAction(bralatixData, (byte)(globalTab + 2), this.longAction.Text, true, error))
                {
                    return false;
                }
                bralatixData.AddBralatixSourceLine(globalTab, "EndIf");
            }

            if (doubleAction.Text != "nothing")
            {
                bralatixData.AddBralatixSourceLine(globalTab, "If( " + variableName + " == 8 )     //only double press");
                if (!HelperGenerationAddBralatixAction(bralatixData, (byte)(globalTab + 2), this.doubleAction.Text, false, error))
                {
                    return false;
                }
                bralatixData.AddBralatixSourceLine(globalTab, "EndIf");
            }

            // Written only when every helper call succeeded; the early returns above leave the
            // list without it.
            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
        }

        /// <summary>
        /// Writes code for parAction once for each AppAction_Sequencer in container that returns an
        /// event list name, at indent tab. It returns false as soon as a sequencer helper fails.
        /// "nothing" and unknown actions write nothing and return true.
        /// </summary>
        private bool HelperGenerationAddBralatixAction(BralatixData bralatixData, byte tab, string parAction, bool parUseTrim, ErrorContainer error)
        {
            foreach (Element element in container)
            {
                AppAction_Sequencer sequencer = element as AppAction_Sequencer;
                if (sequencer != null)
                {
                    string eventListName = sequencer.GenerateGetSignalEventListName();
                    if (eventListName != null)
                    {
                        switch (parAction)
                        {
                            case "start":
                                // With sequenceExclusive set, stop lines for the other sequences
                                // are written first. tab is passed by ref, so that call may change
                                // the indent used for the following lines.
                                if (sequencer.sequenceExclusive.Wert == true)
                                {
                                    if (!sequencer.GenerateAddOtherSequenceStopSteps(bralatixData, ref tab, error))
                                    {
                                        return false;
                                    }
                                }
                                bralatixData.AddBralatixSourceLine(tab, "Start( " + eventListName + " )");
                                // The last argument tells the feedback step whether the sequence
                                // is now playing: true after start, reStart and goOn, false after
                                // stop and break.
                                sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                break;

                            case "reStart":
                                if (sequencer.sequenceExclusive.Wert == true)
                                {
                                    if (!sequencer.GenerateAddOtherSequenceStopSteps(bralatixData, ref tab, error))
                                    {
                                        return false;
                                    }
                                }
                                bralatixData.AddBralatixSourceLine(tab, "ReStart( " + eventListName + " )");
                                sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                break;

                            case "stop":
                                bralatixData.AddBralatixSourceLine(tab, "Stop( " + eventListName + " )");
                                sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, false);
                                break;

                            case "break":
                                bralatixData.AddBralatixSourceLine(tab, "Break( " + eventListName + " )");
                                sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, false);
                                break;

                            case "goOn":
                                // goOn writes the stop lines for the other sequences whether or
                                // not sequenceExclusive is set.
                                if (!sequencer.GenerateAddOtherSequenceStopSteps(bralatixData, ref tab, error))
                                {
                                    return false;
                                }
                                bralatixData.AddBralatixSourceLine(tab, "GoOn( " + eventListName + " )");
                                sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                break;

                            case "Toggle":

                                // A local variable first receives the event list id and then its
                                // state. State 0 counts as running, so a press stops a running
                                // sequence and restarts it otherwise.
                                string stateVariableName = "$local_State_" + Common.StringUtil.Cleanup(titel.Text);

                                bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + stateVariableName + ", " + eventListName + " )");
                                bralatixData.AddBralatixSourceLine(tab, "EventListGetState( " + stateVariableName + ", " + stateVariableName + " )");
                                bralatixData.AddBralatixSourceLine(tab, "If( " + stateVariableName + " == 0 )  //is running?");
                                bralatixData.AddBralatixSourceLine((byte)(tab + 2), "Stop( " + eventListName + " )");
                                sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, (byte)(tab + 2), error, false);
                                bralatixData.AddBralatixSourceLine(tab, "Else");
                                if (sequencer.sequenceExclusive.Wert == true)
                                {
                                    // A separate copy of the indent goes to the ref call, so the
                                    // ReStart and feedback lines of the Else block keep their
                                    // fixed indent of tab + 2.
                                    byte localtab = (byte)(tab + 2);

                                    if (!sequencer.GenerateAddOtherSequenceStopSteps(bralatixData, ref localtab, error))
                                    {
                                        return false;
                                    }
                                }
                                bralatixData.AddBralatixSourceLine((byte)(tab + 2), "ReStart( " + eventListName + " )");
                                sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, (byte)(tab + 2), error, true);
                                bralatixData.AddBralatixSourceLine(tab, "EndIf");
                                break;

                            case "suppressPresenceDetection":
                                // Suppressing sets the sequencer's PirLook variable to 1 and
                                // enabling sets it to 0. The impulse action in the other file runs
                                // its action only while this variable equals 0.
                                string lookVariableName = sequencer.GenerateGetVariableName("PirLook");
                                bralatixData.AddBralatixSourceLine(tab, lookVariableName + " = 1");
                                sequencer.GenerateAddUdpFeedbackSteps_PirLook(bralatixData, tab, error);
                                break;

                            case "enablePresenceDetection":
                                lookVariableName = sequencer.GenerateGetVariableName("PirLook");
                                bralatixData.AddBralatixSourceLine(tab, lookVariableName + " = 0");
                                sequencer.GenerateAddUdpFeedbackSteps_PirLook(bralatixData, tab, error);
                                break;

                            case "trim":
                            case "trimDown":
                            case "trimUp":
                                // Trim actions passed for short or double presses write nothing.
                                if (parUseTrim == true)
                                {
                                    string settingVariableName = StringUtil.Cleanup("$global_" + this.titel.Text);

                                    AppAction_Sequencer speedControl = this.GetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                                    if (sequencer == null)
                                    {
                                        error.AddError("No sequenzer connected", this);
                                        return false;
                                    }

                                    string speedVariableName = this.GenerateGetVariableName("Speed");

                                    // Direction code passed as the last ButtonVariable argument: 0
                                    // for trim, 1 for trimDown, 2 for trimUp.
                                    byte action = 0;
                                    switch (parAction)
                                    {
                                        case "trimDown":
                                            action = 1;
                                            break;
                                        case "trimUp":
                                            action = 2;
                                            break;
                                    }

                                    bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + settingVariableName + "[1] )");
                                    // The label is written at indent 0. Each pass calls
                                    // ButtonVariable on the speed variable with the setting array,
                                    // and the code jumps back while element 0 of that array equals
                                    // 3.
                                    bralatixData.AddBralatixSourceLine(0, "Loop:");
                                    bralatixData.AddBralatixSourceLine(tab, "ButtonVariable( " + speedVariableName + ", " + settingVariableName + "[], " + action.ToString() + " )");
                                    bralatixData.AddBralatixSourceLine(tab, "If( " + settingVariableName + "[0] == 3 )");
                                    bralatixData.AddBralatixSourceLine((byte)(tab + 2), "Jump( Loop )");
                                    bralatixData.AddBralatixSourceLine(tab, "EndIf");
                                }
                                break;
                        }
                    }
                }
            }

            return true;
        }

        private bool CheckCouplerConnected()
        {
            // True as soon as any user is an AppInput_CouplerButton.
            for (int i = 0; i < this.UserCount; i++)
            {
                Element element = this.UserGetElement(i);
                if (element is AppInput_CouplerButton)
                {
                    return true;
                }
            }

            return false;
        }

        private bool CheckInterconnectionConnected()
        {
            // Only UDP buttons with useDaliUnit set count; other UDP buttons do not make this
            // true.
            for (int i = 0; i < this.UserCount; i++)
            {
                AppInput_UdpButton button = this.UserGetElement(i) as AppInput_UdpButton;

                if (button != null && button.useDaliUnit.Wert == true)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
