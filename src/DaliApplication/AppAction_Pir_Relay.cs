/*
 * Defines a motion-sensor relay action whose settings (mode, switch-off delay, twilight gating)
 * are described by one static descriptor list and edited through the valid-value items the
 * constructor binds to it. Code generation is split into three parts tied together by names
 * derived from the title: a declaration that fills an array with its size, event-list id and relay
 * mask; an init function that restores relay state from that array; and an event list that
 * switches the relays on, then schedules the off and re-arm steps. Twilight gating depends on
 * finding a twilight action under one of the child outputs.
 */
using System;
using Bralatix;
using Common;

namespace DaliApplication
{
    public class AppAction_Pir_Relay : AppAction
    {
        /// <summary>
        /// Built once and shared by every instance; the constructor and FillDataItemDiscriptorList
        /// fetch entries by name, so the names added in InitClass must match the names used there.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;

        public ValidString pirMode;
        public ValidDouble timeDelayOff;
        public ValidBool onlyInTwilight;

        /// <summary>
        /// Seconds; 15 is passed as 15.0 in the first bound slot of the delay editor in InitClass.
        /// </summary>
        private const int conMinDelayTime = 15;
        private const int conMaxDelayTime = 86400;

        static public void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor dataItemDiscriptor;
                DataItemEditor_ListToString editorList = null;

                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                // The stored values are the exact strings "FullAutomatic" and "halfAutomatic";
                // FillDataItemDiscriptorList and GenerateAddEventList compare against these
                // literals, so their spelling and case must stay in step.
                dataItemDiscriptor = new DataItemDiscriptor("pirMode", "IDS_P_PirMode", "IDS_C_Default", TypeTranslation.ByList);
                editorList = new DataItemEditor_ListToString(true);
                dataItemDiscriptor.DataItemEditor = editorList;
                editorList.AddItem("FullAutomatic", "IDS_V_FullAutomatic");
                editorList.AddItem("halfAutomatic", "IDS_V_HalfAutomatic");
                dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("timeDelayOff", "IDS_P_TimeDelayStep", "IDS_C_Default", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime/1.0, conTimeDelayMax, DataItemEditor_Number.TypeResolution.Minute);
                dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("onlyInTwilight", "IDS_P_OnlyInTwilight", "IDS_C_PirLightOn", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(dataItemDiscriptor);
            }
        }
        /// <summary>
        /// New instances default to full-automatic mode, a 300 s off delay and switch-on only in
        /// twilight.
        /// </summary>
        public AppAction_Pir_Relay()
        {
            if (dataItemList == null)
                InitClass();

            xmlName = "AppAction_Pir_Relay";
            name = "IDS_N_ActionPirRelay";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            pirMode = new ValidString(dataItemList.GetDataItemByName("pirMode"), this);
            pirMode.ValidText = "FullAutomatic";
            dataItems.Add(pirMode);

            timeDelayOff = new ValidDouble(dataItemList.GetDataItemByName("timeDelayOff"), this);
            timeDelayOff.ValidWert = 300.0; //300s = 5min
            dataItems.Add(timeDelayOff);

            onlyInTwilight = new ValidBool(dataItemList.GetDataItemByName("onlyInTwilight"), this);
            onlyInTwilight.ValidWert = true;
            dataItems.Add(onlyInTwilight);
        }
        public override string TitelBase { get { return "ActPirRelay"; } }


        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                list.AddItem(dataItemList.GetDataItemByName("pirMode"));
                list.AddItem(dataItemList.GetDataItemByName("timeDelayOff"));
                // onlyInTwilight is offered only where it can take effect: in full-automatic mode
                // and when some child output holds a twilight action.
                if (pirMode.Text == "FullAutomatic" && GetTwilightExist())
                    list.AddItem(dataItemList.GetDataItemByName("onlyInTwilight"));
            }
            // The base list is filled whatever the depth, so only this action's own items depend
            // on deep lying in 1..deepMax.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }




        //********************************************
        //Generate
        //********************************************
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            //Action General Values
            AppAction_Pir_Relay newObj = new AppAction_Pir_Relay();
            // The clone gets a fresh guid rather than sharing this one; the local shadows the
            // field, but newObj.guid is the clone's own field.
            Guid guid = System.Guid.NewGuid();
            newObj.guid.ValidText = guid.ToString();

            //Action Action Values
            newObj.pirMode.SetValidString = pirMode;
            newObj.timeDelayOff.SetValidDouble = timeDelayOff;
            newObj.onlyInTwilight.SetValidBool = onlyInTwilight;



            // The title is set through the action container of the target application when
            // parSystem is one, otherwise through this action's own container; with neither, no
            // title is assigned here.
            AppActionContainer container = null;
            AppApplication application = parSystem as AppApplication;
            if (application != null)
                container = application.actionContainer;
            else
                container = ActionContainer;
            if (container != null)
            {
                if (parCopyExtension != null)
                    container.ChangeTitel(newObj, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                else
                    container.ChangeTitel(newObj, Titel.Text);
            }
            return newObj;
        }
        /// <summary>
        /// No settings are validated; the check always passes.
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            return true;
        }
        /// <summary>
        /// Both generated names come from the title, so the declaration, init function and event
        /// list only refer to each other if all are generated under the same title.
        /// </summary>
        public override string GenerateGetArrayName()
        {
            return StringUtil.Cleanup("$global_" + titel.Text);
        }

        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + titel.Text);
        }
        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string arrayName;

            arrayName = GenerateGetArrayName();

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//PirRelay Liste: " + titel?.ToString());
            // Array layout: slot 0 holds the count 2, slot 1 the event-list id, slot 2 the relay
            // mask.
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[0] = 2");   //array size
            string name = GenerateGetSignalEventListName();
            bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + arrayName + "[1], " + name + " )");
            // A mask of 0 reports an error and returns false, but the lines already added above
            // stay in bralatixData.
            byte relayMask = HelperGetRelayMask();
            if (relayMask == 0)
            {
                error.AddError("No relay output connected", this);
                return false;
            }
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[2] = " + relayMask.ToString());

            return true;
        }

        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string arrayName;

            arrayName = GenerateGetArrayName();

            bralatixData.AddBralatixSourceLine(tab, "");
            // Restoring reads the array filled by the declaration, so that declaration must be
            // emitted for this call to have data.
            bralatixData.AddBralatixSourceLine(tab, "PirRelayRestore( " + arrayName + "[] )");
            return true;
        }

        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            // Body lines are indented by 2, while the EventList header and EndList sit at 0.
            byte tab = 2;

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Pir Action: " + titel?.ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

            // On failure this returns after the header lines are written and before EndList is
            // added.
            if (GenerateHelper_CheckCase(bralatixData, ref tab, error) == false)
                return false;

            string arrayName = GenerateGetArrayName();


            // Any mode text other than "halfAutomatic" adds the switch-on step; half-automatic
            // mode only generates the delayed switch-off.
            if (pirMode.Text != "halfAutomatic")
            {
                AppAction_TwilightCondition_Relay twilight = GetTwilightRelay();

                // With a twilight action on any output and only-in-twilight set, switch-on is gated by
                // its array slot 0 being 0; otherwise the relays switch on unconditionally.
                if (twilight != null && onlyInTwilight.Wert)
                {
                    string twilightName = twilight.GenerateGetArrayName();

                    bralatixData.AddBralatixSourceLine(tab, "If( " + twilightName + "[0] == 0 )  //in twilight state");
                    bralatixData.AddBralatixSourceLine(tab + 2, "PirRelayOn( " + arrayName + "[] )");
                    HelperAddRelayFeedbackBralatix(tab + 2, bralatixData, error);
                    bralatixData.AddBralatixSourceLine(tab, "EndIf");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(tab, "PirRelayOn( " + arrayName + "[] )");
                    HelperAddRelayFeedbackBralatix(tab, bralatixData, error);
                }
            }

            //delay off
            int wert = 0;
            // The event list always spans a fixed 30 s window before re-arming or switching off.
            // For 10 s: Delay(10000), PirRelayOff, Delay(20000), PirRelayActivate. For 300 s:
            // Delay(30000), PirRelayActivate, Delay(270000), PirRelayOff.
            if (timeDelayOff.Wert < 30)
            {
                //delay < 30s
                wert = (int)(timeDelayOff.Wert * 1000);
                bralatixData.AddBralatixSourceLine(tab, "Delay( " + wert.ToString() + " )");        //if additional on then wait before switching off
                bralatixData.AddBralatixSourceLine(tab, "PirRelayOff( " + arrayName + "[] )");

                HelperAddRelayFeedbackBralatix(tab, bralatixData, error);
                // The remainder is truncated to whole seconds before scaling: 10.5 s gives
                // Delay(10500) first and then (int)19.5 = 19, so Delay(19000); exactly 30 - delay
                // = 0 emits no second delay.
                wert = ((int)(30 - timeDelayOff.Wert)) * 1000;
                if (wert > 0)
                    bralatixData.AddBralatixSourceLine(tab, "Delay( " + wert.ToString() + " )");
                bralatixData.AddBralatixSourceLine(tab, "PirRelayActivate( " + arrayName + "[] )");     //if addtitional off enough time passed then wait for other on signals
            }
            else
            {
                //delay >= 30s
                bralatixData.AddBralatixSourceLine(tab, "Delay( 30000 )");   //if addtitiona on then wait before switching off for 30s
                bralatixData.AddBralatixSourceLine(tab, "PirRelayActivate( " + arrayName + "[] )");  //if additional off active  then wait for additional on

                // For exactly 30 s, wert is 0, so no extra delay line is written and PirRelayOff
                // follows PirRelayActivate directly.
                wert = ((int)(timeDelayOff.Wert - 30)) * 1000;
                if (wert > 0)
                    bralatixData.AddBralatixSourceLine(tab, "Delay( " + wert.ToString() + " )");
                bralatixData.AddBralatixSourceLine(tab, "PirRelayOff( " + arrayName + "[] )");
                HelperAddRelayFeedbackBralatix(tab, bralatixData, error);
            }

            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }

        /// <summary>
        /// Walks relay outputs by increasing index until the first null and returns true on the
        /// first whose relayIndex equals parRelayNumber; an index gap ends the search.
        /// </summary>
        public bool HelperIsRelayConnected(int parRelayNumber)
        {
            AppOutput_Relay relay;

            for (int i = 0; ; i++)
            {
                relay = GetElementByXmlName("AppOutput_Relay", i) as AppOutput_Relay;
                if (relay == null)
                    break;

                if (relay.relayIndex.Wert == parRelayNumber) return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true for the first element found under that xml name, even if it does not cast
        /// to AppAction_TwilightCondition_Relay, whereas GetTwilightRelay skips such elements.
        /// </summary>
        private bool GetTwilightExist()
        {
            AppOutput output;
            Element element;

            for (int i = 0; i < Count; i++)
            {
                element = GetElement(i);
                output = element as AppOutput;
                if (output != null)
                {
                    element = output.UserGetElementByXmlName("AppAction_TwilightCondition_Relay");
                    if (element != null)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the first twilight action found, searching child outputs in index order; null
        /// when no output holds one.
        /// </summary>
        private AppAction_TwilightCondition_Relay GetTwilightRelay()
        {
            AppAction_TwilightCondition_Relay twilight;
            AppOutput output;
            Element element;
            for (int i = 0; i < Count; i++)
            {
                element = GetElement(i);
                output = element as AppOutput;
                if (output != null)
                {
                    element = output.UserGetElementByXmlName("AppAction_TwilightCondition_Relay");
                    if (element != null)
                    {
                        twilight = element as AppAction_TwilightCondition_Relay;
                        if (twilight != null)
                            return twilight;
                    }
                }
            }
            return null;
        }
    }
}
