/*
 * Defines a sequencer action whose child steps each carry a time, keeps those steps sorted by
 * time, and turns them into a Bralatix event-list script. A static descriptor list, built once by
 * InitClass, backs the per-instance settings (title, loop, loop pause, exclusivity, autostart) and
 * the editor rows offered by FillDataItemDiscriptorList. Lookups, checks and edits for descriptors
 * tagged with a child action are passed on to that child. Sort must run before anything reads step
 * order: it moves untimed elements to the front, ranks equal times by their present position, then
 * reorders the step container and each step's mapping container. GetDelay and SetDelay show the
 * absolute step times as gaps between consecutive timed steps, and the Generate methods write
 * declarations, start code, the event list itself, and Stop and UDP feedback lines for other
 * sequencers that drive the same relays or light list.
 */
using Common;
using DaliApplication.Forms;
using Bralatix;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DaliApplication
{
    public class AppAction_Sequencer : AppAction
    {
        /// <summary>
        /// Built by InitClass on first use and shared by every instance. The constructor and
        /// FillDataItemDiscriptorList look descriptors up in it by name, so each name they ask for
        /// must be added there.
        /// </summary>
        static DataItemDiscriptorList dataItemList;
        public ValidBool loop;
        public ValidDouble timeDelay;
        public ValidBool sequenceExclusive;
        public ValidBool powerOnAutostart;

        //===========================================================================================================
        //====== AppAction_Sequencer - public methods
        //===========================================================================================================

        public override bool InputActivated
        {
            get { return true; }
        }

        // Always returns true => Needed by AppOutput_Control
        public override bool ActionActivated
        {
            get { bool activated = base.ActionActivated;
                  bool powerOnAutostartActivated = powerOnAutostart.Wert;
                  return true; }
        }


        /// <summary>
        /// Fills the shared list only while it is still null, so repeated calls do nothing. The
        /// guid and toString entries are plain columns; the other entries each get an editor and
        /// resource keys.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                DataItemDiscriptor dataItem = new DataItemDiscriptor("titel", "IDS_Title", "IDS_Sequencer", false);
                dataItem.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(dataItem);

                dataItem = new DataItemDiscriptor("loop", "IDS_P_Loop", "IDS_Sequencer", TypeTranslation.ByList);
                dataItem.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("timeDelay", "IDS_P_TimeDelay", "IDS_Sequencer", 75);
                // The loop pause editor accepts 0 to 10000 with one decimal and shows the unit s.
                // GenerateAddEventList multiplies this value by 1000 when it writes the Delay
                // before Jump( Loop ).
                dataItem.DataItemEditor = new DataItemEditor_Number(0.0, 10000.0, DataItemEditor_Number.TypeResolution.Decimals_1, "s");
                dataItemList.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("sequenceExclusive", "IDS_P_SequenceExclusive", "IDS_Sequencer", false);
                dataItem.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.AddItem(dataItem);


                dataItem = new DataItemDiscriptor("powerOnAutostart", "IDS_P_PowerOnAutostart", "IDS_Sequencer", false);
                dataItem.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(dataItem);


                // useInRegion gets no field in the constructor; GetDataItemStringObject computes
                // its text on request from the connected regions.
                dataItemList.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UseInRegion", "IDS_Usage", true));
            }
        }


        /// <summary>
        /// Creates a ValidX wrapper bound to each shared descriptor and registers it in dataItems,
        /// so every name asked for here must exist in the shared list. Defaults are no loop, zero
        /// pause, exclusive on and autostart off; toString and useInRegion get no wrapper.
        /// </summary>
        public AppAction_Sequencer()
        {
            if (dataItemList == null)
                InitClass();

            maxMessageJumps = 1;

            xmlName = "AppAction_Sequencer";
            name = "IDS_N_ActionSequenzer";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            loop = new ValidBool(dataItemList.GetDataItemByName("loop"), this);
            loop.ValidWert = false;
            dataItems.Add(loop);


            timeDelay = new ValidDouble(dataItemList.GetDataItemByName("timeDelay"), this);
            timeDelay.ValidWert = 0;
            dataItems.Add(timeDelay);


            sequenceExclusive = new ValidBool(dataItemList.GetDataItemByName("sequenceExclusive"), this);
            sequenceExclusive.ValidWert = true;

            dataItems.Add(sequenceExclusive);

            powerOnAutostart = new ValidBool(dataItemList.GetDataItemByName("powerOnAutostart"), this);
            powerOnAutostart.ValidWert = false;
            dataItems.Add(powerOnAutostart);
        }


        public override string TitelBase
        {
            get { return Resource.GetString("IDS_T_ActionSequenzer"); }
        }


        /// <summary>
        /// A title change of this sequencer is forwarded as a titel change to the
        /// AppOutput_SequencerControl found by xml name, so that element can refresh its own text.
        /// Every message, forwarded or not, then goes on to the base handler.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            if ((message.element == this) && (message.type == TypeMessage.ChangeValue) && (message.name == "titel"))
            {
                AppOutput_SequencerControl outputControl = GetElementByXmlName("AppOutput_SequencerControl") as AppOutput_SequencerControl;
                if (outputControl != null)
                    outputControl.SendChangeMessage("titel");
            }
            base.SendMessage(message);
        }


        /// <summary>
        /// Adds rows only when deep lies in 1..deepMax, and the base call runs afterwards in every
        /// case. With onlyDefault the chosen rows are added, and timeDelay appears only while loop
        /// is true because the pause is only written before the loop jump. Otherwise the whole
        /// shared list is added, guid and toString included.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("loop"));
                    if (loop.Wert)
                        list.AddItem(dataItemList.GetDataItemByName("timeDelay"));

                    list.AddItem(dataItemList.GetDataItemByName("sequenceExclusive"));
                    list.AddItem(dataItemList.GetDataItemByName("powerOnAutostart"));

                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                    list.AddList(dataItemList);
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        /// <summary>
        /// Returns null for a null descriptor. A descriptor whose Tag is an AppAction belongs to a
        /// child step and is answered by that step. useInRegion is built from GetConnectedRegions,
        /// and is null when that call returns null.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
                return null;

            AppAction action = discriptor.Tag as AppAction;
            if (action != null)
                return action.GetDataItemStringObject(discriptor);

            if (discriptor.Name == "useInRegion")
            {
                StringContainer sc = GetConnectedRegions();
                if (sc != null)
                    return new StringObject(sc.ToString());
                else
                    return null;
            }

            return base.GetDataItemStringObject(discriptor);
        }


        /// <summary>
        /// Only the ViewBoxCategory format is answered here, with the title text; every other
        /// format goes to the base.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            if ((formatText != null) && (formatText == "ViewBoxCategory"))
                return Titel.Text;

            return base.GetTextInfo(formatText);
        }


        public override string ToString()
        {
            return titel.Text;
        }


        /// <summary>
        /// Before this sequencer is destroyed, its AppOutput_SequencerControl is torn down. Every
        /// action using that control, other than this one, is destroyed through the application,
        /// and then the control itself. Without an application, only the control is destroyed.
        /// </summary>
        public override void Destroy(bool blockToStringMessage, Element sourceContainer)
        {
            AppOutput_SequencerControl outputControl = GetElementByXmlName("AppOutput_SequencerControl") as AppOutput_SequencerControl;
            if (outputControl != null)
            {
                AppApplication application = Application;
                if (application != null)
                {
                    for (int i = outputControl.UserCount; i >= 0; i--)
                    {
                        AppAction action = outputControl.UserGetElement(i) as AppAction;
                        if ((action != null) && (action != this))
                            application.DesignDestroyAction(action, null);
                    }
                }

                outputControl.Destroy();
            }

            base.Destroy(blockToStringMessage, sourceContainer);
        }


        /// <summary>
        /// The clone gets a new GUID and copies of loop, timeDelay, sequenceExclusive and
        /// powerOnAutostart. A title is set only when parCopyExtension is not null; it is built by
        /// StringUtil.MakeCopyString and applied through the container's ChangeTitel.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_Sequencer clone = new AppAction_Sequencer();
            Guid guid = Guid.NewGuid();
            clone.guid.ValidText = guid.ToString();
            clone.loop.SetValidBool = loop;
            clone.timeDelay.SetValidDouble = timeDelay;
            clone.sequenceExclusive.SetValidBool = sequenceExclusive;
            clone.powerOnAutostart.SetValidBool = powerOnAutostart;

            if (parCopyExtension != null)
            {
                AppActionContainer container = null;

                // When cloning into an application, that application's action container settles
                // the title; otherwise this sequencer's own ActionContainer does.
                AppApplication application = parSystem as AppApplication;
                if (application != null)
                    container = application.actionContainer;
                else
                    container = ActionContainer;

                if (container != null)
                    container.ChangeTitel(clone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
            }

            return clone;
        }


        /// <summary>
        /// Checks on descriptors tagged with a child AppAction go to that child. A title is
        /// accepted here as given, because SetDataItem lets the container decide the final text.
        /// </summary>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (discriptor != null)
            {
                AppAction action = discriptor.Tag as AppAction;
                if (action != null)
                    return action.CheckDataItem(name, discriptor, ref valueString, ref parError);
            }

            if (name == "titel")
                return true;

            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }


        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (discriptor != null)
            {
                AppAction action = discriptor.Tag as AppAction;
                if (action != null)
                    return action.SetDataItem(name, discriptor, ref valueString, ref parError);
            }

            // A new title goes through the action container's AutoTitel, which decides the final
            // text. valueString is then overwritten with the stored title, so the caller sees what
            // was kept. Without a container the title is refused with false.
            if (name == "titel")
            {
                AppActionContainer actionContainer = ActionContainer;
                if (actionContainer != null)
                {
                    actionContainer.AutoTitel(this, valueString, true, false);
                    valueString = titel.Text;
                    return true;
                }
                return false;
            }

            return base.SetDataItem(name, discriptor, ref valueString, ref parError);
        }


        /// <summary>
        /// Adds an Open Editor button to whatever the base supplies, or to a new container when the
        /// base returns null. The button opens SequenzerEditorForm modally for this sequencer.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer bpc = base.GetButtonParameterContainer();
            if (bpc == null)
                bpc = new ButtonParameterContainer();

            Image img;
            string text = "Open Editor";
            img = Resource.GetBitmap("Button_Config", "LibrarySyrovio");
            bpc.Add(text, img, DlgButtonOpenEditorForm);

            return bpc;
        }

        public void DlgButtonOpenEditorForm(object sender, EventArgs e)
        {
            SequenzerEditorForm form = new SequenzerEditorForm();
            form.SetData(this);
            form.ShowDialog();
        }


        /// <summary>
        /// Numbers only action-output connections. When this sequencer belongs to the given case
        /// and has at least one input or output action, it takes the current shared index and
        /// advances it, so qualifying sequencers get consecutive numbers across calls. Any other
        /// class leaves the index unchanged.
        /// </summary>
        public override void UpdateConnectionIndex(ref int index, TypeActionConnectionClass actionConnectionClass, AppAction_Case actionCase)
        {
            if (actionConnectionClass == TypeActionConnectionClass.ActionOutput)
            {
                if ((PropActionCase == actionCase) && ((InputActionCount > 0) || (OutputActionCount > 0)))
                {
                    connectionUserIndex = index;
                    index++;
                }
            }
        }
        #region BRALATIX specific methods

        /// <summary>
        /// For PirLook and Speed the script variable name is $global_PirLook_ or $global_Speed_
        /// followed by the cleaned title; any other key falls back to the array name. These names
        /// follow the title, so two sequencers whose titles clean to the same text get the same
        /// variables.
        /// </summary>
        public override string GenerateGetVariableName(string parAction)
        {
            switch (parAction)
            {
                case "PirLook":
                    return "$global_PirLook_" + StringUtil.Cleanup(titel.Text);
                case "Speed":
                    return "$global_Speed_" + StringUtil.Cleanup(titel.Text);
                default:
                    return GenerateGetArrayName();
            }
        }

        /// <summary>
        /// The prefix is joined before Cleanup, so the whole name passes through it, prefix
        /// included. Start, Stop and ReStart lines elsewhere use this name to refer to this
        /// sequencer's list.
        /// </summary>
        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_Seq_" + titel?.ToString());
        }


        /// <summary>
        /// Declares the speed variable with the value 128. Every Delay line in this sequencer's
        /// event list passes that variable as its second argument.
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string lightSpeed = GenerateGetVariableName("Speed");
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Sequenz " + Titel.Text + " speed");
            bralatixData.AddBralatixSourceLine(tab, lightSpeed + " = 128");
            return true;
        }

        /// <summary>
        /// With autostart on, the init code first stops the other sequencers that share an output
        /// with this one and then starts this list. With autostart off, nothing is written and the
        /// result is true.
        /// </summary>
        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            if (this.powerOnAutostart.Wert)
            {
                if (!GenerateAddOtherSequenceStopSteps(bralatixData, ref tab, error))
                    return false;

                string startEventListName = GenerateGetSignalEventListName();
                bralatixData.AddBralatixSourceLine(tab, "Start( " + startEventListName + " )");
            }

            return true;
        }


        /// <summary>
        /// Writes this sequencer as EventList &lt;name&gt; ... EndList. Steps are walked in sorted
        /// order, and each is preceded by the wait since the previous timed step, so absolute step
        /// times become relative delays.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            double sequencerEventTime = 0.0;
            uint sequencerDelay = 0;
            byte tab = 2;
            string lightSpeed = GenerateGetVariableName("Speed");

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Sequencer: " + titel?.ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

            // Sorting first matters: the delay below is the difference to the previous timed
            // step's time, and it must not be negative before the uint cast.
            Sort();

            // The Loop label is written only when loop is valid and true. The matching Jump( Loop
            // ) after the steps also needs a timed step later than 0.
            if (loop.Valid)
            {
                if (loop.Wert)
                    bralatixData.AddBralatixSourceLine(0, "Loop:");

            }

            for (int i = 0; i < Count; i++)
            {
                AppAction action = GetElement(i) as AppAction;

                // Only steps with a signal event and a valid time take part; any other step adds
                // no lines and does not move the reference time.
                if ((action != null) && (action.GenerateHelper_ExistSignalEventBralatix(null)) && (action.timeAction != null) && (action.timeAction.Valid))
                {
                    double time = action.timeAction.Wert;
                    // The gap is rounded to one decimal and scaled by 1000; for example, a
                    // previous step at 1.0 and this one at 2.5 give 1500. The reference time
                    // advances even when a random delay replaces the fixed one.
                    sequencerDelay = (uint)(System.Math.Round(time - sequencerEventTime, 1) * 1000.0);
                    sequencerEventTime = time;

                    AppAction_Impuls_LightList actionImpulsLightList = action as AppAction_Impuls_LightList;
                    // For a light list step with random delay, min and max are scaled by 10 and
                    // truncated, so 0.5 and 2.0 become 5 and 20. DelayRandom then takes the place
                    // of the fixed Delay for that step.
                    if ((actionImpulsLightList != null) && actionImpulsLightList.randomDelay.Wert)
                    {
                        int min = (int)(actionImpulsLightList.timeDelayMin.Wert * 10);
                        int max = (int)(actionImpulsLightList.timeDelayMax.Wert * 10);
                        bralatixData.AddBralatixSourceLine(tab, "DelayRandom( " + min.ToString() + ", " + max.ToString() + " )");
                    }
                    else if (sequencerDelay > 0)
                    {
                        // A zero gap writes no Delay, so steps that share one time follow each
                        // other without a wait.
                        bralatixData.AddBralatixSourceLine(tab, "Delay( " + sequencerDelay.ToString() + ", " + lightSpeed + " )");
                    }

                    // A step with its own event list is restarted from here. Otherwise its inline
                    // events are written into this list at the same tab, and a failure there ends
                    // the method with false.
                    string eventListName = action.GenerateGetSignalEventListName();
                    if (eventListName != null)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "ReStart( " + eventListName + " )");
                    }
                    else if (action.GenerateExistInlineEventBralatix())
                    {

                        if (!action.GenerateAddInlineEventBralatix(bralatixData, ref tab, null, error, false))
                            return false;
                    }
                }
            }

            // Looping needs a valid, true loop and a last timed step after 0; a sequence whose
            // steps all sit at 0 takes the non-loop branch.
            if ((loop.Valid) && (loop.Wert) && (sequencerEventTime > 0.0))
            {
                if ((timeDelay.Valid) && (timeDelay.Wert > 0.0))
                {
                    // The pause before the jump is timeDelay scaled by 1000 and truncated by the
                    // uint cast, so 2.5 gives 2500.
                    sequencerDelay = (uint)System.Math.Round(timeDelay.Wert * 1000.0, 1);
                    bralatixData.AddBralatixSourceLine(tab, "Delay( " + sequencerDelay.ToString() + ", " + lightSpeed + " )");
                }

                bralatixData.AddBralatixSourceLine(0, "Jump( Loop )");
            }
            else
            {
                // A list that ends without looping reports the stopped state. Each UDP button of
                // each connected sequencer manager button that has feedback on and does not use
                // PIR state gets feedback 0. These are the same lines
                // GenerateAddUdpFeedbackSteps_PlayState writes for false.
                for (int u = 0; u < UserCount; u++)
                {
                    AppAction_Button_SequencerManager button = UserGetElement(u) as AppAction_Button_SequencerManager;
                    if ((button != null) && (button.supportUdpFeedback.Wert) && (!button.UseParameterPirState()))
                    {
                        for (int i = 0; i < button.UserCount; i++)
                        {
                            AppInput_UdpButton udpInput = button.UserGetElement(i) as AppInput_UdpButton;
                            if (udpInput != null)
                                bralatixData.AddBralatixSourceLine(tab, "UdpSendFeedback( " + udpInput.idName.Wert.ToString() + ", 0, -1 )");
                        }
                    }
                }
            }

            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
        }


        /// <summary>
        /// Orders this sequencer's step elements by time in three stages: tie ranks, untimed
        /// elements to the front, then a sort repeated on every step's AppActionMapping. An Update
        /// message is sent only for a container whose order really changed.
        /// </summary>
        public void Sort()
        {
            bool change = false;
            double time = -1.0;
            int index = 0;

            // Steps with equal time get a running rank in their present order, which
            // CompareByTimeDelay uses as its tie-break; times 1, 1, 2, 2, 2 get ranks 0, 1, 0, 1,
            // 2. The rank restarts whenever a step's time differs from the previous timed step's
            // time.
            for (int i = 0; i < Count; i++)
            {
                AppAction action = GetElement(i) as AppAction;

                if ((action != null) && (action.timeAction != null))
                {
                    if (time != action.timeAction.Wert)
                        index = 0;

                    action.timeActionIndex = index;
                    index++;
                    time = action.timeAction.Wert;
                }
            }

            if (container != null)
            {
                // Repeats until HelperShiftOtherToStart finds nothing more to move, because each
                // call moves at most one element.
                while (HelperShiftOtherToStart())
                { }

                // Adjacent pairs are checked first, so an already ordered sequence is not sorted
                // and no snapshot or message is made.
                for (int i = 0; i < (Count - 1); i++)
                {
                    AppAction actionA = GetElement(i) as AppAction;
                    AppAction actionB = GetElement(i + 1) as AppAction;

                    if ((actionA != null) && (actionB != null) && (CompareByTimeDelay(actionA, actionB) > 0))
                    {
                        change = true;
                        break;
                    }
                }

                if (change)
                {
                    // The order before sorting is kept so that an Update message is sent only if
                    // the sort moved something.
                    ElementContainer beforeSortContainer = new ElementContainer();
                    beforeSortContainer.FillFromElement(this);

                    container.Sort(CompareByTimeDelay);

                    if (!beforeSortContainer.CompareOrderToElement(this))
                    {
                        SendMessage(new ChangeMessage(this, TypeMessage.Update));
                    }

                    // Search mappings
                    ElementContainer containerButtonMapping = new ElementContainer();
                    // Each step's AppActionMapping user is collected, and its container is sorted
                    // with the same comparison so the mapping lists follow the new step order. The
                    // snapshot container is cleared and reused for each mapping's comparison.
                    for (int i = 0; i < Count; i++)
                    {
                        AppAction action = GetElement(i) as AppAction;
                        if (action != null)
                            containerButtonMapping.Add(action.UserGetElementByXmlName("AppActionMapping"));
                    }

                    for (int i = 0; i < containerButtonMapping.Count; i++)
                    {
                        AppActionMapping actionMapping = containerButtonMapping[i] as AppActionMapping;
                        if (actionMapping != null)
                        {
                            beforeSortContainer.Clear();
                            beforeSortContainer.FillFromElement(actionMapping);

                            actionMapping.container.Sort(CompareByTimeDelay);

                            if (!beforeSortContainer.CompareOrderToElement(actionMapping))
                            {
                                actionMapping.SendMessage(new ChangeMessage(actionMapping, TypeMessage.Update));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves to index 0 the first element that lacks a valid timed action and comes after a
        /// timed one, and returns true after that single move. For example, [T1, X, T2, Y] becomes
        /// [X, T1, T2, Y], then [Y, X, T1, T2], and then no move is found. Null elements are
        /// skipped, and a null container gives false.
        /// </summary>
        private bool HelperShiftOtherToStart()
        {
            if (container != null)
            {
                bool trigger = false;

                for (int i = 0; i < Count; i++)
                {
                    Element element = GetElement(i);
                    if (element != null)
                    {
                        AppAction action = element as AppAction;
                        if ((action != null) && (action.timeAction != null) && (action.timeAction.Valid))
                        {
                            trigger = true;
                        }
                        else
                        {
                            if (trigger)
                            {
                                container.Remove(element);
                                container.Insert(0, element);
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Elements with an AppAction_Sequencer among their users sort after those without one. Two
        /// such elements are ordered by time and then by the rank set in Sort, and a pair where
        /// either has no timeAction compares as equal. Two elements without a sequencer user also
        /// compare as equal.
        /// </summary>
        private static int CompareByTimeDelay(object x, object y)
        {
            double timeX = 0;
            double timeY = 0;

            AppAction actionX = x as AppAction;
            AppAction actionY = y as AppAction;

            bool existsActionInSequence1 = false;
            bool existsActionInSequence2 = false;

            if ((actionX != null) && (actionX.UserGetElementByXmlName("AppAction_Sequencer") != null))
                existsActionInSequence1 = true;

            if ((actionY != null) && (actionY.UserGetElementByXmlName("AppAction_Sequencer") != null))
                existsActionInSequence2 = true;

            if ((existsActionInSequence1) && (existsActionInSequence2))
            {
                if ((actionX != null) && (actionX.timeAction != null) && (actionX.UserGetElementByXmlName("AppAction_Sequencer") != null))
                    timeX = actionX.timeAction.Wert;
                else
                    return 0;

                if ((actionY != null) && (actionY.timeAction != null) && (actionY.UserGetElementByXmlName("AppAction_Sequencer") != null))
                    timeY = actionY.timeAction.Wert;
                else
                    return 0;

                if (timeX < timeY)
                    return -1;

                if (timeX > timeY)
                    return 1;

                if (actionX.timeActionIndex < actionY.timeActionIndex)
                    return -1;

                if (actionX.timeActionIndex > actionY.timeActionIndex)
                    return 1;

            }
            else
            {
                if ((!existsActionInSequence1) && (!existsActionInSequence2))
                    return 0;

                if (!existsActionInSequence1)
                    return -1;

                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Collects each other sequencer in the same action container that drives a shared relay or
        /// light list. For each one it writes a Stop for that sequencer's list, followed by that
        /// sequencer's feedback-0 lines. The collection is created only when the first match is
        /// found.
        /// </summary>
        public bool GenerateAddOtherSequenceStopSteps(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            ElementContainer sequencers = null;
            AppActionContainer container = ActionContainer;

            for (int c = 0; c < container.Count; c++)
            {
                AppAction_Sequencer sequencer = container.GetElement(c) as AppAction_Sequencer;
                if ((sequencer != null) && (sequencer != this))
                {
                    if (HelperCheckDequenceSameOutput(sequencer))
                    {
                        if (sequencers == null)
                            sequencers = new ElementContainer();

                        sequencers.Add(sequencer);
                    }
                }
            }

            if (sequencers != null)
            {
                for (int s = 0; s < sequencers.Count; s++)
                {
                    AppAction_Sequencer sequencer = sequencers[s] as AppAction_Sequencer;
                    if (sequencer != null)
                    {
                        string stopEventListName = sequencer.GenerateGetSignalEventListName();
                        if (stopEventListName != null)
                        {
                            bralatixData.AddBralatixSourceLine(tab, "Stop( " + stopEventListName + " )");
                            sequencer.GenerateAddUdpFeedbackSteps_PlayState(bralatixData, tab, error, false);

                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// parState picks the value sent: 1 for true, 0 for false. It is sent to each UDP button of
        /// each user button that has feedback enabled and does not use PIR state.
        /// </summary>
        public void GenerateAddUdpFeedbackSteps_PlayState(BralatixData bralatixData, byte tab, ErrorContainer error, bool parState)
        {
            for (int u = 0; u < UserCount; u++)
            {
                AppAction_Button_SequencerManager button = UserGetElement(u) as AppAction_Button_SequencerManager;
                if ((button != null) && (button.supportUdpFeedback.Wert) && (!button.UseParameterPirState()))
                {
                    for (int i = 0; i < button.UserCount; i++)
                    {
                        AppInput_UdpButton udpInput = button.UserGetElement(i) as AppInput_UdpButton;
                        if (udpInput != null)
                        {
                            if (parState)
                                bralatixData.AddBralatixSourceLine(tab, "UdpSendFeedback( " + udpInput.idName.Wert.ToString() + ", 1, -1 )");
                            else
                                bralatixData.AddBralatixSourceLine(tab, "UdpSendFeedback( " + udpInput.idName.Wert.ToString() + ", 0, -1 )");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Covers the buttons that do use PIR state, which the play-state feedback skips. The value
        /// is chosen at runtime: 1 while the PirLook variable is 0, and 0 otherwise. The feedback
        /// lines are indented two more than the If.
        /// </summary>
        public void GenerateAddUdpFeedbackSteps_PirLook(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            for (int u = 0; u < UserCount; u++)
            {
                AppAction_Button_SequencerManager button = UserGetElement(u) as AppAction_Button_SequencerManager;
                if ((button != null) && (button.supportUdpFeedback.Wert) && (button.UseParameterPirState()))
                {
                    for (int i = 0; i < button.UserCount; i++)
                    {
                        AppInput_UdpButton udpInput = button.UserGetElement(i) as AppInput_UdpButton;
                        if (udpInput != null)
                        {
                            string pirLookVariableName = GenerateGetVariableName("PirLook");
                            if (!string.IsNullOrEmpty(pirLookVariableName))
                            {
                                bralatixData.AddBralatixSourceLine(tab, "If( " + pirLookVariableName + " == 0 )");
                                bralatixData.AddBralatixSourceLine(tab + 2, "UdpSendFeedback( " + udpInput.idName.Wert.ToString() + ", 1, -1 )");
                                bralatixData.AddBralatixSourceLine(tab, "Else");
                                bralatixData.AddBralatixSourceLine(tab + 2, "UdpSendFeedback( " + udpInput.idName.Wert.ToString() + ", 0, -1 )");
                                bralatixData.AddBralatixSourceLine(tab, "Endif");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any AppAction_Impuls_SequencerManager using this sequencer has
        /// an input whose xml name is AppInput_CouplerPir or AppInput_UdpPir.
        /// </summary>
        public bool IsInputPresenceDetectionConnected()
        {
            for (int u = 0; u < UserCount; u++)
            {
                AppAction_Impuls_SequencerManager manager = UserGetElement(u) as AppAction_Impuls_SequencerManager;
                if (manager != null)
                {
                    for (int i = 0; i < manager.UserCount; i++)
                    {
                        AppInput input = manager.UserGetElement(i) as AppInput;
                        if (input != null)
                        {
                            if (input.XmlName == "AppInput_CouplerPir")
                                return true;
                            else if (input.XmlName == "AppInput_UdpPir")
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        public bool IsInputPresenceDetectionLookFunctionConnected()
        {
            bool found = false;

            // The |= form runs both checks even when the first already matched; the result is true
            // when either function name is set on any user action.
            found |= CaptureIsInputFunctionSet("suppressPresenceDetection");
            found |= CaptureIsInputFunctionSet("enablePresenceDetection");

            return found;
        }

        /// <summary>
        /// Returns true at the first user action that reports the function as set; with no users,
        /// the result is false.
        /// </summary>
        public bool CaptureIsInputFunctionSet(string parFunctionName)
        {
            for (int u = 0; u < UserCount; u++)
            {
                AppAction action = UserGetElement(u) as AppAction;
                if (action != null)
                {
                    if (action.IsFunctionSet(parFunctionName))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a step's gap to the previous timed step, rounded to one decimal, or its own time
        /// when it is the first timed step; times 1.0 and 2.5 give 1.0 and 1.5. An untimed or
        /// unknown step gives 0. Sort runs first, so the previous step is the one earlier in time.
        /// </summary>
        public double GetDelay(AppAction appAction)
        {
            AppAction prevAction = null;
            Sort();

            for (int index = 0; index < container.Count; index++)
            {
                AppAction action = container[index] as AppAction;
                if ((action != null) && (action.timeAction != null) && (action.timeAction.Valid))
                {
                    if (action == appAction)
                    {
                        if (prevAction == null)
                            return action.timeAction.Wert;
                        else
                            return System.Math.Round(action.timeAction.Wert - prevAction.timeAction.Wert, 1);
                    }

                    prevAction = action;
                }
            }

            return 0.0;
        }

        /// <summary>
        /// Shifts appAction and all later timed steps by the change to the gap before it, as the
        /// double overload below does.
        /// </summary>
        public void SetDelay(AppAction appAction, uint delay)
        {
            // The whole-number delay is promoted to double, so this overload can only set the gap
            // to whole values. The rest matches the double overload step for step.
            double delayOffset = 0;
            AppAction prevAction = null;
            bool found = false;

            Sort();

            for (int index = 0; index < container.Count; index++)
            {
                AppAction action = container[index] as AppAction;
                if ((action != null) && (action.timeAction != null) && (action.timeAction.Valid))
                {
                    if (!found)
                    {
                        if (action == appAction)
                        {
                            if (prevAction == null)
                                delayOffset = System.Math.Round(delay - action.timeAction.Wert, 1);
                            else
                                delayOffset = System.Math.Round(delay - (action.timeAction.Wert - prevAction.timeAction.Wert), 1);

                            found = true;

                            if (delayOffset == 0)
                                return;
                        }
                        else
                        {
                            prevAction = action;
                        }
                    }

                    if (found)
                    {
                        double time = System.Math.Round(action.timeAction.Wert + delayOffset, 1);

                        if (time > 0)
                            action.timeAction.ValidWert = time;
                        else
                            action.timeAction.ValidWert = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the gap before appAction to delay by shifting appAction and every later timed step
        /// by the same offset, so the later gaps stay the same. Times 1.0, 2.5, 4.0 with
        /// SetDelay(second, 2.0) give offset 0.5 and times 1.0, 3.0, 4.5. For the first timed step,
        /// the gap is its own time, and an unknown appAction changes nothing.
        /// </summary>
        public void SetDelay(AppAction appAction, double delay)
        {
            double delayOffset = 0;
            AppAction prevAction = null;
            bool found = false;

            Sort();

            for (int index = 0; index < container.Count; index++)
            {
                AppAction action = container[index] as AppAction;
                if ((action != null) && (action.timeAction != null) && (action.timeAction.Valid))
                {
                    if (!found)
                    {
                        if (action == appAction)
                        {
                            if (prevAction == null)
                                delayOffset = System.Math.Round(delay - action.timeAction.Wert, 1);
                            else
                                delayOffset = System.Math.Round(delay - (action.timeAction.Wert - prevAction.timeAction.Wert), 1);

                            found = true;

                            // An unchanged gap leaves every time untouched.
                            if (delayOffset == 0)
                                return;
                        }
                        else
                        {
                            prevAction = action;
                        }
                    }

                    if (found)
                    {
                        // Shifted times are rounded to one decimal and clamped at 0, so a large
                        // negative offset can bring several steps to 0 and change the gaps between
                        // them.
                        double time = System.Math.Round(action.timeAction.Wert + delayOffset, 1);

                        if (time > 0)
                            action.timeAction.ValidWert = time;
                        else
                            action.timeAction.ValidWert = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether this sequencer and parSequencer drive a common output. That is the case
        /// when a relay step of each holds the same relay, or when light list steps have
        /// lightControlList values equal under ==. A null parSequencer gives false.
        /// </summary>
        private bool HelperCheckDequenceSameOutput(AppAction_Sequencer parSequencer)
        {
            if (parSequencer == null)
                return false;

            for (int i = 0; i < Count; i++)
            {
                AppAction_Impuls_Relay relayImpuls = GetElement(i) as AppAction_Impuls_Relay;
                if (relayImpuls != null)
                {
                    for (int j = 0; j < parSequencer.Count; j++)
                    {
                        AppAction_Impuls_Relay relayImpulsSequencer = parSequencer.GetElement(j) as AppAction_Impuls_Relay;
                        if (relayImpulsSequencer != null)
                        {
                            for (int a = 0; a < relayImpuls.Count; a++)
                            {
                                AppOutput_Relay relay = relayImpuls.GetElement(a) as AppOutput_Relay;
                                if ((relay != null) && (relayImpulsSequencer.Contains(relay)))
                                    return true;
                            }
                        }
                    }
                }

                AppAction_Impuls_LightList lightListImpuls = GetElement(i) as AppAction_Impuls_LightList;
                if (lightListImpuls != null)
                {
                    for (int j = 0; j < parSequencer.Count; j++)
                    {
                        AppAction_Impuls_LightList lightListImpulsSequencer = parSequencer.GetElement(j) as AppAction_Impuls_LightList;
                        if ((lightListImpulsSequencer != null) && (lightListImpuls.lightControlList == lightListImpulsSequencer.lightControlList))
                            return true;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
