/*
 * Models a multi-switch light action. Up to three switch inputs are combined into a binary state
 * number, and each of the eight possible states has its own action and parameters for a light
 * control list. InitClass builds a static descriptor table once, describing every parameter. Each
 * instance then creates its own value objects and adds its own scene descriptors.
 * FillDataItemDiscriptorList feeds the property editor and shows only the states and fields that
 * matter for the current inputs and chosen actions. Code generation needs SetLightControlList
 * first; GenerateAddEventList then emits an event list that computes the state and runs
 * HelperAddActionBralatix for each state.
 */
using Common;
using Bralatix;
using System;
using System.Text;

namespace DaliApplication
{
    /// <summary>
    /// Parameters are looked up by string keys with a state suffix, such as action_3 or level_3.
    /// Every method that reads them must build the same key strings that MakeSwitchStateDescription
    /// and MakeSwitchStateData register, or the lookups find nothing.
    /// </summary>
    public class AppAction_MultiSwitch_LightList : AppAction
    {
        /// <summary>
        /// Descriptor table shared by all instances and filled once by InitClass. It is the
        /// template for each instance's dataItemList, and FillDataItemDiscriptorList reads the
        /// SwitchA to SwitchC entries from it directly.
        /// </summary>
        private static DataItemDiscriptorList dataItemListClass = null;
        /// <summary>
        /// Per-instance descriptor list built from the static table. It also receives the scene_
        /// descriptors, whose editor is bound to this instance, so those descriptors exist only
        /// here and never in the static table.
        /// </summary>
        private DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// Public and left null by the constructor; MakeClone copies it only when it is set.
        /// </summary>
        public ValidString switchMode = null;
        /// <summary>
        /// Fade time shared by every state's generated commands. It defaults to the text "default"
        /// and is turned into a byte by GetDaliFadeTime during generation.
        /// </summary>
        public ValidString fadeTime = null;
        /// <summary>
        /// When true, GenerateAddEventList writes the exit checks of each connected
        /// switch-condition action ahead of the state logic. The editor offers it only while a
        /// condition is connected.
        /// </summary>
        public ValidBool onlyInCondition = null;
        /// <summary>
        /// The null guard makes this build the table only on the first call; later calls leave it
        /// unchanged. The constructor calls it, so the table exists before any instance looks up
        /// descriptors.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemListClass == null)
            {
                DataItemDiscriptor itemDiscription = null;
                DataItemEditor_ListToString dataItemEditor = null;
                dataItemListClass = new DataItemDiscriptorList();

                // toXml
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

                //function
                itemDiscription = new DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", TypeTranslation.ByList);
                dataItemEditor = new DataItemEditor_ListToString(true);
                itemDiscription.DataItemEditor = dataItemEditor;
                dataItemListClass.AddItem(itemDiscription);

				// fadeTime
				itemDiscription = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
				dataItemEditor = new DataItemEditor_ListToString(true);
				dataItemEditor.FillListForFadeTime();
				itemDiscription.DataItemEditor = dataItemEditor;
				dataItemListClass.list.Add(itemDiscription);

                //onlyInCondition
                itemDiscription = new DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
                itemDiscription.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(itemDiscription);
				// Debug
				itemDiscription = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
				dataItemListClass.list.Add(itemDiscription);

				// mode switch A
				itemDiscription = new DataItemDiscriptor("SwitchA", "IDS_P_SwitchA", "IDS_C_Default", true);
                dataItemListClass.list.Add(itemDiscription);

				// mode witch B
				itemDiscription = new DataItemDiscriptor("SwitchB", "IDS_P_SwitchB", "IDS_C_Default", true);
                dataItemListClass.list.Add(itemDiscription);

				// mode witch C
				itemDiscription = new DataItemDiscriptor("SwitchC", "IDS_P_SwitchC", "IDS_C_Default", true);
                dataItemListClass.list.Add(itemDiscription);

				// Eight groups cover every state of three inputs, 2 to the power 3. Check rejects
				// more than three inputs, so state indexes above 7 never get descriptors.
				Byte index;
                for (index = 0; index < 8; index++)
                {
                    MakeSwitchStateDescription(index, "Dummy");
                }
            }
        }
        /// <summary>
        /// Each new instance gets all eight state groups with defaults, whatever the current input
        /// count. The editor and the generator later use only the first 2 to the power InputCount
        /// of them.
        /// </summary>
        public AppAction_MultiSwitch_LightList()
        {
            if (dataItemListClass == null)
            {
                InitClass();
            }
            if (dataItemList == null)
            {
                // Built after InitClass so the static table is complete. It must come before the
                // value objects below, which look up their descriptors by name in this list.
                dataItemList = new DataItemDiscriptorList(dataItemListClass);
            }
            this.xmlName = "AppAction_MultiSwitch_LightList";
            this.name = "IDS_N_ActionMultiSwitchLightList";

            // toXml
            this.guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(this.guid);
            this.titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(this.titel);

            // fadeTime
            this.fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            fadeTime.ValidText = "default";
            dataItems.Add(this.fadeTime);

            // onlyInCondition
            this.onlyInCondition = new ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
            onlyInCondition.ValidWert = false;
            dataItems.Add(this.onlyInCondition);

			Byte index;
            for (index = 0; index < 8; index++)
            {
                MakeSwitchStateData(index, "Dummy");
            }
        }
        /// <summary>
        /// Registers the descriptors for one state under names carrying the state index; index 5
        /// gives action_5, level_5 and so on. All land in the static table with the category passed
        /// in. AddSwitchStateToDataItemDiscriptorList later replaces that category with text such
        /// as "A=1, B=0, C=1". The scene descriptor is not created here because its editor needs an
        /// instance.
        /// </summary>
        private static void MakeSwitchStateDescription(Byte parIndex, String parCategory)
        {
            DataItemDiscriptor itemDiscription = null;
            DataItemEditor_ListToString dataItemEditor = null;

            // Action
            itemDiscription = new DataItemDiscriptor("action_" + parIndex, "IDS_P_Action", parCategory, TypeTranslation.ByList);
            dataItemEditor = new DataItemEditor_ListToString(true);
            itemDiscription.DataItemEditor = dataItemEditor;
            dataItemEditor.AddItem("nothing", "IDS_V_Nothing");
            dataItemEditor.AddItem("off", "IDS_Off");
            dataItemEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
            dataItemEditor.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
            dataItemEditor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
            dataItemEditor.AddItem("goToScene", "IDS_V_GoToScene");
            dataItemEditor.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
            dataItemEditor.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
            dataItemEditor.AddItem("goToColour", "IDS_V_GoToColour");
            dataItemEditor.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
            dataItemEditor.AddItem("startRegulation", "IDS_V_StartRegulation");
            dataItemEditor.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
            dataItemEditor.AddItem("scale", "IDS_V_Scale");
            dataItemEditor.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
            dataItemEditor.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
            dataItemEditor.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
            dataItemEditor.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
            dataItemEditor.AddItem("StartEffect", "IDS_V_StartEffect");
            dataItemEditor.AddItem("StopEffect", "IDS_V_StopEffect");
            dataItemListClass.AddItem(itemDiscription);

            // level
            itemDiscription = new DataItemDiscriptor("level_" + parIndex, "IDS_P_Level", parCategory, 75);
            // Levels are entered from 1 to 100 percent. At generation
            // InverseDimmkurvePercentToDali converts them to a DALI level byte.
            itemDiscription.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
            dataItemListClass.AddItem(itemDiscription);

            // scale
            itemDiscription = new DataItemDiscriptor("scale_" + parIndex, "IDS_P_Scale", parCategory, 75);
            // Scale accepts 1 to 99 percent and is rounded to a whole byte at generation; 49.6
            // becomes 50.
            itemDiscription.DataItemEditor = new DataItemEditor_Number(1, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
            dataItemListClass.AddItem(itemDiscription);

            // pirConnection
            itemDiscription = new DataItemDiscriptor("pirConnection_" + parIndex, "IDS_P_PirConnection", parCategory, TypeTranslation.ByList);
            dataItemEditor = new DataItemEditor_ListToString(true);
            itemDiscription.DataItemEditor = dataItemEditor;
            dataItemEditor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
            dataItemEditor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
            dataItemEditor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
            dataItemListClass.AddItem(itemDiscription);

            // pirTimerEnabled
            itemDiscription = new DataItemDiscriptor("pirTimerEnabled_" + parIndex, "IDS_P_PirTimerEnabled", parCategory, 75);
            itemDiscription.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.AddItem(itemDiscription);

            // pirLightIgnore
            itemDiscription = new DataItemDiscriptor("pirLightIgnore_" + parIndex, "IDS_P_PirLightIgnore", parCategory, 75);
            itemDiscription.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.list.Add(itemDiscription);

            // effect_enable
            itemDiscription = new DataItemDiscriptor("effectEnable_" + parIndex, "IDS_P_EffectEnable", parCategory, false);
            dataItemEditor = new DataItemEditor_ListToString(true);
            itemDiscription.DataItemEditor = dataItemEditor;
            dataItemEditor.AddItem("unchange", "IDS_V_Unchange");
            dataItemEditor.AddItem("enable", "IDS_V_Enable");
            dataItemEditor.AddItem("disable", "IDS_V_Disable");
            dataItemListClass.list.Add(itemDiscription);

            // effect_mood
            itemDiscription = new DataItemDiscriptor("effectMood_" + parIndex, "IDS_P_EffectMood", parCategory, TypeTranslation.ByList);
            dataItemEditor = new DataItemEditor_ListToString(true);
            itemDiscription.DataItemEditor = dataItemEditor;
            dataItemEditor.AddItem("mood_A", "IDS_V_Mood_A");
            dataItemEditor.AddItem("mood_B", "IDS_V_Mood_B");
            dataItemEditor.AddItem("mood_C", "IDS_V_Mood_C");
            dataItemEditor.AddItem("mood_D", "IDS_V_Mood_D");
            dataItemEditor.AddItem("mood_E", "IDS_V_Mood_E");
            dataItemEditor.AddItem("mood_F", "IDS_V_Mood_F");
            dataItemListClass.list.Add(itemDiscription);

            // RegulationValue
            itemDiscription = new DataItemDiscriptor("regulationValue_" + parIndex, "IDS_ReferenceRegulationValue", parCategory, 75);
            // Regulation value from 10 to 100 percent. It is rounded to a byte and written into
            // the regulation's setpoint array.
            itemDiscription.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
            dataItemListClass.list.Add(itemDiscription);

            // colourTemperature
            itemDiscription = new DataItemDiscriptor("colourTemperature_" + parIndex, "IDS_P_ColorTemperature", parCategory, 75);
            // Colour temperature in kelvin from 2000 to 10000. It is converted to mired for the
            // generated command.
            itemDiscription.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
            dataItemListClass.list.Add(itemDiscription);

            // Rgb
            itemDiscription = new DataItemDiscriptor("rgb_" + parIndex, "IDS_P_Rgb", parCategory, 75);
            itemDiscription.DataItemEditor = new DataItemEditor_RGB();
            dataItemListClass.list.Add(itemDiscription);
        }
        /// <summary>
        /// Creates this instance's value objects for one state and registers them in dataItems.
        /// Each looks up its descriptor in the instance list by the same suffixed name, so
        /// InitClass must have registered those names beforehand. Defaults: action goToLevel at 100
        /// percent, scale 50, PIR enabled, timer and light ignore off, effect unchanged with mood
        /// A, regulation value 80 and 3000 K.
        /// </summary>
        private void MakeSwitchStateData(Byte parIndex, String parCategory)
        {
            String hstr;
            DataItemDiscriptor itemDiscription;

            // action
            hstr = "action_" + parIndex;
            ValidString vstring = new ValidString(dataItemList.GetDataItemByName(hstr), this);
            vstring.ValidText = "goToLevel";
            dataItems.Add(vstring);

            // level
            hstr = "level_" + parIndex;
            ValidDouble vfloat = new ValidDouble(dataItemList.GetDataItemByName(hstr), this);
            vfloat.ValidWert = 100.0;
            dataItems.Add(vfloat);

            // scene
            hstr = "scene_" + parIndex;
            // The scene descriptor is created per instance because its editor takes this action as
            // an argument. It is added to the instance list only, before the ValidElement below
            // looks it up.
            itemDiscription = new DataItemDiscriptor(hstr, "IDS_P_Scene", parCategory, 150);
            itemDiscription.DataItemEditor = new DataItemEditor_AppSzene(this, true);
            dataItemList.AddItem(itemDiscription);
            // The scene value gets no default. HelperAddActionBralatix reads its title and asks
            // the light control list for the matching scene number.
            ValidElement vlist = new ValidElement(dataItemList.GetDataItemByName(hstr), this);
            dataItems.Add(vlist);

            // scale
            hstr = "scale_" + parIndex;
            vfloat = new ValidDouble(dataItemList.GetDataItemByName(hstr), this);
            vfloat.ValidWert = 50.0;
            dataItems.Add(vfloat);

            // pirConnection
            hstr = "pirConnection_" + parIndex;
            vstring = new ValidString(dataItemList.GetDataItemByName(hstr), this);
            vstring.ValidText = "pir_Enabled";
            dataItems.Add(vstring);

            // pirTimerEnabled
            hstr = "pirTimerEnabled_" + parIndex;
            ValidBool vbool = new ValidBool(dataItemList.GetDataItemByName(hstr), this);
            vbool.ValidWert = false;
            dataItems.Add(vbool);

            // pirLightIgnor
            hstr = "pirLightIgnore_" + parIndex;
            vbool = new ValidBool(dataItemList.GetDataItemByName(hstr), this);
            vbool.ValidWert = false;
            dataItems.Add(vbool);

            // effectEnable
            hstr = "effectEnable_" + parIndex;
            vstring = new ValidString(dataItemList.GetDataItemByName(hstr), this);
            vstring.ValidText = "unchange";
            dataItems.Add(vstring);

            // effectMood
            hstr = "effectMood_" + parIndex;
            vstring = new ValidString(dataItemList.GetDataItemByName(hstr), this);
            vstring.ValidText = "mood_A";
            dataItems.Add(vstring);

            // regulationValue
            hstr = "regulationValue_" + parIndex;
            vfloat = new ValidDouble(dataItemList.GetDataItemByName(hstr), this);
            vfloat.ValidWert = 80.0;
            dataItems.Add(vfloat);

            // colourTemperature
            hstr = "colourTemperature_" + parIndex;
            vfloat = new ValidDouble(dataItemList.GetDataItemByName(hstr), this);
            vfloat.ValidWert = 3000.0;
            dataItems.Add(vfloat);

            // rgb
            hstr = "rgb_" + parIndex;
            ValidUInt32 virgb = new ValidUInt32(dataItemList.GetDataItemByName(hstr), this);
            virgb.ValidWert = 0xff0000;
            dataItems.Add(virgb);
        }
        public override String TitelBase
        {
            get { return Resource.GetString("IDS_N_MultiSwitch"); }
        }
        /// <summary>
        /// Scans only the states reachable with the current input count; with two inputs that is
        /// action_0 to action_3. A state whose action lookup yields no ValidString is skipped
        /// instead of failing.
        /// </summary>
        public override bool IsFunctionSet(String parFunctionName)
        {
            UInt32 index;
            // Math.Pow returns a double, which is cast to a state count. With zero inputs the
            // count is 1, so action_0 is still checked.
            UInt32 max = (UInt32)Math.Pow(2, InputCount);

            for (index = 0; index < max; index++)
            {
                String hstr = "action_" + index;
                ValidString vstring = GetParameterByName(hstr) as ValidString;
                if (vstring != null)
                {
                    if (vstring.Text == parFunctionName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Builds the descriptor list the editor shows. Outside the depth window, where deep is not
        /// above zero or is above deepMax, this class adds nothing, but the base class is still
        /// asked to add its own entries. With onlyDefault false the whole instance list is added
        /// unfiltered. Otherwise only the shared settings, one Switch entry per input and the
        /// fields relevant to each reachable state are added.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, Int32 deep, Int32 deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // The connection to another action, when one exists, is listed first, ahead of
                    // the fade time.
                    DataItemDiscriptor itemDiscription = null;
                    itemDiscription = this.GetDataItemDescriptorOtherActionConnection(dataItemList);
                    if (itemDiscription != null)
                    {
                        list.AddItem(itemDiscription);
                    }
                    // Fade time is always offered. onlyInCondition is offered only when a
                    // condition is connected, because without one the generator's condition loop
                    // finds nothing to emit.
                    list.AddItem(dataItemList.GetDataItemByName("fadeTime"));

                    // onlyInCondition
                    if (IsConditionConnected)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
                    }

                    // mode switch
                    Byte inputSize = (Byte)InputCount;
                    list.AddItem(dataItemListClass.GetDataItemByName("SwitchA"));
                    if (inputSize >= 2)
                    {
                        list.AddItem(dataItemListClass.GetDataItemByName("SwitchB"));
                    }
                    if (inputSize >= 3)
                    {
                        list.AddItem(dataItemListClass.GetDataItemByName("SwitchC"));
                    }

                    // Switch state
                    Byte maxState = (Byte)Math.Pow(2, inputSize);
                    Byte index;
                    for (index = 0; index < maxState; index++)
                    {
                        // With inputSize 2 and index 1 the category is "A=1, B=0", which groups
                        // that state's fields in the editor.
                        String category = HelperMakeCategory(inputSize, index);
                        AddSwitchStateToDataItemDiscriptorList(list, index, category);
                    }
                }
                else
                {
                    // The full list holds the scene descriptors and all eight states, regardless
                    // of input count or chosen actions.
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        /// <summary>
        /// Adds one state's descriptors to the editor list. The action comes first, with its
        /// choices enabled or disabled by what is connected and by access rights, followed by only
        /// the fields the chosen action uses. The category is written into the descriptor objects
        /// themselves, so each call relabels them for the current input count.
        /// </summary>
        private void AddSwitchStateToDataItemDiscriptorList(DataItemDiscriptorList list, Byte parIndex, String parCategory)
        {
            String hstr;
            DataItemDiscriptor itemDiscription = null;
            DataItemEditor_ListToString actionEditor = null;

            // action
            hstr = "action_" + parIndex;
            ValidString vstr = GetParameterByName(hstr) as ValidString;
            // Without an action value the state does not exist for this instance, so none of its
            // fields are shown.
            if (vstr == null)
            {
                return;
            }
            itemDiscription = dataItemList.GetDataItemByName(hstr);
            if (itemDiscription != null)
            {
                itemDiscription.Category = parCategory;
                actionEditor = itemDiscription.DataItemEditor as DataItemEditor_ListToString;
                if (actionEditor != null)
                {
                    // Regulation choices need a connected regulation. setRegulationValue also
                    // needs ExpertI access, but it stays enabled when it is already the selected
                    // value, so an existing setting remains selectable.
                    if (IsRegulationConnected)
                    {
                        actionEditor.ChangeEnable("startRegulation", true);
                        actionEditor.ChangeEnable("startRegulationScaled", true);
                        if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI)
                            || (vstr.Text == "setRegulationValue"))
                        {
                            actionEditor.ChangeEnable("setRegulationValue", true);
                        }
                        else
                        {
                            actionEditor.ChangeEnable("setRegulationValue", false);
                        }
                    }
                    else
                    {
                        actionEditor.ChangeEnable("startRegulation", false);
                        actionEditor.ChangeEnable("startRegulationScaled", false);
                        actionEditor.ChangeEnable("setRegulationValue", false);
                    }
                    // The colour temperature and colour choices follow what CheckMiredSupported
                    // and CheckRgbSupported report for this action.
                    if (this.CheckMiredSupported())
                    {
                        actionEditor.ChangeEnable("goToColourTemperature", true);
                        actionEditor.ChangeEnable("goToColourTemperatureAndLevel", true);
                    }
                    else
                    {
                        actionEditor.ChangeEnable("goToColourTemperature", false);
                        actionEditor.ChangeEnable("goToColourTemperatureAndLevel", false);
                    }
                    if (this.CheckRgbSupported())
                    {
                        actionEditor.ChangeEnable("goToColour", true);
                        actionEditor.ChangeEnable("goToColourAndLevel", true);
                    }
                    else
                    {
                        actionEditor.ChangeEnable("goToColour", false);
                        actionEditor.ChangeEnable("goToColourAndLevel", false);
                    }
                    // Same pattern as setRegulationValue: the choice needs ExpertII access, unless
                    // the state already uses SetLastLevel.
                    if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII)
                        || (vstr.Text == "SetLastLevel"))
                    {
                        actionEditor.ChangeEnable("SetLastLevel", true);
                    }
                    else
                    {
                        actionEditor.ChangeEnable("SetLastLevel", false);
                    }
                    // Once any reachable state uses a level-variable action, this group stays
                    // enabled for every state, even for users without ExpertII access.
                    if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || FeatureLevelVariableUsed())
                    {
                        actionEditor.ChangeEnable("goToLevelVariable", true);
                        actionEditor.ChangeEnable("StoreLightLevel", true);
                        actionEditor.ChangeEnable("StoreLightLevelAndUpdate", true);
                    }
                    else
                    {
                        actionEditor.ChangeEnable("goToLevelVariable", false);
                        actionEditor.ChangeEnable("StoreLightLevel", false);
                        actionEditor.ChangeEnable("StoreLightLevelAndUpdate", false);
                    }

                    // Effect
                    if (IsEffectConnected)
                    {
                        actionEditor.ChangeEnable("StartEffect", true);
                        actionEditor.ChangeEnable("StopEffect", true);
                    }
                    else
                    {
                        actionEditor.ChangeEnable("StartEffect", false);
                        actionEditor.ChangeEnable("StopEffect", false);
                    }
                }
                list.AddItem(itemDiscription);
            }

            // level
            if (vstr.Text == "goToLevel" || vstr.Text == "goToColourTemperatureAndLevel"
                || vstr.Text == "goToColourAndLevel" || vstr.Text == "StoreLightLevel"
                || vstr.Text == "StoreLightLevelAndUpdate" || vstr.Text == "SetLastLevel")
            {
                // Only actions that carry a light level show the level field: goToLevel, the two
                // colour-and-level actions, the two store actions and SetLastLevel. goToLastLevel
                // and goToLevelVariable never show it.
                hstr = "level_" + parIndex;
                itemDiscription = dataItemList.GetDataItemByName(hstr);
                if (itemDiscription != null)
                {
                    itemDiscription.Category = parCategory;
                    list.AddItem(itemDiscription);
                }
            }

            // scene
            if (vstr.Text == "goToScene")
            {
                // ListUpdate refreshes the scene choices before they are shown; the field is
                // skipped when no editor is attached.
                hstr = "scene_" + parIndex;
                itemDiscription = dataItemList.GetDataItemByName(hstr);
                if ((itemDiscription != null) && (itemDiscription.DataItemEditor != null))
                {
                    itemDiscription.DataItemEditor.ListUpdate();
                    itemDiscription.Category = parCategory;
                    list.AddItem(itemDiscription);
                }
            }

            // scale
            if (vstr.Text == "scale" || vstr.Text == "startRegulationScaled")
            {
                // scale and startRegulationScaled both use the scale value; plain startRegulation
                // sends 0 in that position instead.
                hstr = "scale_" + parIndex;
                itemDiscription = dataItemList.GetDataItemByName(hstr);
                if (itemDiscription != null)
                {
                    itemDiscription.Category = parCategory;
                    list.AddItem(itemDiscription);
                }
            }

            // regulationValue
            if (vstr.Text == "setRegulationValue")
            {
                hstr = "regulationValue_" + parIndex;
                itemDiscription = dataItemList.GetDataItemByName(hstr);
                if (itemDiscription != null)
                {
                    itemDiscription.Category = parCategory;
                    list.AddItem(itemDiscription);
                }
            }

            // colourTemperature
            if (vstr.Text == "goToColourTemperature" || vstr.Text == "goToColourTemperatureAndLevel")
            {
                hstr = "colourTemperature_" + parIndex;
                itemDiscription = dataItemList.GetDataItemByName(hstr);
                if (itemDiscription != null)
                {
                    itemDiscription.Category = parCategory;
                    list.AddItem(itemDiscription);
                }
            }

            // Rgb
            if (vstr.Text == "goToColour" || vstr.Text == "goToColourAndLevel")
            {
                hstr = "rgb_" + parIndex;
                itemDiscription = dataItemList.GetDataItemByName(hstr);
                if (itemDiscription != null)
                {
                    itemDiscription.Category = parCategory;
                    list.AddItem(itemDiscription);
                }
            }

            // effect_enable
            if (IsEffectConnected)
            {
                // effectEnable is shown only when the helper reports effect options as visible for
                // this action. Its value is still read below whether or not it was shown.
                hstr = "effectEnable_" + parIndex;
                if (this.HelperAddActionBralatix_PropertyEffectVisible(vstr))
                {
                    itemDiscription = dataItemList.GetDataItemByName(hstr);
                    if (itemDiscription != null)
                    {
                        itemDiscription.Category = parCategory;
                        list.AddItem(itemDiscription);
                    }
                }

                // mood
                ValidString v_s_help = this.GetParameterByName(hstr) as ValidString;
                // Mood matters when the action is StartEffect, or when the action is nothing and
                // effectEnable is enable. These are the two cases where HelperAddActionBralatix
                // emits an effect start with a mood id. hstr still holds the effectEnable key at
                // this point, so v_s_help reads that value.
                if ((vstr.Text == "StartEffect") || ((vstr.Text == "nothing") && (v_s_help != null)
                    && (v_s_help.Text == "enable")))
                {
                    hstr = "effectMood_" + parIndex;
                    itemDiscription = dataItemList.GetDataItemByName(hstr);
                    if (itemDiscription != null)
                    {
                        // HelperUpdateMoodControl decides whether the mood field is offered; the
                        // descriptor is added only when it returns true.
                        if (this.HelperUpdateMoodControl(itemDiscription))
                        {
                            itemDiscription.Category = parCategory;
                            list.AddItem(itemDiscription);
                        }
                    }
                }
            }

            // pirconnection
            if (IsPirConnected == true)
            {
                // With a PIR connected, every action except nothing gets a PIR field: off shows
                // the PIR connection mode, and all other actions show the timer switch.
                if (!(vstr.Text == "nothing"))
                {
                    if (vstr.Text == "off")
                    {
                        hstr = "pirConnection_" + parIndex;
                        itemDiscription = dataItemList.GetDataItemByName(hstr);
                        if (itemDiscription != null)
                        {
                            itemDiscription.Category = parCategory;
                            list.AddItem(itemDiscription);
                        }
                    }
                    else
                    {
                        hstr = "pirTimerEnabled_" + parIndex;
                        itemDiscription = dataItemList.GetDataItemByName(hstr);
                        if (itemDiscription != null)
                        {
                            itemDiscription.Category = parCategory;
                            list.AddItem(itemDiscription);
                        }
                        ValidBool vb_help = GetParameterByName(hstr) as ValidBool;
                        if (vb_help != null)
                        {
                            // Light ignore is shown only while the timer is disabled, and then
                            // only if it is already set or the user has ExpertI access.
                            if (vb_help.Wert == false)
                            {
                                hstr = "pirLightIgnore_" + parIndex;
                                vb_help = GetParameterByName(hstr) as ValidBool;
                                if ((vb_help != null && vb_help.Wert == true)
                                    || GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
                                {
                                    itemDiscription = dataItemList.GetDataItemByName(hstr);
                                    if (itemDiscription != null)
                                    {
                                        itemDiscription.Category = parCategory;
                                        list.AddItem(itemDiscription);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Supplies display text for the Switch entries: SwitchA to SwitchC show the full title of
        /// the first, second or third input found by HelperGetInputByIndex. If that input does not
        /// exist, or the descriptor is null, the result is null. Every other descriptor is handed
        /// to the base class.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            AppInput help = null;
            if (discriptor == null)
            {
                return null;
            }
            switch (discriptor.Name)
            {
                case "SwitchA":
                    {
                        help = HelperGetInputByIndex(0);
                        if (help != null)
                        {
                            return new StringObject(help.TitelFull.Text);
                        }
                    }
                    break;
                case "SwitchB":
                    {
                        help = HelperGetInputByIndex(1);
                        if (help != null)
                        {
                            return new StringObject(help.TitelFull.Text);
                        }
                    }
                    break;
                case "SwitchC":
                    {
                        help = HelperGetInputByIndex(2);
                        if (help != null)
                        {
                            return new StringObject(help.TitelFull.Text);
                        }
                    }
                    break;
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
            return null;
        }
        /// <summary>
        /// Creates a copy with default values, then copies every per-state parameter for all eight
        /// slots, so states beyond the current input count are copied too. The copy always gets a
        /// new GUID. With a copy extension, its title is set through the action container of
        /// parSystem when that is an AppApplication, and through this action's container otherwise.
        /// Without an extension the title keeps its default.
        /// </summary>
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            AppAction_MultiSwitch_LightList nAction = new AppAction_MultiSwitch_LightList();
            String h_str;

            Guid newGuid = Guid.NewGuid();
            nAction.guid.ValidText = newGuid.ToString();
            if (nAction.switchMode != null)
            {
                nAction.switchMode.SetValidString = this.switchMode;
            }
            nAction.fadeTime.SetValidString = this.fadeTime;
            nAction.onlyInCondition.SetValidBool = this.onlyInCondition;
            // The key list must cover every name registered by MakeSwitchStateData; a key left out
            // here keeps its default in the copy.
            for (int i = 0; i < 8; i++)
            {
                h_str = "action_" + i;
                this.MakeCloneForProperty(nAction, h_str);
                h_str = "level_" + i;
                this.MakeCloneForProperty(nAction, h_str);
                h_str = "colourTemperature_" + i;
                this.MakeCloneForProperty(nAction, h_str);
                h_str = "rgb_" + i;
                this.MakeCloneForProperty(nAction, h_str);
                h_str = "scale_" + i;
                this.MakeCloneForProperty(nAction, h_str);
                h_str = "scene_" + i;
                this.MakeCloneForProperty(nAction, h_str);
                h_str = "regulationValue_" + i;
                this.MakeCloneForProperty(nAction, h_str);

                // pirConnection
                h_str = "pirConnection_" + i;
                this.MakeCloneForProperty(nAction, h_str);

                // pirTimerEnabled
                h_str = "pirTimerEnabled_" + i;
                this.MakeCloneForProperty(nAction, h_str);

                // pirLightIgnore
                h_str = "pirLightIgnore_" + i;
                this.MakeCloneForProperty(nAction, h_str);

                // effect
                h_str = "effectEnable_" + i;
                this.MakeCloneForProperty(nAction, h_str);
                h_str = "effectMood_" + i;
                this.MakeCloneForProperty(nAction, h_str);
            }

            if (parCopyExtension != null)
            {
                AppActionContainer actionContainer = null;
                AppApplication app = parSystem as AppApplication;
                if (app != null)
                {
                    actionContainer = app.actionContainer;
                }
                else
                {
                    actionContainer = ActionContainer;
                }
                if (actionContainer != null)
                {
                    actionContainer.ChangeTitel(nAction, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
            }
            return nAction;
        }
        /// <summary>
        /// Copies one parameter by name, and does nothing when either action lacks that parameter.
        /// </summary>
        private void MakeCloneForProperty(AppAction parCopyAction, String parId)
        {
            ValidBase thisVb = this.GetParameterByName(parId);
            ValidBase copyVb = parCopyAction.GetParameterByName(parId);
            if (thisVb != null && copyVb != null)
            {
                copyVb.Copy(thisVb);
            }
        }
        /// <summary>
        /// True when any reachable state uses a level-variable action. It drives both the editor's
        /// enablement of those choices and enableFeatureLightVariable in SetLightControlList.
        /// </summary>
        private bool FeatureLevelVariableUsed()
        {
            UInt32 index;
            UInt32 max = (UInt32)Math.Pow(2, InputCount);

            for (index = 0; index < max; index++)
            {
                String hstr = "action_" + index;
                ValidString vstring = GetParameterByName(hstr) as ValidString;
                if (vstring != null)
                {
                    if (vstring.Text == "goToLevelVariable"
                        || vstring.Text == "StoreLightLevel"
                        || vstring.Text == "StoreLightLevelAndUpdate"
                        || vstring.Text == "goToLevelVariable"
                        || vstring.Text == "StoreLightLevel"
                        || vstring.Text == "StoreLightLevelAndUpdate")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Builds a state label from the index bits: bit 0 is A, bit 1 is B and bit 2 is C. These
        /// match the weights 1, 2 and 4 added per input in GenerateAddEventList. With size 3 and
        /// index 6 the result is "A=0, B=1, C=1"; with size 1 the upper bits are ignored.
        /// </summary>
        private String HelperMakeCategory(Byte parInputSize, Byte parIndex)
        {
            StringBuilder category = new StringBuilder();

            category.Append("A=");
            if ((parIndex & 1) == 0)
            {
                category.Append("0");
            }
            else
            {
                category.Append("1");
            }
            if (parInputSize >= 2)
            {
                category.Append(", B=");
                if ((parIndex & 2) == 0)
                {
                    category.Append("0");
                }
                else
                {
                    category.Append("1");
                }
            }
            if (parInputSize >= 3)
            {
                category.Append(", C=");
                if ((parIndex & 4) == 0)
                {
                    category.Append("0");
                }
                else
                {
                    category.Append("1");
                }
            }
            return category.ToString();
        }
        /// <summary>
        /// Returns the input at position parIndex among this action's users, counting only AppInput
        /// entries in user order. With users [other, input P, input Q], index 1 gives Q. It returns
        /// null when there are fewer inputs. The same order decides which input is A, B or C, both
        /// in the editor and in the generated code.
        /// </summary>
        private AppInput HelperGetInputByIndex(int parIndex)
        {
            int i;
            int index = 0;
            AppInput input = null;
            for (i = 0; i < UserCount; i++)
            {
                input = UserGetElement(i) as AppInput;
                if (input != null)
                {
                    if (index == parIndex)
                    {
                        return input;
                    }
                    index++;
                }
            }
            return null;
        }
        /// <summary>
        /// Drops the reference, so GenerateAddEventList reports a missing light output until
        /// SetLightControlList runs again.
        /// </summary>
        public override void ClearLightControlList()
        {
            lightControlList = null;
        }
        /// <summary>
        /// Stores the light control list that generation will target and registers this action's
        /// use of it. Every reachable goToScene state marks its scene title through SceneSetUse,
        /// passing false. The light-variable feature is switched on when a state needs it. The flag
        /// is only ever set to true here, and the method always returns true.
        /// </summary>
        public override Boolean SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            this.lightControlList = parLightControlList;

            UInt32 index;
            UInt32 max = (UInt32)Math.Pow(2, InputCount);

            for (index = 0; index < max; index++)
            {
                String hstr = "action_" + index;
                ValidString vstring = GetParameterByName(hstr) as ValidString;
                if (vstring != null)
                {
                    if (vstring.Text == "goToScene")
                    {
                        hstr = "scene_" + index;
                        ValidElement element = GetParameterByName(hstr) as ValidElement;
                        if (element != null)
                        {
                            lightControlList.SceneSetUse(element.TitelText, false);
                        }
                    }
                }
            }
            if (FeatureLevelVariableUsed())
            {
                lightControlList.enableFeatureLightVariable = true;
            }
            return true;
        }
        /// <summary>
        /// Collects every problem instead of stopping at the first: ok turns false, but the later
        /// checks still run and add their own errors.
        /// </summary>
        public override Boolean Check(Boolean parIncludeDevices, ErrorContainer parError)
        {
            bool ok = true;
            UInt32 index;
            UInt32 max = (UInt32)Math.Pow(2, InputCount);

            // Unlike the other loops, this one scans all eight slots. A regulation action left in
            // a slot beyond the current inputs therefore also raises the error, once for each such
            // slot.
            for (index = 0; index < 8; index++)
            {
                String hstr = "action_" + index;
                ValidString vstring = GetParameterByName(hstr) as ValidString;
                if (vstring != null)
                {
                    if (vstring.Text == "startRegulation" || vstring.Text == "startRegulationScaled"
                        || vstring.Text == "setRegulationValue" || vstring.Text == "startRegulation"
                        || vstring.Text == "startRegulationScaled" || vstring.Text == "setRegulationValue")
                    {
                        if (!this.IsRegulationConnected)
                        {
                            ok = false;
                            if (parError != null)
                            {
                                parError.AddError(Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this);
                            }
                        }
                    }
                }
            }

            if (!base.Check(parIncludeDevices, parError))
            {
                ok = false;
            }
            // Only eight state slots exist, so more than three inputs cannot be represented.
            if (this.InputCount > 3)
            {
                ok = false;
                if (parError != null)
                {
                    parError.AddError(Resource.GetString("IDS_E_ToManySwitches"), "To many switches connected (" + this.InputCount + ")", this);
                }
            }

            return ok;
        }
        public override Boolean GenerateAddInitBralatix_Function(BralatixData bralatixData, ref Byte tab, ErrorContainer error)
        {
            // GenerateAddEventList declares no event list when there are no inputs.
            if (InputCount > 0)
                bralatixData.AddBralatixSourceLine(tab, "ReStart( " + GenerateGetSignalEventListName() + " )");
            return true;
        }
        /// <summary>
        /// A title of "Hall" gives "ev_Hall" after StringUtil.Cleanup. The ReStart line and the
        /// EventList header both take their name from here, so they always match.
        /// </summary>
        public override String GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + titel.Text);
        }
        /// <summary>
        /// Emits the event list for this switch. Without a light control list from
        /// SetLightControlList it adds an error and returns false. The generated code clears a
        /// local sum, adds 1, 2 or 4 for each input that is non-zero, then runs the commands of the
        /// one state whose index equals that sum.
        /// </summary>
        public override Boolean GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            AppInput input = null;
            String tmpName;
            Byte i;
            int inputCount;
            Byte tab = 2;

            if (this.lightControlList == null)
            {
                error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
                return false;
            }
            lightControlList.GenerateGetArrayName();
            inputCount = InputCount;
            // With no inputs no event list is written, and GenerateAddInitBralatix_Function skips
            // its ReStart line in the same case.
            if (inputCount == 0)
            {
                return true;
            }

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Switch Update: " + this.titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

            // tab is passed by reference, so the check-case helper can change the indentation of
            // every line written after it.
            if (!GenerateHelper_CheckCase(bralatixData, ref tab, error))
            {
                return false;
            }

            // The condition exit checks are written at a fixed indentation of 2, not at tab.
            if (this.onlyInCondition.Wert == true)
            {
                int conditionIndex = 0;
                // Walks the connected switch-condition actions by increasing index until the
                // helper returns null; any failed exit check aborts the whole list.
                for (;;)
                {
                    AppAction actionHelp = GenerateHelper_GetNextConnectedActionSwitchCondition(conditionIndex);
                    if (actionHelp == null)
                    {
                        break;
                    }
                    if (!actionHelp.GenerateConditionCheckForExit(bralatixData, 2, error))
                    {
                        return false;
                    }
                    conditionIndex++;
                }
            }

            // The local name includes the cleaned title, so each switch's event list has its own
            // sum variable.
            tmpName = StringUtil.Cleanup("$local_In" + titel.Text);

            bralatixData.AddBralatixSourceLine(tab, tmpName + " = 0");
            for (i = 0; i < inputCount; i++)
            {
                input = HelperGetInputByIndex(i);
                // Every input must be activated; a single inactive input fails the whole event
                // list.
                if (input.activated.Wert == false)
                {
                    error.AddError("Inputs for the multi switch must be activated", this);
                    return false;
                }
                String inputVariableName = input.GenerateGetVariableName();
                bralatixData.AddBralatixSourceLine(tab, "If( " + inputVariableName + " != 0 )   //if on");
                // Each input adds a power of two: A adds 1, B adds 2 and C adds 4. With A on, B
                // off and C on the sum is 5, which runs state 5, labelled "A=1, B=0, C=1".
                Byte multi = (Byte)(1 << i);
                bralatixData.AddBralatixSourceLine(tab + 2, tmpName + " += " + multi);
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }

            // Every state from 0 to 2 to the power n minus 1 gets its own If block. Since the sum
            // takes exactly one of these values, exactly one block runs per event.
            byte maxSize = (Byte)Math.Pow(2, inputCount);
            for (byte j = 0; j < maxSize; j++)
            {
                bralatixData.AddBralatixSourceLine(tab, "If( " + tmpName + " == " + j + " )");
                if (!HelperAddActionBralatix((byte)(tab + 2), j, bralatixData, error))
                {
                    return false;
                }
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }

            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }
        /// <summary>
        /// Writes the commands for one state at the given indentation. All twelve parameters are
        /// fetched up front. A missing or mistyped one leads to an exception, which the catch turns
        /// into an internal error and false. A null scale, for instance, fails at the rounding
        /// below even when the action does not use scale.
        /// </summary>
        private bool HelperAddActionBralatix(byte tab, byte parIndex, BralatixData bralatixData, ErrorContainer error)
        {
            ValidString vs_action;
            ValidDouble vf_level;
            ValidDouble vf_colourTemperature;
            ValidUInt32 virgb_rgb;
            ValidDouble vf_scale;
            ValidElement vl_scene;
            ValidDouble vf_regulationValue;
            ValidString vs_pirConnection;
            ValidBool vb_pirTimerEnabled;
            ValidBool vb_pirLightIgnore;
            ValidString vs_effectEnable;
            ValidString vs_effectMood;
            try
            {
                vs_action = this.GetParameterByName("action_" + parIndex) as ValidString;
                vf_level = this.GetParameterByName("level_" + parIndex) as ValidDouble;
                vf_colourTemperature = this.GetParameterByName("colourTemperature_" + parIndex) as ValidDouble;
                virgb_rgb = this.GetParameterByName("rgb_" + parIndex) as ValidUInt32;
                vf_scale = this.GetParameterByName("scale_" + parIndex) as ValidDouble;
                vl_scene = this.GetParameterByName("scene_" + parIndex) as ValidElement;
                vf_regulationValue = this.GetParameterByName("regulationValue_" + parIndex) as ValidDouble;
                vs_pirConnection = this.GetParameterByName("pirConnection_" + parIndex) as ValidString;
                vb_pirTimerEnabled = this.GetParameterByName("pirTimerEnabled_" + parIndex) as ValidBool;
                vb_pirLightIgnore = this.GetParameterByName("pirLightIgnore_" + parIndex) as ValidBool;
                vs_effectEnable = this.GetParameterByName("effectEnable_" + parIndex) as ValidString;
                vs_effectMood = this.GetParameterByName("effectMood_" + parIndex) as ValidString;

                string lightControlListName = lightControlList.GenerateGetArrayName();

                // The fade time and the rounded scale are computed once and shared by all actions
                // below.
                Byte li_fadeTime = GetDaliFadeTime(this.fadeTime);
                Byte scale = (byte)Math.Round(vf_scale.Wert, 0);

                // These three flags form the last arguments of most LightOn commands. timerEnable
                // comes from effectEnable: unchange gives 0, enable 1 and disable 2.
                // timerEnableLightLocked is 1 when the PIR timer is off, and lightLocked is 1 when
                // light ignore is set. For enable, timer off and ignore off the text is "1, 1, 0".
                Byte timerEnable = 0;
                Byte timerEnableLightLocked = 0;
                Byte lightLocked = 0;
                if (vb_pirTimerEnabled.Wert == false)
                {
                    timerEnableLightLocked = 1;
                }
                if (vb_pirLightIgnore.Wert == true)
                {
                    lightLocked = 1;
                }
                switch (vs_effectEnable.Text)
                {
                    case "enable":
                        timerEnable = 1;
                        break;
                    case "disable":
                        timerEnable = 2;
                        break;
                }
                String brightnessCenterFlickerSpeedParam = timerEnable + ", " + timerEnableLightLocked + ", " + lightLocked;
                // Mood A, any unknown text and an invalid mood all give id 0; moods B to F give 1
                // to 5.
                Byte moodId = 0;
                if (vs_effectMood.Valid)
                {
                    switch (vs_effectMood.Text)
                    {
                        case "mood_B":
                            moodId = 1;
                            break;
                        case "mood_C":
                            moodId = 2;
                            break;
                        case "mood_D":
                            moodId = 3;
                            break;
                        case "mood_E":
                            moodId = 4;
                            break;
                        case "mood_F":
                            moodId = 5;
                            break;
                    }
                }

                switch (vs_action.Text)
                {
                    case "nothing":
                        // With no action only the effect setting acts: enable starts the effect
                        // with the mood, disable stops it, and unchange emits nothing.
                        switch (vs_effectEnable.Text)
                        {
                            case "enable":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStart( " + lightControlListName + "[], " + 1 + ", " + li_fadeTime + ", " + moodId + " )");
                                break;
                            case "disable":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + lightControlListName + "[] )");
                                break;
                        }
                        break;

                    case "StartEffect":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStart( " + lightControlListName + "[], " + 1 + ", " + li_fadeTime + ", " + moodId + " )");
                        break;

                    case "StopEffect":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + lightControlListName + "[] )");
                        break;

                    case "off":
                        Byte pirConnection = 0; // Disabled
                        // PIR codes for the off command: pir_Disabled gives 0, pir_Enabled_30s or
                        // nothing gives 1, and pir_Enabled gives 2. Any other text keeps 0.
                        switch (vs_pirConnection.Text)
                        {
                            case "pir_Disabled":
                                break;
                            case "nothing":
                            case "pir_Enabled_30s":
                                pirConnection = 1;
                                break;
                            case "pir_Enabled":
                                pirConnection = 2;
                                break;
                        }
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOff( " + lightControlListName + "[], " + li_fadeTime + ", " + pirConnection + ", " + timerEnable + ", 1 )");
                        break;

                    case "goToLevel":
                        // 254 is used when the level is not valid. A warning is added instead of
                        // an error, so generation continues.
                        Byte poLevel = 254;
                        if (vf_level.Valid)
                        {
                            poLevel = DaliUtil.InverseDimmkurvePercentToDali(vf_level.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], " + 1 + ", " + li_fadeTime + ", " + poLevel + ", " + brightnessCenterFlickerSpeedParam + " )");
                        break;

                    case "goToColourTemperature":
                        // DaliUtil converts the kelvin value to mired; the command takes only the
                        // mired value and the fade time.
                        UInt16 mired = DaliUtil.ColourTemperatureToMired(vf_colourTemperature.Wert);
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListSetMired( " + lightControlListName + "[], " + mired + ", " + li_fadeTime + " )");
                        break;

                    case "goToColourTemperatureAndLevel":
                        poLevel = 254;
                        if (vf_level.Valid)
                        {
                            poLevel = DaliUtil.InverseDimmkurvePercentToDali(vf_level.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        mired = DaliUtil.ColourTemperatureToMired(vf_colourTemperature.Wert);
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevelMired( " + lightControlListName + "[], " + poLevel + ", " + mired + ", " + li_fadeTime + " )");
                        break;

                    case "goToColourAndLevel":
                        int r = 0;
                        int g = 0;
                        int b = 0;
                        // The colour channels are staged in a global array named after the cleaned
                        // title. The stored colour number is split into r, g and b, and the colour
                        // is set before the light is switched on at the level.
                        String rgbArrayName = "$global_Param_" + StringUtil.Cleanup(this.titel.Text);
                        ColorUtil.LongColorNumberToRgb((Int32)virgb_rgb.Wert, ref r, ref g, ref b);
                        bralatixData.AddBralatixSourceLine(tab + 2, rgbArrayName + "[0] = " + r);
                        bralatixData.AddBralatixSourceLine(tab + 2, rgbArrayName + "[1] = " + g);
                        bralatixData.AddBralatixSourceLine(tab + 2, rgbArrayName + "[2] = " + b);
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetRgb( " + lightControlListName + "[], " + rgbArrayName + "[], " + li_fadeTime + ", 1 )");
                        poLevel = 254;
                        if (vf_level.Valid)
                        {
                            poLevel = DaliUtil.InverseDimmkurvePercentToDali(vf_level.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        // Here the flag position gets a fixed 2 instead of timerEnable, followed
                        // by the two lock flags.
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + lightControlListName + "[], " + 1 + ", " + li_fadeTime + ", " + poLevel + ", " + 2 + ", " + timerEnableLightLocked + ", " + lightLocked + " )");
                        break;

                    case "goToLastLevel":
                        // 255 takes the place of the level for goToLastLevel; the second argument
                        // stays 1, as for goToLevel.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], " + 1 + ", " + li_fadeTime + ", " + "255" + ", " + brightnessCenterFlickerSpeedParam + " )");
                        break;

                    case "goToScene":
                        // DALI scenes are numbered 0 to 15. Any number above 15 is reported as no
                        // scene defined and stops generation of this list.
                        byte sceneNumber = lightControlList.GetSceneNumber(vl_scene.TitelText);
                        if (sceneNumber > 15)
                        {
                            String errorMessage = Resource.GetString("IDS_E_NoSceneDefined");
                            error.AddError(errorMessage, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                            return false;
                        }
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], " + 4 + ", " + li_fadeTime + ", " + sceneNumber + "," + brightnessCenterFlickerSpeedParam + " )");
                        break;

                    case "startRegulation":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], " + 2 + ", " + li_fadeTime + ", 0," + brightnessCenterFlickerSpeedParam + " )");
                        break;

                    case "startRegulationScaled":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], " + 2 + ", " + li_fadeTime + ", " + scale + "," + brightnessCenterFlickerSpeedParam + " )");
                        break;

                    case "scale":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], " + 3 + ", " + li_fadeTime + ", " + scale + "," + brightnessCenterFlickerSpeedParam + " )");
                        break;

                    case "setRegulationValue":
                        // Writes a setpoint for every regulation found on this action's AppOutput
                        // children. Each gets the rounded value at index 1 of its setpoint array,
                        // so 80 percent writes 80. A UDP feedback line is added when the
                        // regulation has a parameter input.
                        for (int i = 0; i < Count; i++)
                        {
                            AppOutput outputHelp = GetElement(i) as AppOutput;
                            if (outputHelp != null)
                            {
                                AppAction_Regulation_LightList regulation = outputHelp.UserGetElementByXmlName("AppAction_Regulation_LightList") as AppAction_Regulation_LightList;
                                if (regulation != null)
                                {
                                    String setpointArrayName = regulation.GenerateGetVariableName("SetpointArray");
                                    Byte val = (Byte)Math.Round(vf_regulationValue.Wert, 0);
                                    bralatixData.AddBralatixSourceLine(tab, setpointArrayName + "[1] = " + val);
                                    AppInput_UdpRegulationParameter regParameter = regulation.UserGetElementByXmlName("AppInput_RegulationParameter") as AppInput_UdpRegulationParameter;
                                    if (regParameter != null)
                                    {
                                        bralatixData.AddBralatixSourceLine(tab, "UdpSendFeedbackLightControlList( " + lightControlListName + "[], " + regParameter.idName.Wert + ", 7 )");
                                    }
                                }
                            }
                        }
                        break;

                    case "SetLastLevel":
                        // These three level actions convert the level without a validity check or
                        // warning, unlike goToLevel.
                        poLevel = DaliUtil.InverseDimmkurvePercentToDali(vf_level.Wert);
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLastLevel( " + lightControlListName + "[]," + li_fadeTime + ", " + poLevel + " )");
                        break;

                    case "goToLevelVariable":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + lightControlListName + "[], " + 1 + ", " + li_fadeTime + ", " + "0" + ", 6" + ", " + timerEnableLightLocked + ", " + lightLocked + " )");
                        break;

                    case "StoreLightLevel":
                        poLevel = DaliUtil.InverseDimmkurvePercentToDali(vf_level.Wert);
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariable( " + lightControlListName + "[]," + poLevel + " )");
                        break;

                    case "StoreLightLevelAndUpdate":
                        poLevel = DaliUtil.InverseDimmkurvePercentToDali(vf_level.Wert);
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariableAndUpdate( " + lightControlListName + "[]," + li_fadeTime + ", " + poLevel + " )");
                        break;
                }
            }
            catch
            {
                // Any exception while building this state becomes one generic internal error, and
                // the false return ends GenerateAddEventList for this switch.
                if (error != null)
                {
                    error.AddError("Intern error in multi switch build", "Intern error in multi switch build", this);
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reports this action's function type as "manual"; a null container is ignored.
        /// </summary>
        public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
        {
            if (parStringContainer != null)
            {
                parStringContainer.Add("manual");
            }
        }
    }
}
