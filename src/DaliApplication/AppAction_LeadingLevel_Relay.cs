/*
 * Defines an action that switches relay outputs from the on/off state of light lists reached
 * through its leading-level inputs. The generated script resets a counter, adds one
 * CheckLightListOnOff result for each gear light list it finds, and then compares the total. In
 * serial mode the total must equal the input count; in parallel mode any total above zero counts
 * as on. The invert flag swaps which branch switches the relays on. Settings come from a shared
 * static descriptor list created once, and MakeClone copies them into a new instance with a fresh
 * guid.
 */
using System;

namespace DaliApplication
{
    public class AppAction_LeadingLevel_Relay : AppAction
    {
        private static Common.DataItemDiscriptorList dataItemList = null;

        public Common.ValidString switchMode;
        public Common.ValidBool invert;

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                Common.DataItemDiscriptor d;
                Common.DataItemEditor_ListToString e = null;

                dataItemList = new Common.DataItemDiscriptorList();

                dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
                // Unlike the failure actions, the title descriptor here is registered without a
                // text resource.
                dataItemList.list.Add(new Common.DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));
                d = new Common.DataItemDiscriptor("switchMode", "IDS_P_SwitchMode", "IDS_C_Default", Common.TypeTranslation.ByList);
                e = new Common.DataItemEditor_ListToString(true);
                d.DataItemEditor = e;
                e.AddItem("serialMode", "IDS_V_SerialMode");
                e.AddItem("parallelMode", "IDS_V_ParallelMode");
                dataItemList.list.Add(d);
                d = new Common.DataItemDiscriptor("invert", "IDS_P_Invert", "IDS_C_Default", 75);
                d.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemList.list.Add(d);
            }
        }

        /// <summary>
        /// Builds the shared descriptors on first use. The defaults are "parallelMode" and invert
        /// off.
        /// </summary>
        public AppAction_LeadingLevel_Relay()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppAction_LeadingLevel_Relay";
            name = "IDS_N_ActionLeadingLevelRelay";

            guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            switchMode = new Common.ValidString(dataItemList.GetDataItemByName("switchMode"), this);
            switchMode.ValidText = "parallelMode";
            dataItems.Add(switchMode);

            invert = new Common.ValidBool(dataItemList.GetDataItemByName("invert"), this);
            invert.ValidWert = false;
            dataItems.Add(invert);
        }

        public override string TitelBase
        {
            get { return "ActLeadingLevelRelay"; }
        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                // The switch mode is offered only when there is more than one input, while invert
                // is always offered. The onlyDefault flag is not checked here; it is only passed
                // to the base method.
                if (InputCount > 1)
                {
                    list.AddItem(dataItemList.GetDataItemByName("switchMode"));
                }

                list.AddItem(dataItemList.GetDataItemByName("invert"));
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Copies switchMode and invert into a new instance with a new guid. The title comes
        /// through the application's action container when parSystem is an AppApplication,
        /// otherwise through this action's own container, and stays unset when neither exists.
        /// </summary>
        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            AppAction_LeadingLevel_Relay aaFail = new AppAction_LeadingLevel_Relay();
            Guid guid = Guid.NewGuid();

            aaFail.guid.ValidText = guid.ToString();
            aaFail.switchMode.SetValidString = switchMode;
            aaFail.invert.SetValidBool = invert;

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

		/// <summary>
		/// This override accepts every configuration, ignoring both parameters.
		/// </summary>
		public override bool Check(bool parIncludeDevices, Common.ErrorContainer parError)
		{
			return true;
		}

		public override string GenerateGetArrayName()
        {
            // The array name is "$global_" plus the cleaned title. The generated script uses it as
            // the counter that sums the light list states.
            return "$global_" + Common.StringUtil.Cleanup(titel.Text);
        }

        public override string GenerateGetVariableName(string parActionName)
        {
            // "Temp" adds a "_Temp" suffix and names the variable that receives each
            // CheckLightListOnOff result. Every other name returns the array name.
            if (parActionName == "Temp")
            {
                return "$global_" + Common.StringUtil.Cleanup(titel.Text) + "_Temp";
            }

            return GenerateGetArrayName();
        }

        public override bool GenerateAddBralatixSynchronizeToLightList(Bralatix.BralatixData parBralatixData, byte parTab, AppLightControlList parLightControlList, Common.ErrorContainer parError)
        {
            string arrayName = GenerateGetArrayName();
            string varTemp = GenerateGetVariableName("Temp");

            // The counter is reset before summing, so the total reflects only the current check.
            parBralatixData.AddBralatixSourceLine(parTab, arrayName + " = 0");
            {
                // Follows users that are leading-level inputs, then their child gear outputs, then
                // each gear's light control list user. Only a complete chain adds a check line and
                // a += line; any missing link is skipped silently.
                for (int i = 0; i < UserCount; i++)
                {
                    AppInput_LeadingLevel inputLeading = UserGetElement(i) as AppInput_LeadingLevel;
                    if (inputLeading != null)
                    {
                        for (int j = 0; j < inputLeading.Count; j++)
                        {
                            AppOutput_BLGear outGear = inputLeading.GetElement(j) as AppOutput_BLGear;
                            if (outGear != null)
                            {
                                AppLightControlList lightList = outGear.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
                                if (lightList != null)
                                {
                                    string lightListName = lightList.GenerateGetArrayName();
                                    parBralatixData.AddBralatixSourceLine(parTab, "CheckLightListOnOff( " + varTemp + ", " + lightListName + "[] )");
                                    parBralatixData.AddBralatixSourceLine(parTab, arrayName + " += " + varTemp);
                                }
                            }
                        }
                    }
                }
            }

            if (switchMode.Text == "serialMode")
            {
                // In serial mode the counter is compared with InputCount. With 2 inputs, the line
                // written is "If( <array> == 2 )".
                parBralatixData.AddBralatixSourceLine(parTab, "If( " + arrayName + " == " + InputCount.ToString() + " )");
            }
            else
            {
                parBralatixData.AddBralatixSourceLine(parTab, "If( " + arrayName + " > 0 )");
            }
            // With invert off, the relays are switched on in the If branch and off in the Else
            // branch. With invert on, the two are swapped.
            GenerationHelper(!invert.Wert, parBralatixData, (byte)(parTab + 2), parError);
            parBralatixData.AddBralatixSourceLine(parTab, "Else");
            GenerationHelper(invert.Wert, parBralatixData, (byte)(parTab + 2), parError);
            parBralatixData.AddBralatixSourceLine(parTab, "EndIf");

            return true;
        }

        /// <summary>
        /// Iterates the container directly. Only relay outputs produce RelayOn or RelayOff lines,
        /// and all other elements are ignored.
        /// </summary>
        private void GenerationHelper(bool parOnOff, Bralatix.BralatixData parBralatixData, byte parTab, Common.ErrorContainer parError)
        {
            foreach (Common.Element e in container)
            {
                AppOutput_Relay r = e as AppOutput_Relay;
                if (r != null)
                {
                    if (parOnOff)
                    {
                        parBralatixData.AddBralatixSourceLine(parTab, "RelayOn( " + r.relayIndex.Wert.ToString() + " )");
                    }
                    else
                    {
                        parBralatixData.AddBralatixSourceLine(parTab, "RelayOff( " + r.relayIndex.Wert.ToString() + " )");
                    }
                }
            }
        }
    }
}
