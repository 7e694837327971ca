/*
 * Models one switching action that drives a list of lights. It stores one set of parameters for
 * the on state and one for the off state, and turns them into a Bralatix event list. InitClass
 * builds a static descriptor template once. Each constructor copies that template, adds the scene
 * and level descriptors, then binds every Valid* field to its descriptor with a default.
 * FillDataItemDiscriptorList reads the current switchOn/switchOff keys to choose which descriptors
 * the editor shows. SetLightControlList must be called before GenerateAddEventList.
 * GenerateAddEventList emits an If/Else that runs the On parameters when the inputs' combined
 * condition holds and the Off parameters otherwise. GenerateAddInitBralatix_Function adds a
 * ReStart of that list at init.
 */
using System;
using System.Text;
using Bralatix;
using Common;

namespace DaliApplication
{
    /// <summary>
    /// The On and Off field groups mirror each other one for one. GenerateAddEventList passes them
    /// in the same order to HelperAddActionBralatix, once for the If branch and once for the Else
    /// branch, so any new On field needs a matching Off field.
    /// </summary>
    public class AppAction_Switch_LightList : AppAction
    {
        /// <summary>
        /// Template shared by every instance and filled once by InitClass. It holds all descriptors
        /// whose editors do not depend on a particular action instance.
        /// </summary>
        static DataItemDiscriptorList dataItemListClass = null;
        /// <summary>
        /// Per-instance descriptor list: a copy of the template plus levelOn, sceneOn, levelOff and
        /// sceneOff. Every GetDataItemByName lookup in the constructor and in
        /// FillDataItemDiscriptorList goes through this list, so a name missing here gives no
        /// descriptor.
        /// </summary>
        private DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Decides how several inputs combine: "serialMode", "parallelMode" or anything else, which
        /// is treated as toggle. It is read only when InputCount is above 1.
        /// </summary>
        public ValidString switchMode;
        /// <summary>
        /// One fade time serves both states: GenerateAddEventList passes this same value to the On
        /// and to the Off HelperAddActionBralatix call.
        /// </summary>
        public ValidString fadeTime;

        /// <summary>
        /// Key of the action run in the If branch, when the inputs' condition holds. Its text
        /// decides which of the On parameters below are shown, checked and generated.
        /// </summary>
        public ValidString switchOn;
        /// <summary>
        /// Target level for the level-taking On keys. It is shown only when switchOn is one of the
        /// six keys tested in FillDataItemDiscriptorList.
        /// </summary>
        public ValidDouble levelOn;
        /// <summary>
        /// Scene chosen for goToScene and gotoLastScene. SetLightControlList marks it in the light
        /// list only while it is Valid.
        /// </summary>
        public ValidElement sceneOn;
        public ValidDouble scaleOn;
        public ValidString pirConnectionOn;
        public ValidBool pirTimerEnabledOn;
        public ValidBool pirLightIgnoreOn;
        public ValidString effectEnableOn;
        public ValidDouble regulationValueOn;
        public ValidDouble colourTemperatureOn;
        public ValidUInt32 rgbOn;
        public ValidString effectMoodOn;

        /// <summary>
        /// Key of the action run in the Else branch. It takes the same keys as switchOn and is
        /// tested by the same comparisons.
        /// </summary>
        public ValidString switchOff;
        public ValidDouble levelOff;
        public ValidElement sceneOff;
        public ValidDouble scaleOff;
        public ValidString pirConnectionOff;
        public ValidBool pirTimerEnabledOff;
        public ValidBool pirLightIgnoreOff;
        public ValidString effectEnableOff;
        public ValidDouble regulationValueOff;
        public ValidDouble colourTemperatureOff;
        public ValidUInt32 rgbOff;
        public ValidString effectMoodOff;

        public ValidBool supportDisplayValue;
        /// <summary>
        /// When true, GenerateAddEventList emits an exit check from every connected condition
        /// action before the switch logic. The flag is offered in the short editor list only while
        /// IsConditionConnected.
        /// </summary>
        public ValidBool onlyInCondition;

        //----------------------------------------------------------------------

        public static void InitClass()
        {
            // The null check keeps InitClass idempotent, so calling it again (as the constructor
            // may) leaves the existing template untouched.
            if (dataItemListClass == null)
            {
                DataItemDiscriptor di = null;
                DataItemEditor_ListToString li = null;

                dataItemListClass = new DataItemDiscriptorList();

                // guid, titel and toString get no category and no editor here. The constructor
                // binds guid and titel to fields.
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

                // The function descriptor gets a list editor, but no entries are added to it here.
                di = new DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", TypeTranslation.ByList);
                li = new DataItemEditor_ListToString(true);
                di.DataItemEditor = li;
                dataItemListClass.AddItem(di);
                
                // These keys are compared literally in GenerateAddEventList and
                // GenerateAddInitBralatix_Function. Any value other than serialMode or parallelMode is
                // treated as toggle mode.
                di = new DataItemDiscriptor("switchMode", "IDS_P_SwitchMode", "IDS_C_Default", TypeTranslation.ByList);
                li = new DataItemEditor_ListToString(true);
                di.DataItemEditor = li;
                li.AddItem("toggleMode", "IDS_V_ToggleMode");
                li.AddItem("serialMode", "IDS_V_SerialMode");
                li.AddItem("parallelMode", "IDS_V_ParallelMode");
                dataItemListClass.list.Add(di);

                // FillListForFadeTime supplies the choices. The constructor's default key
                // "default" is set as text, so it must be one of those choices for the editor to
                // show it as selected.
                di = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                li = new DataItemEditor_ListToString(true);
                li.FillListForFadeTime();
                di.DataItemEditor = li;
                dataItemListClass.list.Add(di);

                // These keys are compared as exact, case-sensitive strings in
                // FillDataItemDiscriptorList, IsFunctionSet, FeatureLevelVariableUsed,
                // SetLightControlList and Check. Mixed spellings such as "gotoLastScene" beside
                // "goToScene", or "StartSunFollow", must be matched exactly everywhere. The order
                // of AddItem calls sets the order of the choices.
                di = new DataItemDiscriptor("switchOn", "IDS_P_SwitchOn", "IDS_C_SwitchOn", TypeTranslation.ByList);
                li = new DataItemEditor_ListToString(true);
                di.DataItemEditor = li;
                li.AddItem("nothing", "IDS_V_Nothing");              
                li.AddItem("off", "IDS_Off"); 
                li.AddItem("goToLevel", "IDS_V_GoToLevel");
                li.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
                li.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                li.AddItem("goToScene", "IDS_V_GoToScene");
                li.AddItem("gotoLastScene", "IDS_V_GoToLastScene");
                li.AddItem("goToMasterLevel", "IDS_V_GoToMasterLevel");
                li.AddItem("goToMasterLevelRegulation", "IDS_V_GoToMasterLevelRegulation");
                li.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
                li.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
                li.AddItem("goToColour", "IDS_V_GoToColour");
                li.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
                li.AddItem("startRegulation", "IDS_V_StartRegulation");
                li.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                li.AddItem("scale", "IDS_V_Scale");
                li.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
                li.AddItem("StartSunFollow", "IDS_V_StartSunFollow");
                li.AddItem("StopSunFollow", "IDS_V_StopSunFollow");
                li.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
                li.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
                li.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
                li.AddItem("StartEffect", "IDS_V_StartEffect");
                li.AddItem("StopEffect", "IDS_V_StopEffect");
                dataItemListClass.list.Add(di);

                // Shown only when a PIR is connected and switchOn is "off". For other active keys
                // the timer and light-ignore entries are shown instead.
                di = new DataItemDiscriptor("pirConnectionOn", "IDS_P_PirConnection", "IDS_C_MovementDetectionSwitchOn", TypeTranslation.ByList);
                li = new DataItemEditor_ListToString(true); //AddDefaultItem = true
                di.DataItemEditor = li;
                li.AddItem("pir_Disabled", "IDS_V_PirDisabled");
                li.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
                li.AddItem("pir_Enabled", "IDS_V_PirEnabled");
                dataItemListClass.list.Add(di);

                // Shown for any switchOn key other than "nothing" and "off" while a PIR is
                // connected. When this is false, pirLightIgnoreOn may be shown as well.
                di = new DataItemDiscriptor("pirTimerEnabledOn", "IDS_P_PirTimerEnabled", "IDS_C_MovementDetectionSwitchOn", 75);
                di.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(di);

                di = new DataItemDiscriptor("pirLightIgnoreOn", "IDS_P_PirLightIgnore", "IDS_C_MovementDetectionSwitchOn", 75);
                di.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(di);

                // Choices are "unchange", "enable" and "disable". The key "enable" together with
                // switchOn "nothing" is one of the two cases that make effectMoodOn visible.
                di = new DataItemDiscriptor("effectEnableOn", "IDS_P_EffectEnable", "IDS_C_SwitchOn", false);
                li = new DataItemEditor_ListToString(true); //AddDefaultItem = true;
                di.DataItemEditor = li;
                li.AddItem("unchange", "IDS_V_Unchange");
                li.AddItem("enable", "IDS_V_Enable");
                li.AddItem("disable", "IDS_V_Disable");
                dataItemListClass.list.Add(di);

                // Used only by the setRegulationValue key. The range is 10 to 100 % in whole
                // numbers, and the constructor default is 80.
                di = new DataItemDiscriptor("regulationValueOn", "IDS_ReferenceRegulationValue", "IDS_C_SwitchOn", 75);
                di.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(di);

                // Used by goToColourTemperature and goToColourTemperatureAndLevel. The range is
                // 2000 to 10000 K in whole numbers, and the constructor default is 3000.
                di = new DataItemDiscriptor("colourTemperatureOn", "IDS_P_ColorTemperature", "IDS_C_SwitchOn", 75);
                di.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemListClass.list.Add(di);

                // The RGB editor's RgbwMode is not fixed here. FillDataItemDiscriptorList sets it
                // each time rgbOn is about to be shown, from CheckRgbwSupported.
                di = new DataItemDiscriptor("rgbOn", "IDS_P_Rgb", "IDS_C_SwitchOn", 75);
                di.DataItemEditor = new DataItemEditor_RGB();
                dataItemListClass.list.Add(di);

                // Fifteen mood keys, mood_A to mood_O. HelperUpdateMoodControl decides at display
                // time whether the entry is added.
                di = new DataItemDiscriptor("effectMoodOn", "IDS_P_EffectMood", "IDS_C_SwitchOn", TypeTranslation.ByList);
                li = new DataItemEditor_ListToString(true); //AddDefaultItem = true
                li.UseCachText = true;
                di.DataItemEditor = li;
                li.AddItem("mood_A", "IDS_V_Mood_A");
                li.AddItem("mood_B", "IDS_V_Mood_B");
                li.AddItem("mood_C", "IDS_V_Mood_C");
                li.AddItem("mood_D", "IDS_V_Mood_D");
                li.AddItem("mood_E", "IDS_V_Mood_E");
                li.AddItem("mood_F", "IDS_V_Mood_F");
                li.AddItem("mood_G", "IDS_V_Mood_G");
                li.AddItem("mood_H", "IDS_V_Mood_H");
                li.AddItem("mood_I", "IDS_V_Mood_I");
                li.AddItem("mood_J", "IDS_V_Mood_J");
                li.AddItem("mood_K", "IDS_V_Mood_K");
                li.AddItem("mood_L", "IDS_V_Mood_L");
                li.AddItem("mood_M", "IDS_V_Mood_M");
                li.AddItem("mood_N", "IDS_V_Mood_N");
                li.AddItem("mood_O", "IDS_V_Mood_O");
                dataItemListClass.list.Add(di);

                // Same keys, in the same order, as switchOn. FillDataItemDiscriptorList enables
                // and disables the same keys on both editors, so the two lists need to stay
                // identical.
                di = new DataItemDiscriptor("switchOff", "IDS_P_SwitchOff", "IDS_C_SwitchOff", TypeTranslation.ByList);
                li = new DataItemEditor_ListToString(true);
                di.DataItemEditor = li;
                li.AddItem("nothing", "IDS_V_Nothing");
                li.AddItem("off", "IDS_Off");
                li.AddItem("goToLevel", "IDS_V_GoToLevel");
                li.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
                li.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                li.AddItem("goToScene", "IDS_V_GoToScene");
                li.AddItem("gotoLastScene", "IDS_V_GoToLastScene");
                li.AddItem("goToMasterLevel", "IDS_V_GoToMasterLevel");
                li.AddItem("goToMasterLevelRegulation", "IDS_V_GoToMasterLevelRegulation");
                li.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
                li.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
                li.AddItem("goToColour", "IDS_V_GoToColour");
                li.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
                li.AddItem("startRegulation", "IDS_V_StartRegulation");
                li.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                li.AddItem("scale", "IDS_V_Scale");
                li.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
                li.AddItem("StartSunFollow", "IDS_V_StartSunFollow");
                li.AddItem("StopSunFollow", "IDS_V_StopSunFollow");
                li.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
                li.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
                li.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
                li.AddItem("StartEffect", "IDS_V_StartEffect");
                li.AddItem("StopEffect", "IDS_V_StopEffect");
                dataItemListClass.list.Add(di);

                // Off-state counterpart of pirConnectionOn, shown only when switchOff is "off" and
                // a PIR is connected.
                di = new DataItemDiscriptor("pirConnectionOff", "IDS_P_PirConnection", "IDS_C_MovementDetectionSwitchOff", TypeTranslation.ByList);
                li = new DataItemEditor_ListToString(true); //AddDefaultItem = true
                di.DataItemEditor = li;
                li.AddItem("pir_Disabled", "IDS_V_PirDisabled");
                li.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
                li.AddItem("pir_Enabled", "IDS_V_PirEnabled");
                dataItemListClass.list.Add(di);

                di = new DataItemDiscriptor("pirTimerEnabledOff", "IDS_P_PirTimerEnabled", "IDS_C_MovementDetectionSwitchOff", 75);
                di.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(di);

                di = new DataItemDiscriptor("pirLightIgnoreOff", "IDS_P_PirLightIgnore", "IDS_C_MovementDetectionSwitchOff", 75);
                di.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(di);

                di = new DataItemDiscriptor("effectEnableOff", "IDS_P_EffectEnable", "IDS_C_SwitchOff", false);
                li = new DataItemEditor_ListToString(true); //AddDefaultItem = true;
                di.DataItemEditor = li;
                li.AddItem("unchange", "IDS_V_Unchange");
                li.AddItem("enable", "IDS_V_Enable");
                li.AddItem("disable", "IDS_V_Disable");
                dataItemListClass.list.Add(di);

                di = new DataItemDiscriptor("regulationValueOff", "IDS_ReferenceRegulationValue", "IDS_C_SwitchOff", 75);
                di.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(di);

                di = new DataItemDiscriptor("colourTemperatureOff", "IDS_P_ColorTemperature", "IDS_C_SwitchOff", 75);
                di.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemListClass.list.Add(di);

                di = new DataItemDiscriptor("rgbOff", "IDS_P_Rgb", "IDS_C_SwitchOff", 75);
                di.DataItemEditor = new DataItemEditor_RGB();
                dataItemListClass.list.Add(di);

                // Extended option. It is always part of the full list, and MakeClone copies it.
                di = new DataItemDiscriptor("supportDisplayValue", "IDS_P_SupportFedback", "IDS_C_Extended", 75);
                di.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(di);

                // Used by the "scale" and "startRegulationScaled" keys. The range is 1 to 99 %,
                // and the constructor default is 50 for both states.
                di = new DataItemDiscriptor("scaleOn", "IDS_P_Scale", "IDS_C_SwitchOn", 75);
                di.DataItemEditor = new DataItemEditor_Number(1, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(di);
                
                di = new DataItemDiscriptor("scaleOff", "IDS_P_Scale", "IDS_C_SwitchOff", 75);
                di.DataItemEditor = new DataItemEditor_Number(1, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(di);

                di = new DataItemDiscriptor("effectMoodOff", "IDS_P_EffectMood", "IDS_C_SwitchOff", TypeTranslation.ByList);
                li = new DataItemEditor_ListToString(true); //AddDefaultItem = true
                li.UseCachText = true;
                di.DataItemEditor = li;
                li.AddItem("mood_A", "IDS_V_Mood_A");
                li.AddItem("mood_B", "IDS_V_Mood_B");
                li.AddItem("mood_C", "IDS_V_Mood_C");
                li.AddItem("mood_D", "IDS_V_Mood_D");
                li.AddItem("mood_E", "IDS_V_Mood_E");
                li.AddItem("mood_F", "IDS_V_Mood_F");
                li.AddItem("mood_G", "IDS_V_Mood_G");
                li.AddItem("mood_H", "IDS_V_Mood_H");
                li.AddItem("mood_I", "IDS_V_Mood_I");
                li.AddItem("mood_J", "IDS_V_Mood_J");
                li.AddItem("mood_K", "IDS_V_Mood_K");
                li.AddItem("mood_L", "IDS_V_Mood_L");
                li.AddItem("mood_M", "IDS_V_Mood_M");
                li.AddItem("mood_N", "IDS_V_Mood_N");
                li.AddItem("mood_O", "IDS_V_Mood_O");
                dataItemListClass.list.Add(di);

                // Only offered in the short list while a condition is connected; see the
                // onlyInCondition field.
                di = new DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
                di.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(di);

                // Debug category entry with no editor assigned, so it appears only where the full
                // list is shown.
                di = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
                dataItemListClass.list.Add(di);
            }
        }

        //----------------------------------------------------------------------
        
        public AppAction_Switch_LightList()
        {
            // Builds this instance's descriptor list and binds each Valid* field to it with its
            // default value.
            DataItemDiscriptor di = null;

            // The template must exist before it is copied into this instance's list.
            if (dataItemListClass == null)
            {
                InitClass();
            }
            
            // A new instance's field starts null, so every construction builds its own list.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList(dataItemListClass);
               
                // Levels range from 0.1 to 100 % with Level resolution. Defaults are 100 for on
                // and 50 for off.
                di = new DataItemDiscriptor("levelOn", "IDS_P_Level", "IDS_C_SwitchOn", 75);
                di.DataItemEditor = new DataItemEditor_Number(0.1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.list.Add(di);

                di = new DataItemDiscriptor("sceneOn", "IDS_P_Scene", "IDS_C_SwitchOn", 150);
                // The scene editor is constructed with this action instance, which is why scene
                // descriptors are built per instance and not in the static template.
                // FillDataItemDiscriptorList calls ListUpdate on it before showing it.
                di.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(di);

                di = new DataItemDiscriptor("levelOff", "IDS_P_Level", "IDS_C_SwitchOff", 75);
                di.DataItemEditor = new DataItemEditor_Number(0.1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.list.Add(di);

                di = new DataItemDiscriptor("sceneOff", "IDS_P_Scene", "IDS_C_SwitchOff", 150);
                di.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(di);
            }

            // HelperSearchOtherToggleFunction finds sibling actions by this exact xmlName, so
            // changing it would stop toggle groups from finding each other.
            xmlName = "AppAction_Switch_LightList";
            name = "IDS_N_ActionSwitchLightList";
            // Each Valid* value wraps the descriptor found by name and is registered in dataItems.
            // The name strings must match the ones used in InitClass and above.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            switchMode = new ValidString(dataItemList.GetDataItemByName("switchMode"), this);
            // With these defaults, several inputs combine in parallel: any active input switches
            // on, to level 100 with switchOn "goToLevel", and otherwise the lights go "off".
            switchMode.ValidText = "parallelMode";
            dataItems.Add(switchMode);

            fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            fadeTime.ValidText = "default";
            dataItems.Add(fadeTime);
 
            switchOn = new ValidString(dataItemList.GetDataItemByName("switchOn"), this);
            // Together with levelOn = 100, this makes a new action switch to full level when its
            // condition holds.
            switchOn.ValidText = "goToLevel";
            dataItems.Add(switchOn);

            levelOn = new ValidDouble(dataItemList.GetDataItemByName("levelOn"), this);
            levelOn.ValidWert = 100;
            dataItems.Add(levelOn);

            // No default scene is set. The value stays invalid until one is chosen, and
            // SetLightControlList then skips marking it.
            sceneOn = new ValidElement(dataItemList.GetDataItemByName("sceneOn"), this);
            dataItems.Add(sceneOn);  
            
            scaleOn = new ValidDouble(dataItemList.GetDataItemByName("scaleOn"), this);
            scaleOn.ValidWert = 50;
            dataItems.Add(scaleOn);
            pirConnectionOn = new ValidString(dataItemList.GetDataItemByName("pirConnectionOn"), this);
            // Defaults for the PIR options: connection enabled, timer enabled, light-ignore off.
            // The Off group uses the same defaults.
            pirConnectionOn.ValidText = "pir_Enabled";
            dataItems.Add(pirConnectionOn);
            pirTimerEnabledOn = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabledOn"), this);
            pirTimerEnabledOn.ValidWert = true;
            dataItems.Add(pirTimerEnabledOn);
            pirLightIgnoreOn = new ValidBool(dataItemList.GetDataItemByName("pirLightIgnoreOn"), this);
            pirLightIgnoreOn.ValidWert = false;
            dataItems.Add(pirLightIgnoreOn);
            effectEnableOn = new ValidString(dataItemList.GetDataItemByName("effectEnableOn"), this);
            // The "unchange" default leaves effects as they are unless the user picks enable or
            // disable.
            effectEnableOn.ValidText = "unchange";
            dataItems.Add(effectEnableOn);
            regulationValueOn = new ValidDouble(dataItemList.GetDataItemByName("regulationValueOn"), this);
            regulationValueOn.ValidWert = 80;
            dataItems.Add(regulationValueOn);
            colourTemperatureOn = new ValidDouble(dataItemList.GetDataItemByName("colourTemperatureOn"), this);
            colourTemperatureOn.ValidWert = 3000;
            dataItems.Add(colourTemperatureOn);
            rgbOn = new ValidUInt32(dataItemList.GetDataItemByName("rgbOn"), this);
            rgbOn.ValidWert = 0xFF0000;
            dataItems.Add(rgbOn);
            effectMoodOn = new ValidString(dataItemList.GetDataItemByName("effectMoodOn"), this);
            effectMoodOn.ValidText = "mood_A";
            dataItems.Add(effectMoodOn);

            switchOff = new ValidString(dataItemList.GetDataItemByName("switchOff"), this);
            // The default off action is "off", so levelOff = 50 matters only if switchOff is
            // changed to a key that takes a level.
            switchOff.ValidText = "off";
            dataItems.Add(switchOff);

            levelOff = new ValidDouble(dataItemList.GetDataItemByName("levelOff"), this);
            levelOff.ValidWert = 50;
            dataItems.Add(levelOff);
                        
            sceneOff = new ValidElement(dataItemList.GetDataItemByName("sceneOff"), this);
            dataItems.Add(sceneOff);

            scaleOff = new ValidDouble(dataItemList.GetDataItemByName("scaleOff"), this);
            scaleOff.ValidWert = 50;
            dataItems.Add(scaleOff);
            pirConnectionOff = new ValidString(dataItemList.GetDataItemByName("pirConnectionOff"), this);
            pirConnectionOff.ValidText = "pir_Enabled";
            dataItems.Add(pirConnectionOff);
            pirTimerEnabledOff = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabledOff"), this);
            pirTimerEnabledOff.ValidWert = true;
            dataItems.Add(pirTimerEnabledOff);
            pirLightIgnoreOff = new ValidBool(dataItemList.GetDataItemByName("pirLightIgnoreOff"), this);
            pirLightIgnoreOff.ValidWert = false;
            dataItems.Add(pirLightIgnoreOff);
            effectEnableOff = new ValidString(dataItemList.GetDataItemByName("effectEnableOff"), this);
            effectEnableOff.ValidText = "unchange";
            dataItems.Add(effectEnableOff);
            regulationValueOff = new ValidDouble(dataItemList.GetDataItemByName("regulationValueOff"), this);
            regulationValueOff.ValidWert = 80;
            dataItems.Add(regulationValueOff);
            colourTemperatureOff = new ValidDouble(dataItemList.GetDataItemByName("colourTemperatureOff"), this);
            colourTemperatureOff.ValidWert = 3000;
            dataItems.Add(colourTemperatureOff);
            supportDisplayValue = new ValidBool(dataItemList.GetDataItemByName("supportDisplayValue"), this);
            supportDisplayValue.ValidWert = false;
            dataItems.Add(supportDisplayValue);
            rgbOff = new ValidUInt32(dataItemList.GetDataItemByName("rgbOff"), this);
            rgbOff.ValidWert = 0xFF0000;
            dataItems.Add(rgbOff);
            effectMoodOff = new ValidString(dataItemList.GetDataItemByName("effectMoodOff"), this);
            effectMoodOff.ValidText = "mood_A";
            dataItems.Add(effectMoodOff);
            // Off by default, so no condition exit checks are emitted unless enabled.
            onlyInCondition = new ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
            onlyInCondition.ValidWert = false;
            dataItems.Add(onlyInCondition);
        }

        /// <summary>
        /// Fixed base title for this action type, independent of the configured parameters.
        /// </summary>
        public override String TitelBase
        {
            get
            {
                return "Switching";
            }
        }

        /// <summary>
        /// Returns true if either switchOn or switchOff holds exactly the given key. For example,
        /// "StartEffect" set only on switchOff still returns true.
        /// </summary>
        public override bool IsFunctionSet(string parFunctionName)
        {
            if ((switchOn.Text == parFunctionName) || (switchOff.Text == parFunctionName))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Builds the list the editor shows, but only while 0 &lt; deep &lt;= deepMax. With
        /// onlyDefault it adds just the entries relevant to the current selections. Without it, it
        /// adds the whole instance list. It also changes which keys are selectable in the switchOn
        /// and switchOff editors. The base call runs whatever deep is.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            DataItemDiscriptor dataItemDiscriptor;
            DataItemEditor_ListToString listEditor = null;
            bool otherActionPath = false;
            AppApplication application;

            // otherActionPath becomes true only when an application exists, it has a daliUnit, and
            // that unit supports RecallLastScene. It later decides whether "gotoLastScene" can be
            // picked.
            application = Application;
            if (application != null)
            {
                if (application.daliUnit != null)
                {
                    if (application.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.RecallLastScene))
                    {
                        otherActionPath = true;
                    }
                }
            }

            if (deep <= deepMax)
            {
                if (deep > 0)
                {
                    if (onlyDefault)
                    {
                        DataItemDiscriptor diPara;
                        DataItemDiscriptor diList;

                        // Computed once and used for both the On and the Off editors, so both
                        // follow the same swarm state.
                        bool swarm = IfSwarm();

                        //Action other Connection
                        dataItemDiscriptor = GetDataItemDescriptorOtherActionConnection(dataItemList);
                        // A descriptor for the other-action connection is added first, when the
                        // helper returns one.
                        if (dataItemDiscriptor != null)
                        {
                            list.AddItem(dataItemDiscriptor);
                        }

                        // switchMode is offered only with more than one input, the same case in
                        // which GenerateAddEventList reads it.
                        if (InputCount > 1)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("switchMode"));
                        }

                        list.AddItem(dataItemList.GetDataItemByName("fadeTime"));

                        list.AddItem(dataItemList.GetDataItemByName("switchOn"));
                        // The switchOn descriptor is added above, and its editor's entries are
                        // then enabled or disabled in place. Later ChangeEnable calls override
                        // earlier ones, so the order of the blocks below decides the final state
                        // of each key.
                        diList = dataItemList.GetDataItemByName("switchOn");
                        listEditor = diList.DataItemEditor as DataItemEditor_ListToString;
                        if (listEditor != null)
                        {
                            // Baseline enable for scene and level-variable keys when not in a
                            // swarm. The ExpertII checks, the otherActionPath line and the swarm
                            // block further down can switch some of them off again. Example: no
                            // swarm, no ExpertII, switchOn "goToLevel": SetLastLevel is enabled
                            // here and disabled again at the ExpertII check.
                            if (!swarm)
                            {
                                listEditor.ChangeEnable("goToScene", true);
                                listEditor.ChangeEnable("gotoLastScene", true);
                                listEditor.ChangeEnable("NextScene", true);
                                listEditor.ChangeEnable("scale", true);
                                listEditor.ChangeEnable("SetLastLevel", true);
                                listEditor.ChangeEnable("StoreLightLevel", true);
                                listEditor.ChangeEnable("StoreLightLevelAndUpdate", true);
                                listEditor.ChangeEnable("goToLevelVariable", true);
                            }
                            if (IsRegulationConnected) // wenn die regulation angeschlossen ist
                            {
                                listEditor.ChangeEnable("startRegulation", true);
                                listEditor.ChangeEnable("startRegulationScaled", true);
                                // setRegulationValue needs ExpertI rights. A key already selected
                                // stays selectable, so a saved setting remains visible when opened
                                // with fewer rights.
                                if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) || switchOn.Text == "setRegulationValue")
                                {
                                    listEditor.ChangeEnable("setRegulationValue", true);
                                }
                                else
                                {
                                    listEditor.ChangeEnable("setRegulationValue", false);
                                }
                            }
                            else
                            {
                                listEditor.ChangeEnable("startRegulation", false);
                                listEditor.ChangeEnable("startRegulationScaled", false);
                                listEditor.ChangeEnable("setRegulationValue", false);
                            }
                            // Master-level keys apply only to slave lights. The regulation variant
                            // additionally needs IsSlaveLightWithRegulation.
                            if (IsSlaveLight)
                            {
                                listEditor.ChangeEnable("goToMasterLevel", true);
                                if (IsSlaveLightWithRegulation)
                                {
                                    listEditor.ChangeEnable("goToMasterLevelRegulation", true);
                                }
                                else
                                {
                                    listEditor.ChangeEnable("goToMasterLevelRegulation", false);
                                }
                            }
                            else
                            {
                                listEditor.ChangeEnable("goToMasterLevel", false);
                                listEditor.ChangeEnable("goToMasterLevelRegulation", false);
                            }
                            if (CheckMiredSupported())
                            {
                                listEditor.ChangeEnable("goToColourTemperature", true);
                                listEditor.ChangeEnable("goToColourTemperatureAndLevel", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("goToColourTemperature", false);
                                listEditor.ChangeEnable("goToColourTemperatureAndLevel", false);
                            }
                            if (CheckRgbSupported())
                            {
                                listEditor.ChangeEnable("goToColour", true);
                                listEditor.ChangeEnable("goToColourAndLevel", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("goToColour", false);
                                listEditor.ChangeEnable("goToColourAndLevel", false);
                            }
                            if (IsSunFollowConnected)
                            {
                                listEditor.ChangeEnable("StartSunFollow", true);
                                listEditor.ChangeEnable("StopSunFollow", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("StartSunFollow", false);
                                listEditor.ChangeEnable("StopSunFollow", false);
                            }
                            // SetLastLevel follows the same rule: ExpertII rights, or it is
                            // already the selected key.
                            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || (switchOn.Text == "SetLastLevel"))
                            {
                                listEditor.ChangeEnable("SetLastLevel", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("SetLastLevel", false);
                            }
                            // The level-variable keys stay available with ExpertII rights or while
                            // either side already uses one of them (FeatureLevelVariableUsed).
                            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || (FeatureLevelVariableUsed()))
                            {
                                listEditor.ChangeEnable("goToLevelVariable", true);
                                listEditor.ChangeEnable("StoreLightLevel", true);
                                listEditor.ChangeEnable("StoreLightLevelAndUpdate", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("goToLevelVariable", false);
                                listEditor.ChangeEnable("StoreLightLevel", false);
                                listEditor.ChangeEnable("StoreLightLevelAndUpdate", false);
                            }
                            if (IsEffectConnected)
                            {
                                listEditor.ChangeEnable("StartEffect", true);
                                listEditor.ChangeEnable("StopEffect", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("StartEffect", false);
                                listEditor.ChangeEnable("StopEffect", false);
                            }

                            // Overrides the baseline enable above: "gotoLastScene" is selectable
                            // only if the DALI unit supports recalling the last scene.
                            listEditor.ChangeEnable("gotoLastScene", otherActionPath);

                            // Runs last so that in a swarm it wins over every earlier enable of
                            // these keys, whatever the rights or features.
                            if (swarm)
                            {
                                listEditor.ChangeEnable("goToScene", false);
                                listEditor.ChangeEnable("gotoLastScene", false);
                                listEditor.ChangeEnable("NextScene", false);
                                listEditor.ChangeEnable("scale", false);
                                listEditor.ChangeEnable("SetLastLevel", false);
                                listEditor.ChangeEnable("StoreLightLevel", false);
                                listEditor.ChangeEnable("StoreLightLevelAndUpdate", false);
                                listEditor.ChangeEnable("goToLevelVariable", false);
                                listEditor.ChangeEnable("setRegulationValue", false);
                                listEditor.ChangeEnable("sensorCalibration", false);
                            }
                        }

                        // Level is shown for the six keys in this test, including the colour and
                        // temperature variants that also set a level.
                        if ((switchOn.Text == "goToLevel") || (switchOn.Text == "goToColourTemperatureAndLevel") || (switchOn.Text == "goToColourAndLevel") || (switchOn.Text == "StoreLightLevel") || (switchOn.Text == "StoreLightLevelAndUpdate") || (switchOn.Text == "SetLastLevel"))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("levelOn"));
                        }
                        if ((switchOn.Text == "goToScene") || (switchOn.Text == "gotoLastScene"))
                        {
                            // ListUpdate refreshes the scene editor's choices before the entry is
                            // shown, so newly created scenes appear.
                            diPara = dataItemList.GetDataItemByName("sceneOn");
                            if (diPara != null)
                            {
                                if (diPara.DataItemEditor != null)
                                {
                                    diPara.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(diPara);
                        }
                        // One scale value serves both "scale" and "startRegulationScaled".
                        if ((switchOn.Text == "scale") || (switchOn.Text == "startRegulationScaled"))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("scaleOn"));
                        }
                        if (switchOn.Text == "setRegulationValue")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("regulationValueOn"));
                        }
                        if ((switchOn.Text == "goToColourTemperature") || (switchOn.Text == "goToColourTemperatureAndLevel"))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("colourTemperatureOn"));
                        }
                        if ((switchOn.Text == "goToColour") || (switchOn.Text == "goToColourAndLevel"))
                        {
                            // RgbwMode is set on every call from CheckRgbwSupported, so the editor
                            // follows the current hardware before rgbOn is shown.
                            diPara = dataItemList.GetDataItemByName("rgbOn");
                            if (diPara != null)
                            {
                                DataItemEditor_RGB dieBRALATIX;

                                dieBRALATIX = diPara.DataItemEditor as DataItemEditor_RGB;
                                if (dieBRALATIX != null)
                                {
                                    if (CheckRgbwSupported())
                                    {
                                        dieBRALATIX.RgbwMode = true;
                                    }
                                    else
                                    {
                                        dieBRALATIX.RgbwMode = false;
                                    }
                                }
                            }
                            list.AddItem(dataItemList.GetDataItemByName("rgbOn"));
                        }
                        // Effect entries appear only with an effect connected. The mood is shown
                        // for "StartEffect", or for "nothing" combined with effectEnableOn
                        // "enable".
                        if (IsEffectConnected)
                        {
                            if (HelperAddActionBralatix_PropertyEffectVisible(switchOn))
                            {
                                list.AddItem(dataItemList.GetDataItemByName("effectEnableOn"));
                            }
                            if ((switchOn.Text == "StartEffect") || ((switchOn.Text == "nothing") && (effectEnableOn.Text == "enable")))
                            {
                                diPara = dataItemList.GetDataItemByName("effectMoodOn");
                                if (HelperUpdateMoodControl(diPara))
                                {
                                    list.AddItem(diPara);
                                }
                            }
                        }                        
                        // With switchOn "nothing" no PIR entry is shown. With "off", only the
                        // connection choice is shown. With any other key, the timer flag is shown,
                        // and light-ignore is shown when the timer is off and light-ignore is
                        // already set or the user has ExpertI rights.
                        if (IsPirConnected && (switchOn.Text != "nothing"))
                        {
                            if (switchOn.Text == "off")
                            {
                                list.AddItem(dataItemList.GetDataItemByName("pirConnectionOn"));
                            }
                            else
                            {
                                list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabledOn"));
                                if (!pirTimerEnabledOn.Wert)
                                {
                                    if (pirLightIgnoreOn.Wert || GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
                                    {
                                        list.AddItem(dataItemList.GetDataItemByName("pirLightIgnoreOn"));
                                    }
                                }
                            }
                        }
                        // The Off-state block mirrors the On-state block above key for key, using
                        // switchOff and the Off fields, so the two stay parallel.
                        list.AddItem(dataItemList.GetDataItemByName("switchOff"));
                        diList = dataItemList.GetDataItemByName("switchOff");
                        listEditor = diList.DataItemEditor as DataItemEditor_ListToString;
                        if (listEditor != null)
                        {
                            if (!swarm)
                            {
                                listEditor.ChangeEnable("goToScene", true);
                                listEditor.ChangeEnable("gotoLastScene", true);
                                listEditor.ChangeEnable("NextScene", true);
                                listEditor.ChangeEnable("scale", true);
                                listEditor.ChangeEnable("SetLastLevel", true);
                                listEditor.ChangeEnable("StoreLightLevel", true);
                                listEditor.ChangeEnable("StoreLightLevelAndUpdate", true);
                                listEditor.ChangeEnable("goToLevelVariable", true);
                            }
                            if (IsRegulationConnected) // wenn die regulation angeschlossen ist
                            {
                                listEditor.ChangeEnable("startRegulation", true);
                                listEditor.ChangeEnable("startRegulationScaled", true);
                                if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) || (switchOff.Text == "setRegulationValue"))
                                {
                                    listEditor.ChangeEnable("setRegulationValue", true);
                                }
                                else
                                {
                                    listEditor.ChangeEnable("setRegulationValue", false);
                                }
                            }
                            else
                            {
                                listEditor.ChangeEnable("startRegulation", false);
                                listEditor.ChangeEnable("startRegulationScaled", false);
                                listEditor.ChangeEnable("setRegulationValue", false);
                            }
                            if (IsSlaveLight)
                            {
                                listEditor.ChangeEnable("goToMasterLevel", true);
                                if (IsSlaveLightWithRegulation)
                                {
                                    listEditor.ChangeEnable("goToMasterLevelRegulation", true);
                                }
                                else
                                {
                                    listEditor.ChangeEnable("goToMasterLevelRegulation", false);
                                }
                            }
                            else
                            {
                                listEditor.ChangeEnable("goToMasterLevel", false);
                                listEditor.ChangeEnable("goToMasterLevelRegulation", false);
                            }
                            if (CheckMiredSupported())
                            {
                                listEditor.ChangeEnable("goToColourTemperature", true);
                                listEditor.ChangeEnable("goToColourTemperatureAndLevel", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("goToColourTemperature", false);
                                listEditor.ChangeEnable("goToColourTemperatureAndLevel", false);
                            }
                            if (CheckRgbSupported())
                            {
                                listEditor.ChangeEnable("goToColour", true);
                                listEditor.ChangeEnable("goToColourAndLevel", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("goToColour", false);
                                listEditor.ChangeEnable("goToColourAndLevel", false);
                            }
                            if (IsSunFollowConnected)
                            {
                                listEditor.ChangeEnable("StartSunFollow", true);
                                listEditor.ChangeEnable("StopSunFollow", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("StartSunFollow", false);
                                listEditor.ChangeEnable("StopSunFollow", false);
                            }
                            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || (switchOff.Text == "SetLastLevel"))
                            {
                                listEditor.ChangeEnable("SetLastLevel", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("SetLastLevel", false);
                            }
                            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || (FeatureLevelVariableUsed()))
                            {
                                listEditor.ChangeEnable("goToLevelVariable", true);
                                listEditor.ChangeEnable("StoreLightLevel", true);
                                listEditor.ChangeEnable("StoreLightLevelAndUpdate", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("goToLevelVariable", false);
                                listEditor.ChangeEnable("StoreLightLevel", false);
                                listEditor.ChangeEnable("StoreLightLevelAndUpdate", false);
                            }
                            if (IsEffectConnected)
                            {
                                listEditor.ChangeEnable("StartEffect", true);
                                listEditor.ChangeEnable("StopEffect", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("StartEffect", false);
                                listEditor.ChangeEnable("StopEffect", false);
                            }

                            // Same override as for switchOn: the last-scene key depends on
                            // otherActionPath.
                            listEditor.ChangeEnable("gotoLastScene", otherActionPath);

                            // Same swarm lockout as for switchOn, applied last.
                            if (swarm)
                            {
                                listEditor.ChangeEnable("goToScene", false);
                                listEditor.ChangeEnable("gotoLastScene", false);
                                listEditor.ChangeEnable("NextScene", false);
                                listEditor.ChangeEnable("scale", false);
                                listEditor.ChangeEnable("SetLastLevel", false);
                                listEditor.ChangeEnable("StoreLightLevel", false);
                                listEditor.ChangeEnable("StoreLightLevelAndUpdate", false);
                                listEditor.ChangeEnable("goToLevelVariable", false);
                                listEditor.ChangeEnable("setRegulationValue", false);
                                listEditor.ChangeEnable("sensorCalibration", false);
                            }
                        }

                        // Off-state level, shown for the same six level-taking keys.
                        if ((switchOff.Text == "goToLevel") || (switchOff.Text == "goToColourTemperatureAndLevel") || (switchOff.Text == "goToColourAndLevel") || (switchOff.Text == "StoreLightLevel") || (switchOff.Text == "StoreLightLevelAndUpdate") || (switchOff.Text == "SetLastLevel"))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("levelOff"));
                        }
                        if ((switchOff.Text == "goToScene") || (switchOff.Text == "gotoLastScene"))
                        {
                            diPara = dataItemList.GetDataItemByName("sceneOff");
                            if (diPara != null)
                            {
                                if (diPara.DataItemEditor != null)
                                {
                                    diPara.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(diPara);
                        }
                        if ((switchOff.Text == "scale") || (switchOff.Text == "startRegulationScaled"))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("scaleOff"));
                        }
                        if (switchOff.Text == "setRegulationValue")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("regulationValueOff"));
                        }
                        if ((switchOff.Text == "goToColourTemperature") || (switchOff.Text == "goToColourTemperatureAndLevel"))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("colourTemperatureOff"));
                        }
                        if ((switchOff.Text == "goToColour") || (switchOff.Text == "goToColourAndLevel"))
                        {
                            diPara = dataItemList.GetDataItemByName("rgbOff");
                            if (diPara != null)
                            {
                                DataItemEditor_RGB dieBRALATIX;

                                dieBRALATIX = diPara.DataItemEditor as DataItemEditor_RGB;
                                if (dieBRALATIX != null)
                                {
                                    if (CheckRgbwSupported())
                                    {
                                        dieBRALATIX.RgbwMode = true;
                                    }
                                    else
                                    {
                                        dieBRALATIX.RgbwMode = false;
                                    }
                                }
                            }
                            list.AddItem(dataItemList.GetDataItemByName("rgbOff"));
                        }
                        if (IsEffectConnected)
                        {
                            if (HelperAddActionBralatix_PropertyEffectVisible(switchOff))
                            {
                                list.AddItem(dataItemList.GetDataItemByName("effectEnableOff"));
                            }
                            if ((switchOff.Text == "StartEffect") || ((switchOff.Text == "nothing") && (effectEnableOff.Text == "enable")))
                            {
                                diPara = dataItemList.GetDataItemByName("effectMoodOff");
                                if (HelperUpdateMoodControl(diPara))
                                {
                                    list.AddItem(diPara);
                                }
                            }
                        }                        
                        // Off-state PIR entries, chosen by the same rules as for switchOn.
                        if (IsPirConnected && (switchOff.Text != "nothing"))
                        {
                            if (switchOff.Text == "off")
                            {
                                list.AddItem(dataItemList.GetDataItemByName("pirConnectionOff"));
                            }
                            else
                            {
                                list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabledOff"));
                                if (!pirTimerEnabledOff.Wert)
                                {
                                    if (pirLightIgnoreOff.Wert || GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
                                    {
                                        list.AddItem(dataItemList.GetDataItemByName("pirLightIgnoreOff"));
                                    }
                                }
                            }
                        }

                        // onlyInCondition is offered only while a condition is connected.
                        if (IsConditionConnected)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
                        }
                    }
                    else
                    {
                        // Without onlyDefault every descriptor of this instance is added,
                        // regardless of the selected keys.
                        list.AddList(dataItemList);
                    }
                }
            }
            //Params for AppAction
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        
        /// <summary>
        /// A null descriptor gives null without calling the base. Every other descriptor is
        /// resolved by the base class.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
            {
                return null;
            }

            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// Creates a new action with a fresh GUID and copies every parameter through the SetValid*
        /// setters. The title changes only through ChangeTitel when a copy extension is given.
        /// lightControlList is not carried over, so the clone needs SetLightControlList before
        /// GenerateAddEventList.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_Switch_LightList actionNew = new AppAction_Switch_LightList();
            System.Guid newValue = Guid.NewGuid();

            actionNew.guid.ValidText = newValue.ToString();
 
            actionNew.switchMode.SetValidString = this.switchMode;
            actionNew.fadeTime.SetValidString = this.fadeTime;
            actionNew.switchOn.SetValidString = this.switchOn;
            actionNew.levelOn.SetValidDouble = this.levelOn;
            actionNew.sceneOn.SetValidElement = this.sceneOn;
            actionNew.scaleOn.SetValidDouble = this.scaleOn;
            actionNew.pirConnectionOn.SetValidString = this.pirConnectionOn;
            actionNew.pirTimerEnabledOn.SetValidBool = this.pirTimerEnabledOn;
            actionNew.pirLightIgnoreOn.SetValidBool = this.pirLightIgnoreOn;
            actionNew.effectEnableOn.SetValidString = this.effectEnableOn;
            actionNew.regulationValueOn.SetValidDouble = this.regulationValueOn;
            actionNew.colourTemperatureOn.SetValidDouble = this.colourTemperatureOn;
            actionNew.rgbOn.SetValidUInt32 = this.rgbOn;
            actionNew.effectMoodOn.SetValidString = this.effectMoodOn;

            actionNew.switchOff.SetValidString = this.switchOff;
            actionNew.levelOff.SetValidDouble = this.levelOff;
            actionNew.sceneOff.SetValidElement = this.sceneOff;
            actionNew.scaleOff.SetValidDouble = this.scaleOff;
            actionNew.pirConnectionOff.SetValidString = this.pirConnectionOff;
            actionNew.pirTimerEnabledOff.SetValidBool = this.pirTimerEnabledOff;
            actionNew.pirLightIgnoreOff.SetValidBool = this.pirLightIgnoreOff;
            actionNew.effectEnableOff.SetValidString = this.effectEnableOff;
            actionNew.regulationValueOff.SetValidDouble = this.regulationValueOff;
            actionNew.colourTemperatureOff.SetValidDouble = this.colourTemperatureOff;
            actionNew.rgbOff.SetValidUInt32 = this.rgbOff;
            actionNew.effectMoodOff.SetValidString = this.effectMoodOff;
            actionNew.supportDisplayValue.SetValidBool = this.supportDisplayValue;

            actionNew.onlyInCondition.SetValidBool = this.onlyInCondition;

            if (parCopyExtension != null)
            {
                AppActionContainer actionContainer = null;
                AppApplication application;

                // Prefers the action container of the given AppApplication and falls back to this
                // action's own container. If neither is found, the clone keeps its constructor
                // title.
                application = parSystem as AppApplication;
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
                    // ChangeTitel is given the copy string built from this action's title and the
                    // extension. Since the event list name comes from the title, this also gives
                    // the clone a different event list name.
                    actionContainer.ChangeTitel(actionNew, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
            }
            return actionNew;
        }

        /// <summary>
        /// True if either state uses goToLevelVariable, StoreLightLevel or
        /// StoreLightLevelAndUpdate. It keeps those keys selectable in the editor and enables the
        /// light variable feature in SetLightControlList.
        /// </summary>
        private bool FeatureLevelVariableUsed()
        {
            if ((switchOn.Text == "goToLevelVariable") || (switchOn.Text == "StoreLightLevel") || (switchOn.Text == "StoreLightLevelAndUpdate") ||
                (switchOff.Text == "goToLevelVariable") || (switchOff.Text == "StoreLightLevel") || (switchOff.Text == "StoreLightLevelAndUpdate"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// After this, GenerateAddEventList reports "No light output" until SetLightControlList is
        /// called again.
        /// </summary>
        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        /// <summary>
        /// Stores the light list used by generation and registers what it needs. Each valid scene
        /// on a scene-taking side is passed to SceneSetUse, and enableFeatureLightVariable is set
        /// when a level-variable key is used. The flag is only ever set to true here, never
        /// cleared. The method always returns true.
        /// </summary>
        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            lightControlList = parLightControlList;
            if ((switchOn.Text == "goToScene") || (switchOn.Text == "gotoLastScene"))
            {
                if (sceneOn.Valid)
                {
                    lightControlList.SceneSetUse(sceneOn.TitelText, false);
                }
            }
            if ((switchOff.Text == "goToScene") || (switchOff.Text == "gotoLastScene"))
            {
                if (sceneOff.Valid)
                {
                    lightControlList.SceneSetUse(sceneOff.TitelText, false);
                }
            }

            if (FeatureLevelVariableUsed())
            {
                lightControlList.enableFeatureLightVariable = true;
            }
            return true;
        }
        
        /// <summary>
        /// Collects every problem instead of stopping at the first. allOk turns false if a
        /// regulation key is used without a regulation, if the base check fails, or if a goToLevel
        /// level is at or below the swarm level.
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            bool allOk = true;

            if ((switchOn.Text == "startRegulation") || (switchOn.Text == "startRegulationScaled") || (switchOn.Text == "setRegulationValue") ||
                (switchOff.Text == "startRegulation") || (switchOff.Text == "startRegulationScaled") || (switchOff.Text == "setRegulationValue"))
            {
                // Any of the three regulation keys, on either side, needs a connected regulation.
                if (!IsRegulationConnected)
                {
                    allOk = false;
                    if (parError != null)
                    {
                        parError.AddError(Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this);
                    }
                }
            }
            if (base.Check(parIncludeDevices, parError) == false)
            {
                allOk = false;
            }
            // A null region means no swarm, so the level-versus-swarm test is skipped.
            ViewBoxes.ViewBoxRegion viewBoxRegion = GetSwarmViewBoxRegion();
            if (viewBoxRegion != null)
            {
                // Only "goToLevel" is compared with the swarm level. Example: swarm level 20 and
                // levelOn 20 give an error, because the test is <=. levelOn 21 passes.
                if ((switchOn.Text == "goToLevel") && (levelOn.Wert <= viewBoxRegion.swarmLevel.Wert))
                {
                    if (parError != null)
                    {
                        parError.AddError("Level equal or below swarm level", "Level equal or below swarm level", this, GetConnectedRegionsString(), GetConnectedOutputString());
                    }
                    allOk = false;
                }
                if ((switchOff.Text == "goToLevel") && (levelOff.Wert <= viewBoxRegion.swarmLevel.Wert))
                {
                    if (parError != null)
                    {
                        parError.AddError("Level equal or below swarm level", "Level equal or below swarm level", this, GetConnectedRegionsString(), GetConnectedOutputString());
                    }
                    allOk = false;
                }
            }
            return allOk;
        }

        /// <summary>
        /// Adds a ReStart of this action's event list at init, so the outputs take the input state
        /// at startup. With several inputs in toggle mode, or with no inputs (no event list), nothing
        /// is added.
        /// </summary>
        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Truth table: 0 inputs gives no ReStart. 1 input gives ReStart. More than 1 input
            // gives ReStart in serial or parallel mode, and nothing in toggle mode. Actions fed by
            // a clock or date input are skipped here.
            if ((InputCount > 0) && ((InputCount == 1) || (switchMode.Text == "serialMode") || (switchMode.Text == "parallelMode")))
            {
                if (HelperIsConnectedWithTimeSwitch())
                {
                    //nichts tun, wird in der Timerquelle aufgerufen
                }
                else
                {
                    // Uses GenerateGetSignalEventListName, so the ReStart targets the same list
                    // that GenerateAddEventList names.
                    bralatixData.AddBralatixSourceLine(tab, "ReStart( " + this.GenerateGetSignalEventListName() + " )");
                }
            }
            return true;
        }

        /// <summary>
        /// The event list name is derived only from the title and passed through
        /// StringUtil.Cleanup. Both the init ReStart and the EventList header use it, so they
        /// always refer to the same list.
        /// </summary>
        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + titel.Text);
        }
        
        /// <summary>
        /// Emits the list in this form: header "EventList name", the check-case lines, optional
        /// condition exits, an "If(...)" line chosen by input count and switchMode, the On actions
        /// at indent 4, "Else", the Off actions, "EndIf" and "EndList". Each step that fails
        /// returns false at once, which leaves the list unfinished in bralatixData.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            AppInput appInput = null;
            string inputName, inputLightName;
            byte tab = 2;

            // A light list is required even before the input count is looked at, so an action
            // without outputs fails generation.
            if (lightControlList == null)
            {
                error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
                return false;
            }
            // The array name is needed only by the toggle branch, for CheckLightListOnOff.
            string lightListName = lightControlList.GenerateGetArrayName();

            // Without inputs there is no condition to test, so nothing is emitted and generation
            // counts as successful. This matches the init function, which adds no ReStart for zero
            // inputs.
            if (InputCount == 0)
            {
                return true;
            }

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Switch Update: " + titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

            // GenerateHelper_CheckCase adds its lines right after the header and can stop
            // generation.
            if (!GenerateHelper_CheckCase(bralatixData, ref tab, error))
            {
                return false;
            }

            // Walks the connected condition actions by index from 0 until the helper returns null.
            // Each one emits its exit check at indent 2, and the first failure ends generation.
            if (onlyInCondition.Wert)
            {
                int i = 0;
                AppAction appAction;

                while (true)
                {
                    appAction = GenerateHelper_GetNextConnectedActionSwitchCondition(i);
                    if (appAction == null)
                    {
                        break;
                    }
                    if (appAction.GenerateConditionCheckForExit(bralatixData, 2, error) == false)
                    {
                        return false;
                    }
                    i++;
                }
            }

            if (InputCount > 1)
            {
                if ((switchMode.Text == "serialMode") || (switchMode.Text == "parallelMode"))
                {
                    // Serial and parallel both sum the input variables into one local. Example, if
                    // each input variable holds 0 or 1: three inputs with values 1, 0 and 1 sum to
                    // 2. Serial needs 2 == 3, which is false, so the Else branch runs. Parallel
                    // needs 2 >= 1, which is true, so the On branch runs.
                    String localIn = StringUtil.Cleanup("$local_In" + titel.Text);
                    bralatixData.AddBralatixSourceLine(2, localIn + " = 0");
                    // The loop runs over all users but adds only AppInput elements, while the
                    // serial test compares against InputCount.
                    for (int i = 0; i < UserCount; i++)
                    {
                        appInput = UserGetElement(i) as AppInput;
                        if (appInput != null)
                        {
                            inputName = appInput.GenerateGetVariableName();
                            bralatixData.AddBralatixSourceLine(2, localIn + " += " + inputName);
                        }
                    }
                    if (switchMode.Text == "serialMode")
                    {
                        bralatixData.AddBralatixSourceLine(2, "If( " + localIn + " == " + InputCount.ToString() + " )   //Serial Connection");
                    }
                    else
                    {
                        bralatixData.AddBralatixSourceLine(2, "If( " + localIn + " >= 1 )   //Parallel Connection");
                    }
                }
                else  //toggleMode
                {
                    // Toggle mode ignores the input values themselves. It reads the state of its
                    // own light list, adds the state of every other toggle action on the same
                    // inputs, and switches on only when the sum is 0. Lights in the whole group
                    // therefore switch on or off together.
                    string localOut = StringUtil.Cleanup("$local_Out" + titel.Text);

                    bralatixData.AddBralatixSourceLine(2, "CheckLightListOnOff( " + localOut + ", " + lightListName + "[] )");

                    StringContainer stringContainer;
                    // A null or empty result means no other toggle list is combined, and only this
                    // action's own list decides.
                    stringContainer = HelperSearchOtherToggleFunction();
                    if (stringContainer != null)
                    {
                        // The temp local is reused for each other list, and its value is added
                        // into the out local straight after each CheckLightListOnOff.
                        string localTemp = StringUtil.Cleanup("$local_Temp" + titel.Text);
                        for (int i = 0; i < stringContainer.Count; i++)
                        {
                            bralatixData.AddBralatixSourceLine(2, "CheckLightListOnOff( " + localTemp + ", " + stringContainer.data[i] + "[] )");
                            bralatixData.AddBralatixSourceLine(2, localOut + " += " + localTemp);                            
                        }
                    }

                    bralatixData.AddBralatixSourceLine(2, "If( " + localOut + " == 0 )   //Off -> Switch On");
                }
            }
            else
            {
                // With a single input, the first AppInput among the users is tested. A value above
                // 0 runs the On branch.
                for (int i = 0; i < UserCount; i++)
                {
                    appInput = UserGetElement(i) as AppInput;
                    if (appInput != null)
                    {
                        break;
                    }
                }
                if (appInput != null)
                {
                    inputName = appInput.GenerateGetVariableName();
                    bralatixData.AddBralatixSourceLine(2, "If( " + inputName + " > 0 )   //On");
                }
                else
                {
                    // No AppInput was found among the users even though InputCount is 1, so
                    // generation stops with an error.
                    error.AddError("Missing input Device", this);
                    return false;
                }
            }
            // Arguments follow the helper's fixed order: indent, fade time, key, level, colour
            // temperature, RGB, scale, scene, regulation value, the three PIR values, effect
            // enable, mood. The Else call below passes the Off fields in the same order.
            if (HelperAddActionBralatix(4, fadeTime,
                                        switchOn,
                                        levelOn,
                                        colourTemperatureOn,
                                        rgbOn,
                                        scaleOn,
                                        sceneOn,
                                        regulationValueOn,
                                        pirConnectionOn,
                                        pirTimerEnabledOn,
                                        pirLightIgnoreOn,
                                        effectEnableOn,
                                        effectMoodOn,
                                        bralatixData, error) == false)
            {
                return false;
            }
            // Both branches are always emitted. With switchOff "nothing", the Off branch gets
            // whatever the helper produces for that key.
            bralatixData.AddBralatixSourceLine(2, "Else    //Off");
            if (HelperAddActionBralatix(4, fadeTime,
                                        switchOff,
                                        levelOff,
                                        colourTemperatureOff,
                                        rgbOff,
                                        scaleOff,
                                        sceneOff,
                                        regulationValueOff,
                                        pirConnectionOff,
                                        pirTimerEnabledOff,
                                        pirLightIgnoreOff,
                                        effectEnableOff,
                                        effectMoodOff,
                                        bralatixData, error) == false)
            {
                return false;
            }
            bralatixData.AddBralatixSourceLine(2, "EndIf");
            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }

        /// <summary>
        /// Finds other toggle-mode switch actions fed by the same inputs and returns their light
        /// array names. It starts from this action's first AppInput and walks that input's switch
        /// actions by index, stopping at the first index with no match. A candidate qualifies if it
        /// is not this action, has the same input count, is in "toggleMode", and contains each of
        /// this action's inputs. Returns null when there is no input or no candidate qualifies.
        /// </summary>
        private StringContainer HelperSearchOtherToggleFunction()
        {
            int inputCount;
            AppInput appInput = null;
            StringContainer stringContainer;

            inputCount = InputCount;
            for (int i = 0; i < UserCount; i++)
            {
                appInput = UserGetElement(i) as AppInput;
                if (appInput != null)
                {
                    break;
                }
            }
            if (appInput == null)
            {
                return null;
            }

            stringContainer = null;
            AppAction_Switch_LightList actionLightList;
            // appInput.Count only bounds the loop. The break ends it at the first index for which
            // GetElementByXmlName finds no switch action.
            for (int i = 0; i < appInput.Count; i++)
            {
                actionLightList = appInput.GetElementByXmlName("AppAction_Switch_LightList", i) as AppAction_Switch_LightList;
                if (actionLightList == null) break;
                if (actionLightList == this) continue;
                // Equal input counts combined with the containment test below make the candidate's
                // inputs cover this action's inputs.
                if (actionLightList.InputCount != inputCount) continue;
                if (actionLightList.switchMode.Text != "toggleMode") continue;
                bool contains = true;
                for (int j = 0; j < UserCount; j++)
                {
                    AppInput ownInput = UserGetElement(j) as AppInput;
                    if (ownInput != null)
                    {
                        if (actionLightList.UserContains(ownInput) == false)
                        {
                            contains = false;
                            break;
                        }
                    }
                }
                if (contains)
                {
                    // The container is created for the first candidate that qualifies, even if it
                    // has no light list. A non-null container can therefore be empty.
                    if (stringContainer == null)
                    {
                        stringContainer = new StringContainer();
                    }
                    if (actionLightList.lightControlList != null)
                    {
                        stringContainer.Add(actionLightList.lightControlList.GenerateGetArrayName());
                    }
                }
            }
            return stringContainer;
        }
        /// <summary>
        /// True if any user is a clock range, clock-to-date range or date range input.
        /// </summary>
        private bool HelperIsConnectedWithTimeSwitch()
        {
            if (UserGetElementByXmlName("AppInput_ClockRange") != null)
            {
                return true;
            }
            if (UserGetElementByXmlName("AppInput_Clock2DateRange") != null)
            {
                return true;
            }
            if (UserGetElementByXmlName("AppInput_DateRange") != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds type tags for the connected inputs. "timer" is added once for any of the three
        /// clock or date inputs, "manual" for a coupler switch and "remote" for a UDP switch.
        /// Several tags can be added, none for other input types, and nothing happens for a null
        /// container.
        /// </summary>
        public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
        {
            if (parStringContainer != null)
            {
                if ((UserGetElementByXmlName("AppInput_ClockRange") != null) ||
                    (UserGetElementByXmlName("AppInput_Clock2DateRange") != null) ||
                    (UserGetElementByXmlName("AppInput_DateRange") != null))
                {
                    parStringContainer.Add("timer");
                }
                if (UserGetElementByXmlName("AppInput_CouplerSwitch") != null)
                {
                    parStringContainer.Add("manual");
                }
                if (UserGetElementByXmlName("AppInput_UdpSwitch") != null)
                {
                    parStringContainer.Add("remote");
                }
            }
        }
    }
}
