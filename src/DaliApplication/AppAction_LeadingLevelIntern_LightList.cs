/*
 * Configures and generates controller script for an action that drives a light list from the level
 * of one or more leading control gears. InitClass builds a shared descriptor table once, and each
 * constructor copies it and binds every setting to a validated field with a default.
 * GenerateResolveLeadingLight hangs this action's light list onto the light list of each leading
 * gear, so SetLightControlList must have run first. GenerateAddEventList then writes an event list
 * that waits, reads the leading gears' levels and switches the light list on or off. The variable
 * and event-list names derived from the title tie the init code, the event list and the restart
 * call together.
 */
namespace DaliApplication
{
    using System;
    using Common;
    using Bralatix;

    /// <summary>
    /// Builds its editable settings from one static descriptor table, and links its light list to
    /// the leading gears in one of two modes.
    /// </summary>
    public class AppAction_LeadingLevelIntern_LightList : AppAction
    {
        /// <summary>
        /// Built once by InitClass and shared by every instance; each instance works on its own
        /// copy in dataItemList.
        /// </summary>
        private static DataItemDiscriptorList dataItemListClass = null;
        /// <summary>
        /// Per-instance copy of the shared table, so that lookups by name return this instance's
        /// descriptors.
        /// </summary>
        private DataItemDiscriptorList dataItemList;

        public ValidString fadeTime;
        public ValidDouble offsetValue;
        public ValidBool ignoreOnOff;
        public ValidString mode;
        public ValidString switchMode;
        public ValidBool invert;

        /// <summary>
        /// Range of the offset editor in percent, one decimal place.
        /// </summary>
        public const double conOffsetLimitMin = -70d;
        public const double conOffsetLimitMax = 70d;


        /// <summary>
        /// Builds the shared table only while it is still null, so repeated calls, including the
        /// one from each constructor, leave the first table unchanged.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemListClass == null)
            {
                DataItemDiscriptor temp = null;
                DataItemEditor_ListToString listeDropDown = null;


                dataItemListClass = new DataItemDiscriptorList();
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

                // The function drop-down gets an empty list here; no entries are added to it in
                // this method.
                temp = new DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", TypeTranslation.ByList);
                listeDropDown = new DataItemEditor_ListToString(true);
                temp.DataItemEditor = listeDropDown;
                dataItemListClass.AddItem(temp);

                temp = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                listeDropDown = new DataItemEditor_ListToString(true);
                // The fade-time drop-down is filled by its own helper, unlike the mode lists
                // below, which get their two choices added by hand.
                listeDropDown.FillListForFadeTime();
                temp.DataItemEditor = listeDropDown;
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("offsetValue", "IDS_P_OffsetValue", "IDS_C_Default", false);
                temp.DataItemEditor = new DataItemEditor_Number(conOffsetLimitMin, conOffsetLimitMax, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemListClass.AddItem(temp);

                temp = new DataItemDiscriptor("ignoreOnOff", "IDS_P_IgnoreOnOff", "IDS_C_Default", false);
                temp.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.AddItem(temp);

                // Mode picks how GenerateResolveLeadingLight links the lists: "toLightList"
                // attaches this list as a slave, and "toSingleGear" attaches it without flags.
                temp = new DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", TypeTranslation.ByList);
                listeDropDown = new DataItemEditor_ListToString(true);
                temp.DataItemEditor = listeDropDown;
                listeDropDown.AddItem("toLightList", "IDS_V_ToLightList");
                listeDropDown.AddItem("toSingleGear", "IDS_V_ToSingleGear");
                dataItemListClass.list.Add(temp);

                // Switch mode only matters with more than one leading input, where it chooses
                // between the all-on and any-on test in GenerateAddEventList.
                temp = new DataItemDiscriptor("switchMode", "IDS_P_SwitchMode", "IDS_C_Default", TypeTranslation.ByList);
                listeDropDown = new DataItemEditor_ListToString(true);
                temp.DataItemEditor = listeDropDown;
                listeDropDown.AddItem("serialMode", "IDS_V_SerialMode");
                listeDropDown.AddItem("parallelMode", "IDS_V_ParallelMode");
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("invert", "IDS_P_Invert", "IDS_C_Default", 75);
                temp.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(temp);
            }
        }


        /// <summary>
        /// Each setting is created against this instance's descriptor copy, given its default, and
        /// registered in dataItems, which the base class uses.
        /// </summary>
        public AppAction_LeadingLevelIntern_LightList() : base()
        {
            if (dataItemListClass == null)
            {
                InitClass();
            }

            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList(dataItemListClass);
            }

            xmlName = "AppAction_LeadingLevelIntern_LightList";
            name = "IDS_N_ActionLeadingLevelInternLightList";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            // The default fade time is the entry key "fadeTime_0", a key of the fade-time
            // drop-down list rather than a number.
            fadeTime.ValidText = "fadeTime_0";
            dataItems.Add(fadeTime);

            offsetValue = new ValidDouble(dataItemList.GetDataItemByName("offsetValue"), this);
            offsetValue.ValidWert = 0;
            dataItems.Add(offsetValue);

            ignoreOnOff = new ValidBool(dataItemList.GetDataItemByName("ignoreOnOff"), this);
            ignoreOnOff.ValidWert = false;
            dataItems.Add(ignoreOnOff);

            mode = new ValidString(dataItemList.GetDataItemByName("mode"), this);
            // New actions start in light-list mode with parallel switching, so by default any
            // single leading gear that is on switches the list on.
            mode.ValidText = "toLightList";
            dataItems.Add(mode);

            switchMode = new ValidString(dataItemList.GetDataItemByName("switchMode"), this);
            switchMode.ValidText = "parallelMode";
            dataItems.Add(switchMode);

            invert = new ValidBool(dataItemList.GetDataItemByName("invert"), this);
            invert.ValidWert = false;
            dataItems.Add(invert);
        }

        public override string TitelBase
        {
            get
            {
                return "LeadingLevelIntern";
            }
        }

        /// <summary>
        /// Adds nothing of its own outside the depth window 1..deepMax, but always hands on to the
        /// base class. In the default view the visible settings follow the mode: single-gear mode
        /// shows switch mode only with more than one input, plus fade time and invert; light-list
        /// mode shows only ignoreOnOff.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    DataItemDiscriptor tempCon = GetDataItemDescriptorOtherActionConnection(dataItemList);
                    if (tempCon != null)
                    {
                        list.AddItem(tempCon);
                    }

                    list.AddItem(dataItemList.GetDataItemByName("mode"));

                    if (mode.Text == "toSingleGear")
                    {
                        if (InputCount > 1)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("switchMode"));
                        }
                        list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
                        list.AddItem(dataItemList.GetDataItemByName("invert"));
                    }
                    else
                    {
                        list.AddItem(dataItemList.GetDataItemByName("ignoreOnOff"));
                    }
                }
                else
                {
                    // The full view adds the whole per-instance table, including settings hidden
                    // in the default view.
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            return titel.Text;
        }

        /// <summary>
        /// The clone gets a fresh GUID and copies of all settings except the title, which is set
        /// through an action container. The container comes from parSystem when it is an
        /// application, otherwise from this action; if neither yields one, the clone keeps the
        /// title from its constructor.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_LeadingLevelIntern_LightList tempClone = new AppAction_LeadingLevelIntern_LightList();

            Guid guid = Guid.NewGuid();
            tempClone.guid.ValidText = guid.ToString();
            tempClone.fadeTime.SetValidString = this.fadeTime;
            tempClone.offsetValue.SetValidDouble = this.offsetValue;
            tempClone.ignoreOnOff.SetValidBool = this.ignoreOnOff;
            tempClone.mode.SetValidString = this.mode;
            tempClone.switchMode.SetValidString = this.switchMode;
            tempClone.invert.SetValidBool = this.invert;

            AppActionContainer tempActionContainer = null;
            AppApplication tempApp = parSystem as AppApplication;
            if (tempApp != null)
            {
                tempActionContainer = tempApp.actionContainer;
            }
            else
            {
                tempActionContainer = ActionContainer;
            }

            if (tempActionContainer != null)
            {
                if (parCopyExtension != null)
                {
                    // With an extension, the clone's title is built from this title and the
                    // extension by StringUtil.MakeCopyString; without one, the clone gets the same
                    // title.
                    tempActionContainer.ChangeTitel(tempClone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
                else
                {
                    tempActionContainer.ChangeTitel(tempClone, Titel.Text);
                }
            }

            return tempClone;
        }


        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        /// <summary>
        /// Accepts any list and always reports success; the list is only used later by
        /// GenerateResolveLeadingLight and GenerateAddEventList.
        /// </summary>
        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            lightControlList = parLightControlList;

            return true;
        }

        /// <summary>
        /// Returns true at once when no light list is set. For each leading-level input whose
        /// master gear carries a light list, this action's list is added to it; a master gear
        /// without a light list, or in light-list mode a target list that is itself already a
        /// slave, ends the walk with false.
        /// </summary>
        public override bool GenerateResolveLeadingLight(AppLightControlListContainer parLightControlListContainer, ErrorContainer error)
        {
            if (lightControlList != null)
            {
                for (int icount = 0; icount < this.UserCount; icount++)
                {
                    AppInput_LeadingLevel tempCon = UserGetElement(icount) as AppInput_LeadingLevel;
                    if (tempCon != null)
                    {
                        AppOutput_BLGear tempScene = tempCon.MasterGear;
                        if (tempScene != null)
                        {
                            AppLightControlList tempCon1 = tempScene.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
                            if (tempCon1 != null)
                            {
                                if (mode.Text == "toLightList")
                                {
                                    if (tempCon1.slaveLight == false)
                                    {
                                        // In light-list mode the list is marked as a slave and
                                        // takes the ignoreOnOff setting, so a later action in this
                                        // mode that reaches it as the target list is refused.
                                        tempCon1.Add(lightControlList);
                                        lightControlList.slaveLight = true;
                                        lightControlList.ignoreOnOff = ignoreOnOff.Wert;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else//Leuchtenliste zum Ballast
                                {
                                    // Single-gear mode attaches the list without checking or
                                    // setting the slave flag.
                                    tempCon1.Add(lightControlList);
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// The same name serves as the counter variable in GenerateAddEventList, so two actions
        /// whose titles clean up to the same text would share it.
        /// </summary>
        public override string GenerateGetArrayName()
        {
            return "$global_" + StringUtil.Cleanup(titel.Text);
        }


        /// <summary>
        /// Only "Temp" gets its own variable, the title-based name plus "_Temp"; any other action
        /// name falls back to the array name.
        /// </summary>
        public override string GenerateGetVariableName(string parActionName)
        {
            if (parActionName == "Temp")
            {
                return "$global_" + StringUtil.Cleanup(titel.Text) + "_" + "Temp";
            }
            else
            {
                return GenerateGetArrayName();
            }
        }

        public override string GenerateGetSignalEventListName()
        {
            // With a null title the text is just "ev_"; the whole string, prefix included, goes
            // through StringUtil.Cleanup.
            return StringUtil.Cleanup("ev_" + titel?.ToString());
        }
        /// <summary>
        /// Writes a Restart of this action's event list into the init function whenever a name is
        /// produced, so the event list written by GenerateAddEventList is started.
        /// </summary>
        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string tempE = GenerateGetSignalEventListName();

            if (string.IsNullOrEmpty(tempE) == false)
            {
                bralatixData.AddBralatixSourceLine(2, "");
                bralatixData.AddBralatixSourceLine(2, "Restart( " + tempE + " )");
            }

            return true;
        }


        /// <summary>
        /// With no inputs nothing is written and the result is true; without a light list an error
        /// is raised. Otherwise it writes an event list that waits, reads the leading gears'
        /// levels, and switches the light list on or off with the configured fade time.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {//Zum Ballast
            bool resultat = false;

            byte tab = 2;
            string variableMain = GenerateGetArrayName();
            string variableTemp = GenerateGetVariableName("Temp");

            if (InputCount == 0)
            {
                return true;
            }

            if (lightControlList == null)
            {
                error.AddError("No light outputs data structure", "No light outputs data structure", this, GetConnectedRegionsString(), GetConnectedOutputString());
                return false;
            }

            string arrayGearLightList = lightControlList.GenerateGetArrayName();


            // The fade time is turned into a DALI value, and full brightness is mapped through the
            // inverse dimming curve for the on command.
            int fadeTimeDali = GetDaliFadeTime(fadeTime);
            byte level100 = DaliUtil.InverseDimmkurvePercentToDali(100);


            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Monitor Action: " + titel?.ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());


            // The check-case helper may raise the indentation through tab; if it fails, nothing
            // more is written, and the event list header above stays without its EndList.
            bool tempResult = GenerateHelper_CheckCase(bralatixData, ref tab, error);
            if (tempResult == false)
            {
                return false;
            }

            // The wait comes before any level is read.
            bralatixData.AddBralatixSourceLine(tab, "Delay( 400) ");//MUSS

            // With several inputs the gears that are on are counted: each gear's level is read
            // into the temp variable, and the main variable is increased by one for each level
            // above zero.
            if (InputCount > 1)
            {
                bralatixData.AddBralatixSourceLine(tab, variableMain + " = 0");// Initialzählwert Anzahl der eingeschalteten Targets

                for (int icount = 0; icount < this.UserCount; icount++)
                {
                    AppInput_LeadingLevel inputTarget = this.UserGetElement(icount) as AppInput_LeadingLevel;
                    if (inputTarget != null)
                    {
                        AppOutput_BLGear masterTarget = inputTarget.MasterGear;
                        if (masterTarget != null)
                        {
                            DaliControlGear.ControlGear realTarget = masterTarget.RealControlGear;

                            if (realTarget != null)
                            {
                                bralatixData.AddBralatixSourceLine(tab, "ReadBallastParameter( " + variableTemp + ", " + realTarget.port.Wert.ToString() + ", " + realTarget.shortAddress.Wert.ToString() + ", " + "100 )");

                                bralatixData.AddBralatixSourceLine(tab, "If( " + variableTemp + " > 0 )");
                                bralatixData.AddBralatixSourceLine(tab + 2, variableMain + " += 1");
                                bralatixData.AddBralatixSourceLine(tab, "EndIf");

                                resultat = true;
                            }
                        }
                        else
                        {
                            // A leading input without a master gear stops the walk and clears
                            // resultat, so later inputs are not read and the missing-master error
                            // is raised below, although the condition is still written.
                            resultat = false;
                            break;
                        }
                    }
                }

                // Serial needs every input on: with 3 inputs the count must equal 3, and invert
                // turns that into "not all 3". Parallel needs at least one on, and invert turns
                // that into "none on".
                if (switchMode.Text == "serialMode")
                {
                    if (invert.Wert == false)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "If( " + variableMain + " == " + InputCount.ToString() + " )   //Serial Connection");
                    }
                    else
                    {
                        bralatixData.AddBralatixSourceLine(tab, "If( " + variableMain + " != " + InputCount.ToString() + " )   //Serial Connection");
                    }
                }
                else
                {
                    if (invert.Wert == false)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "If( " + variableMain + " >= 1 )   //Parallel Connection");
                    }
                    else
                    {
                        bralatixData.AddBralatixSourceLine(tab, "If( " + variableMain + " == 0 )   //Parallel Connection");
                    }
                }
            }
            else
            {
                // With a single input, the level is read straight into the main variable and
                // tested against zero, reversed by invert.
                AppInput_LeadingLevel inputTarget = this.UserGetElementByXmlName("AppInput_LeadingLevel") as AppInput_LeadingLevel;
                if (inputTarget != null)
                {
                    AppOutput_BLGear masterTarget = inputTarget.MasterGear;
                    if (masterTarget != null)
                    {
                        DaliControlGear.ControlGear realTarget = masterTarget.RealControlGear;
                        if (realTarget != null)
                        {
                            bralatixData.AddBralatixSourceLine(tab, "ReadBallastParameter( " + variableMain + ", " + realTarget.port.Wert.ToString() + ", " + realTarget.shortAddress.Wert.ToString() + ", " + "100 )");

                            if (invert.Wert == false)
                            {
                                bralatixData.AddBralatixSourceLine(tab, "If( " + variableMain + " > 0 )");
                            }
                            else
                            {
                                bralatixData.AddBralatixSourceLine(tab, "If( " + variableMain + " == 0 )");
                            }
                            resultat = true;
                        }
                    }
                }
            }

            // The on and off commands are written at a fixed indent of 4 instead of tab, between
            // the condition above and the Else and EndIf below.
            bralatixData.AddBralatixSourceLine(4, "LightControlListLightOn( " + arrayGearLightList + "[], 1, " + fadeTimeDali.ToString() + ", " + level100.ToString() + ", 0, 0 )"); //Es sind einfache Kommandos
            bralatixData.AddBralatixSourceLine(tab, "Else");
            bralatixData.AddBralatixSourceLine(4, "LightControlListLightOff( " + arrayGearLightList + "[], " + fadeTimeDali.ToString() + ", 1, 2, 1 )");  //Es sind einfache Kommandos
            bralatixData.AddBralatixSourceLine(tab, "EndIf");

            // resultat is true only if a real control gear was found and read; the error is raised
            // after the condition block is written, and EndList is still added.
            if (resultat == false)
            {
                error.AddError("Missing master ECG", "Missing master ECG", this, GetConnectedRegionsString(), GetConnectedOutputString());
            }

            bralatixData.AddBralatixSourceLine(0, "EndList");

            return resultat;
        }
    }//AppAction_LeadingLevelIntern_LightList
}
