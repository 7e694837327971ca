/*
 * Models a tunable-white luminaire that mixes two ballast groups, a warm one and a cold one, to
 * reach a requested level and colour temperature. The output owns two AppAction_MiredMix children,
 * and each of them holds an AppOutput_BLGroupMiredMix whose colourTemperature decides which one is
 * warm and which is cold. UpdateActionAndOutput must have built that structure before the group,
 * range and scene members can return real groups. Scenes stored on the output as AppScene elements
 * carry a level and a colour temperature. When the device configuration is generated, each scene
 * is split into one level per group, and each group writes its own scene and power-on data.
 */
using System;
using System.Text;
using System.ComponentModel;
using DaliCommunication;
using DaliApplication;
using Common;
using Bralatix;

namespace DaliApplication
{
	public class AppOutput_MiredMix : AppOutput_BL
	{
		/// <summary>
		/// Descriptor list shared by all instances and built once in InitClass.
		/// </summary>
		static private DataItemDiscriptorList dataItemList = null;

		public Common.ValidDouble levelSysFailure;
		public Common.ValidString powerOnBehaviour;
		public Common.ValidDouble levelPowerOn;
		public Common.ValidDouble colourTemperaturePowerOn;
		public Common.ValidBool linearDimmingCurve;
		public Common.ValidBool twoChannelSpecialModus;

		public override bool IsMixLight
		{
			get
			{
				return true;
			}
		}

		[Browsable(false)]
		public override TypeSupportedScenes SupportedScenes
		{
			get
			{
				return TypeSupportedScenes.Level | TypeSupportedScenes.ColourTemperature;
			}
		}

        /// <summary>
        /// Of the first two AppAction_MiredMix children, returns the group with the lower
        /// colourTemperature. It returns null if either action or either group is missing. On equal
        /// temperatures the group of the second action is returned.
        /// </summary>
        public AppOutput_BLGroupMiredMix GroupWarm
        {
            get
            {
                Element actionElement = GetElementByXmlName("AppAction_MiredMix", 0);
                if (actionElement != null)
                {
                    AppOutput_BLGroupMiredMix g1 = actionElement.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                    actionElement = GetElementByXmlName("AppAction_MiredMix", 1);
                    if (actionElement != null)
                    {
                        AppOutput_BLGroupMiredMix g2 = actionElement.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                        if ((g1 != null) && (g2 != null))
                        {
                            if (g1.colourTemperature.Wert < g2.colourTemperature.Wert)
                                return g1;
                            return g2;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Mirror of GroupWarm that picks the higher colourTemperature. On equal temperatures both
        /// properties return the same, second group.
        /// </summary>
        public AppOutput_BLGroupMiredMix GroupCould
        {
            get
            {
                Element actionElement = GetElementByXmlName("AppAction_MiredMix", 0);
                if (actionElement != null)
                {
                    AppOutput_BLGroupMiredMix g1 = actionElement.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                    actionElement = GetElementByXmlName("AppAction_MiredMix", 1);
                    if (actionElement != null)
                    {
                        AppOutput_BLGroupMiredMix g2 = actionElement.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                        if ((g1 != null) && (g2 != null))
                        {
                            if (g1.colourTemperature.Wert > g2.colourTemperature.Wert)
                                return g1;
                            return g2;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Finds the action whose group is warmer, chosen as in GroupWarm, and returns the first of
        /// its users that is an AppBallastList. It returns null when the groups are incomplete or
        /// no such user exists.
        /// </summary>
        public AppBallastList BallastListWarm
        {
            get
            {
                Element actionElement = GetElementByXmlName("AppAction_MiredMix", 0);
                if (actionElement != null)
                {
                    AppOutput_BLGroupMiredMix g1 = actionElement.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                    Element actionElement2 = GetElementByXmlName("AppAction_MiredMix", 1);
                    if (actionElement2 != null)
                    {
                        AppOutput_BLGroupMiredMix g2 = actionElement2.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                        Element actionElement3 = null;

                        if ((g1 != null) && (g2 != null))
                        {
                            if (g1.colourTemperature.Wert < g2.colourTemperature.Wert)
                                actionElement3 = actionElement;
                            else
                                actionElement3 = actionElement2;
                        }
                        if (actionElement3 != null)
                        for (int dp = 0; dp < actionElement3.UserCount; dp++)
                        {
                            AppBallastList userElement = actionElement3.UserGetElement(dp) as AppBallastList;
                            if (userElement != null)
                                return userElement;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Same search as BallastListWarm, but on the action whose group has the higher
        /// colourTemperature.
        /// </summary>
        public AppBallastList BallastListCould
        {
            get
            {
                Element actionElement = GetElementByXmlName("AppAction_MiredMix", 0);
                if (actionElement != null)
                {
                    AppOutput_BLGroupMiredMix g1 = actionElement.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                    Element actionElement2 = GetElementByXmlName("AppAction_MiredMix", 1);
                    if (actionElement2 != null)
                    {
                        AppOutput_BLGroupMiredMix g2 = actionElement2.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                        Element actionElement3 = null;

                        if ((g1 != null) && (g2 != null))
                        {
                            if (g1.colourTemperature.Wert > g2.colourTemperature.Wert)
                                actionElement3 = actionElement;
                            else
                                actionElement3 = actionElement2;
                        }
                        if (actionElement3 != null)
                        for (int dp = 0; dp < actionElement3.UserCount; dp++)
                        {
                            AppBallastList userElement = actionElement3.UserGetElement(dp) as AppBallastList;
                            if (userElement != null)
                                return userElement;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Falls back to 2500 when no warm group can be resolved, so callers always get a number.
        /// </summary>
        public override double ParGroupWarmTemperature
        {
            get
            {
                AppOutput_BLGroupMiredMix g = this.GroupWarm;
                if (g != null)
                    return g.colourTemperature.Wert;
                return 2500;
            }
        }

        /// <summary>
        /// Falls back to 10000 when no cold group can be resolved.
        /// </summary>
        public override double ParGroupCouldTemperature
        {
            get
            {
                AppOutput_BLGroupMiredMix g = this.GroupCould;
                if (g != null)
                    return g.colourTemperature.Wert;
                return 10000;
            }
        }

        [Browsable(false)]
		public override Common.XmlNameFilter ConnectXmlNameFilter
		{
			get 
			{
                return connectXmlNameFilter;
			}
		}
        static public Common.XmlNameFilter connectXmlNameFilter = null;

        /// <summary>
        /// Takes the smaller valid LevelMin of the two groups, starting from the cold group, and
        /// multiplies results below 10 by ten. Example: cold 0.5 and warm 0.3 gives 0.3, returned
        /// as 3.0. If only the warm group has a valid value, say 5, it is compared with the default
        /// 1.0, so the result is 1.0 × 10 = 10.0.
        /// </summary>
        public override ValidDouble LevelMin
        {
            get
            {
                double minDefault = 1.0;
                for (byte n = 0; n < 2; n++)
                {
                    AppOutput_BLGroupMiredMix g = null;
                    if (n == 0)
                        g = GroupCould;
                    else
                        g = GroupWarm;
                    if (g != null)
                    {
                        ValidDouble m = g.LevelMin;
                        if ((m != null) && (m.Valid))
                        {
                            if (n == 0)
                                minDefault = g.LevelMin.Wert;
                            else if (minDefault > g.LevelMin.Wert)
                                minDefault = g.LevelMin.Wert;
                        }
                    }
                }
                if (minDefault < 10.0)
                    minDefault *= 10.0;
                return new ValidDouble(minDefault);
            }
        }

        /// <summary>
        /// Builds the static descriptors and the connect filter once. Instances read both, so the
        /// constructor calls this method when the list is still null.
        /// </summary>
        static public void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor dp = null;
                DataItemEditor_ListToString dpListString = null;

                dataItemList = new DataItemDiscriptorList();
                // Adds the common output descriptors first. FillDataItemDiscriptorList later looks
                // up titel, comment, guid, titleTemplate and useInRegion by name, and none of
                // those are added in this method.
                AppOutput.InitClassDefault(dataItemList);

        		dp = new DataItemDiscriptor("luminaireTitle", "IDS_P_LuminaireTitle", "IDS_C_Default", false);
		        dp.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(dp);

                dp = new DataItemDiscriptor("levelSysFailure", "IDS_P_LevelSysFailure", "IDS_C_Default", false);
                dp.DataItemEditor = new DataItemEditor_Number(1.0, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.AddItem(dp);

                dp = new DataItemDiscriptor("levelPowerOn", "IDS_P_LevelPowerOn", "IDS_C_Default", false);
                dp.DataItemEditor = new DataItemEditor_Number(1.0, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.AddItem(dp);

                // The colour-temperature editor accepts 2000 to 10000 K with no decimals, while
                // the level editors accept 1 to 100 %.
                dp = new DataItemDiscriptor("colourTemperaturePowerOn", "IDS_P_ColorTemperature", "IDS_C_Default", 75);
                dp.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemList.list.Add(dp);

                dp = new DataItemDiscriptor("powerOnBehaviour", "IDS_P_PowerOnBehaviour", "IDS_C_Default", false);
                dpListString = new DataItemEditor_ListToString(true);
                dp.DataItemEditor = dpListString;
                // These two keys are the only values that FillDataItemDiscriptorList and
                // GenerateConfigurateDevice compare against powerOnBehaviour.
                dpListString.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                dpListString.AddItem("goToLevel", "IDS_V_GoToLevel");
                dataItemList.AddItem(dp);

                dp = new DataItemDiscriptor("linearDimmingCurve", "IDS_P_LinearDimmingCurve", "IDS_C_Default", false);
                dp.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.AddItem(dp);

                dp = new DataItemDiscriptor("twoChannelSpecialModus", "IDS_P_TwoChannelSpecialModus", "IDS_C_Default", false);
                dp.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.AddItem(dp);

				// No value item is bound to this descriptor; GetDataItemStringObject builds its
				// text from the two group temperatures.
				dp = new DataItemDiscriptor("colourTemperatureRange", "IDS_P_ColorTemperatureRange", "IDS_C_Default", true);
                dataItemList.AddItem(dp);
            }
            // Xml names of the action elements that ConnectXmlNameFilter returns for this output.
            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new Common.XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_Button_LightList");
                connectXmlNameFilter.Add("AppAction_Switch_LightList");
                connectXmlNameFilter.Add("AppAction_MultiSwitch_LightList");
                connectXmlNameFilter.Add("AppAction_Pir_LightList");
                connectXmlNameFilter.Add("AppAction_Regulation_LightList");
                connectXmlNameFilter.Add("AppAction_TwilightCondition_LightList");
                connectXmlNameFilter.Add("AppAction_Impuls_LightList");
                connectXmlNameFilter.Add("AppAction_Knx_LightList");
                connectXmlNameFilter.Add("AppAction_KnxButton_LightList");
                connectXmlNameFilter.Add("AppAction_KnxPercent_LightList");
                connectXmlNameFilter.Add("AppAction_KnxScene_LightList");
                connectXmlNameFilter.Add("AppAction_KnxRegulation_LightList");
                connectXmlNameFilter.Add("AppAction_SliderLevel_LightList");
                connectXmlNameFilter.Add("AppAction_SliderMired_LightList");
                connectXmlNameFilter.Add("AppAction_LeadingLevel_LightList");
                connectXmlNameFilter.Add("AppAction_LeadingLevelIntern_LightList");
                connectXmlNameFilter.Add("AppAction_Effect_DayLightSimulation");
                connectXmlNameFilter.Add("AppAction_ButtonLevel_LightList");
				connectXmlNameFilter.Add("AppAction_ButtonLevelMired_LightList");
                connectXmlNameFilter.Add("AppAction_SunFollow_LightList");
                connectXmlNameFilter.Add("AppAction_Encoder_LightList");
                connectXmlNameFilter.Add("AppAction_Switch_EnablePresence");
                connectXmlNameFilter.Add("AppAction_Switch_Condition");
                connectXmlNameFilter.Add("AppAction_LeadingLevel_Condition");
                connectXmlNameFilter.Add("AppAction_StateVariable_LightList");
				connectXmlNameFilter.Add("AppAction_ChangeScene_LightList");
			}
        }

		/// <summary>
		/// Sets the defaults: level 100 % on system failure, go to last level at power-on, and 100
		/// % at 3000 K when goToLevel is chosen. The two child actions and groups are not created
		/// here; MakeClone builds them through UpdateActionAndOutput.
		/// </summary>
		public AppOutput_MiredMix()
		{
            if (dataItemList == null)
                InitClass();
            this.xmlName = "AppOutput_MiredMix";

            this.name = Resource.GetString("IDS_T_BallastColourMix");
            this.propertyGridColorStyleId = 1;
            this.InitDefault(dataItemList);

			luminaireTitle = new ValidString(dataItemList.GetDataItemByName("luminaireTitle"), this);
			this.dataItems.Add(luminaireTitle);

            levelSysFailure = new ValidDouble(dataItemList.GetDataItemByName("levelSysFailure"), this);
            levelSysFailure.ValidWert = 100.0;
            dataItems.Add(levelSysFailure);
            powerOnBehaviour = new ValidString(dataItemList.GetDataItemByName("powerOnBehaviour"), this);
            powerOnBehaviour.ValidText = "goToLastLevel";
            dataItems.Add(powerOnBehaviour);
            levelPowerOn = new ValidDouble(dataItemList.GetDataItemByName("levelPowerOn"), this);
            levelPowerOn.ValidWert = 100.0;
            dataItems.Add(levelPowerOn);
			colourTemperaturePowerOn = new ValidDouble(dataItemList.GetDataItemByName("colourTemperaturePowerOn"), this);
			colourTemperaturePowerOn.ValidWert = 3000;
			dataItems.Add(colourTemperaturePowerOn);
            linearDimmingCurve = new ValidBool(dataItemList.GetDataItemByName("linearDimmingCurve"), this);
            linearDimmingCurve.ValidWert = false;
            dataItems.Add(linearDimmingCurve);
            twoChannelSpecialModus = new ValidBool(dataItemList.GetDataItemByName("twoChannelSpecialModus"), this);
            twoChannelSpecialModus.ValidWert = false;
            dataItems.Add(twoChannelSpecialModus);
		}

        public override string TitelBase
        {
            get
            {
                return Resource.GetString("IDS_T_BallastColourMix");
            }
        }

        /// <summary>
        /// The items are added only when deep lies in 1..deepMax. The short list shows levelPowerOn
        /// and colourTemperaturePowerOn only when powerOnBehaviour is goToLevel. Titel is replaced
        /// by titleTemplate in template-only applications. The base method is called at every
        /// depth.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
					AppApplication a = this.Application;
					if ((a != null) && (a.onlyTemplate.Wert))
						list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
					else
						list.AddItem(dataItemList.GetDataItemByName("titel"));
					list.AddItem(dataItemList.GetDataItemByName("comment"));
					if (GlobalAccessValue.CheckAccess(AccessRight.EvalGuid))
						list.AddItem(dataItemList.GetDataItemByName("guid"));

					if ((a != null) && (a.applicationOptions.visibleValuableData.Wert))
					    list.AddItem(dataItemList.GetDataItemByName("luminaireTitle"));
                    list.AddItem(dataItemList.GetDataItemByName("powerOnBehaviour"));
                    if (powerOnBehaviour.Text == "goToLevel")
                    {
                        list.AddItem(dataItemList.GetDataItemByName("levelPowerOn"));
						list.AddItem(dataItemList.GetDataItemByName("colourTemperaturePowerOn"));
					}
                    list.AddItem(dataItemList.GetDataItemByName("linearDimmingCurve"));
					list.AddItem(dataItemList.GetDataItemByName("twoChannelSpecialModus"));
                    list.AddItem(dataItemList.GetDataItemByName("colourTemperatureRange"));
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                    list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // Builds the shown range from the resolved or fallback group temperatures, for example
            // "2700 K - 6500 K".
            if (discriptor.Name == "colourTemperatureRange")
                return new StringObject(this.ParGroupWarmTemperature.ToString() + " K - " + this.ParGroupCouldTemperature.ToString() + " K");
            return base.GetDataItemStringObject(discriptor);
        }

        public override string ToString()
        {
            StringBuilder a = new StringBuilder();
            a.Append("Colour Temperature Mix: ");
            if ((Titel != null) && (Titel.Valid))
                a.Append(Titel.Text);
            return a.ToString();
        }

        public override string GetTextInfo(string formatText)
        {
            if ((formatText != null) && (formatText == "Category"))
                return Resource.GetString("IDS_L_TwGroup");
            return base.GetTextInfo(formatText);
        }

        /// <summary>
        /// Ensures that actions 0 and 1 exist and that each holds an AppOutput_BLGroupMiredMix. A
        /// missing action is fetched from the application's action container, and a missing group
        /// is created through MakeNewOutput. It returns false only when no application can be
        /// found.
        /// </summary>
        public bool UpdateActionAndOutput(AppApplication parApplication)
        {
            Common.Element actionMix = null;
            AppOutput_BLGroup groupMix = null;

            if (parApplication == null)
                parApplication = this.Application;
            if (parApplication == null)
                return false;

            for (int n = 0; n < 2; n++)
            {
                actionMix = GetElementByXmlName("AppAction_MiredMix", n);
                if (actionMix == null)
                {
                    actionMix = parApplication.actionContainer.GetContainerElement("AppAction_MiredMix", true, true);
                    // The new action is added at the next position, so the next
                    // GetElementByXmlName call with index n finds it.
                    Add(actionMix, Common.TypeMessageFilter.Nothing);
                }
                groupMix = actionMix.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                if (groupMix == null)
                {
                    string groupTitle = "";

                    if (n == 0)
                        groupTitle = Resource.GetString("IDS_V_ColourTempWarm");
                    else
                        groupTitle = Resource.GetString("IDS_V_ColourTempCould");

                    Common.Element m = parApplication.MakeNewOutput("AppOutput_BLGroupMiredMix", groupTitle, null);
                    AppOutput_BLGroupMiredMix g = m as AppOutput_BLGroupMiredMix;
                    if (g != null)
                    {
                        // New groups start at 2700 K for action 0 and 6500 K for action 1, so
                        // action 0 resolves as GroupWarm until the user changes the temperatures.
                        if (n == 0)
                            g.colourTemperature.ValidWert = 2700.0;
                        else
                            g.colourTemperature.ValidWert = 6500.0;
                    }
                    actionMix.Add(m, Common.TypeMessageFilter.Nothing);
                }
            }
            return true;
        }

        /// <summary>
        /// Removes every AppAction child and its group. The loop runs from the end because Delete
        /// shifts the positions of later children.
        /// </summary>
        public void DestroyActionAndOutput()
        {
            AppOutput_BLGroup groupMix = null;
            AppAction actionMix = null;
            Common.ElementContainer gearList = new Common.ElementContainer();

            for (int n = Count - 1; n >= 0; n--)
            {
                actionMix = GetElement(n) as AppAction;
                if (actionMix != null)
                {
                    groupMix = actionMix.GetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
                    if (groupMix != null)
                    {
                        // Copies the group's gear list before the group is cleared and destroyed,
                        // so the gear can still be sent "toString" once its action is gone.
                        gearList.Clear();
                        gearList.FillFromElement(groupMix);
                        groupMix.ClearContainer();
                        actionMix.Delete(groupMix);
                        groupMix.Destroy();
                    }

                    Delete(actionMix);
                    actionMix.Destroy();
                    gearList.SendChangeMessageToAll("toString");
                }
            }
        }

        /// <summary>
        /// Reports whether any direct child is an AppScene.
        /// </summary>
        public bool ExistAnyScene()
        {
            for (int n = 0; n < Count; n++)
            {
                if (GetElement(n) is AppScene)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Looks for the scene whose title matches titel, ignoring case. If its DeviceTitel exists,
        /// per-ballast scenes are created for it, and the scene is marked used either way. The
        /// changeable argument is not read.
        /// </summary>
        public override void SceneSetUse(string titel, bool changeable)
        {
            AppScene s = null;
            if (container != null)
            {
                foreach (Common.Element m in container)
                {
                    s = m as AppScene;
                    if (s != null)
                    {
                        if (string.Compare(s.Titel.Text, titel, true) == 0)
                            break;
                        else
                            s = null;
                    }
                }
            }
            if (s != null)
            {
                DeviceTitel t = s.GetElementByXmlName("DeviceTitel") as DeviceTitel;
                if (t != null)
                    HelperMakeScenesInSubGroups(t, s.level.Wert, s.colorTemperature.Wert);
                s.used.ValidWert = true;
            }
        }

        /// <summary>
        /// Splits level and temperature into one level per group and attaches a new AppScene for
        /// parDeviceTitel to each AppOutput_BLGear of each group. Both groups must resolve, because
        /// their members are read without null checks.
        /// </summary>
        public void HelperMakeScenesInSubGroups(DeviceTitel parDeviceTitel, double parLightLevel, double parColourTemperature)
        {
            AppOutput_BLGroupMiredMix warmGroup = this.GroupWarm;
            AppOutput_BLGroupMiredMix couldGroup = this.GroupCould;
            double factorWarm = 1.0;
            double factorCould = 1.0;
            double factorGroupWarm;
            double factorGroupCould;
            double ballastLevelWarm;
            double ballastLevelCould;
            AppOutput_BLGear ballast = null;
            AppScene scene = null;
            int n;

            if (parLightLevel < 0.0)
                parLightLevel = 0.0;
            if (parLightLevel > 100.0)
                parLightLevel = 100;
            // Clamps the temperature into the warm..cold range, so factorGroupCould below stays
            // within 0..1.
            if (parColourTemperature < warmGroup.colourTemperature.Wert)
                parColourTemperature = warmGroup.colourTemperature.Wert;
            if (parColourTemperature > couldGroup.colourTemperature.Wert)
                parColourTemperature = couldGroup.colourTemperature.Wert;

            // Scales down the brighter group to match the weaker one. Example: warm intensity 800
            // and cold intensity 1000 give factorWarm 0.8, while factorCould stays 1.
            if (warmGroup.intensity.Wert < couldGroup.intensity.Wert)
                    factorWarm = warmGroup.intensity.Wert / couldGroup.intensity.Wert;
                else if (warmGroup.intensity.Wert > couldGroup.intensity.Wert)
                    factorCould = couldGroup.intensity.Wert / warmGroup.intensity.Wert;

            // Linear share of the cold group. Example: warm 2700 K, cold 6500 K and target 4600 K
            // give 1900 / 3800 = 0.5. At 80 % with factorWarm 0.8, cold gets 0.5 × 1 × 80 = 40 and
            // warm gets 0.5 × 0.8 × 80 = 32.
            factorGroupCould = (parColourTemperature - warmGroup.colourTemperature.Wert)/(couldGroup.colourTemperature.Wert - warmGroup.colourTemperature.Wert);
            factorGroupWarm = 1.0 - factorGroupCould;
            ballastLevelCould = factorGroupCould * factorCould * parLightLevel;
            ballastLevelWarm = factorGroupWarm * factorWarm * parLightLevel;
            scene = null;
            for (n = 0; n < warmGroup.Count; n++)
            {
                ballast = warmGroup.GetElement(n) as AppOutput_BLGear;
                if (ballast != null)
                {
                    scene = new AppScene();
                    scene.Add(parDeviceTitel);
                    ballast.Add(scene);
                    scene.level.ValidWert = ballastLevelWarm;
                    scene.used.ValidWert = true;
                }
            }
            for (n = 0; n < couldGroup.Count; n++)
            {
                ballast = couldGroup.GetElement(n) as AppOutput_BLGear;
                if (ballast != null)
                {
                    scene = new AppScene();
                    scene.Add(parDeviceTitel);
                    ballast.Add(scene);
                    scene.level.ValidWert = ballastLevelCould;
                    scene.used.ValidWert = true;
                }
            }
    }
    	/// <summary>
    	/// Adds an AppScene for deviceTitel at 100 % and the warm temperature, unless a scene
    	/// containing that title already exists. A null title adds nothing.
    	/// </summary>
    	public override void MakeScene(DeviceTitel deviceTitel)
		{
			AppScene sceneData = null;

			if (deviceTitel == null)
				return;
			for (int n = 0; n < this.Count; n++)
			{
				sceneData = container[n] as AppScene;
				if (sceneData != null)
				{
					if (sceneData.Contains(deviceTitel))
						break;
					else
						sceneData = null;
				}
			}
			if (sceneData == null)
			{
				sceneData = new AppScene();
				sceneData.level.ValidWert = 100.0;
                sceneData.colorTemperature.ValidWert = this.ParGroupWarmTemperature;
				sceneData.Add(deviceTitel);
				this.Add(sceneData);
			}
		}

		/// <summary>
		/// True as soon as any AppScene child contains deviceTitel.
		/// </summary>
		public override bool ExistSceneData(DeviceTitel deviceTitel)
		{
			for (int n = 0; n < this.Count; n++)
				if (container[n] is AppScene)
				{
					if (((AppScene)container[n]).Contains(deviceTitel))
						return true;
				}
			return false;
		}

		/// <summary>
		/// Clamps the temperature into the warm..cold range and skips a bound whose group is
		/// missing. It always returns true.
		/// </summary>
		public override bool CheckSceneColourTemperature(ref double colourTemperature)
		{
            AppOutput_BLGroupMiredMix g = this.GroupWarm;
            if ((g != null) && (colourTemperature < g.colourTemperature.Wert))
                colourTemperature = g.colourTemperature.Wert;
            g = this.GroupCould;
            if ((g != null) && (colourTemperature > g.colourTemperature.Wert))
                colourTemperature = g.colourTemperature.Wert;
            return true;
		}

		/// <summary>
		/// Assigns scene numbers from list to used scenes whose titles it contains. It returns true
		/// if at least one number was set.
		/// </summary>
		public override bool SetSceneNumber(SceneListContainer list)
		{
            bool erg = false;

			if (container != null)
			foreach (Common.Element m in container)
			{
				AppScene s = m as AppScene;
				if ((s != null) && (s.used.Wert) && (list.Exist(s.Titel.Text)))
				{
					s.sceneNumber.ValidWert = list.GetSceneNumber(s.Titel.Text);
                    erg = true;
                }
			}
            return erg;
		}

        /// <summary>
        /// Combines the bitmaps of both groups with a bitwise OR; a missing group adds no bits.
        /// </summary>
        public override byte GetSceneGearBitMap()
        {
            byte erg = 0;;
            AppOutput_BLGroupMiredMix g = null;

            g = GroupWarm;
            if (g != null)
                erg |= g.GetSceneGearBitMap();
            g = GroupCould;
            if (g != null)
                erg |= g.GetSceneGearBitMap();
            return erg;
        }
		#region Konfiguration und Falsh Daten erstellen
		/// <summary>
		/// Uses the same split as HelperMakeScenesInSubGroups. Each group then writes its share
		/// into parBralatixData under parSceneNumber, together with the power-on flag.
		/// </summary>
		public void MakeScene(BralatixData parBralatixData, double parLightLevel, double parColourTemperature, byte parSceneNumber, bool parPowerOnLevel)
		{
            AppOutput_BLGroupMiredMix warmGroup = this.GroupWarm;
            AppOutput_BLGroupMiredMix couldGroup = this.GroupCould;
            double factorWarm = 1.0;
            double factorCould = 1.0;
            double factorGroupWarm;
            double factorGroupCould;
            double ballastLevelWarm;
            double ballastLevelCould;

            if (parLightLevel < 0.0)
                parLightLevel = 0.0;
            if (parLightLevel > 100.0)
                parLightLevel = 100;
            if (parColourTemperature < warmGroup.colourTemperature.Wert)
                parColourTemperature = warmGroup.colourTemperature.Wert;
            if (parColourTemperature > couldGroup.colourTemperature.Wert)
                parColourTemperature = couldGroup.colourTemperature.Wert;

            if (warmGroup.intensity.Wert < couldGroup.intensity.Wert)
                    factorWarm = warmGroup.intensity.Wert / couldGroup.intensity.Wert;
                else if (warmGroup.intensity.Wert > couldGroup.intensity.Wert)
                    factorCould = couldGroup.intensity.Wert / warmGroup.intensity.Wert;

            factorGroupCould = (parColourTemperature - warmGroup.colourTemperature.Wert)/(couldGroup.colourTemperature.Wert - warmGroup.colourTemperature.Wert);
            factorGroupWarm = 1.0 - factorGroupCould;
            ballastLevelCould = factorGroupCould * factorCould * parLightLevel;
            ballastLevelWarm = factorGroupWarm * factorWarm * parLightLevel;

            warmGroup.AddConfigForScene(parBralatixData, ballastLevelWarm, parSceneNumber, parPowerOnLevel);
			couldGroup.AddConfigForScene(parBralatixData, ballastLevelCould, parSceneNumber, parPowerOnLevel);
		}

        /// <summary>
        /// Uses the same split again and queues one level change per group instead of writing
        /// scenes.
        /// </summary>
        public void AddChangeItemForLevelAndColour(ChangeItemContainer parChangeItemContainer, double parLightLevel, double parColourTemperature)
        {
            AppOutput_BLGroupMiredMix warmGroup = this.GroupWarm;
            AppOutput_BLGroupMiredMix couldGroup = this.GroupCould;
            double factorWarm = 1.0;
            double factorCould = 1.0;
            double factorGroupWarm;
            double factorGroupCould;
            double ballastLevelWarm;
            double ballastLevelCould;

            if (parLightLevel < 0.0)
                parLightLevel = 0.0;
            if (parLightLevel > 100.0)
                parLightLevel = 100;
            if (parColourTemperature < warmGroup.colourTemperature.Wert)
                parColourTemperature = warmGroup.colourTemperature.Wert;
            if (parColourTemperature > couldGroup.colourTemperature.Wert)
                parColourTemperature = couldGroup.colourTemperature.Wert;

            if (warmGroup.intensity.Wert < couldGroup.intensity.Wert)
                factorWarm = warmGroup.intensity.Wert / couldGroup.intensity.Wert;
            else if (warmGroup.intensity.Wert > couldGroup.intensity.Wert)
                factorCould = couldGroup.intensity.Wert / warmGroup.intensity.Wert;

            factorGroupCould = (parColourTemperature - warmGroup.colourTemperature.Wert) / (couldGroup.colourTemperature.Wert - warmGroup.colourTemperature.Wert);
            factorGroupWarm = 1.0 - factorGroupCould;
			ballastLevelCould = factorGroupCould * factorCould * parLightLevel;
			ballastLevelWarm = factorGroupWarm * factorWarm * parLightLevel;

			warmGroup.AddChangeItemForLevel(parChangeItemContainer, ballastLevelWarm);
            couldGroup.AddChangeItemForLevel(parChangeItemContainer, ballastLevelCould);
        }

		/// <summary>
		/// Clears the scenes of whichever groups resolve.
		/// </summary>
		public override void GenerateSceneClear()
		{
			AppOutput_BLGroupMiredMix g = null;
			g = GroupWarm;
			if (g != null)
				g.DelteAllScenes();
			g = GroupCould;
			if (g != null)
				g.DelteAllScenes();
		}

		/// <summary>
		/// Writes the power-on behaviour first, using scene number 0 with the power-on flag for
		/// goToLevel and the helper mask otherwise. It then writes each used scene with a valid
		/// number below 16 and a valid level and temperature. It always returns true.
		/// </summary>
		public override bool GenerateConfigurateDevice(BralatixData bralatixData, ErrorContainer error)
		{
			if (powerOnBehaviour.Text == "goToLevel")
			{
				MakeScene(bralatixData, levelPowerOn.Wert, colourTemperaturePowerOn.Wert, 0, true);
			}
			else
			{
				HelperSetMixLightPowerOnConfigurationMask(bralatixData);
			}
			foreach (Element m in container)
			{
				AppScene s = m as AppScene;
				if ((s != null) && (s.used.Wert) && (s.sceneNumber.Valid) && (s.sceneNumber.Wert < 16) && (s.level.Valid) && (s.colorTemperature.Valid))
				{
					MakeScene(bralatixData, s.level.Wert, s.colorTemperature.Wert, s.sceneNumber.Wert, false);
				}
			}
			return true;
		}
#endregion

		/// <summary>
		/// Builds a copy under a new guid. In a template-only application the source guid is kept
		/// when no element there already uses it. The clone's own actions and groups are created
		/// with default temperatures, not copied from the source. Its power-on and failure settings
		/// are copied over.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
		    AppOutput_MiredMix newElement = new AppOutput_MiredMix();
			AppApplication parApplication = parSystem as AppApplication;

			if ((parApplication != null) && (parApplication.onlyTemplate.Wert) && (guid != null) && (!string.IsNullOrEmpty(guid.Text)) && (parApplication.GetElementByGuid(guid.Text, 2) == null))
				newElement.guid.SetValidString = guid;
			else
			{
				Guid neuGuid = System.Guid.NewGuid();
				newElement.guid.ValidText = neuGuid.ToString();
			}

            AppApplication parApplication2 = parSystem as AppApplication;
			// Retitling happens only when a copy extension is given. Outside template-only
			// applications a valid titleTemplate is used; otherwise the titel plus the extension
			// is used.
			if (parCopyExtension != null)
			{
				AppOutputContainer conf = null;
                if (parApplication2 != null)
					conf = parApplication2.outputContainer;
				else
					conf = this.OutputContainer;
				if (conf != null)
				{
					if ((titleTemplate != null) && (titleTemplate.Valid) && (parApplication2 != null) && (!parApplication2.onlyTemplate.Wert))
					{
						string titelNeu = Common.StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
						conf.AutoTitel(newElement, titelNeu, Element.TitleSeperator.Blank, true, null);
					}
					else
						conf.ChangeTitel(newElement, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
					
					if ((parApplication2 != null) && (parApplication2.onlyTemplate.Wert))
						newElement.titleTemplate.SetValidString = titleTemplate;
				}
			}

            newElement.UpdateActionAndOutput(parApplication2);
			newElement.levelSysFailure.SetValidDouble = levelSysFailure;
			newElement.powerOnBehaviour.SetValidString = powerOnBehaviour;
			newElement.levelPowerOn.SetValidDouble = levelPowerOn;
            newElement.colourTemperaturePowerOn.SetValidDouble = colourTemperaturePowerOn;
			newElement.linearDimmingCurve.SetValidBool = linearDimmingCurve;
			newElement.twoChannelSpecialModus.SetValidBool = twoChannelSpecialModus;

            return newElement;
		}

        /// <summary>
        /// Only an activated output narrows the caller's range to its warm and cold temperatures.
        /// Example: 2000..10000 with groups at 2700 and 6500 becomes 2700..6500. An output that is
        /// not activated returns false and leaves the range unchanged.
        /// </summary>
        public override bool CalculateColourTemperatureLimits(ref double parMinColourTemp, ref double parMaxColourTemp)
        {
            if (activated.Wert)
            {
                double t = this.ParGroupWarmTemperature;
                if (parMinColourTemp < t)
                    parMinColourTemp = t;
                t = this.ParGroupCouldTemperature;
                if (parMaxColourTemp > t)
                    parMaxColourTemp = t;
                return true;
            }
            return false;
        }

        public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv;
        }

        /// <summary>
        /// Names of the change messages that pass the positive filter chosen by
        /// GetDefaultAddMessageFilter.
        /// </summary>
        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            StringContainer s = new StringContainer();
            s.Add("toString");
            s.Add("titel");
            s.Add("titleTemplate");
            s.Add("makeUpdate");
            return s;
        }		
	}
}
