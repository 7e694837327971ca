/*
 * Models a lighting action that applies one configurable action per value of a connected state
 * variable, and turns that configuration into Bralatix script source. InitClass builds one
 * class-wide descriptor list with eight parameter groups. Each instance copies that list, adds its
 * own per-state scene descriptors and binds a Valid* wrapper to every descriptor in dataItems. The
 * connected AppInput_StateVariable supplies the active state count, which limits the editor view,
 * the checks and the generated code. For code generation, SetLightControlList stores the target
 * light control list, GenerateAddInitBralatix_Function restarts the event list, and
 * GenerateAddEventList writes one If block per active state.
 */
using System;
using System.Text;

using Bralatix;
using Common;

namespace DaliApplication
{
    public class AppAction_StateVariable_LightList : AppAction
    {
        /// <summary>
        /// Shared by all instances and created once by InitClass. Each constructor copies it into
        /// its own dataItemList, so later changes here do not reach objects that already exist.
        /// </summary>
        static private DataItemDiscriptorList dataItemListClass; // Liste für die wählbaren Parameter des Objektes, klassenbezogen
        /// <summary>
        /// Starts as a copy of the class list. It then gains one scene_N descriptor per state,
        /// because that descriptor's editor is bound to this instance.
        /// </summary>
        private DataItemDiscriptorList dataItemList;             // Liste für die wählbaren Parameter des Objektes

        /// <summary>
        /// Selected fade-time entry. It defaults to "fadeTime_1" and is converted by
        /// GetDaliFadeTime into the fade value passed to every generated light command.
        /// </summary>
        public Common.ValidString fadeTime;

        /// <summary>
        /// Number of parameter groups built for each class and each object (indices 0 to 7). How
        /// many are actually used comes from GetStateCount, never from this constant.
        /// </summary>
        public const int conMaxStateCount = 8;

        public const int conMinStateValue = 0;
        public const int conMaxStateValue = 100;

        public override bool OnlySingleInput
        {
            get
            {
                return true;
            }
        }

        // klassenbeschreibung
        static public void InitClass()
        {
            DataItemDiscriptor diListe;

            // wenn eine Klasse noch nicht initialisiert ist dann ...
            if (dataItemListClass == null)
            {
                DataItemEditor_ListToString deLst;

                // The new list is stored in the static field before the state groups are built,
                // because MakeStateDescription appends directly to dataItemListClass and would
                // otherwise hit a null field.
                DataItemDiscriptorList dataItemList = new DataItemDiscriptorList();
                dataItemListClass = dataItemList;  // Liste erzeugen

                // normale item die in der Liste angezeigt werden
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                // guid, titel and toString are the common columns shown in the object list. The
                // state groups follow after the fade time.
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                // element fade
                diListe = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                // The fade-time dropdown is filled by FillListForFadeTime. The constructor's
                // default selection "fadeTime_1" and the later GetDaliFadeTime conversion both
                // work on the keys of this list.
                deLst = new DataItemEditor_ListToString(true);
                deLst.FillListForFadeTime();
                diListe.DataItemEditor = deLst;
                dataItemList.list.Add(diListe);


                // elemente state
                for (byte i = 0; i < conMaxStateCount; i++)
                {
                    // Builds groups 0 to 7, all with the placeholder category "Dummy".
                    // AddSceneToDataItemDiscriptorList overwrites the category with "State n
                    // (label)" whenever the item is shown.
                    MakeStateDescription(i, "Dummy");
                }
            }
        }

        // konstruktor
        public AppAction_StateVariable_LightList()
        {
            // Lazy class setup, so a constructor called before InitClass still finds a complete
            // class list to copy.
            if (dataItemListClass == null)
            {
                InitClass();
            }


            // zwingend
            if (dataItemList == null)
            {
                // The per-object list must exist before any wrapper below is bound, since every
                // wrapper looks up its descriptor here by name.
                dataItemList = new DataItemDiscriptorList(dataItemListClass);
            }

            // basis parameter
            xmlName = "AppAction_StateVariable_LightList";
            name = "IDS_N_ActionStateVariableLightList";

            // pflicht objekt parameter angeben
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            // Each wrapper is bound to the descriptor of the same name and added to dataItems.
            // Later lookups by name, such as GetParameterByName("action_3"), depend on these names
            // matching.
            dataItems.Add(guid);

            // normale element
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            // fade
            fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            // The default fade entry for new and cloned objects.
            fadeTime.ValidText = "fadeTime_1";
            dataItems.Add(fadeTime);

            // state
            for (byte i = 0; i < conMaxStateCount; i++)
            {
                // All eight state groups are created whatever state count is connected. States
                // above the active count keep their defaults and are simply ignored by the checks
                // and by generation.
                MakeStateData(i, "Dummy");
            }
        }


        // klassen funktionen
        static private void MakeStateDescription(byte parIndex, string parCategory)
        {
            // Appends one state's descriptors to the class list, each suffixed with the index. For
            // example, index 3 yields action_3, level_3, scale_3, pirConnection_3 and so on up to
            // rgb_3. The scene_N descriptor is deliberately not made here: MakeStateData adds it
            // per instance.
            DataItemDiscriptor diListe;
            DataItemEditor_ListToString deLst;

            // liste
            diListe = new DataItemDiscriptor("action_" + parIndex.ToString(), "IDS_P_Action", parCategory, TypeTranslation.ByList);
            // The dropdown keys below are the exact texts compared by IsFunctionSet, Check,
            // FeatureLevelVariableUsed, AddSceneToDataItemDiscriptorList and the code generator.
            // Renaming a key therefore breaks those comparisons. Several entries are switched on
            // or off per object by ChangeEnable.
            deLst = new DataItemEditor_ListToString(true);
            diListe.DataItemEditor = deLst;
            deLst.AddItem("nothing", "IDS_V_Nothing");
            deLst.AddItem("off", "IDS_Off");
            deLst.AddItem("goToLevel", "IDS_V_GoToLevel");
            deLst.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
            deLst.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
            deLst.AddItem("goToScene", "IDS_V_GoToScene");
            deLst.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
            deLst.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
            deLst.AddItem("goToColour", "IDS_V_GoToColour");
            deLst.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
            deLst.AddItem("startRegulation", "IDS_V_StartRegulation");
            deLst.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
            deLst.AddItem("scale", "IDS_V_Scale");
            deLst.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
            deLst.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
            deLst.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
            deLst.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
            deLst.AddItem("StartEffect", "IDS_V_StartEffect");
            deLst.AddItem("StopEffect", "IDS_V_StopEffect");
            dataItemListClass.AddItem(diListe);

            // number
            diListe = new DataItemDiscriptor("level_" + parIndex.ToString(), "IDS_P_Level", parCategory, 75);
            // Light level in percent, limited to 1..100. At generation time it is turned into a
            // DALI arc value by DaliUtil.InverseDimmkurvePercentToDali.
            diListe.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
            dataItemListClass.AddItem(diListe);

            // number
            diListe = new DataItemDiscriptor("scale_" + parIndex.ToString(), "IDS_P_Scale", parCategory, 75);
            // Scale percentage, limited to 1..99. The generator rounds it and casts it to a byte
            // for the startRegulationScaled and scale commands.
            diListe.DataItemEditor = new DataItemEditor_Number(1, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
            dataItemListClass.AddItem(diListe);

            // liste
            diListe = new DataItemDiscriptor("pirConnection_" + parIndex.ToString(), "IDS_P_PirConnection", parCategory, TypeTranslation.ByList);
            deLst = new DataItemEditor_ListToString(true);
            diListe.DataItemEditor = deLst;
            // PIR choices for the "off" action. The generator maps pir_Disabled to 0,
            // pir_Enabled_30s to 1 and pir_Enabled to 2.
            deLst.AddItem("pir_Disabled", "IDS_V_PirDisabled");
            deLst.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
            deLst.AddItem("pir_Enabled", "IDS_V_PirEnabled");
            dataItemListClass.AddItem(diListe);

            // bool
            diListe = new DataItemDiscriptor("pirTimerEnabled_" + parIndex.ToString(), "IDS_P_PirTimerEnabled", parCategory, 75);
            // When this flag is false and the action is not "off", the editor may also offer
            // pirLightIgnore_N.
            diListe.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.AddItem(diListe);

            // bool
            diListe = new DataItemDiscriptor("pirLightIgnore_" + parIndex.ToString(), "IDS_P_PirLightIgnore", parCategory, 75);
            // Shown only when the timer flag is false and, in addition, this flag is already true
            // or the user has ExpertI access.
            diListe.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.list.Add(diListe);

            // liste
            diListe = new DataItemDiscriptor("effectEnable_" + parIndex.ToString(), "IDS_P_EffectEnable", parCategory, false);
            // Effect choices. The generator maps "enable" to 1, "disable" to 2 and "unchange" to 0
            // in the copy-light-action argument.
            deLst = new DataItemEditor_ListToString(true);
            diListe.DataItemEditor = deLst;
            deLst.AddItem("unchange", "IDS_V_Unchange");
            deLst.AddItem("enable", "IDS_V_Enable");
            deLst.AddItem("disable", "IDS_V_Disable");
            dataItemListClass.list.Add(diListe);

            // liste
            diListe = new DataItemDiscriptor("effectMood_" + parIndex.ToString(), "IDS_P_EffectMood", parCategory, TypeTranslation.ByList);
            deLst = new DataItemEditor_ListToString(true);
            diListe.DataItemEditor = deLst;
            // Moods A to F become the numbers 0 to 5 in the generated LightControlListEffectStart
            // call. An invalid mood value also yields 0.
            deLst.AddItem("mood_A", "IDS_V_Mood_A");
            deLst.AddItem("mood_B", "IDS_V_Mood_B");
            deLst.AddItem("mood_C", "IDS_V_Mood_C");
            deLst.AddItem("mood_D", "IDS_V_Mood_D");
            deLst.AddItem("mood_E", "IDS_V_Mood_E");
            deLst.AddItem("mood_F", "IDS_V_Mood_F");
            dataItemListClass.list.Add(diListe);

            // number
            diListe = new DataItemDiscriptor("regulationValue_" + parIndex.ToString(), "IDS_ReferenceRegulationValue", parCategory, 75);
            // Regulation setpoint in percent, limited to 10..100. For setRegulationValue it is
            // rounded and written into index 1 of the regulation's setpoint array.
            diListe.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
            dataItemListClass.list.Add(diListe);

            // number
            diListe = new DataItemDiscriptor("colourTemperature_" + parIndex.ToString(), "IDS_P_ColorTemperature", parCategory, 75);
            // Colour temperature in Kelvin, limited to 2000..10000. The generator converts it to
            // mired with DaliUtil.ColourTemperatureToMired.
            diListe.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
            dataItemListClass.list.Add(diListe);

            // rgb
            diListe = new DataItemDiscriptor("rgb_" + parIndex.ToString(), "IDS_P_Rgb", parCategory, 75);
            // The RGB value is held by a ValidUInt32 and is split into red, green and blue only
            // when code is generated.
            diListe.DataItemEditor = new DataItemEditor_RGB();
            dataItemListClass.list.Add(diListe);

        }

        // objekt funktionen
        private void MakeStateData(byte parIndex, string parCategory)
        {
            // Creates and registers this instance's value wrappers for one state, using the same
            // suffixed names as MakeStateDescription. parCategory is used only for the
            // per-instance scene descriptor.
            DataItemDiscriptor diListe;
            ValidString vaString;
            ValidDouble vaDouble;
            ValidElement vaSzene;
            ValidBool vaBool;
            ValidUInt32 vaUI32;

            // level description
            var name = "action_" + parIndex.ToString();
            vaString = new ValidString(dataItemList.GetDataItemByName(name), this);
            // A fresh state defaults to goToLevel at 100 %, so it produces a light-on command even
            // before the user edits it.
            vaString.ValidText = "goToLevel";
            dataItems.Add(vaString);

            // level
            name = "level_" + parIndex.ToString();
            vaDouble = new ValidDouble(dataItemList.GetDataItemByName(name), this);
            vaDouble.ValidWert = 100;
            dataItems.Add(vaDouble);

            // scene description
            name = "scene_" + parIndex.ToString();
            // The scene descriptor is built per object because DataItemEditor_AppSzene takes this
            // instance, which it needs to list this object's scenes.
            diListe = new DataItemDiscriptor(name, "IDS_P_Scene", parCategory, 150);
            diListe.DataItemEditor = new DataItemEditor_AppSzene(this, true);
            dataItemList.AddItem(diListe);

            // scene
            vaSzene = new ValidElement(dataItemList.GetDataItemByName(name), this);
            dataItems.Add(vaSzene);

            // regulation scale description
            name = "scale_" + parIndex.ToString();
            vaDouble = new ValidDouble(dataItemList.GetDataItemByName(name), this);
            // Default scale of 50 %, well inside the editor range of 1..99.
            vaDouble.ValidWert = 50;
            dataItems.Add(vaDouble);

            // pir
            name = "pirConnection_" + parIndex.ToString();
            vaString = new ValidString(dataItemList.GetDataItemByName(name), this);
            // Default PIR mode, which takes effect only for the "off" action.
            vaString.ValidText = "pir_Enabled";
            dataItems.Add(vaString);

            // pir
            name = "pirTimerEnabled_" + parIndex.ToString();
            vaBool = new ValidBool(dataItemList.GetDataItemByName(name), this);
            // Both PIR flags start false. With the timer flag false, the pirLightIgnore option is
            // offered to ExpertI users.
            vaBool.ValidWert = false;
            dataItems.Add(vaBool);

            // pir
            name = "pirLightIgnore_" + parIndex.ToString();
            vaBool = new ValidBool(dataItemList.GetDataItemByName(name), this);
            vaBool.ValidWert = false;
            dataItems.Add(vaBool);

            // effect
            name = "effectEnable_" + parIndex.ToString();
            vaString = new ValidString(dataItemList.GetDataItemByName(name), this);
            // "unchange" makes the generator pass 0 as the copy-light-action argument and emit no
            // effect command for the "nothing" action.
            vaString.ValidText = "unchange";
            dataItems.Add(vaString);

            // effect
            name = "effectMood_" + parIndex.ToString();
            vaString = new ValidString(dataItemList.GetDataItemByName(name), this);
            vaString.ValidText = "mood_A";
            dataItems.Add(vaString);

            // reference value description
            name = "regulationValue_" + parIndex.ToString();
            vaDouble = new ValidDouble(dataItemList.GetDataItemByName(name), this);
            // Default regulation setpoint of 80 %.
            vaDouble.ValidWert = 80;
            dataItems.Add(vaDouble);

            // colour temperature
            name = "colourTemperature_" + parIndex.ToString();
            vaDouble = new ValidDouble(dataItemList.GetDataItemByName(name), this);
            // Default of 3000 K. This is within the 2000..10000 K editor range and is converted to
            // mired only at generation time.
            vaDouble.ValidWert = 3000;
            dataItems.Add(vaDouble);

            // colour
            name = "rgb_" + parIndex.ToString();
            vaUI32 = new ValidUInt32(dataItemList.GetDataItemByName(name), this);
            // Default colour number for the RGB actions. It is split into channels by
            // ColorUtil.LongColorNumberToRgb when code is emitted.
            vaUI32.ValidWert = 0x00ff0000;
            dataItems.Add(vaUI32);
        }

        public override string TitelBase
        {
            get
            {
                return "StateVariableLightList";
            }
        }

        /// <summary>
        /// Returns true as soon as any active state's action text equals parFunctionName. Only
        /// indices below GetStateCount are checked, so with no state variable connected the result
        /// is always false.
        /// </summary>
        public override bool IsFunctionSet(string parFunctionName)
        {
            for (byte i = 0; i < GetStateCount(); i++)
            {
                var name = "action_" + i.ToString();
                if (GetParameterByName(name) is ValidString vaState)
                {
                    if (vaState.Text == parFunctionName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds nothing of its own unless deep lies within 1..deepMax. In default mode it adds
        /// fadeTime and then only the fields each active state's action needs, with category labels
        /// such as "State 2 (label)". Otherwise it adds the whole per-object list. The base class
        /// entries are appended last in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    // cat default
                    list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
                    for (byte i = 0; i < GetStateCount(); i++)
                    {
                        string category = "State " + i.ToString() + " (" + GetStateLabel(i) + ")";
                        AddSceneToDataItemDiscriptorList(list, i, category);
                    }
                }
                else
                {
                    // cat from class
                    list.AddList(dataItemList);
                }
            }

            // order last
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Adds to list the action dropdown for one state, plus only the fields that the chosen
        /// action uses. Before that, it switches the dropdown entries on or off according to
        /// connections and access rights. It also stamps parCategory onto every descriptor it adds,
        /// which changes the category of this object's descriptor.
        /// </summary>
        private void AddSceneToDataItemDiscriptorList(DataItemDiscriptorList list, byte parIndex, string parCategory)
        {
            string name;
            DataItemDiscriptor item = null; // temporäre hilfsvariablen
            DataItemEditor_ListToString deList = null;

            name = "action_" + parIndex.ToString();
            // If the state has no action wrapper, the method returns without adding anything, not
            // even the level or PIR fields.
            if (!(GetParameterByName(name) is ValidString vaString))
            {
                return;
            }
            item = dataItemList.GetDataItemByName(name);
            if (item != null)
            {
                item.Category = parCategory;
                // enable list entry for regulation connected?
                deList = (item.DataItemEditor as DataItemEditor_ListToString);
                if (deList != null)
                {
                    // The regulation actions are offered only when a regulation is connected.
                    // setRegulationValue additionally needs ExpertI access, unless it is already
                    // the chosen action.
                    if (IsRegulationConnected)
                    {
                        deList.ChangeEnable("startRegulation", true);
                        deList.ChangeEnable("startRegulationScaled", true);
                        // Keeping the current selection enabled means that a user without the
                        // right still sees a value that was set earlier, instead of an entry that
                        // has been disabled.
                        if ((Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertI)) || (vaString.Text == "setRegulationValue"))
                        {
                            deList.ChangeEnable("setRegulationValue", true);
                        }
                        else
                        {
                            deList.ChangeEnable("setRegulationValue", false);
                        }
                    }
                    else
                    {
                        deList.ChangeEnable("startRegulation", false);
                        deList.ChangeEnable("startRegulationScaled", false);
                        deList.ChangeEnable("setRegulationValue", false);
                    }

                    // enable colour temperature?
                    if (CheckMiredSupported())
                    {
                        // The colour-temperature actions are offered only when CheckMiredSupported
                        // reports mired support. The RGB actions below follow CheckRgbSupported in
                        // the same way.
                        deList.ChangeEnable("goToColourTemperature", true);
                        deList.ChangeEnable("goToColourTemperatureAndLevel", true);
                    }
                    else
                    {
                        deList.ChangeEnable("goToColourTemperature", false);
                        deList.ChangeEnable("goToColourTemperatureAndLevel", false);
                    }

                    // enable rgb?
                    if (CheckRgbSupported())
                    {
                        deList.ChangeEnable("goToColour", true);
                        deList.ChangeEnable("goToColourAndLevel", true);
                    }
                    else
                    {
                        deList.ChangeEnable("goToColour", false);
                        deList.ChangeEnable("goToColourAndLevel", false);
                    }

                    // enable set last level for inhibit
                    if ((Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertII)) || (vaString.Text == "SetLastLevel"))
                    {
                        // SetLastLevel is offered to ExpertII users, or when this state already
                        // uses it.
                        deList.ChangeEnable("SetLastLevel", true);
                    }
                    else
                    {
                        deList.ChangeEnable("SetLastLevel", false);
                    }

                    // enable goto level variable
                    if ((Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertII)) || (FeatureLevelVariableUsed()))
                    {
                        // The three level-variable actions are offered together to ExpertII users.
                        // Because FeatureLevelVariableUsed scans all active states, one state
                        // using them makes them available in every state.
                        deList.ChangeEnable("goToLevelVariable", true);
                        deList.ChangeEnable("StoreLightLevel", true);
                        deList.ChangeEnable("StoreLightLevelAndUpdate", true);
                    }
                    else
                    {
                        deList.ChangeEnable("goToLevelVariable", false);
                        deList.ChangeEnable("StoreLightLevel", false);
                        deList.ChangeEnable("StoreLightLevelAndUpdate", false);
                    }

                    // enable effect start/stop
                    if (IsEffectConnected)
                    {
                        // Effect start and stop are offered only while an effect is connected.
                        deList.ChangeEnable("StartEffect", true);
                        deList.ChangeEnable("StopEffect", true);
                    }
                    else
                    {
                        deList.ChangeEnable("StartEffect", false);
                        deList.ChangeEnable("StopEffect", false);
                    }
                }

                // insert to list
                list.AddItem(item);
            }

            // light level setting ?
            if ((vaString.Text == "goToLevel") ||
                (vaString.Text == "goToColourTemperatureAndLevel") ||
                (vaString.Text == "goToColourAndLevel") ||
                (vaString.Text == "StoreLightLevel") ||
                (vaString.Text == "StoreLightLevelAndUpdate") ||
                (vaString.Text == "SetLastLevel"))
            {
                // The level field is shown for the six actions that carry a level. For example,
                // goToColourAndLevel shows level_N here and rgb_N further below.
                name = "level_" + parIndex.ToString();
                item = dataItemList.GetDataItemByName(name);
                if (item != null)
                {
                    item.Category = parCategory;
                    list.AddItem(item);
                }
            }

            // scene setting ?
            if (vaString.Text == "goToScene")
            {
                name = "scene_" + parIndex.ToString();
                item = dataItemList.GetDataItemByName(name);
                if ((item != null) && (item.DataItemEditor != null))
                {
                    // The scene choices are refreshed just before the field is shown, so that
                    // scenes added since the last view appear.
                    item.DataItemEditor.ListUpdate();
                    item.Category = parCategory;
                    list.AddItem(item);
                }
            }

            // regulation scale setting?
            if ((vaString.Text == "scale") || (vaString.Text == "startRegulationScaled"))
            {
                // The scale is shown for the two actions whose generated command contains the
                // rounded scale value.
                name = "scale_" + parIndex.ToString();
                item = dataItemList.GetDataItemByName(name);
                if (item != null)
                {
                    item.Category = parCategory;
                    list.AddItem(item);
                }
            }

            // reference regulation value
            if (vaString.Text == "setRegulationValue")
            {
                name = "regulationValue_" + parIndex.ToString();
                item = dataItemList.GetDataItemByName(name);
                if (item != null)
                {
                    item.Category = parCategory;
                    list.AddItem(item);
                }
            }

            // colour temperature ?
            if (vaString.Text == "goToColourTemperature" || vaString.Text == "goToColourTemperatureAndLevel")
            {
                name = "colourTemperature_" + parIndex.ToString();
                item = dataItemList.GetDataItemByName(name);
                if (item != null)
                {
                    item.Category = parCategory;
                    list.AddItem(item);
                }
            }

            // rgb ?
            if (vaString.Text == "goToColour" || vaString.Text == "goToColourAndLevel")
            {
                name = "rgb_" + parIndex.ToString();
                item = dataItemList.GetDataItemByName(name);
                if (item != null)
                {
                    item.Category = parCategory;
                    list.AddItem(item);
                }
            }

            // effect usable?
            if (IsEffectConnected)
            {
                // name is set before the visibility test because the vaEffect lookup below needs
                // "effectEnable_N" even when the field itself is hidden.
                name = "effectEnable_" + parIndex.ToString();
                if (HelperAddActionBralatix_PropertyEffectVisible(vaString))
                {
                    item = dataItemList.GetDataItemByName(name);
                    if (item != null)
                    {
                        item.Category = parCategory;
                        list.AddItem(item);
                    }
                }

                // The mood is shown for StartEffect, or for "nothing" with effectEnable set to
                // "enable". These are the two cases that emit LightControlListEffectStart.
                // HelperUpdateMoodControl may still hide it.
                var vaEffect = GetParameterByName(name) as ValidString;
                if (vaString.Text == "StartEffect" ||
                    (vaString.Text == "nothing" &&
                     vaEffect != null &&
                     vaEffect.Text == "enable"))
                {
                    name = "effectMood_" + parIndex.ToString();
                    item = dataItemList.GetDataItemByName(name);
                    if (item != null)
                    {
                        // ist mood einstellung möglich
                        if (HelperUpdateMoodControl(item))
                        {
                            item.Category = parCategory;
                            list.AddItem(item);
                        }
                    }
                }
            }

            // pir usable para ?
            if ((IsPirConnected) && (vaString.Text != "nothing"))
            {
                // PIR fields are skipped for "nothing". "off" shows only the PIR connection mode.
                // Every other action shows the timer flag, and shows pirLightIgnore when the timer
                // flag is false and either the ignore flag is already set or the user has ExpertI
                // access.
                if (vaString.Text == "off")
                {
                    name = "pirConnection_" + parIndex.ToString();
                    item = dataItemList.GetDataItemByName(name);
                    if (item != null)
                    {
                        item.Category = parCategory;
                        list.AddItem(item);
                    }
                }
                else
                {
                    name = "pirTimerEnabled_" + parIndex.ToString();
                    item = dataItemList.GetDataItemByName(name);
                    if (item != null)
                    {
                        item.Category = parCategory;
                        list.AddItem(item);
                    }

                    // name still holds "pirTimerEnabled_N" here, so this reads the timer flag. The
                    // variable is then reused for the ignore flag.
                    if (GetParameterByName(name) is ValidBool vaBool)
                    {
                        if (vaBool.Wert == false)
                        {
                            name = "pirLightIgnore_" + parIndex.ToString();
                            vaBool = GetParameterByName(name) as ValidBool;
                            if ((vaBool != null && vaBool.Wert) || (Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertI)))
                            {
                                item = dataItemList.GetDataItemByName(name);
                                if (item != null)
                                {
                                    item.Category = parCategory;
                                    list.AddItem(item);
                                }
                            }
                        }
                    }

                }
            }
        }
        public override String ToString()
        {
            // The object's display text is its title.
            return titel.Text;
        }

        /// <summary>
        /// Returns a new instance whose fields come from the constructor, with a freshly generated
        /// GUID and a title derived from this object's title.
        /// </summary>
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            AppAction_StateVariable_LightList copy = new AppAction_StateVariable_LightList();

            // guid
            Guid guid = Guid.NewGuid();
            // A new random GUID keeps the copy distinct from the source object.
            copy.guid.ValidText = guid.ToString();

            // titel
            AppActionContainer containerAct = null;
            // The title is assigned through the action container: the target system's container
            // when parSystem is an AppApplication, otherwise this object's own container. Without
            // any container, the copy keeps the constructor's title.
            if (parSystem is AppApplication _system)
            {
                containerAct = _system.actionContainer;
            }
            else
            {
                containerAct = ActionContainer;
            }

            if (containerAct != null)
            {
                if (parCopyExtension != null)
                {
                    // With a copy extension, the title is built with StringUtil.MakeCopyString.
                    // Without one, the container receives the original title text.
                    containerAct.ChangeTitel(copy, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
                else
                {
                    containerAct.ChangeTitel(copy, Titel.Text);
                }
            }

            // return object
            return copy;
        }

        public override void ClearLightControlList()
        {
            // Drops the reference stored by SetLightControlList.
            lightControlList = null;
        }

        /// <summary>
        /// Stores the target light control list. It then marks, through SceneSetUse, each scene
        /// that an active goToScene state selects, and enables the light-variable feature when any
        /// active state uses a level-variable action. It always returns true.
        /// </summary>
        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            byte i;

            lightControlList = parLightControlList;

            for (i = 0; i < GetStateCount(); i++)
            {
                string name;

                name = "action_" + i.ToString();
                if (GetParameterByName(name) is ValidString vaState)
                {
                    // Only states whose action is goToScene touch the scene list. Any other action
                    // leaves the scene list unchanged.
                    if (vaState.Text == "goToScene")
                    {
                        // scene name
                        name = "scene_" + i.ToString();
                        if (GetParameterByName(name) is ValidElement vaScene)
                        {
                            // lightControlList Use aktiv
                            lightControlList.SceneSetUse(vaScene.TitelText, false);
                        }
                    }
                }
            }

            // Sets the feature flag only and never clears it. A flag set earlier therefore remains
            // set.
            if (FeatureLevelVariableUsed())
            {
                lightControlList.enableFeatureLightVariable = true;
            }

            return true;
        }

        /// <summary>
        /// Adds one "no regulation" error for each active state that chooses a regulation action
        /// while no regulation is connected. The overall result also becomes false when the base
        /// check fails.
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            bool ok = true;
            byte i;

            for (i = 0; i < GetStateCount(); i++)
            {
                string name;

                name = "action_" + i.ToString();
                if (GetParameterByName(name) is ValidString vaState)
                {
                    // These are the same three actions that AddSceneToDataItemDiscriptorList
                    // enables only when IsRegulationConnected is true.
                    if ((vaState.Text == "startRegulation") || (vaState.Text == "startRegulationScaled") || (vaState.Text == "setRegulationValue"))
                    {
                        if (IsRegulationConnected)
                        {
                            // nothing
                        }
                        else
                        {
                            // error no regulation found
                            ok = false;
                            // parError may be null, in which case only the false result reports
                            // the problem.
                            parError?.AddError(Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this);
                        }
                    }
                }
            }

            // error by super class
            if (base.Check(parIncludeDevices, parError) == false)
            {
                // The base check always runs, even after local errors, so all messages are
                // collected in one pass.
                ok = false;
            }

            // return value
            return ok;
        }

        public override void GenerateInit()
        {
        }

        public override bool GenerateInteractionQuery(string queryId)
        {
            switch (queryId)
            {
                case "disablePir":
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Builds the event list name from "ev_" and the title, passed through StringUtil.Cleanup.
        /// Both the ReStart line and the EventList header use it, so they always refer to the same
        /// list.
        /// </summary>
        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + titel.Text);
        }

        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string eventListName;

            // restart scene event listen
            eventListName = GenerateGetSignalEventListName();
            // Emits a single ReStart call at indentation tab for this action's event list, and
            // always reports success.
            bralatixData.AddBralatixSourceLine(tab, "ReStart( " + eventListName + " )");

            // return without error
            return true;
        }

        /// <summary>
        /// Writes a complete EventList block for this action. It begins with two blank lines, a
        /// comment line and the EventList header. When a state variable input is connected, one If
        /// block per active state follows, and EndList closes the block.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            string signalName = null;
            AppInput_StateVariable inpSignal = null;
            // The If lines are indented by 2, and the actions inside them by 2 more.
            byte regulationUpdateTabulate = 2;

            // read used input object for event name
            for (int i = 0; i < UserCount; i++)
            {
                // The first connected AppInput_StateVariable is used. Any later ones are ignored.
                inpSignal = UserGetElement(i) as AppInput_StateVariable;
                if (inpSignal != null)
                {
                    break;
                }
            }

            // add function
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//State Update: " + titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

            // if no input for this connected than don't make code
            if (inpSignal != null)
            {
                signalName = inpSignal.GenerateGetVariableName();                // read connected event variable
                // States 0 and 1 are always emitted when an input exists. States 2 to 7 are added
                // according to stateCount. For example, a stateCount of 5 produces blocks for
                // states 0 to 4.
                if (!GenerateAddBralatixStateAction(bralatixData, error, regulationUpdateTabulate, signalName, 0))
                {
                    return false;
                }
                if (!GenerateAddBralatixStateAction(bralatixData, error, regulationUpdateTabulate, signalName, 1))
                {
                    return false;
                }
                // The thresholds run from 3 to 8, matching the eight parameter groups created per
                // object.
                if (inpSignal.stateCount.Wert >= 3)
                {
                    if (!GenerateAddBralatixStateAction(bralatixData, error, regulationUpdateTabulate, signalName, 2))
                    {
                        return false;
                    }
                }
                if (inpSignal.stateCount.Wert >= 4)
                {
                    if (!GenerateAddBralatixStateAction(bralatixData, error, regulationUpdateTabulate, signalName, 3))
                    {
                        return false;
                    }
                }
                if (inpSignal.stateCount.Wert >= 5)
                {
                    if (!GenerateAddBralatixStateAction(bralatixData, error, regulationUpdateTabulate, signalName, 4))
                    {
                        return false;
                    }
                }
                if (inpSignal.stateCount.Wert >= 6)
                {
                    if (!GenerateAddBralatixStateAction(bralatixData, error, regulationUpdateTabulate, signalName, 5))
                    {
                        return false;
                    }
                }
                if (inpSignal.stateCount.Wert >= 7)
                {
                    if (!GenerateAddBralatixStateAction(bralatixData, error, regulationUpdateTabulate, signalName, 6))
                    {
                        return false;
                    }
                }
                if (inpSignal.stateCount.Wert >= 8)
                {
                    if (!GenerateAddBralatixStateAction(bralatixData, error, regulationUpdateTabulate, signalName, 7))
                    {
                        return false;
                    }
                }
            }



            // tail function
            bralatixData.AddBralatixSourceLine(0, "EndList");

            // An object without a connected state variable still gets an empty EventList ...
            // EndList block and reports success.
            return true;
        }

        /// <summary>
        /// Emits one conditional block: "If( var == n )" at parTab, the state's action commands two
        /// levels deeper, and then "EndIf". It returns false, without writing the EndIf, when
        /// action generation fails.
        /// </summary>
        private bool GenerateAddBralatixStateAction(BralatixData bralatixData, ErrorContainer error, byte parTab, string parStateVariableName, byte parState)
        {
            string tmpString;
            // For example, with variable name x and state 3 this becomes "If( x == 3 )".
            tmpString = "If( " + parStateVariableName + " == " + parState.ToString() + " )";
            bralatixData.AddBralatixSourceLine(parTab, tmpString);

            // Each lookup uses the state's suffixed name. A missing or differently typed parameter
            // becomes null through the "as" cast.
            var vaAction = GetParameterByName("action_" + parState.ToString()) as ValidString;
            var vaLevel = GetParameterByName("level_" + parState.ToString()) as ValidDouble;
            var vaColTemp = GetParameterByName("colourTemperature_" + parState.ToString()) as ValidDouble;
            var vaColRgb = GetParameterByName("rgb_" + parState.ToString()) as ValidUInt32;
            var vaScale = GetParameterByName("scale_" + parState.ToString()) as ValidDouble;
            var vaScene = GetParameterByName("scene_" + parState.ToString()) as ValidElement;
            var vaRegulationValue = GetParameterByName("regulationValue_" + parState.ToString()) as ValidDouble;
            var vaPirConnection = GetParameterByName("pirConnection_" + parState.ToString()) as ValidString;
            var vaPirTimerEnabled = GetParameterByName("pirTimerEnabled_" + parState.ToString()) as ValidBool;
            var vaPirLightIgnore = GetParameterByName("pirLightIgnore_" + parState.ToString()) as ValidBool;
            var vaEffect = GetParameterByName("effectEnable_" + parState.ToString()) as ValidString;
            var vaEffectMood = GetParameterByName("effectMood_" + parState.ToString()) as ValidString;

            if (!HelperAddActionBralatix((byte)(parTab + 2),
                                    fadeTime,
                                    vaAction,
                                    vaLevel,
                                    vaColTemp,
                                    vaColRgb,
                                    vaScale,
                                    vaScene,
                                    vaRegulationValue,
                                    vaPirConnection,
                                    vaPirTimerEnabled,
                                    vaPirLightIgnore,
                                    vaEffect,
                                    vaEffectMood,
                                    bralatixData,
                                    error))
            {
                return false;
            }

            // Closes the block at the same indentation as its If.
            tmpString = "EndIf";
            bralatixData.AddBralatixSourceLine(parTab, tmpString);


            return true;
        }

        /// <summary>
        /// Builds one state's commands from its parameters, looked up by index. Each supported
        /// action text emits its command lines at indentation tab; unlisted texts emit nothing. Any
        /// exception, for example from a missing parameter or from no stored light control list, is
        /// turned into a single error and a false result.
        /// </summary>
        private bool HelperAddActionBralatix(byte tab, byte parIndex, BralatixData bralatixData, ErrorContainer error)
        {
            byte tmpByte;
            UInt16 tmpUint16;
            ValidString vaAction;
            ValidDouble vaLevel;
            ValidDouble vaColourTemperature;
            ValidUInt32 vaColourRgb;
            ValidDouble vaScale;
            ValidElement vaScene;
            ValidDouble vaRegulationValue;
            ValidString vaPirConnection;
            ValidBool vaPirTimerEnabled;
            ValidBool vaPirLightIgnore;
            ValidString vaEffect;
            ValidString vaEffectMood;

            try
            {
                // The parameter lookups follow the same naming scheme as MakeStateData. A wrong
                // name produces null and then an exception, which the catch block handles.
                vaAction = GetParameterByName("action_" + parIndex.ToString()) as ValidString;
                vaLevel = GetParameterByName("level_" + parIndex.ToString()) as ValidDouble;
                vaColourTemperature = GetParameterByName("colourTemperature_" + parIndex.ToString()) as ValidDouble;
                vaColourRgb = GetParameterByName("rgb_" + parIndex.ToString()) as ValidUInt32;
                vaScale = GetParameterByName("scale_" + parIndex.ToString()) as ValidDouble;
                vaScene = GetParameterByName("scene_" + parIndex.ToString()) as ValidElement;
                vaRegulationValue = GetParameterByName("regulationValue_" + parIndex.ToString()) as ValidDouble;
                vaPirConnection = GetParameterByName("pirConnection_" + parIndex.ToString()) as ValidString;
                vaPirTimerEnabled = GetParameterByName("pirTimerEnabled_" + parIndex.ToString()) as ValidBool;
                vaPirLightIgnore = GetParameterByName("pirLightIgnore_" + parIndex.ToString()) as ValidBool;
                vaEffect = GetParameterByName("effectEnable_" + parIndex.ToString()) as ValidString;
                vaEffectMood = GetParameterByName("effectMood_" + parIndex.ToString()) as ValidString;

                // lightControlList
                var lightControlListName = lightControlList.GenerateGetArrayName();

                // The fade value is derived from the selected fade-time entry. The scale below is
                // rounded to the nearest whole percent, for example 49.6 becomes 50; the editor
                // range of 1..99 keeps it within a byte.
                byte fadeTime = GetDaliFadeTime(this.fadeTime);

                // scale
                byte scale = (byte)Math.Round(vaScale.Wert, 0);

                byte pirTimerEnableSend = 0;          // 0 disable, 1 enable
                byte pirTimerIgnoreLightSend = 0;     // 0 disable, 1 enable
                byte copyLightActionSend = 0;         // effect start/stop
                if (vaPirTimerEnabled.Wert == false)
                {
                    pirTimerEnableSend = 1;
                }
                if (vaPirLightIgnore.Wert == true)
                {
                    pirTimerIgnoreLightSend = 1;
                }
                // "unchange", or any other text, leaves copyLightActionSend at 0.
                switch (vaEffect.Text)
                {
                    case "enable":
                        {
                            copyLightActionSend = 1;
                            break;
                        }

                    case "disable":
                        {
                            copyLightActionSend = 2;
                            break;
                        }
                }

                // new mood effect 
                tmpByte = 0;
                // An invalid mood value, or mood_A, keeps 0. mood_B to mood_F become 1 to 5.
                if (vaEffectMood.Valid)
                {
                    switch (vaEffectMood.Text)
                    {
                        case "mood_B":
                            {
                                tmpByte = 1;
                                break;
                            }

                        case "mood_C":
                            {
                                tmpByte = 2;
                                break;
                            }

                        case "mood_D":
                            {
                                tmpByte = 3;
                                break;
                            }

                        case "mood_E":
                            {
                                tmpByte = 4;
                                break;
                            }

                        case "mood_F":
                            {
                                tmpByte = 5;
                                break;
                            }
                    }
                }

                // event list
                var actionOptions = copyLightActionSend.ToString() + ", "
                  + pirTimerEnableSend.ToString() + ", "
                  + pirTimerIgnoreLightSend.ToString();

                // actionOptions joins the effect code and the two PIR flags, for example "1, 0, 0"
                // for an enabled effect with both flags 0. Most light-on commands append it as
                // their last three arguments.
                switch (vaAction.Text)
                {
                    // mood
                    case "nothing":
                        {
                            // "nothing" emits effect commands only: a start with the mood for
                            // "enable", a stop for "disable", and no line at all for "unchange".
                            switch (vaEffect.Text)
                            {
                                case "enable":
                                    bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStart( " + lightControlListName + "[], 1, " + fadeTime.ToString() + ", " + tmpByte.ToString() + " )");
                                    break;
                                case "disable":
                                    bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + lightControlListName + "[] )");
                                    break;
                            }
                            break;
                        }

                    case "StartEffect":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStart( " + lightControlListName + "[], 1, " + fadeTime.ToString() + ", " + tmpByte.ToString() + " )");
                        break;

                    case "StopEffect":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + lightControlListName + "[] )");
                        break;

                    case "off":
                        tmpByte = 0;            // 0 = all off

                        // The PIR mode becomes the third argument: pir_Disabled and unknown texts
                        // give 0, pir_Enabled_30s gives 1 and pir_Enabled gives 2. The off command
                        // also carries the fade, the effect code and a constant 1.
                        switch (vaPirConnection.Text)
                        {
                            case "pir_Disabled":
                                tmpByte = 0;
                                break;
                            case "nothing":
                            case "pir_Enabled_30s":
                                tmpByte = 1;
                                break;
                            case "pir_Enabled":
                                tmpByte = 2;
                                break;
                            default:
                                tmpByte = 0;
                                break;
                        }

                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOff( " + lightControlListName + "[], " + fadeTime.ToString() + ", " + tmpByte.ToString() + ", " + copyLightActionSend.ToString() + ", 1 )");
                        break;

                    case "goToLevel":
                        {
                            // value
                            tmpByte = 254;
                            // An invalid level falls back to 254 and adds a warning instead of
                            // stopping generation. A valid percent is converted by
                            // InverseDimmkurvePercentToDali.
                            if (vaLevel.Valid)
                            {
                                tmpByte = DaliUtil.InverseDimmkurvePercentToDali(vaLevel.Wert);
                            }
                            else
                            {
                                error.AddWarning("Missing light level", this);
                            }

                            // event aufruf
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], 1, " + fadeTime.ToString() + ", " + tmpByte.ToString() + ", " + actionOptions + " )");
                        }
                        break;

                    // Sends only the mired value and the fade, with no level.
                    case "goToColourTemperature":
                        {
                            // convert kelvin to mired
                            tmpUint16 = DaliUtil.ColourTemperatureToMired(vaColourTemperature.Wert);

                            // event aufruf
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListSetMired( " + lightControlListName + "[], " + tmpUint16.ToString() + ", " + fadeTime.ToString() + " )");
                        }
                        break;

                    case "goToColourTemperatureAndLevel":
                        {
                            // value
                            tmpByte = 254;
                            if (vaLevel.Valid)
                            {
                                tmpByte = DaliUtil.InverseDimmkurvePercentToDali(vaLevel.Wert);
                            }
                            else
                            {
                                error.AddWarning("Missing light level", this);
                            }

                            // convert kelvin to mired
                            tmpUint16 = DaliUtil.ColourTemperatureToMired(vaColourTemperature.Wert);

                            // event aufruf
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevelMired( " + lightControlListName + "[], " + tmpByte.ToString() + ", " + tmpUint16.ToString() + ", " + fadeTime.ToString() + " )");
                        }
                        break;

                    case "goToColourAndLevel":
                        {
                            // color rgb
                            int r = 0, g = 0, b = 0;
                            // Splits the stored colour number into red, green and blue integers
                            // through the ref parameters.
                            ColorUtil.LongColorNumberToRgb(vaColourRgb.Wert, ref r, ref g, ref b);

                            // The three channels are written into a global array whose name is
                            // built from the title. LightControlListSetRgb then reads that array,
                            // so these assignments must come first.
                            string arr = "$global_Param_" + StringUtil.Cleanup(this.titel.Text);
                            bralatixData.AddBralatixSourceLine(tab + 2, arr + "[0] = " + r.ToString());
                            bralatixData.AddBralatixSourceLine(tab + 2, arr + "[1] = " + g.ToString());
                            bralatixData.AddBralatixSourceLine(tab + 2, arr + "[2] = " + b.ToString());
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetRgb( " + lightControlListName + "[], " + arr + "[], " + fadeTime.ToString() + ", 1 )");

                            // value
                            tmpByte = 254;
                            if (vaLevel.Valid)
                            {
                                tmpByte = DaliUtil.InverseDimmkurvePercentToDali(vaLevel.Wert);
                            }
                            else
                            {
                                error.AddWarning("Missing light level", this);
                            }

                            // event aufruf
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + lightControlListName + "[], 1, " + fadeTime.ToString() + ", " + tmpByte.ToString() + ", 2, " + pirTimerEnableSend.ToString() + ", " + pirTimerIgnoreLightSend.ToString() + " )");
                        }
                        break;

                    case "goToLastLevel":
                        // Passes the fixed value 255 in the level slot instead of a converted
                        // level.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], 1, " + fadeTime.ToString() + ", 255, " + actionOptions + " )");
                        break;

                    // The scene number is looked up by the selected scene's title. Values above
                    // 0xF count as "not found", so only 0 to 15 produce a command; otherwise an
                    // error naming the connected regions and outputs is added and generation stops
                    // with false.
                    case "goToScene":
                        {
                            // get scene number
                            tmpByte = lightControlList.GetSceneNumber(vaScene.TitelText);
                            // wenn scene nicht gefunden wurde dann fehler
                            if (tmpByte > 0xf)
                            {
                                String errorString;

                                errorString = Resource.GetString("IDS_E_NoSceneDefined");
                                error.AddError(errorString, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());

                                return false;
                            }

                            bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], 4, " + fadeTime.ToString() + ", " + tmpByte.ToString() + "," + actionOptions + " )");
                        }
                        break;

                    case "startRegulation":
                        // startRegulation passes 0 in the value slot, while startRegulationScaled
                        // and scale pass the rounded scale percentage.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], 2, " + fadeTime.ToString() + ", 0," + actionOptions + " )");
                        break;

                    case "startRegulationScaled":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], 2, " + fadeTime.ToString() + ", " + scale.ToString() + "," + actionOptions + " )");
                        break;

                    case "scale":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlListName + "[], 3, " + fadeTime.ToString() + ", " + scale.ToString() + "," + actionOptions + " )");
                        break;

                    case "setRegulationValue":
                        // Scans every AppOutput element for an AppAction_Regulation_LightList
                        // user. For each one found, it writes the rounded setpoint, for example
                        // 79.6 as 80, into index 1 of that regulation's setpoint array, and sends
                        // UDP feedback when a regulation parameter input is attached.
                        for (var i = 0; i < Count; i++)
                        {
                            if (GetElement(i) is AppOutput outEvent)
                            {
                                if (outEvent.UserGetElementByXmlName("AppAction_Regulation_LightList") is AppAction_Regulation_LightList actReg)
                                {
                                    var arrayName = actReg.GenerateGetVariableName("SetpointArray");
                                    tmpByte = (byte)Math.Round(vaRegulationValue.Wert, 0);
                                    bralatixData.AddBralatixSourceLine(tab, arrayName + "[1] = " + tmpByte.ToString());

                                    // feedback to ctrl client
                                    if (actReg.UserGetElementByXmlName("AppInput_RegulationParameter") is AppInput_UdpRegulationParameter inpRegPara)
                                    {
                                        bralatixData.AddBralatixSourceLine(tab, "UdpSendFeedbackLightControlList( " + lightControlListName + "[], " + inpRegPara.idName.Wert.ToString() + ", 7 )");
                                    }
                                }
                            }
                        }
                        break;

                    case "SetLastLevel":
                        // SetLastLevel and the two store actions convert level_N without checking
                        // Valid, so they produce no "missing level" warning.
                        tmpByte = DaliUtil.InverseDimmkurvePercentToDali(vaLevel.Wert);
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLastLevel( " + lightControlListName + "[]," + fadeTime.ToString() + ", " + tmpByte.ToString() + " )");
                        break;

                    case "goToLevelVariable":
                        // Emits a light-on with 0 in the level slot, the constant 6 in the
                        // effect-code slot, and both PIR flags.
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + lightControlListName + "[], 1, " + fadeTime.ToString() + ", 0, 6, " + pirTimerEnableSend.ToString() + ", " + pirTimerIgnoreLightSend.ToString() + " )");
                        break;

                    case "StoreLightLevel":
                        tmpByte = DaliUtil.InverseDimmkurvePercentToDali(vaLevel.Wert);
                        // Stores the converted level in the light variable without switching the
                        // light. The AndUpdate variant below also passes the fade.
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariable( " + lightControlListName + "[]," + tmpByte.ToString() + " )");
                        break;

                    case "StoreLightLevelAndUpdate":
                        tmpByte = DaliUtil.InverseDimmkurvePercentToDali(vaLevel.Wert);
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariableAndUpdate( " + lightControlListName + "[]," + fadeTime.ToString() + ", " + tmpByte.ToString() + " )");
                        break;
                }
            }
            catch
            {
                // error may be null here. In that case only the false result signals the failure.
                error?.AddError("Intern error in multi switch build", "Intern error in multi switch build", this);
                return false;
            }

            // return without fehler
            return true;
        }

        /// <summary>
        /// Returns the stateCount of the connected AppInput_StateVariable, or 0 without one. With
        /// 0, every per-state loop in this class runs zero times.
        /// </summary>
        private byte GetStateCount()
        {
            if (UserGetElementByXmlName("AppInput_StateVariable") is AppInput_StateVariable actRef)
            {
                return actRef.stateCount.Wert;
            }

            return 0;
        }

        /// <summary>
        /// With no state variable connected this returns an empty string, which would produce a
        /// category such as "State 0 ()".
        /// </summary>
        private string GetStateLabel(int parStateId)
        {
            if (UserGetElementByXmlName("AppInput_StateVariable") is AppInput_StateVariable actRef)
            {
                return actRef.GetStateLabel(parStateId);
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns true at the first active state whose action is goToLevelVariable,
        /// StoreLightLevel or StoreLightLevelAndUpdate. Both the dropdown enabling and
        /// SetLightControlList's feature flag depend on it.
        /// </summary>
        private bool FeatureLevelVariableUsed()
        {
            int elementCount;

            // Scans action_0 to action_(stateCount - 1) of the connected state variable. For
            // example, stateCount 4 checks action_0 to action_3. Names with no matching
            // ValidString parameter fail the type test and are skipped.
            elementCount = GetStateCount();
            for (int i = 0; i < elementCount; i++)
            {
                string name;

                name = "action_" + i.ToString();
                if (GetParameterByName(name) is ValidString vaState)
                {
                    if ((vaState.Text == "goToLevelVariable") ||
                       (vaState.Text == "StoreLightLevel") ||
                       (vaState.Text == "StoreLightLevelAndUpdate"))
                    {
                        return true;
                    }
                }
            }

            // not found
            return false;
        }

    }
}
