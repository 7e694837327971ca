/*
 * Models an impulse-triggered action that drives connected sequencers with one configured action.
 * As in the button variant, InitClass builds a static descriptor list once; it backs the action
 * field and a read-only sequencer title, and Add accepts only sequencers. The action writes no
 * event list of its own. Instead, it reports inline generation and writes its code into the
 * triggering input's script through GenerateAddInlineEventBralatixSub. That code can be guarded by
 * the sequencer's presence-lock variable.
 */
using System;
using System.Text;
using Common;
using Bralatix;

namespace DaliApplication
{
    public class AppAction_Impuls_SequencerManager : AppAction
    {
        /// <summary>
        /// Shared by all instances and built only once, through InitClass or the constructor's null
        /// check.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Holds one of the list keys from InitClass and defaults to "start"; "nothing" suppresses
        /// all generated code.
        /// </summary>
        public ValidString action;

        static public void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;

                dataItemList = new DataItemDiscriptorList();

                dataItemList.AddItem(new DataItemDiscriptor("guid", 150));
                dataItemList.AddItem(new DataItemDiscriptor("titel", 150));
                dataItemList.AddItem(new DataItemDiscriptor("toString", 150));

                // This list offers only "nothing" and five sequence commands. Toggle, presence and
                // trim choices exist only in the button variant.
                discriptor = new DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", TypeTranslation.ByList);
                DataItemEditor_ListToString dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_ListToString;
                dataItemEditor_ListToString.AddItem("nothing", "IDS_V_Nothing");
                dataItemEditor_ListToString.AddItem("start", "IDS_Start");
                dataItemEditor_ListToString.AddItem("reStart", "IDS_V_ReStart");
                dataItemEditor_ListToString.AddItem("stop", "IDS_Stop");
                dataItemEditor_ListToString.AddItem("break", "IDS_V_Break");
                dataItemEditor_ListToString.AddItem("goOn", "IDS_V_GoOn");

                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("sequencerTitle", "IDS_P_SequencerTitle", "IDS_C_Default", 75);
                discriptor.ReadOnly = true;

                dataItemList.AddItem(discriptor);
            }
        }

        public AppAction_Impuls_SequencerManager()
        {
            if (dataItemList == null)
            {
                AppAction_Impuls_SequencerManager.InitClass();
            }

            this.xmlName = "AppAction_Impuls_SequencerManager";
            this.name = "IDS_N_ActionImpulsSequencerManager";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            action = new ValidString(dataItemList.GetDataItemByName("action"), this);
            action.ValidText = "start";
            dataItems.Add(action);
        }

        public override string TitelBase
        {
            get
            {
                return "ActSequencerManager";
            }
        }
        public override void SendMessage(ChangeMessage message)
        {
            // A change of action raises a toString notification, because the category text in
            // GetTextInfo depends on it.
            if (message.element == this && message.type == TypeMessage.ChangeValue && message.name == "action")
            {
                this.SendChangeMessage("toString");
            }

            base.SendMessage(message);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Fields are added only for 1 <= deep <= deepMax; the base fill runs at every depth.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // The default view shows just the read-only sequencer title and the action;
                    // guid, titel and toString appear only in the full list.
                    list.AddItem(dataItemList.GetDataItemByName("sequencerTitle"));
                    list.AddItem(dataItemList.GetDataItemByName("action"));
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
            if (discriptor == null)
            {
                return null;
            }

            // sequencerTitle has no stored value. It shows the title of the first connected
            // AppAction_Sequencer, or null when there is none.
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
            // Null items and any element other than AppAction_Sequencer are refused with -1 and
            // never reach the base.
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
            // Builds the category text from action; for example, "goOn" gives the sequencer
            // category name followed by the bracketed IDS_V_GoOn text. "nothing" falls back to
            // Name.
            if (formatText != null && formatText == "ViewBoxCategory")
            {
                string sequenceTypeText = Resource.GetString("IDS_N_ActionSequenzer");

                switch (action.Text)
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
                    default:
                        return Name;
                }
            }

            return base.GetTextInfo(formatText);
        }

        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            // Only action is copied and a fresh guid is assigned. The title is changed only when
            // parCopyExtension is not null and an action container is found.
            AppAction_Impuls_SequencerManager clone = new AppAction_Impuls_SequencerManager();

            Guid guid = Guid.NewGuid();
            clone.guid.ValidText = guid.ToString();

            clone.action.SetValidString = this.action;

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
        /// Code is written inline in the input's script through GenerateAddInlineEventBralatixSub rather
        /// than as an own event list.
        /// </summary>
        public override bool GenerateExistInlineEventBralatix()
        {
            return true;
        }

        /// <summary>
        /// Writes the action for each connected sequencer that has an event list name, at the
        /// caller's indent. It returns false when the other-sequence stop steps fail, and writes
        /// nothing when action is "nothing".
        /// </summary>
        public override bool GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
        {
            if (action.Text != "nothing")
            {
                foreach (Element element in container)
                {
                    AppAction_Sequencer sequencer = element as AppAction_Sequencer;
                    if (sequencer != null)
                    {
                        string eventListName = sequencer.GenerateGetSignalEventListName();
                        if (eventListName != null)
                        {
                            bool addPresence = false;

                            // The guard is added only when the sequencer has a presence look
                            // function and its PirLook variable name is not empty. The action then
                            // runs only while that variable is 0, the value set by
                            // "enablePresenceDetection".
                            if (sequencer.IsInputPresenceDetectionLookFunctionConnected() == true)
                            {
                                string lookup = sequencer.GenerateGetVariableName("PirLook");
                                if (string.IsNullOrEmpty(lookup) == false)
                                {
                                    addPresence = true;

                                    bralatixData.AddBralatixSourceLine(tab, "If( " + lookup + " == 0 )");
                                    // Indent is raised for the guarded block and lowered again
                                    // after EndIf, so the caller's tab returns to its old value on
                                    // success.
                                    tab += 2;
                                }
                            }

                            switch (action.Text)
                            {
                                case "start":
                                    if (sequencer.sequenceExclusive.Wert == true)
                                    {
                                        // tab is passed by ref here, so the stop steps may change
                                        // the indent used for the Start or ReStart line.
                                        if (!sequencer.GenerateAddOtherSequenceStopSteps(bralatixData, ref tab, error))
                                        {
                                            return false;
                                        }
                                    }
                                    bralatixData.AddBralatixSourceLine(tab, "Start( " + eventListName + " )");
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
                                    // Unlike the button variant, stop and break also pass true to
                                    // the play-state feedback step here.
                                    sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                    break;

                                case "break":
                                    bralatixData.AddBralatixSourceLine(tab, "Break( " + eventListName + " )");
                                    sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                    break;

                                case "goOn":
                                    bralatixData.AddBralatixSourceLine(tab, "GoOn( " + eventListName + " )");
                                    sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, true);
                                    break;
                            }

                            if (addPresence == true)
                            {
                                bralatixData.AddBralatixSourceLine(tab, "EndIf");
                                tab -= 2;
                            }
                        }
                    }
                }
            }

            return true;
        }
    }
}
