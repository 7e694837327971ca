/*
 * Holds one configurable light action for a list of lights, edits its settings and, during
 * generation, writes the matching script calls. InitClass builds a shared descriptor list once.
 * Each constructor copies that list, adds its own level, scene and colour-temperature descriptors,
 * and binds every Valid* field to a descriptor with a default value. FillDataItemDiscriptorList
 * uses the selected action and the element's connections (sequencer, regulation, PIR, effects, sun
 * follow, conditions) to decide which properties appear and which action choices are enabled.
 * SetLightControlList must run before GenerateAddInlineEventBralatixSub, because generation reads
 * the stored list for the array name and scene numbers. MakeClone and DlgButtonDuplicateAction
 * copy the settings, and the duplicate button also rewires the copy's connections.
 */
namespace DaliApplication
{
    using System.Drawing;
    using System.Text;
    using Common;
    using Bralatix;

    public class AppAction_Impuls_LightList : AppAction
    {
        #region static class variable

        /// <summary>
        /// Shared descriptor list, null until InitClass first runs. Every instance builds its own
        /// list from it, so descriptors and editors added here are common to all objects of this
        /// class.
        /// </summary>
        private static DataItemDiscriptorList dataItemListClass;

        #endregion

        #region class variable

        /// <summary>
        /// Per-object descriptor list: a copy of the shared list plus level, scene and colour
        /// temperature. The scene editor is constructed with this instance, so each object gets its
        /// own descriptor for it.
        /// </summary>
        private Common.DataItemDiscriptorList dataItemList;

        #endregion

        #region function variable

        /// <summary>
        /// Key from the fade-time list; "default" after construction. GetDaliFadeTime turns it into
        /// the byte passed to most generated calls.
        /// </summary>
        public ValidString fadeTime;
        /// <summary>
        /// Key of the selected action. It drives which properties FillDataItemDiscriptorList shows
        /// and which case generation takes; a key with no case in generation makes generation fail
        /// with "not supported". Comparisons are exact and case-sensitive ("goToScene" but
        /// "gotoLastScene").
        /// </summary>
        public ValidString action;
        /// <summary>
        /// Light level in percent; the editor allows 0.1 to 100. Generation converts it with
        /// InverseDimmkurvePercentToDali and, if it is not valid, only warns and keeps the 0xFE
        /// fallback.
        /// </summary>
        public ValidDouble level;

        /// <summary>
        /// Linked scene element. IsSceneUsed compares its LinkElement by reference, and generation
        /// looks up the scene number by its TitelText.
        /// </summary>
        public ValidElement scene;
        /// <summary>
        /// Colour temperature in kelvin (editor range 2000 to 10000), converted to mired during
        /// generation.
        /// </summary>
        public ValidDouble colourTemperature;
        /// <summary>
        /// noChange, enable or disable; generation maps these to the effect argument 0, 1 or 2.
        /// </summary>
        public ValidString effectEnable;
        /// <summary>
        /// Scale percent, editor range 1 to 99, cast to a byte during generation so fractions are
        /// dropped.
        /// </summary>
        public ValidDouble scale;
        /// <summary>
        /// Packed colour number, split into three channels by ColorUtil.LongColorNumberToRgb during
        /// generation.
        /// </summary>
        public ValidUInt32 rgb;
        /// <summary>
        /// Only read for the "off" action and for the "disablePir" interaction query; selects the
        /// off mode 0, 1 or 2.
        /// </summary>
        public ValidString pirConnection;
        /// <summary>
        /// Emitted inverted: true produces 0 in the generated call and false produces 1.
        /// </summary>
        public ValidBool pirTimerEnabled;
        public ValidBool pirLightIgnore;
        /// <summary>
        /// When true, generation wraps the action's calls in an If on a condition variable filled
        /// by the connected switch-condition actions.
        /// </summary>
        public ValidBool onlyInCondition;
        public ValidBool lightCanStayOff;
        public ValidString effectMood;

        /// <summary>
        /// Random delay settings; only shown when connected to a sequencer.
        /// FillDataItemDiscriptorList ties the min and max editors to each other's current values.
        /// </summary>
        public ValidBool randomDelay;
        public ValidDouble timeDelayMin;
        public ValidDouble timeDelayMax;
        
        /// <summary>
        /// Lower bound for both delay editors; the constructor also uses it as the minimum of the
        /// level editor.
        /// </summary>
        private const double conMinDelayTime = 0.1; // 100ms
        /// <summary>
        /// Shared upper bound for both delay editors.
        /// </summary>
        private const double conMaxDelayTime = 3200.0;
        #endregion

        /// <summary>
        /// Builds the shared descriptor list on the first call only; later calls see the non-null
        /// list and do nothing. The order of AddItem calls is the order of the entries in the
        /// shared list.
        /// </summary>
        public static void InitClass()
        {
            if (AppAction_Impuls_LightList.dataItemListClass == null)
            {
                DataItemDiscriptor dataItemDiscriptor = null;
                DataItemEditor_ListToString dataItemEditor = null;

                dataItemListClass = new DataItemDiscriptorList();
                // guid, titel and toString get no editor here.
                dataItemListClass.AddItem(new DataItemDiscriptor("guid", 150));
                dataItemListClass.AddItem(new DataItemDiscriptor("titel", "IDS_Title", 150)); // IDS_W2
                dataItemListClass.AddItem(new DataItemDiscriptor("toString", 150));

                // timeAction and timeDelay have no editor; their text is parsed and formatted as
                // time strings by CheckDataItem, SetDataItem and GetDataItemStringObject.
                dataItemDiscriptor = new DataItemDiscriptor("timeAction", "IDS_P_TimeAction", "IDS_C_Timing", 75); // IDS_W2
                dataItemListClass.AddItem(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("timeDelay", "IDS_P_TimeDelay", "IDS_C_Timing", 75); // IDS_W2
                dataItemListClass.AddItem(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75); // IDS_W2
                // The fade-time choices come from FillListForFadeTime rather than from explicit
                // AddItem calls.
                dataItemEditor = new DataItemEditor_ListToString(true);
                dataItemEditor.FillListForFadeTime();
                dataItemDiscriptor.DataItemEditor = dataItemEditor;
                dataItemListClass.AddItem(dataItemDiscriptor);

                // Every key added below is also matched literally in FillDataItemDiscriptorList,
                // GetTextInfo and generation, so renaming one here breaks those matches.
                // Per-object enabling of individual entries is done later with ChangeEnable.
                dataItemDiscriptor = new DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", TypeTranslation.ByList); // IDS_W2
                dataItemEditor = new DataItemEditor_ListToString(true);
                dataItemDiscriptor.DataItemEditor = dataItemEditor;

                dataItemEditor.AddItem("nothing", "IDS_V_Nothing");
                dataItemEditor.AddItem("off", "IDS_Off");
                dataItemEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
                dataItemEditor.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
                dataItemEditor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                dataItemEditor.AddItem("goToMasterLevel", "IDS_V_GoToMasterLevel");
                dataItemEditor.AddItem("goToMasterLevelRegulation", "IDS_V_GoToMasterLevelRegulation");
                dataItemEditor.AddItem("goToScene", "IDS_V_GoToScene");
                dataItemEditor.AddItem("gotoLastScene", "IDS_V_GoToLastScene");
                dataItemEditor.AddItem("startRegulation", "IDS_V_StartRegulation");
                dataItemEditor.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                dataItemEditor.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
                dataItemEditor.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
                dataItemEditor.AddItem("goToColour", "IDS_V_GoToColour");
                dataItemEditor.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
                dataItemEditor.AddItem("scale", "IDS_V_Scale");
                dataItemEditor.AddItem("StartEffect", "IDS_V_StartEffect");
                dataItemEditor.AddItem("RestartEffect", "IDS_V_RestartEffect");
                dataItemEditor.AddItem("StopEffect", "IDS_V_StopEffect");
                dataItemEditor.AddItem("EffectNextMood", "IDS_V_EffectNextMood");
                dataItemEditor.AddItem("effectSelectMood", "IDS_V_EffectSelectMood");
                dataItemEditor.AddItem("stopSequenceIfLightOff", "IDS_V_StopSequenceIfLightOff");
                dataItemEditor.AddItem("stopSequenceIfLightOn", "IDS_V_StopSequenceIfLightOn");
                dataItemEditor.AddItem("stopSequenceIfLightOnAndNotScaled", "IDS_V_StopSequenceIfLightOnAndNotScaled");
                dataItemEditor.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                dataItemEditor.AddItem("suppressPresenceDetectionAndLightOff", "IDS_V_SuppressPresenceDetectionAndLightOff");
                dataItemEditor.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                dataItemEditor.AddItem("StartSunFollow", "IDS_V_StartSunFollow");
                dataItemEditor.AddItem("StopSunFollow", "IDS_V_StopSunFollow");
                dataItemEditor.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
                dataItemEditor.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
                dataItemEditor.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
                dataItemEditor.AddItem("sensorCalibration", "IDS_V_SensorCalibration");
                dataItemListClass.AddItem(dataItemDiscriptor);

                // extended
                dataItemDiscriptor = new DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false); // IDS_W2
                dataItemEditor = new DataItemEditor_ListToString(true);
                dataItemDiscriptor.DataItemEditor = dataItemEditor;
                dataItemEditor.AddItem("noChange", "IDS_V_NoChange");
                dataItemEditor.AddItem("enable", "IDS_V_Enable");
                dataItemEditor.AddItem("disable", "IDS_V_Disable");
                dataItemListClass.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("scale", "IDS_P_Scale", "IDS_C_Default", 75); // IDS_W2
                // Whole percent from 1 to 99, shown with a "%" unit.
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(1.0, 99.0, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("rgb", "IDS_P_Rgb", "IDS_C_Default", 75); // IDS_W2
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_RGB();
                dataItemListClass.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", TypeTranslation.ByList); // IDS_W2
                dataItemEditor = new DataItemEditor_ListToString(true);
                dataItemDiscriptor.DataItemEditor = dataItemEditor;
                dataItemEditor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
                dataItemEditor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
                dataItemEditor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
                dataItemListClass.AddItem(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75); // IDS_W2
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("pirLightIgnore", "IDS_P_PirLightIgnore", "IDS_C_Extended", 75); // IDS_W2
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75); // IDS_W2
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("lightCanStayOff", "IDS_P_LightCanStayOff", "IDS_C_Default", 75);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(dataItemDiscriptor);

                // Fifteen moods, mood_A to mood_O, which generation maps to numbers 0 to 14 in
                // this order.
                dataItemDiscriptor = new DataItemDiscriptor("effectMood", "IDS_P_EffectMood", "IDS_C_Extended", TypeTranslation.ByList);
                dataItemEditor = new DataItemEditor_ListToString(true);
                dataItemEditor.UseCachText = true;
                dataItemDiscriptor.DataItemEditor = dataItemEditor;
                dataItemEditor.AddItem("mood_A", "IDS_V_Mood_A"); // IDS_W2
                dataItemEditor.AddItem("mood_B", "IDS_V_Mood_B"); // IDS_W2
                dataItemEditor.AddItem("mood_C", "IDS_V_Mood_C"); // IDS_W2
                dataItemEditor.AddItem("mood_D", "IDS_V_Mood_D"); // IDS_W2
                dataItemEditor.AddItem("mood_E", "IDS_V_Mood_E"); // IDS_W2
                dataItemEditor.AddItem("mood_F", "IDS_V_Mood_F"); // IDS_W2
                dataItemEditor.AddItem("mood_G", "IDS_V_Mood_G"); // IDS_W2
                dataItemEditor.AddItem("mood_H", "IDS_V_Mood_H"); // IDS_W2
                dataItemEditor.AddItem("mood_I", "IDS_V_Mood_I"); // IDS_W2
                dataItemEditor.AddItem("mood_J", "IDS_V_Mood_J"); // IDS_W2
                dataItemEditor.AddItem("mood_K", "IDS_V_Mood_K"); // IDS_W2
                dataItemEditor.AddItem("mood_L", "IDS_V_Mood_L"); // IDS_W2
                dataItemEditor.AddItem("mood_M", "IDS_V_Mood_M"); // IDS_W2
                dataItemEditor.AddItem("mood_N", "IDS_V_Mood_N"); // IDS_W2
                dataItemEditor.AddItem("mood_O", "IDS_V_Mood_O"); // IDS_W2
                dataItemListClass.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("randomDelay", "IDS_P_RandomDelay", "IDS_C_Extended", 75); // IDS_W2
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("timeDelayMin", "IDS_P_TimeDelayMin", "IDS_C_Extended", 75); // IDS_W2
                // Both delay editors start with the full 0.1 to 3200 range;
                // FillDataItemDiscriptorList later narrows each to the other field's current
                // value.
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.MinuteMs);
                dataItemListClass.AddItem(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("timeDelayMax", "IDS_P_TimeDelayMax", "IDS_C_Extended", 75); // IDS_W2
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.MinuteMs);
                dataItemListClass.AddItem(dataItemDiscriptor);
            }
        }

        /// <summary>
        /// Sets up the descriptor lists before anything else, because every binding below fetches
        /// its descriptor by name from this.dataItemList. Each Valid* field is then created, given
        /// its default and registered in dataItems.
        /// </summary>
        public AppAction_Impuls_LightList(): base()
        {
            // InitClass checks for null itself as well; this check only skips the call.
            if (dataItemListClass == null)
            {
                AppAction_Impuls_LightList.InitClass();
            }

            // On a new object this private field is still null, so the block runs once for each
            // instance.
            if (this.dataItemList == null)
            {
                this.dataItemList = new DataItemDiscriptorList(dataItemListClass);

                var dataItemDiscriptor = new DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_Default", 75); // IDS_W2
                // Level editor from 0.1 to 100 percent, using the Level resolution.
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, 100d, DataItemEditor_Number.TypeResolution.Level, "%");
                this.dataItemList.AddItem(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("scene", "IDS_P_Scene", "IDS_C_Default", 150); // IDS_W2
                // The scene editor receives this instance; the scene choices can therefore depend
                // on this element.
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                this.dataItemList.AddItem(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("colourTemperature", "IDS_P_ColorTemperature", "IDS_C_Default", 75); // IDS_W2
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(2000.0, 10000.0, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                this.dataItemList.list.Add(dataItemDiscriptor);
            }

            // Fixed type name for this element, plus the resource key of its display name.
            this.xmlName = "AppAction_Impuls_LightList";
            this.name = "IDS_N_ActionImpulsGear"; // IDS_W2

            // Each name passed to GetDataItemByName must match a descriptor added in InitClass or
            // above; otherwise the field is bound to whatever the lookup returns for an unknown
            // name.
            this.guid = new ValidString(this.dataItemList.GetDataItemByName("guid"), this);
            this.dataItems.Add(this.guid);
            this.titel = new ValidString(this.dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(this.titel);
            this.timeAction = new ValidDouble(this.dataItemList.GetDataItemByName("timeAction"), this);
            // timeAction starts at 0. The new action defaults to goToLevel at 100 percent.
            this.timeAction.ValidWert = 0.0;
            this.dataItems.Add(this.timeAction);
            this.fadeTime = new ValidString(this.dataItemList.GetDataItemByName("fadeTime"), this);
            // "default" must be a key that GetDaliFadeTime can handle.
            this.fadeTime.ValidText = "default";
            this.dataItems.Add(this.fadeTime);

            this.action = new ValidString(this.dataItemList.GetDataItemByName("action"), this);
            this.action.ValidText = "goToLevel";
            this.dataItems.Add(this.action);
            this.level = new ValidDouble(this.dataItemList.GetDataItemByName("level"), this);
            this.level.ValidWert = 100.0;
            this.dataItems.Add(this.level);
            this.scene = new ValidElement(this.dataItemList.GetDataItemByName("scene"), this);
            this.dataItems.Add(this.scene);
            this.colourTemperature = new ValidDouble(this.dataItemList.GetDataItemByName("colourTemperature"), this);
            // Default 2500 K lies inside the 2000 to 10000 editor range.
            this.colourTemperature.ValidWert = 2500.0;
            this.dataItems.Add(this.colourTemperature);
            this.rgb = new ValidUInt32(this.dataItemList.GetDataItemByName("rgb"), this);
            this.rgb.ValidWert = 0xff0000;
            this.dataItems.Add(this.rgb);

            this.effectEnable = new ValidString(this.dataItemList.GetDataItemByName("effectEnable"), this);
            this.effectEnable.ValidText = "noChange";
            this.dataItems.Add(this.effectEnable);
            this.scale = new ValidDouble(this.dataItemList.GetDataItemByName("scale"), this);
            this.scale.ValidWert = 50.0;
            this.dataItems.Add(this.scale);

            this.pirConnection = new ValidString(this.dataItemList.GetDataItemByName("pirConnection"), this);
            // PIR is enabled by default and its timer is on, so a default "off" uses off mode 2
            // and a default light-on call passes 0 for the timer argument.
            this.pirConnection.ValidText = "pir_Enabled";
            this.dataItems.Add(this.pirConnection);
            this.pirTimerEnabled = new ValidBool(this.dataItemList.GetDataItemByName("pirTimerEnabled"), this);
            this.pirTimerEnabled.ValidWert = true;
            this.dataItems.Add(this.pirTimerEnabled);
            this.pirLightIgnore = new ValidBool(this.dataItemList.GetDataItemByName("pirLightIgnore"), this);
            this.pirLightIgnore.ValidWert = false;
            this.dataItems.Add(this.pirLightIgnore);
            this.onlyInCondition = new ValidBool(this.dataItemList.GetDataItemByName("onlyInCondition"), this);
            this.onlyInCondition.ValidWert = false;
            this.dataItems.Add(this.onlyInCondition);
            this.lightCanStayOff = new ValidBool(this.dataItemList.GetDataItemByName("lightCanStayOff"), this);
            this.lightCanStayOff.ValidWert = false;
            this.dataItems.Add(this.lightCanStayOff);
            this.effectMood = new ValidString(this.dataItemList.GetDataItemByName("effectMood"), this);
            this.effectMood.ValidText = "mood_A";
            this.dataItems.Add(this.effectMood);
            
            this.randomDelay = new ValidBool(this.dataItemList.GetDataItemByName("randomDelay"), this);
            this.randomDelay.ValidWert = false;
            this.dataItems.Add(this.randomDelay);
            this.timeDelayMin = new ValidDouble(this.dataItemList.GetDataItemByName("timeDelayMin"), this);
            // Defaults of 3 and 10 satisfy min ≤ max and lie inside the 0.1 to 3200 editor range.
            this.timeDelayMin.ValidWert = 3.0;
            this.dataItems.Add(this.timeDelayMin);
            this.timeDelayMax = new ValidDouble(this.dataItemList.GetDataItemByName("timeDelayMax"), this);
            this.timeDelayMax.ValidWert = 10.0;
            this.dataItems.Add(this.timeDelayMax);
        }

        public override string TitelBase
        {
            get
            {
                return "ActGear";
            }
        }

        /// <summary>
        /// Funktion um dali funktionalitäten zu testen
        /// </summary>
        /// <returns>gibt zurück ob die Funktion gesetzt ist</returns>
        public override bool IsFunctionSet(string parFunctionName)
        {
            // Exact, case-sensitive match against the selected action key only; no other field is
            // consulted.
            if (this.action.Text == parFunctionName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// When a field that feeds the displayed text changes, also raises a change for "toString"
        /// so anything showing it refreshes. The message is always passed on to the base
        /// afterwards.
        /// </summary>
        override public void SendMessage(ChangeMessage message)
        {
            // Only value changes that concern this element are inspected; every other message goes
            // straight to the base.
            if (message.element == this && message.type == TypeMessage.ChangeValue)
            {
                switch (message.name)
                {
                    case "timeAction":
                    case "timeDelay":
                    case "level":
                    case "action":
                    case "randomDelay":

                        this.SendChangeMessage("toString");
                        break;
                }
            }

            base.SendMessage(message);
        }

        /// <summary>
        /// Adds descriptors only when deep is within 1 to deepMax. With onlyDefault it builds a
        /// filtered list driven by the action and connections, and also enables or disables entries
        /// in the action editor. Otherwise it adds the whole per-object list. The base
        /// implementation is called in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // Swarm state is taken once here. Its final check near the end of the action
                    // block overrides earlier scene decisions.
                    bool isSwarm = this.IfSwarm();
                    // Timing properties are only meaningful with a sequencer, so they appear only
                    // then.
                    if (this.IsConnectedToSequencer())
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("timeDelay"));
                        list.AddItem(this.dataItemList.GetDataItemByName("timeAction"));
                    }

                    // These six actions do not fade, so the fade-time property is hidden for them.
                    if (this.action.Text != "stopSequenceIfLightOff" && this.action.Text != "stopSequenceIfLightOn" && this.action.Text != "stopSequenceIfLightOnAndNotScaled" && this.action.Text != "suppressPresenceDetection" && this.action.Text != "suppressPresenceDetectionAndLightOff" && this.action.Text != "enablePresenceDetection")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("fadeTime"));
                    }

                    list.AddItem(this.dataItemList.GetDataItemByName("action"));

                    DataItemDiscriptor dataItemDiscriptor = this.dataItemList.GetDataItemByName("action");
                    // All enable/disable calls below are skipped if the action editor is not a
                    // list editor.
                    DataItemEditor_ListToString dataItemEditor = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToString;
                    if (dataItemEditor != null)
                    {
                        // In the non-swarm case goToScene is enabled and gotoLastScene is turned
                        // off for now; gotoLastScene is decided again below from the unit's
                        // RecallLastScene support.
                        if (!isSwarm)
                        {
                            dataItemEditor.ChangeEnable("goToScene", true);
                            dataItemEditor.ChangeEnable("gotoLastScene", false);
                        }

                        if (!this.IsRegulationConnected)
                        {
                            dataItemEditor.ChangeEnable("startRegulation", false);
                            dataItemEditor.ChangeEnable("startRegulationScaled", false);
                            dataItemEditor.ChangeEnable("sensorCalibration", false);
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("startRegulation", true);
                            // Scaled regulation is offered only for lights that are not slave
                            // lights; a slave light keeps plain startRegulation.
                            var useScaled = !IsSlaveLight;
                            dataItemEditor.ChangeEnable("startRegulationScaled", useScaled);
                            dataItemEditor.ChangeEnable("sensorCalibration", true);
                        }
                        
                        // goToMasterLevel needs a slave light; its regulation variant also needs
                        // IsSlaveLightWithRegulation.
                        if (this.IsSlaveLight)
                        {
                            dataItemEditor.ChangeEnable("goToMasterLevel", true);
                            if (this.IsSlaveLightWithRegulation)
                            {
                                dataItemEditor.ChangeEnable("goToMasterLevelRegulation", true);
                            }
                            else
                            {
                                dataItemEditor.ChangeEnable("goToMasterLevelRegulation", false);
                            }
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("goToMasterLevel", false);
                            dataItemEditor.ChangeEnable("goToMasterLevelRegulation", false);
                        }

                        if (this.CheckMiredSupported())
                        {
                            dataItemEditor.ChangeEnable("goToColourTemperature", true);
                            dataItemEditor.ChangeEnable("goToColourTemperatureAndLevel", true);
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("goToColourTemperature", false);
                            dataItemEditor.ChangeEnable("goToColourTemperatureAndLevel", false);
                        }

                        // With a sequencer the stop-sequence actions are offered and goToLastLevel
                        // is withdrawn; without one it is the other way round.
                        if (!this.IsConnectedToSequencer())
                        {
                            dataItemEditor.ChangeEnable("goToLastLevel", true);
                            dataItemEditor.ChangeEnable("stopSequenceIfLightOff", false);
                            dataItemEditor.ChangeEnable("stopSequenceIfLightOn", false);
                            dataItemEditor.ChangeEnable("stopSequenceIfLightOnAndNotScaled", false);
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("goToLastLevel", false);
                            dataItemEditor.ChangeEnable("stopSequenceIfLightOff", true);
                            dataItemEditor.ChangeEnable("stopSequenceIfLightOn", true);
                            dataItemEditor.ChangeEnable("stopSequenceIfLightOnAndNotScaled", true);
                        }

                        if (this.IsEffectConnected)
                        {
                            dataItemEditor.ChangeEnable("StartEffect", true);
                            dataItemEditor.ChangeEnable("StopEffect", true);
                            // Stepping to the next mood needs at least two moods.
                            if (this.GetEffectMoodSize > 1)
                            {
                                dataItemEditor.ChangeEnable("EffectNextMood", true);
                            }
                            else
                            {
                                dataItemEditor.ChangeEnable("EffectNextMood", false);
                            }
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("StartEffect", false);
                            dataItemEditor.ChangeEnable("StopEffect", false);
                            dataItemEditor.ChangeEnable("EffectNextMood", false);
                        }

                        // toggleLevelEffect is enabled or disabled by key, and the result depends
                        // on ChangeEnable's handling of that key.
                        if (this.IsEffectConnectedThatChangeLightLevel)
                        {
                            dataItemEditor.ChangeEnable("toggleLevelEffect", true);
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("toggleLevelEffect", false);
                        }

                        if (this.CheckRgbSupported())
                        {
                            dataItemEditor.ChangeEnable("goToColour", true);
                            dataItemEditor.ChangeEnable("goToColourAndLevel", true);
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("goToColour", false);
                            dataItemEditor.ChangeEnable("goToColourAndLevel", false);
                        }

                        if (this.IsPirConnected)
                        {
                            dataItemEditor.ChangeEnable("suppressPresenceDetection", true);
                            dataItemEditor.ChangeEnable("suppressPresenceDetectionAndLightOff", true);
                            dataItemEditor.ChangeEnable("enablePresenceDetection", true);
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("suppressPresenceDetection", false);
                            dataItemEditor.ChangeEnable("suppressPresenceDetectionAndLightOff", false);
                            dataItemEditor.ChangeEnable("enablePresenceDetection", false);
                        }

                        if (this.IsSunFollowConnected)
                        {
                            dataItemEditor.ChangeEnable("StartSunFollow", true);
                            dataItemEditor.ChangeEnable("StopSunFollow", true);
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("StartSunFollow", false);
                            dataItemEditor.ChangeEnable("StopSunFollow", false);
                        }

                        // SetLastLevel stays selectable when it is already the chosen action, even
                        // without ExpertII access, so an existing setting can still be shown.
                        if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || action.Text == "SetLastLevel")
                        {
                            dataItemEditor.ChangeEnable("SetLastLevel", true);
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("SetLastLevel", false);
                        }

                        // The same rule applies to the level-variable actions: ExpertII access, or
                        // one of the three is already selected (FeatureLevelVariableUsed).
                        if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || FeatureLevelVariableUsed())
                        {
                            dataItemEditor.ChangeEnable("goToLevelVariable", true);
                            dataItemEditor.ChangeEnable("StoreLightLevel", true);
                            dataItemEditor.ChangeEnable("StoreLightLevelAndUpdate", true);
                        }
                        else
                        {
                            dataItemEditor.ChangeEnable("goToLevelVariable", false);
                            dataItemEditor.ChangeEnable("StoreLightLevel", false);
                            dataItemEditor.ChangeEnable("StoreLightLevelAndUpdate", false);
                        }

                        var app = this.Application;
                        var useRecallLastScene = false;
                        // Last-scene recall is offered only if the application and its DALI unit
                        // exist and the unit reports RecallLastScene support.
                        if ((app != null) && (app.daliUnit != null) && app.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.RecallLastScene))
                        {
                            useRecallLastScene = true;
                        }
                        dataItemEditor.ChangeEnable("gotoLastScene", useRecallLastScene);

                        // Runs last so a swarm always ends up with both scene actions disabled,
                        // whatever the feature check decided.
                        if (isSwarm)
                        {
                            dataItemEditor.ChangeEnable("goToScene", false);
                            dataItemEditor.ChangeEnable("gotoLastScene", false);
                        }
                    }

                    // These six actions all read level during generation.
                    if ((this.action.Text == "goToLevel") ||
                        (this.action.Text == "goToColourTemperatureAndLevel") ||
                        (this.action.Text == "goToColourAndLevel") ||
                        (this.action.Text == "SetLastLevel") ||
                        (this.action.Text == "StoreLightLevel") ||
                        (this.action.Text == "StoreLightLevelAndUpdate"))
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("level"));
                    }

                    if ((this.action.Text == "goToScene") || (this.action.Text == "gotoLastScene"))
                    {
                        // The scene choices are refreshed before the descriptor is handed out, so
                        // they reflect the scenes available now.
                        dataItemDiscriptor = this.dataItemList.GetDataItemByName("scene");
                        if (dataItemDiscriptor != null && dataItemDiscriptor.DataItemEditor != null)
                        {
                            dataItemDiscriptor.DataItemEditor.ListUpdate();
                        }
                        list.AddItem(dataItemDiscriptor);
                    }

                    if (this.action.Text == "goToColourTemperature" || this.action.Text == "goToColourTemperatureAndLevel")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("colourTemperature"));
                    }

                    // Both actions cast scale to a byte in generation.
                    if (this.action.Text == "scale" || this.action.Text == "startRegulationScaled")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("scale"));
                    }

                    // lightCanStayOff is only emitted in the regulation calls, so it is only shown
                    // for them.
                    if (this.action.Text == "startRegulation" || this.action.Text == "startRegulationScaled")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("lightCanStayOff"));
                    }

                    if (this.action.Text == "goToColour" || this.action.Text == "goToColourAndLevel")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("rgb"));
                    }

                    // PIR options appear only for light-on actions on a PIR-connected element;
                    // pirLightIgnore is shown only while the PIR timer is off.
                    if (this.IsPirConnected && this.UseParameterLightOn())
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("pirTimerEnabled"));
                        if (this.pirTimerEnabled.Wert == false)
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("pirLightIgnore"));
                        }
                    }

                    // pirConnection is used only by the "off" case in generation, so it is shown
                    // only there.
                    if (this.IsPirConnectedWithLightOn && this.action.Text == "off")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("pirConnection"));
                    }

                    if (this.UseParameterLightOn() || this.action.Text == "off")
                    {
                        if (this.IsEffectConnected)
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("effectEnable"));
                        }
                    }

                    int effectMoodSize = this.GetEffectMoodSize;
                    if (effectMoodSize > 1)
                    {
                        // "ToggleEffect" is matched here as a key; the mood property then appears
                        // only if HelperUpdateMoodControl accepts the descriptor.
                        if ((this.action.Text == "StartEffect") || (this.action.Text == "RestartEffect") || (this.action.Text == "ToggleEffect") || (this.action.Text == "effectSelectMood"))
                        {
                            DataItemDiscriptor discriptor = this.dataItemList.GetDataItemByName("effectMood");
                            if (this.HelperUpdateMoodControl(discriptor))
                            {
                                list.AddItem(discriptor);
                            }
                        }
                    }

                    if (this.IsConditionConnected)
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("onlyInCondition"));
                    }

                    bool connectedToSequencer = this.IsConnectedToSequencer();
                    if (connectedToSequencer == true)
                    {
                        // The random-delay switch is shown if it is already on or the user has
                        // ExpertIII access; its min/max fields follow only while it is on.
                        if (this.randomDelay.Wert == true || GlobalAccessValue.CheckAccess(AccessRight.ExpertIII))
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("randomDelay"));
                            if (this.randomDelay.Wert == true)
                            {
                                // Each editor's limit is set from the other field's current value.
                                // For example, min 3 and max 10 give the min editor a range of 0.1
                                // to 10 and the max editor a range of 3 to 3200.
                                dataItemDiscriptor = this.dataItemList.GetDataItemByName("timeDelayMin");
                                DataItemEditor_Number dataItemEditorNumber = dataItemDiscriptor.DataItemEditor as DataItemEditor_Number;
                                if (dataItemEditorNumber != null)
                                {
                                    dataItemEditorNumber.MaxValue = this.timeDelayMax.Wert;
                                }

                                list.AddItem(dataItemDiscriptor);
                                dataItemDiscriptor = this.dataItemList.GetDataItemByName("timeDelayMax");
                                dataItemEditorNumber = dataItemDiscriptor.DataItemEditor as DataItemEditor_Number;
                                if (dataItemEditorNumber != null)
                                {
                                    dataItemEditorNumber.MinValue = this.timeDelayMin.Wert;
                                }

                                list.AddItem(dataItemDiscriptor);
                            }
                        }
                    }
                }
                else
                {
                    // Full mode hands over every descriptor of this object, with no filtering by
                    // action.
                    list.AddList(this.dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Returns display text for the time fields and actionInfo; all other names go to the base.
        /// A null descriptor yields null.
        /// </summary>
        override public Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
            {
                return null;
            }

            switch (discriptor.Name)
            {
                case "timeDelay":
                    // The delay is stored in the sequencer rather than in this object, so it is
                    // read back from the sequencer for this action.
                    AppAction_Sequencer sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                    if (sequencer != null)
                    {
                        return new StringObject(StringUtil.NumberToTimeString(sequencer.GetDelay(this)));
                    }

                    // Without a sequencer this breaks out of the switch and the method returns
                    // null.
                    break;

                case "timeAction":
                    // timeAction is shown in parentheses, for example "(" + time text + ")".
                    return new StringObject("(" + StringUtil.NumberToTimeString(this.timeAction.Wert) + ")");

                case "timeDelayMin":
                    return new StringObject(StringUtil.NumberToTimeString(this.timeDelayMin.Wert));

                case "timeDelayMax":
                    return new StringObject(StringUtil.NumberToTimeString(this.timeDelayMax.Wert));

                case "actionInfo":
                    StringBuilder builder = new StringBuilder();
                    // Combines the action's displayed text with a new line and the fixed text
                    // "Test".
                    builder.Append(this.GetDataItemString("action"));
                    builder.Append(System.Environment.NewLine);
                    builder.Append("Test");

                    return new StringObject(builder.ToString());

                default:
                    return base.GetDataItemStringObject(discriptor);
            }

            return null;
        }

        override public string ToString()
        {
            // Uses the raw action key, not its translated name.
            return this.titel.Text + " - Action: " + this.action.Text;
        }

        /// <summary>
        /// Builds text for three format names: "PropertyControl", "ViewBoxCategory" and
        /// "SequencerInfo". Any other name, a null name, or a case that breaks without returning
        /// falls back to the base.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            DataItemDiscriptor dataItemDiscriptor = null;
            DataItemEditor_ListToString dataItemEditor = null;
            if (formatText != null)
            {
                switch (formatText)
                {
                    case "PropertyControl":
                        // Sequencer aktion
                        if (this.IsConnectedToSequencer())
                        {
                            return Resource.GetString("IDS_Function") + " (" + StringUtil.NumberToTimeString(this.timeAction.Wert) + ")";
                        }

                        return Resource.GetString("IDS_Function");

                    case "ViewBoxCategory":
                        // aktion
                        if (this.IsConnectedToSequencer())
                        {
                            // Inside a sequencer: level, off and scene get their own texts with
                            // the value; the stop actions use their resource text; anything else
                            // is translated from the action editor's resource key.
                            switch (this.action.Text)
                            {
                                case "goToLevel":
                                    return Resource.GetString("IDS_EventLightLevel") + " " + this.level.Wert.ToString() + " %";

                                case "off":
                                    return Resource.GetString("IDS_EventLightLevel") + " 0 %";

                                case "goToScene":
                                    return Resource.GetString("IDS_DescriptionExecuteScene") + " (" + this.scene.ToString() + ")";

                                case "stopSequenceIfLightOff":
                                    return Resource.GetString("IDS_V_StopSequenceIfLightOff");

                                case "stopSequenceIfLightOn":
                                    return Resource.GetString("IDS_V_StopSequenceIfLightOn");

                                case "stopSequenceIfLightOnAndNotScaled":
                                    return Resource.GetString("IDS_V_StopSequenceIfLightOnAndNotScaled");

                                default:
                                    dataItemDiscriptor = this.dataItemList.GetDataItemByName("action");
                                    if (dataItemDiscriptor != null)
                                    {
                                        dataItemEditor = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToString;
                                        if (dataItemEditor != null)
                                        {
                                            // GetItem maps the action key to the resource id
                                            // registered in InitClass, which is then translated.
                                            string name = dataItemEditor.GetItem(this.action.Text);
                                            return Resource.GetString(name);
                                        }
                                    }

                                    break;
                            }

                            // Reached only if the action descriptor or its list editor is missing.
                            return Resource.GetString("IDS_EventLightLevel");
                        }
                        else
                        {
                            // Outside a sequencer the element's name comes first and the action
                            // detail follows in parentheses, e.g. level 40 gives Name + " (40 %)".
                            switch (this.action.Text)
                            {
                                case "goToLevel":
                                    return this.Name + " (" + this.level.Wert.ToString() + " %)";

                                case "off":
                                    return this.Name + " (0 %)";

                                case "goToScene":
                                    return this.Name + " (" + Resource.GetString("IDS_DescriptionExecuteScene") + ")";

                                case "stopSequenceIfLightOff":
                                    return this.Name + " (" + Resource.GetString("IDS_V_StopSequenceIfLightOff") + ")";

                                case "stopSequenceIfLightOn":
                                    return this.Name + " (" + Resource.GetString("IDS_V_StopSequenceIfLightOn") + ")";

                                case "stopSequenceIfLightOnAndNotScaled":
                                    return this.Name + " (" + Resource.GetString("IDS_V_StopSequenceIfLightOnAndNotScaled") + ")";

                                default:
                                    dataItemDiscriptor = this.dataItemList.GetDataItemByName("action");
                                    if (dataItemDiscriptor != null)
                                    {
                                        dataItemEditor = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToString;
                                        if (dataItemEditor != null)
                                        {
                                            string name = dataItemEditor.GetItem(this.action.Text);
                                            return Resource.GetString(name);
                                        }
                                    }

                                    break;
                            }
                        }

                        // The non-sequencer default branch breaks here if the action editor is
                        // missing, and the text then comes from the base.
                        break;

                    case "SequencerInfo":
                        // parameter info
                        {
                            // Translated action name, plus the level or the scene in parentheses
                            // for goToLevel and goToScene; for example level 50 appends " (50 %)".
                            // If the action descriptor or editor is missing, the result is an
                            // empty string.
                            var builder = new StringBuilder();
                            dataItemDiscriptor = this.dataItemList.GetDataItemByName("action");
                            if (dataItemDiscriptor != null)
                            {
                                dataItemEditor = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToString;
                                if (dataItemEditor != null)
                                {
                                    string name = dataItemEditor.GetItem(this.action.Text);
                                    builder.Append(Resource.GetString(name));
                                    switch (this.action.Text)
                                    {
                                        // ggf. dinge mit parameter ran hängen
                                        case "goToLevel":
                                            builder.Append(" (");
                                            builder.Append(this.level.Wert);
                                            builder.Append(" %)");
                                            break;
                                        case "goToScene":
                                            builder.Append(" (");
                                            builder.Append(this.scene.ToString());
                                            builder.Append(")");
                                            break;
                                    }
                                }
                            }
                            return builder.ToString();
                        }

                }
            }

            return base.GetTextInfo(formatText);
        }

        /// <summary>
        /// Creates a fresh object with a new GUID and copies every value field. The title is not
        /// copied; it is set through the action container, and without a container the clone keeps
        /// its default title. Connections to inputs and outputs are not copied here.
        /// </summary>
        override public Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            AppAction_Impuls_LightList clone = new AppAction_Impuls_LightList();
            System.Guid id = System.Guid.NewGuid();
            clone.guid.ValidText = id.ToString();

            clone.timeAction.SetValidDouble = this.timeAction;
            clone.fadeTime.SetValidString = this.fadeTime;
            clone.action.SetValidString = this.action;
            clone.level.SetValidDouble = this.level;
            clone.scene.SetValidElement = this.scene;
            clone.colourTemperature.SetValidDouble = this.colourTemperature;
            clone.effectEnable.SetValidString = this.effectEnable;
            clone.scale.SetValidDouble = this.scale;
            clone.rgb.SetValidUInt32 = this.rgb;
            clone.pirConnection.SetValidString = this.pirConnection;
            clone.pirTimerEnabled.SetValidBool = this.pirTimerEnabled;
            clone.pirLightIgnore.SetValidBool = this.pirLightIgnore;
            clone.onlyInCondition.SetValidBool = this.onlyInCondition;
            clone.lightCanStayOff.SetValidBool = this.lightCanStayOff;
            clone.effectMood.SetValidString = this.effectMood;
            clone.randomDelay.SetValidBool = this.randomDelay;
            clone.timeDelayMin.SetValidDouble = this.timeDelayMin;
            clone.timeDelayMax.SetValidDouble = this.timeDelayMax;
            AppActionContainer container = null;

            // ggf. altes system übergeben (beim laden eines systems) sonst ist im Element schon die container referenz auf das neue actionContainer
            var app = parSystem as AppApplication;
            // When a whole system is being loaded, its container is used; otherwise this element's
            // own container is used.
            if (app != null)
            {
                container = app.actionContainer;
            }
            else // ggf. Element-Container nehmen (wenn beim copy nur ein element kopiert wird
            {
                container = this.ActionContainer;
            }

            if (container != null)
            {
                // With a copy extension the title becomes MakeCopyString of the old one. Without
                // it, the trailing underscore index is stripped and AutoTitel picks a free title
                // from that base.
                if (parCopyExtension != null)
                {
                    container.ChangeTitel(clone, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
                else
                {
                    string titel = StringUtil.RemoveIndexWithUnderscore(this.Titel.Text);
                    container.AutoTitel(clone, titel, true, true);
                }
            }

            return clone;
        }

        /// <summary>
        /// The scene link is compared by reference with the given scene title. On a match, the
        /// scene outputs are collected into parOutputList and true is returned.
        /// </summary>
        public override bool IsSceneUsed(DaliCommunication.DeviceTitel parSzeneDeviceTitel, ElementContainer parOutputList)
        {
            if (this.scene.LinkElement == parSzeneDeviceTitel)
            {
                this.HelperPutAllSceneOutputIntoList(parOutputList);
                return true;
            }
            return false;
        }

        /// <summary>
        /// True for the three actions that read or write the level variable. It drives both the
        /// menu enabling and the enableFeatureLightVariable flag set in SetLightControlList.
        /// </summary>
        private bool FeatureLevelVariableUsed()
        {
            if (this.action.Text == "goToLevelVariable" || this.action.Text == "StoreLightLevel" || this.action.Text == "StoreLightLevelAndUpdate")
            {
                return true;
            }
            return false;
        }

        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer container = base.GetButtonParameterContainer();
            // The copy button is only added for actions that belong to a sequencer.
            if (this.IsConnectedToSequencer())
            {
                string title = Resource.GetString("IDS_Copy");
                System.Drawing.Image image = Resource.GetBitmap("Button_Copy1", "LibrarySyrovio");
                container.Add(title, image, new System.EventHandler(this.DlgButtonDuplicateAction));
            }

            return container;
        }

        /// <summary>
        /// Duplicates this action inside the same application. Change checks and messages are held
        /// back while the clone is created, timed 10 later, attached to the same users and outputs,
        /// and selected. They are then released, and the users that are actions are told about the
        /// new element.
        /// </summary>
        public virtual void DlgButtonDuplicateAction(object sender, System.EventArgs e)
        {
            var app = this.Application;
            if (app != null)
            {
                app.CheckChangeCombinationSuspend();
                Common.ChangeMessageCenter.StartBlockMessages();

                // MakeClone with null arguments uses this element's container and gives the clone
                // an automatic title.
                AppAction_Impuls_LightList clone = this.MakeClone(null, null) as AppAction_Impuls_LightList;
                // Replaces the copied timeAction. The raw value plus 10 is cast to ushort, so
                // fractions are dropped: 12.5 becomes 22.
                clone.timeAction.ValidWert = (ushort)(this.timeAction.wert + 10);
                app.actionContainer.Add(clone);

                int n = 0;
                // Each user that is an input, or otherwise an action, gets the clone as an extra
                // child, so the same triggers start it.
                for (; n < this.UserCount; n++)
                {
                    AppInput input = this.UserGetElement(n) as AppInput;
                    if (input != null)
                    {
                        input.Add(clone);
                    }
                    else 
                    {
                        AppAction trigger = this.UserGetElement(n) as AppAction;
                        if (trigger != null)
                        {
                            trigger.Add(clone);
                        }
                    }
                }

                n = 0;
                // The clone drives the same outputs as this action.
                for (; n < this.Count; n++)
                {
                    AppOutput output = this.GetElement(n) as AppOutput;
                    if (output != null)
                    {
                        clone.Add(output);
                    }
                }

                BroadcastMessageCenter.Send(this, "selectAppAction", app, clone, null, null);

                // Change checks and messages are resumed before the AddElement notices below, so
                // those notices are not held back.
                app.CheckChangeCombination();
                Common.ChangeMessageCenter.StopBlockMessages();

                n = 0;
                for (; n < this.UserCount; n++)
                {
                    AppAction appAction = this.UserGetElement(n) as AppAction;
                    if (appAction != null)
                    {
                        ChangeMessage message = new ChangeMessage(clone, Common.TypeMessage.AddElement);
                        appAction.SendMessage(message);
                    }
                }
            }
        }

        /// <summary>
        /// For the two time fields it only checks whether the text parses as a time. On success
        /// valueString is rewritten into the canonical time format; on failure it returns false
        /// without setting parError.
        /// </summary>
        override public bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (name == "timeAction" || name == "timeDelay")
            {
                double value = 0.0d;
                if (StringUtil.TimeStringToNumber(valueString, ref value))
                {
                    valueString = StringUtil.NumberToTimeString(value);
                    return true;
                }

                return false;
            }

            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }

        /// <summary>
        /// Stores parsed time values. timeAction is kept here. timeDelay is written to the
        /// sequencer and only succeeds when one is connected; any other name goes to the base.
        /// </summary>
        override public bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            double value = 0.0d;

            switch (name)
            {
                case "timeAction":
                    if (StringUtil.TimeStringToNumber(valueString, ref value))
                    {
                        this.timeAction.ValidWert = value;
                        return true;
                    }

                    break;

                case "timeDelay":
                    AppAction_Sequencer sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                    if (sequencer != null)
                    {
                        if (StringUtil.TimeStringToNumber(valueString, ref value))
                        {
                            sequencer.SetDelay(this, value);
                            // The delay is read back after setting, so valueString shows the value
                            // the sequencer actually holds.
                            value = sequencer.GetDelay(this);
                            valueString = StringUtil.DoubleToTimeDelayString(value);
                            return true;
                        }
                    }

                    break;

                default:
                    return base.SetDataItem(name, discriptor, ref valueString, ref parError);
            }

            return false;
        }

        override public void ClearLightControlList()
        {
            // After this, generation reports "No LightControlList" until SetLightControlList is
            // called again.
            this.lightControlList = null;
        }

        /// <summary>
        /// Stores the list that generation needs, marks the selected scene as used for scene
        /// actions, and enables the light-variable feature when a level-variable action is chosen.
        /// It always returns true.
        /// </summary>
        override public bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
        {
            this.lightControlList = parLightControlList;

            if (this.action.Text == "goToScene" || this.action.Text == "gotoLastScene")
            {
                // An invalid scene link is skipped here; generation then fails if the scene number
                // it gets is above 15.
                if (this.scene.Valid == true)
                {
                    this.lightControlList.SceneSetUse(this.scene.TitelText, false);
                }
            }

            if (this.FeatureLevelVariableUsed())
            {
                this.lightControlList.enableFeatureLightVariable = true;
            }

            return true;
        }

        private bool IsConnectedToSequencer()
        {
            // True when any user of this element has the xml name AppAction_Sequencer.
            if (this.UserGetElementByXmlName("AppAction_Sequencer") != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for actions that switch or dim the light on. It gates the PIR timer options and the
        /// effect-enable property in the editor.
        /// </summary>
        public bool UseParameterLightOn()
        {
            if (this.action.Text == "goToLevel" ||
                this.action.Text == "goToScene" ||
                this.action.Text == "goToLastLevel" ||
                this.action.Text == "goToMasterLevel" ||
                this.action.Text == "goToMasterLevelRegulation" ||
                this.action.Text == "goToColourAndLevel" ||
                this.action.Text == "goToColourTemperatureAndLevel" ||
                this.action.Text == "startRegulation" ||
                this.action.Text == "startRegulationScaled")
            {
                return true;
            }

            return false;
        }

        #region Generierung

        /// <summary>
        /// .. gen startup
        /// </summary>
        public override void GenerateInit()
        {
            // übernimmt LightControlList
        }

        public override bool GenerateInteractionQuery(string queryId)
        {
            // Only the "disablePir" query is answered, and only when PIR is set to pir_Disabled.
            if (queryId == "disablePir" && this.pirConnection.Text == "pir_Disabled")
            {
                return true;
            }

            return false;
        }

        public override bool GenerateExistInlineEventBralatix()
        {
            return true;
        }

        /// <summary>
        /// .. gen action
        /// </summary>
        public override bool GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
        {
            bool condAdded = false;
            if (this.action.Text == "nothing")
            {
                return true;
            }

            // A missing list (SetLightControlList not run) or a null array name is reported as an error and generation fails.
            string controlListName = this.lightControlList?.GenerateGetArrayName();
            if (controlListName == null)
            {
                error.AddError("No LightControlList", this);
                return false;
            }

            // Level used when level is not valid; those cases only add a warning and still emit
            // the call.
            byte daliLevel = 0xFE;

            ushort mired = 0;
            byte daliEffect = 0;
            switch (this.effectEnable.Text)
            {
                case "enable":
                    daliEffect = 1;
                    break;

                case "disable":
                    daliEffect = 2;
                    break;
            }

            byte pirTimerEnabled = 0;
            if (this.pirTimerEnabled.Wert == false)
            {
                pirTimerEnabled = 1;
            }

            byte pirLightIgnore = 0;
            if (this.pirLightIgnore.Wert == true)
            {
                pirLightIgnore = 1;
            }

            byte lightCanStayOff = 0;
            if (this.lightCanStayOff.Wert == true)
            {
                lightCanStayOff = 1;
            }

            // Computed for every action, although some cases below do not pass it.
            byte fadeTime = this.GetDaliFadeTime(this.fadeTime);

            if (this.onlyInCondition.Wert == true)
            {
                // Condition holen
                int sCnt = 0;
                // Condition variable named from the cleaned title. It is reset to 0 and then each
                // connected switch-condition action writes its captured state into it; condValueOn
                // is updated by reference and is the value the If later compares against.
                string condVariable = "$global_" + StringUtil.Cleanup(titel.Text) + "_cond";
                int condValueOn = 0;

                bralatixData.AddBralatixSourceLine(tab, condVariable + " = 0");

                while (true)
                {
                    // Asks for connected condition actions by increasing index until none is
                    // returned.
                    AppAction condAction = this.GenerateHelper_GetNextConnectedActionSwitchCondition(sCnt);
                    if (condAction == null)
                    {
                        break;
                    }

                    // The If is opened only when at least one condition action exists; with none,
                    // the code runs unguarded after the reset line.
                    condAdded = true; // hier erst condition setzen wenn condAction definitiv da ist
                    if (condAction.GenerateConditionCaptureState(condVariable, bralatixData, tab, error, ref condValueOn) == false)
                    {
                        return false;
                    }

                    sCnt++;
                }

                if (condAdded)
                {
                    bralatixData.AddBralatixSourceLine(tab, "If( " + condVariable + " == " + condValueOn.ToString() + " )");
                    // Indents the action calls inside the If; the matching tab -= 2 and EndIf are
                    // written after the switch.
                    tab += 2;
                }
            }

            int rgbR = 0;
            int rgbG = 0;
            int rgbB = 0;

            // Array variable named from the cleaned title; only goToColourAndLevel fills and uses
            // it.
            string effectParamVariable = "$global_Param_" + Common.StringUtil.Cleanup(this.titel.Text);

            switch (this.action.Text)
            {
                case "off":
                    {
                        byte offModus = 0;
                        // pir_Disabled gives 0, pir_Enabled_30s or "nothing" gives 1, pir_Enabled
                        // gives 2; any other text leaves 0.
                        switch (this.pirConnection.Text)
                        {
                            case "pir_Disabled":
                                offModus = 0;
                                break;
                            case "nothing":
                            case "pir_Enabled_30s":
                                offModus = 1;
                                break;
                            case "pir_Enabled":
                                offModus = 2;
                                break;
                        }

                        // The trailing 1 is a fixed argument of the off call.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOff( " + controlListName + "[], " + fadeTime.ToString() + ", " + offModus.ToString() + ", " + daliEffect.ToString() + ", 1 )");
                    }

                    break;

                case "goToLevel":
                    {
                        // For example, a valid level of 100 is converted with
                        // InverseDimmkurvePercentToDali; an invalid one keeps 0xFE and adds a
                        // warning.
                        if (this.level.Valid)
                        {
                            daliLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }

                        // The second argument of LightControlListLightOn differs by case: 1 for
                        // level and last level, 2 for regulation, 3 for scale, 4 for scene, 5 for
                        // master level, 6 for level variable and 7 for last scene.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + controlListName + "[], 1, " + fadeTime.ToString() + ", " + daliLevel.ToString() + ", " + daliEffect.ToString() + ", " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + " )");
                    }

                    break;

                case "goToLevelVariable":
                    {
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + controlListName + "[], 6, " + fadeTime.ToString() + ", 0, " + daliEffect.ToString() + ", " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + " )");
                    }

                    break;

                case "goToLastLevel":
                    {
                        // Last level and master level pass 255 in the level position instead of a
                        // converted level.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + controlListName + "[], 1, " + fadeTime.ToString() + ", 255, " + daliEffect.ToString() + ", " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + " )");
                    }

                    break;

                case "goToMasterLevel":
                    {
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + controlListName + "[], 5, " + fadeTime.ToString() + ", 255, " + daliEffect.ToString() + ", " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + " )");
                    }

                    break;

                case "goToScene":
                case "gotoLastScene":
                    {
                        // Scene numbers 0 to 15 are accepted; anything above 15 counts as no scene
                        // defined and stops generation with an error.
                        byte sceneNumber = this.lightControlList.GetSceneNumber(this.scene.TitelText);
                        if (sceneNumber > 15)
                        {
                            string message = Resource.GetString("IDS_E_NoSceneDefined");
                            error.AddError(message, "No valid scene selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());

                            return false;
                        }

                        if (this.action.Text == "gotoLastScene")
                        {
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + controlListName + "[], 7, " + fadeTime.ToString() + ", " + sceneNumber.ToString() + ", " + daliEffect.ToString() + ", " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + " )");
                        }
                        else
                        {
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + controlListName + "[], 4, " + fadeTime.ToString() + ", " + sceneNumber.ToString() + ", " + daliEffect.ToString() + ", " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + " )");
                        }
                    }

                    break;

                case "goToMasterLevelRegulation":
                case "startRegulation":
                    {
                        // The regulation calls take an eighth argument, lightCanStayOff; plain
                        // regulation passes 0 in the level position.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + controlListName + "[], 2, " + fadeTime.ToString() + ", 0, " + daliEffect.ToString() + ", " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + ", " + lightCanStayOff.ToString() + " )");
                    }

                    break;

                case "startRegulationScaled":
                    {
                        // Cast to byte drops fractions, e.g. 50.7 becomes 50; the 1 to 99 editor
                        // range fits in a byte.
                        byte scale = (byte)this.scale.Wert;
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + controlListName + "[], 2, " + fadeTime.ToString() + ", " + scale.ToString() + ", " + daliEffect.ToString() + ", " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + ", " + lightCanStayOff.ToString() + " )");
                    }

                    break;

                case "goToColourTemperature":
                    {
                        // Any running effect is stopped before the mired value is set.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + controlListName + "[] )");
                        mired = Common.DaliUtil.ColourTemperatureToMired(this.colourTemperature.Wert);
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListSetMired( " + controlListName + "[], " + mired.ToString() + ", " + fadeTime.ToString() + " )");
                    }

                    break;

                case "goToColourTemperatureAndLevel":
                    {
                        if (this.level.Valid)
                        {
                            daliLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }

                        mired = Common.DaliUtil.ColourTemperatureToMired(this.colourTemperature.Wert);
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + controlListName + "[] )");
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevelMired( " + controlListName + "[], " + daliLevel.ToString() + ", " + mired.ToString() + ", " + fadeTime.ToString() + " )");
                        // The combined level/mired call carries no PIR arguments, so the PIR
                        // settings are applied by a separate call afterwards.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListPirAfterLightOn( " + controlListName + "[], " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + " )");
                    }

                    break;

                case "goToColour":
                    {
                        ColorUtil.LongColorNumberToRgb(this.rgb.Wert, ref rgbR, ref rgbG, ref rgbB); // color

                        // für goosebumps den pir nicht triggern
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetRgb( " + controlListName + "[], " + rgbR.ToString() + ", " + rgbG.ToString() + ", " + rgbB.ToString() + ", " + fadeTime.ToString() + " )");
                    }

                    break;

                case "goToColourAndLevel":
                    {
                        ColorUtil.LongColorNumberToRgb(this.rgb.Wert, ref rgbR, ref rgbG, ref rgbB); // color
                        // The three channels are written into elements 0 to 2 of the parameter
                        // array, which is passed whole to LightControlListSetRgb.
                        bralatixData.AddBralatixSourceLine(tab + 2, effectParamVariable + "[0] = " + rgbR.ToString());
                        bralatixData.AddBralatixSourceLine(tab + 2, effectParamVariable + "[1] = " + rgbG.ToString());
                        bralatixData.AddBralatixSourceLine(tab + 2, effectParamVariable + "[2] = " + rgbB.ToString());
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetRgb( " + controlListName + "[], " + effectParamVariable + "[], " + fadeTime.ToString() + ", 1 )");

                        daliLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                        // Here the effect argument is fixed at 2 instead of using the effectEnable
                        // setting.
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + controlListName + "[], 1, " + fadeTime.ToString() + ", " + daliLevel.ToString() + ", 2, " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + " )");
                    }

                    break;

                case "StartEffect":
                case "RestartEffect":
                case "effectSelectMood":
                    {
                        byte moodNumber = 0;
                        switch (this.effectMood.Text)
                        {
                            // Unknown mood text falls into default and gives mood 0, the same as
                            // mood_A.
                            default:
                            case "mood_A": moodNumber = 0; break;
                            case "mood_B": moodNumber = 1; break;
                            case "mood_C": moodNumber = 2; break;
                            case "mood_D": moodNumber = 3; break;
                            case "mood_E": moodNumber = 4; break;
                            case "mood_F": moodNumber = 5; break;
                            case "mood_G": moodNumber = 6; break;
                            case "mood_H": moodNumber = 7; break;
                            case "mood_I": moodNumber = 8; break;
                            case "mood_J": moodNumber = 9; break;
                            case "mood_K": moodNumber = 10; break;
                            case "mood_L": moodNumber = 11; break;
                            case "mood_M": moodNumber = 12; break;
                            case "mood_N": moodNumber = 13; break;
                            case "mood_O": moodNumber = 14; break;
                        }

                        switch (this.action.Text)
                        {
                            case "StartEffect":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStart( " + controlListName + "[], 1, " + fadeTime.ToString() + ", " + moodNumber.ToString() + " )");
                                break;
                            case "RestartEffect":
                                // RestartEffect differs from StartEffect only by the extra
                                // trailing 1.
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStart( " + controlListName + "[], 1, " + fadeTime.ToString() + ", " + moodNumber.ToString() + ", 1 )");
                                break;
                            case "effectSelectMood":
                                // richtig, da der auszuführenden Individuell sein kann!!
                                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListEffectSelectMood( " + controlListName + "[], " + moodNumber.ToString() + " )");
                                break;
                        }
                    }

                    break;

                case "StopEffect":
                    {
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + controlListName + "[] )");
                    }

                    break;

                case "stopSequenceIfLightOff":
                    {
                        // The stop-sequence cases only write code when a sequencer uses this
                        // action; without one they write nothing and still succeed.
                        AppAction_Sequencer sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                        if (sequencer != null)
                        {
                            // A local variable named after the cleaned title receives the on/off
                            // state of the list, and Exit() ends the sequence when the light is
                            // off (0).
                            string onOffVariable = StringUtil.Cleanup("$local_" + this.titel.Text);
                            bralatixData.AddBralatixSourceLine(tab, "CheckLightListOnOff( " + onOffVariable + ", " + controlListName + "[] )");
                            bralatixData.AddBralatixSourceLine(tab, "If( " + onOffVariable + " == 0 )");
                            bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
                            bralatixData.AddBralatixSourceLine(tab, "EndIf");
                        }
                    }

                    break;

                case "stopSequenceIfLightOn":
                    {
                        AppAction_Sequencer sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                        if (sequencer != null)
                        {
                            string onOffVariable = StringUtil.Cleanup("$local_" + this.titel.Text);
                            bralatixData.AddBralatixSourceLine(tab, "CheckLightListOnOff( " + onOffVariable + ", " + controlListName + "[] )");
                            // Inverse test: the sequence exits when the light is on (non-zero).
                            bralatixData.AddBralatixSourceLine(tab, "If( " + onOffVariable + " != 0 )");
                            bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
                            bralatixData.AddBralatixSourceLine(tab, "EndIf");
                        }
                    }

                    break;

                case "stopSequenceIfLightOnAndNotScaled":
                    {
                        AppAction_Sequencer sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                        if (sequencer != null)
                        {
                            string onNotScaledVariable = StringUtil.Cleanup("$local_" + this.titel.Text);
                            bralatixData.AddBralatixSourceLine(tab, "CheckLightListOnAndNotScaled( " + onNotScaledVariable + ", " + controlListName + "[] )");
                            bralatixData.AddBralatixSourceLine(tab, "If( " + onNotScaledVariable + " != 0 )");
                            bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
                            bralatixData.AddBralatixSourceLine(tab, "EndIf");
                        }
                    }

                    break;

                case "suppressPresenceDetection":
                    {
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListPirSetFlagLock( " + controlListName + "[], 1 )");
                    }

                    break;

                case "suppressPresenceDetectionAndLightOff":
                    {
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListPirSetFlagLock( " + controlListName + "[], 1 )");
                        // Sets the PIR lock flag and then switches the lights off with the fixed
                        // arguments 1 and 2.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOff( " + controlListName + "[], 1, 2 )");
                    }

                    break;

                case "enablePresenceDetection":
                    {
                        // Clears the PIR lock flag set by the two suppress actions.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListPirSetFlagLock( " + controlListName + "[], 0 )");
                    }

                    break;

                case "SetLastLevel":
                    {
                        if (this.level.Valid)
                        {
                            daliLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }

                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLastLevel( " + controlListName + "[]," + fadeTime.ToString() + ", " + daliLevel.ToString() + " )");
                    }

                    break;
                case "StoreLightLevel":
                    {
                        if (this.level.Valid)
                        {
                            daliLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }

                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariable( " + controlListName + "[]," + daliLevel.ToString() + " )");
                    }

                    break;
                case "StoreLightLevelAndUpdate":
                    {
                        if (this.level.Valid)
                        {
                            daliLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }

                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariableAndUpdate( " + controlListName + "[]," + fadeTime.ToString() + ", " + daliLevel.ToString() + " )");
                    }

                    break;

                case "StartSunFollow":
                    {
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSunFollowStart( " + controlListName + "[], " + fadeTime.ToString() + " )");
                    }

                    break;

                case "StopSunFollow":
                    {
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSunFollowStop( " + controlListName + "[] )");
                    }

                    break;

                case "sensorCalibration":
                    {
                        // Writes one Start call for each regulation that controls this action's
                        // outputs.
                        this.GenerationHelperStartSensorCalibration(bralatixData, (byte)(tab + 2), error);
                    }

                    break;

                case "EffectNextMood":
                    bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListEffectNextMood( " + controlListName + "[] )");
                    break;

                case "scale":
                    {
                        byte scale = (byte)this.scale.Wert;
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + controlListName + "[], 3, " + fadeTime.ToString() + ", " + scale.ToString() + ", " + daliEffect.ToString() + ", " + pirTimerEnabled.ToString() + ", " + pirLightIgnore.ToString() + " )");
                    }

                    break;

                default:
                    {
                        // The error message includes the action's displayed text when it is
                        // available.
                        var stringObject = this.GetDataItemStringObject("action");
                        if (stringObject != null && stringObject.IsValid)
                        {
                            error.AddError("Action >" + stringObject.Text + "< not supported", "Action >" + stringObject.Text + "< not supported", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
                        }
                        else
                        {
                            error.AddError("Action not supported", "Action not supported", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
                        }

                        return false;
                }
            }

            if (condAdded)            // nur wenn condition hinzugefügt wurde
            {
                // Restores the indent and closes the If opened for the condition.
                tab -= 2;
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }

            return true;
        }

        /// <summary>
        /// Collects every regulation action that uses any of this action's outputs, then writes a
        /// Start call for each one's "calibration" signal event list. It always returns true.
        /// </summary>
        private bool GenerationHelperStartSensorCalibration(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            ElementContainer regulationList = new ElementContainer();
            for (int i = 0; i < this.Count; i++)
            {
                AppOutput output = this.GetElement(i) as AppOutput;
                if (output != null)
                {
                    for (int j = 0; j < output.UserCount; j++)
                    {
                        var regulation = output.UserGetElement(j) as AppAction_Regulation_LightList;
                        if (regulation != null)
                        {
                            regulationList.Add(regulation);
                        }
                    }
                }
            }

            for (int i = 0; i < regulationList.Count; i++) 
            {
                var regulation =  regulationList[i] as AppAction_Regulation_LightList;
                if (regulation != null)
                {
                    string signalEventListName = regulation.GenerateGetSignalEventListName("calibration");
                    bralatixData.AddBralatixSourceLine(tab, "Start( " + signalEventListName + " )");
                }
            }

            return true;
        }

        /// <summary>
        /// Adds "timer" when a clock-event input uses this action and "remote" when a sequencer
        /// does; both can be added. A null container adds nothing.
        /// </summary>
        override public void GenerationAddFunctionTypeId(StringContainer parStringContainer)
        {
            if (parStringContainer != null)
            {
                if (this.UserGetElementByXmlName("AppInput_ClockEvent") != null)
                {
                    parStringContainer.Add("timer");
                }

                if (this.UserGetElementByXmlName("AppAction_Sequencer") != null)
                {
                    parStringContainer.Add("remote");
                }
            }
        }

        #endregion
    }
}
