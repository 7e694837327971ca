/*
 * Defines a failure action that, instead of a light list, switches its child outputs: relay
 * outputs and KNX error outputs. Settings come from a shared static descriptor list created once,
 * and each instance binds its fields to those descriptors. GenerateAddEventList writes a Bralatix
 * change event list that checks the selected ports and then switches or blinks the outputs; it
 * writes a separate blink loop list when the "blink" action is chosen. HelperAddActionBralatix
 * emits the per-output commands. MakeClone copies the settings into a new instance with a fresh
 * guid.
 */
using System;

namespace DaliApplication
{
    public class AppAction_FailureState_Relay : AppAction
    {
        /// <summary>
        /// Built once by InitClass and shared by every instance. Descriptor names registered here
        /// are the keys that the other methods look up.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList = null;

        public Common.ValidString mode;
        public Common.ValidString action;
        public Common.ValidBool port_A;
        public Common.ValidBool port_B;
        public Common.ValidBool port_C;
        public Common.ValidBool port_D;

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                Common.DataItemDiscriptor d = null;
                Common.DataItemEditor_ListToString e = null;

                dataItemList = new Common.DataItemDiscriptorList();

                dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));
                d = new Common.DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", Common.TypeTranslation.ByList);
                e = new Common.DataItemEditor_ListToString(true);
                d.DataItemEditor = e;
                e.AddItem("lampFailure", "IDS_V_LampFailure");
                e.AddItem("missingGear", "IDS_V_MissingGear");
                e.AddItem("lampFailureAndMissingGear", "IDS_V_LampFailureAndMissingGear");
                dataItemList.list.Add(d);
                // With "nothing" selected, GenerateAddEventList has no matching case, so both
                // branches of the generated If stay empty and no blink list is written.
                d = new Common.DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", Common.TypeTranslation.ByList);
                e = new Common.DataItemEditor_ListToString(true);
                d.DataItemEditor = e;
                e.AddItem("nothing", "IDS_V_Nothing");
                e.AddItem("switch", "IDS_V_Switch");
                e.AddItem("blink", "IDS_V_Blink");
                dataItemList.list.Add(d);

                d = new Common.DataItemDiscriptor("port_A", "IDS_P_FailurePort_A", "IDS_C_Ports", false);
                d.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemList.AddItem(d);

                d = new Common.DataItemDiscriptor("port_B", "IDS_P_FailurePort_B", "IDS_C_Ports", false);
                d.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemList.AddItem(d);

                d = new Common.DataItemDiscriptor("port_C", "IDS_P_FailurePort_C", "IDS_C_Ports", false);
                d.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemList.AddItem(d);

                d = new Common.DataItemDiscriptor("port_D", "IDS_P_FailurePort_D", "IDS_C_Ports", false);
                d.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemList.AddItem(d);
            }
        }

        /// <summary>
        /// Creates the descriptors if they do not exist yet, then binds each field to its
        /// descriptor. The defaults are mode "lampFailure", action "switch" and all four ports
        /// enabled.
        /// </summary>
        public AppAction_FailureState_Relay()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppAction_FailureState_Relay";
            name = "IDS_N_ActionFailureRelay";

            guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            mode = new Common.ValidString(dataItemList.GetDataItemByName("mode"), this);
            mode.ValidText = "lampFailure";
            dataItems.Add(mode);

            action = new Common.ValidString(dataItemList.GetDataItemByName("action"), this);
            action.ValidText = "switch";
            dataItems.Add(action);

            port_A = new Common.ValidBool(dataItemList.GetDataItemByName("port_A"), this);
            port_A.ValidWert = true;
            dataItems.Add(port_A);

            port_B = new Common.ValidBool(dataItemList.GetDataItemByName("port_B"), this);
            port_B.ValidWert = true;
            dataItems.Add(port_B);

            port_C = new Common.ValidBool(dataItemList.GetDataItemByName("port_C"), this);
            port_C.ValidWert = true;
            dataItems.Add(port_C);

            port_D = new Common.ValidBool(dataItemList.GetDataItemByName("port_D"), this);
            port_D.ValidWert = true;
            dataItems.Add(port_D);
        }

        public override string TitelBase
        {
            get { return "FailureRelay"; }
        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Adds this class's descriptors only for depths 1 through deepMax, then always calls
            // the base method. In default-only mode the fields are listed explicitly; otherwise
            // the whole static list is added.
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("mode"));
                    list.AddItem(dataItemList.GetDataItemByName("action"));
                    list.AddItem(dataItemList.GetDataItemByName("port_A"));
                    list.AddItem(dataItemList.GetDataItemByName("port_B"));
                    list.AddItem(dataItemList.GetDataItemByName("port_C"));
                    list.AddItem(dataItemList.GetDataItemByName("port_D"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Makes a new instance with a newly generated guid and copies mode, action and the port
        /// flags. The title is set through an action container: the one from parSystem when it is
        /// an AppApplication, otherwise this action's own container. When neither is available, the
        /// title is left unset.
        /// </summary>
        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            AppAction_FailureState_Relay aaFail = new AppAction_FailureState_Relay();
            Guid guid = Guid.NewGuid();

            aaFail.guid.ValidText = guid.ToString();
            aaFail.mode.SetValidString = mode;
            aaFail.action.SetValidString = action;
            aaFail.port_A.SetValidBool = port_A;
            aaFail.port_B.SetValidBool = port_B;
            aaFail.port_C.SetValidBool = port_C;
            aaFail.port_D.SetValidBool = port_D;

            AppActionContainer actionContainer = null;
            AppApplication app = parSystem as AppApplication;
            if (app != null)
            {
                actionContainer = app.actionContainer;
            }
            else
            {
                actionContainer = this.ActionContainer;
            }

            if (actionContainer != null)
            {
                // With a copy extension, the title is built by MakeCopyString. With a null
                // extension, the clone gets the same title text.
                if (parCopyExtension != null)
                {
                    actionContainer.ChangeTitel(aaFail, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
                else
                {
                    actionContainer.ChangeTitel(aaFail, Titel.Text);
                }
            }

            return aaFail;
        }

        public override string GenerateGetVariableName(string parAction)
        {
            // "State" gives "$global_Data", the cleaned title and "_State". Any other value falls
            // through to GenerateGetArrayName.
            if (parAction == "State")
            {
                return "$global_Data" + Common.StringUtil.Cleanup(titel.Text) + "_State";
            }
            else
            {
                return GenerateGetArrayName();
            }
        }

        public override string GenerateGetSignalEventListName(string action)
        {
            // The action argument is ignored, so the name depends only on the cleaned title.
            return "ev_" + Common.StringUtil.Cleanup(titel.Text) + "_Change";
        }

        /// <summary>
        /// Unlike the light list variant, this method does not check for outputs. With no suitable
        /// children, the branches simply contain no commands, and the method always returns true.
        /// </summary>
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
        {
            // This variant names the blink list "ev_" plus the cleaned title plus "_Blink",
            // without the "A_" part used by the light list variant.
            string eventListEvTryAgainBlink = "ev_" + Common.StringUtil.Cleanup(titel.Text) + "_Blink";

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Lamp Failure: " + titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName("FailureChange"));

            // Builds the port bitmask with A=1, B=2, C=4 and D=8. All four ports enabled, which is
            // the default, give 15.
            byte ports = 0;
            if (port_A.Wert)
            {
                ports |= 1;
            }
            if (port_B.Wert)
            {
                ports |= 2;
            }
            if (port_C.Wert)
            {
                ports |= 4;
            }
            if (port_D.Wert)
            {
                ports |= 8;
            }

            // "missingGear" becomes 2 and "lampFailureAndMissingGear" becomes 3. "lampFailure" and
            // any other text become 1.
            byte errorType = 0;
            switch(mode.Text)
            {
                case "missingGear":
                    errorType = 2;
                    break;
                case "lampFailureAndMissingGear":
                    errorType = 3;
                    break;
                case "lampFailure":
                default:
                    errorType = 1;
                    break;
            }

            string varState = GenerateGetVariableName("State");
            // The port check stores its result in the state variable. The value-0 branch switches
            // the outputs off, and the other branch switches them on or restarts blinking.
            bralatixData.AddBralatixSourceLine(2, "CheckForLampFailureOnPort( " + ports.ToString() + ", " + errorType.ToString() + ", " + varState + " )");
            bralatixData.AddBralatixSourceLine(2, "If( " + varState + " == 0 )");

            switch (action.Text)
            {
                case "switch":
                    HelperAddActionBralatix(false, 4, bralatixData, error);
                    break;
                case "blink":
                    // The blink loop is stopped before the outputs are switched off, so that it
                    // cannot turn them on again.
                    bralatixData.AddBralatixSourceLine(4, "Stop( " + eventListEvTryAgainBlink + " )");
                    HelperAddActionBralatix(false, 4, bralatixData, error);
                    break;
            }

            bralatixData.AddBralatixSourceLine(2, "Else");

            switch (action.Text)
            {
                case "switch":
                    HelperAddActionBralatix(true, 4, bralatixData, error);
                    break;
                case "blink":
                    bralatixData.AddBralatixSourceLine(4, "ReStart( " + eventListEvTryAgainBlink + " )");
                    break;
            }
            bralatixData.AddBralatixSourceLine(2, "EndIf");

            bralatixData.AddBralatixSourceLine(0, "EndList");

            // The blink list alternates on and off with a 1000 wait after each step and jumps back
            // to Loop without end. It is stopped only by the Stop line in the change list.
            if (action.Text == "blink")
            {
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Lamp Failure Blink: "+ titel.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListEvTryAgainBlink);
                bralatixData.AddBralatixSourceLine(0, "Loop:");
                HelperAddActionBralatix(true, 2, bralatixData, error);
                bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
                HelperAddActionBralatix(false, 2, bralatixData, error);
                bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
                bralatixData.AddBralatixSourceLine(2, "Jump( Loop )");
                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            return true;
        }

        /// <summary>
        /// Walks the child elements by index. Relay outputs get RelayOn or RelayOff with their
        /// relay index, and KNX error outputs get KnxBaosSend on their 1-bit channel. Other element
        /// types are skipped. The tab argument applies only to the relay lines, since the KNX lines
        /// are always written at indent 4. The method always returns true, and callers ignore the
        /// result.
        /// </summary>
        private bool HelperAddActionBralatix(bool state, byte tab, Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
        {
            for (int i = 0; i < Count; i++)
            {
                Common.Element e = GetElement(i);
                AppOutput_Relay r = e as AppOutput_Relay;
                if (r != null)
                {
                    if (state)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "RelayOn( " + r.relayIndex.Wert.ToString() + " )");
                    }
                    else
                    {
                        bralatixData.AddBralatixSourceLine(tab, "RelayOff( " + r.relayIndex.Wert.ToString() + " )");
                    }
                }
                else
                {
                    AppOutput_KnxError knxError = e as AppOutput_KnxError;
                    // A KNX error output is used only when its channel is valid and non-zero. It
                    // sends 1 for on and 0 for off.
                    if ((knxError != null) && (knxError.knx1BitChannel.Valid) && (knxError.knx1BitChannel.Wert != 0))
                    {
                        if (state)
                        {
                            bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + knxError.knx1BitChannel.Wert.ToString() + ", 1 )");
                        }
                        else
                        {
                            bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + knxError.knx1BitChannel.Wert.ToString() + ", 0 )");
                        }
                    }
                }
            }

            return true;
        }
    }
}
