/*
 * Models an action that, when triggered, sends a one-byte event over UDP through the UDP sender
 * outputs attached to it. Its timing fields matter mainly when a sequencer uses it. The field
 * descriptors are built once in a static list that every instance shares, and each constructor
 * binds its own values to those descriptors. Edits arrive as strings through CheckDataItem and
 * SetDataItem. The action time is stored on the action itself, while the delay is held by the
 * sequencer. For generation, each attached UDP output receives one UdpSendEvent line carrying the
 * event byte.
 */
using System;
using System.Drawing;
using Common;

namespace DaliApplication
{
    public class AppAction_Impuls_Udp : AppAction
    {
        /// <summary>
        /// Shared by all instances and built lazily by InitClass; it stays null until the first
        /// call.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Event byte sent with UdpSendEvent; its editor limits input to 0–255 and the constructor
        /// sets it to 1.
        /// </summary>
        public ValidByte eventMessage;

        //*****************************************************************************

        public static void InitClass()
        {
            // Guard so repeated calls don't add the descriptors to the shared list a second time.
            if (dataItemList == null)
            {
                DataItemDiscriptor item = null;
                dataItemList = new DataItemDiscriptorList();

                // These three go straight into the list instead of through AddItem and carry only
                // a name and a width.
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                item = new DataItemDiscriptor("timeAction", "IDS_P_TimeAction", "IDS_C_Timing", 75);
                dataItemList.AddItem(item);

                item = new DataItemDiscriptor("timeDelay", "IDS_P_TimeDelay", "IDS_C_Timing", 75);
                dataItemList.AddItem(item);

                item = new DataItemDiscriptor("eventMessage", "Event Message", "IDS_C_Default", 75);
                // Whole numbers from 0 to 255, the range a byte can hold.
                item.DataItemEditor = new DataItemEditor_Number(0.0, 255.0, DataItemEditor_Number.TypeResolution.Decimals_0);
                dataItemList.AddItem(item);
            }
        }
        //*****************************************************************************

        public AppAction_Impuls_Udp()
        {
            //-------------------
            // DataItems
            if (dataItemList == null)
            {
                // Building the list here lets the constructor work even if InitClass was never
                // called.
                InitClass();
            }
            xmlName = "AppAction_Impuls_Udp";
            name = "IDS_N_AppActionImpulsUdp";

            // Each value is bound to its descriptor and to this element, then added to dataItems;
            // timeDelay gets no value here because the sequencer keeps it.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            timeAction = new ValidDouble(dataItemList.GetDataItemByName("timeAction"), this);
            // A new action starts with an action time of 0.
            timeAction.ValidWert = 0.0;
            dataItems.Add(timeAction);

            eventMessage = new ValidByte(dataItemList.GetDataItemByName("eventMessage"), this);
            eventMessage.ValidWert = 1;
            dataItems.Add(eventMessage);
        }
        //-----------------------------------------------------------------

        public override string TitelBase { get { return "ActImpulsUdp"; } }

        //*****************************************************************************

        public override void SendMessage(ChangeMessage message)
        {
            // Only value changes on this element are handled; a timing change also announces
            // toString, because ToString shows timeAction.
            if (message.element == this && message.type == TypeMessage.ChangeValue)
            {
                switch (message.name)
                {
                    case "timeAction":
                    case "timeDelay":
                    case "action":
                        // The base class still sees every message after this.
                        SendChangeMessage("toString");
                        break;
                }
            }

            //---------------------------
            base.SendMessage(message);
        }
        //*****************************************************************************

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Nothing is added here unless deep lies between 1 and deepMax; the base call runs
            // either way.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // In the default view, the timing and event fields appear only when a
                    // sequencer uses this action.
                    if (UserGetElementByXmlName("AppAction_Sequencer") != null)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("timeDelay"));
                        list.AddItem(dataItemList.GetDataItemByName("timeAction"));
                        list.AddItem(dataItemList.GetDataItemByName("eventMessage"));
                    }
                }
                else
                {
                    // The full view adds every descriptor, including guid, titel and toString.
                    list.AddList(dataItemList);
                }
            }

            //----------------
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        //*****************************************************************

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
            {
                return null;
            }

            switch (discriptor.Name)
            {
                // The delay is read from the sequencer; without one, the break leads to the
                // trailing null.
                case "timeDelay":
                    AppAction_Sequencer seq = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                    if (seq != null)
                    {
                        return new StringObject(StringUtil.NumberToTimeString(seq.GetDelay(this)));
                    }
                    break;
                case "timeAction":
                    // Shown in parentheses, the same way ToString shows it.
                    return new StringObject("(" + StringUtil.NumberToTimeString(timeAction.Wert) + ")");
                default:
                    return base.GetDataItemStringObject(discriptor);
            }

            //------------
            return null;
        }

        //*****************************************************************

        public override string ToString()
        {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();

            buffer.Append("UDP Signal");

            // With a sequencer the text looks like "UDP Signal (<time>) - 1" for event 1; without
            // one it is just "UDP Signal".
            if (UserGetElementByXmlName("AppAction_Sequencer") != null)
            {
                buffer.Append(" (");
                buffer.Append(StringUtil.NumberToTimeString(timeAction.Wert));
                buffer.Append(") - ");
                buffer.Append(eventMessage.Wert.ToString());
            }

            //-------
            return buffer.ToString();
        }
        //*****************************************************************

        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            // The copy starts with the constructor defaults, then takes a new guid so it never
            // shares the original's identity.
            AppAction_Impuls_Udp actCopy = new AppAction_Impuls_Udp();

            //--------------------
            // neue eindeutige guid
            Guid id = Guid.NewGuid();
            actCopy.guid.ValidText = id.ToString();

            //-------------------
            // Datenpunkt auffüllen
            actCopy.timeAction.SetValidDouble = this.timeAction;
            actCopy.eventMessage.ValidWert = this.eventMessage.Wert;

            //-------------------
            if (parCopyExtension != null)
            {
                AppActionContainer container = null;
                // The container comes from parSystem when that is an AppApplication; otherwise
                // this action's own container is used.
                AppApplication app = parSystem as AppApplication;
                if (app != null)
                {
                    container = app.actionContainer;
                }
                else
                {
                    container = ActionContainer;
                }

                // kopieren
                if (container != null)
                {
                    if (parCopyExtension != null)
                    {
                        container.ChangeTitel(actCopy, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                    }
                    else
                    {
                        string baseTitel = Common.StringUtil.RemoveIndexWithUnderscore(this.Titel.Text);
                        container.AutoTitel(actCopy, baseTitel, true, true);
                    }
                }
            }

            //-------------------
            return actCopy;
        }
        //*****************************
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer bpc = base.GetButtonParameterContainer();
            // The copy button is offered only when a sequencer uses this action.
            if (IsConnectedToSequencer() == true)
            {
                string str = Resource.GetString("IDS_Copy");
                Image btnIcon = Resource.GetBitmap("Button_Copy1", "LibrarySyrovio");
                bpc.Add(str, btnIcon, new EventHandler(DlgButtonDuplicateAction));
            }

            return bpc;
        }
        //*****************************
        public virtual void DlgButtonDuplicateAction(object sender, EventArgs e)
        {
            AppApplication app = Application;
            if (app != null)
            {
                // Suspends combination checks while the copy is added and wired;
                // CheckChangeCombination at the end resumes them.
                app.CheckChangeCombinationSuspend();

                AppAction_Impuls_Udp actCopy = MakeClone(null, null) as AppAction_Impuls_Udp;
                // The copy is placed 10 later; the ushort cast drops any fraction, so 2.7 becomes
                // 12.
                actCopy.timeAction.ValidWert = (ushort)(timeAction.wert + 10);

                // The copy must be in the container before the users and outputs are wired to it.
                app.actionContainer.Add(actCopy);

                // Action einfügen
                for (int i = 0; i < UserCount; i++)
                {
                    // Take
                    AppInput input = UserGetElement(i) as AppInput;
                    // Every input or action that uses the original also gets the copy, so a
                    // sequencer ends up holding both.
                    if (input != null)
                    {
                        input.Add(actCopy);
                    }
                    else
                    {
                        AppAction action = UserGetElement(i) as AppAction;
                        if (action != null)
                        {
                            action.Add(actCopy);
                        }
                    }
                }

                // Output einfügen
                for (int i = 0; i < Count; i++)
                {
                    // The copy is connected to each output of the original.
                    AppOutput output = GetElement(i) as AppOutput;
                    if (output != null)
                    {
                        actCopy.Add(output);
                    }
                }

                //------------------------------
                app.CheckChangeCombination();
            }
        }

        //*****************************************************************************************

        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            // Both time fields are parsed the same way; on success valueString is replaced by its
            // normalized form, and on failure false is returned without setting parError.
            if (name == "timeAction" || name == "timeDelay")
            {
                double val = 0;
                if (StringUtil.TimeStringToNumber(valueString, ref val))
                {
                    // immer normalisierter String zurück
                    valueString = StringUtil.NumberToTimeString(val);
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }
        //*****************************************************************************************

        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            double val = 0;

            switch (name)
            {
                case "timeAction":
                    // If parsing fails, the break leads to the trailing false.
                    if (StringUtil.TimeStringToNumber(valueString, ref val))
                    {
                        timeAction.ValidWert = val;
                        return true;
                    }
                    break;
                case "timeDelay":
                    AppAction_Sequencer sequencer = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                    if (sequencer != null)
                    {
                        if (StringUtil.TimeStringToNumber(valueString, ref val))
                        {
                            // The delay is read back after it is set, so valueString shows what
                            // the sequencer actually stored.
                            sequencer.SetDelay(this, val);
                            val = sequencer.GetDelay(this);
                            valueString = StringUtil.DoubleToTimeDelayString(val);
                            return true;
                        }
                    }
                    break;

                default:
                    return base.SetDataItem(name, discriptor, ref valueString, ref parError);
            }

            //-----------------------------
            return false;
        }
        //*******************************
        private bool IsConnectedToSequencer()
        {
            if (UserGetElementByXmlName("AppAction_Sequencer") != null)
            {
                return true;
            }

            //-------------------------
            return false;
        }
        //*****************************************************************
        //*****************************************************************
        //*****************************************************************


        //***********************************
        // BRALATIX Generierung
        //***********************************

        public override bool GenerateExistInlineEventBralatix()
        {
            // Returning true makes the generator call GenerateAddInlineEventBralatixSub for this
            // action.
            return true; // ist zwar kein Event, aber eine evtl. verzögerte direkte Hardwarebeziehung
        }
        //*****************************************************************

        public override bool GenerateAddInlineEventBralatixSub(Bralatix.BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
        {
            AppOutput_UdpSender output;
            // Open-ended index loop; it stops at the first index where no element is found or the
            // element found is not an AppOutput_UdpSender.
            for (int i = 0; ; i++)
            {
                output = GetElementByXmlName("AppOutput_UdpSenderButton", i) as AppOutput_UdpSender;
                if (output == null)
                {
                    break;
                }
                else
                {
                    // Writes one line per output at indentation tab, of the form UdpSendEvent(
                    // idName, event byte, send list index ).
                    bralatixData.AddBralatixSourceLine(tab, "UdpSendEvent( " + output.idName.ToString() + ", " + eventMessage.Wert.ToString() + ", " + output.generationSendListIndex.ToString() + " )");
                }
            }

            return true;
        }
    }
}
