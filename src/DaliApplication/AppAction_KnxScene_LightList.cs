/*
 * Defines an application action that maps a one-byte KNX scene value onto up to eight configurable
 * scene slots and turns each slot into light-control source lines. InitClass builds a static
 * descriptor list once. It holds the common parameters and the parameters of all eight slots. Each
 * instance copies that list, creates matching value objects in its constructor, and adds one
 * instance-bound scene selector per slot. FillDataItemDiscriptorList and
 * AddSceneToDataItemDiscriptorList decide which parameters the property page shows, CheckDataItem
 * and SetDataItem guard scene numbers, and Check reports missing regulation. Generation needs
 * SetLightControlList first; GenerateAddEventList then emits one If block per active slot through
 * HelperAddActionBralatix.
 */
namespace DaliApplication
{
    using Common;
    using Bralatix;
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Only the first sceneCount slots take part in IsFunctionSet, Check, SetLightControlList and
    /// code generation. The remaining slots keep their values, and nothing here clears them, so
    /// raising sceneCount brings them back unchanged.
    /// </summary>
    public class AppAction_KnxScene_LightList : AppAction
    {
        // klassenvariablen
        private static DataItemDiscriptorList dataItemListClass;

        // instanzvariablen
        private DataItemDiscriptorList dataItemList;

        /// <summary>
        ///  Anzahl der Zwischenszenen
        /// </summary>
        public ValidByte sceneCount;
        /// <summary>
        ///  Faedetime fuer alle Lampen
        /// </summary>
        public ValidString fadeTime;
        /// <summary>
        ///  Diverse Effekt-Parameter
        /// </summary>
        public ValidBool effectEnable;
        /// <summary>
        ///  Verbundene Pir-Sensoren.
        /// </summary>
        public ValidString pirConnection;
        /// <summary>
        ///  Pir-Timer aktiv
        /// </summary>
        public ValidBool pirTimerEnabled;

        /// <summary>
        /// Number of scene slots. It is the upper bound of the sceneCount editor (1 to 8) and the
        /// loop count for creating descriptors, creating values and cloning.
        /// </summary>
        public const int conMaxSceneCount = 8;

        /// <summary>
        /// Bild der Klasse "AppAction_KnxScene_LightList" initialisieren.
        /// </summary>
        public static void InitClass()
        {
            // Returning early makes repeated calls harmless. Without this check, a second call
            // would append a second full set of descriptors to the shared list.
            if (dataItemListClass != null)
            {
                return;
            }
            DataItemDiscriptor dataItem = null;
            DataItemEditor_ListToString editor = null;

            dataItemListClass = new DataItemDiscriptorList();
            dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
            dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
            dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

            // The sceneCount editor starts its loop at 1, so it offers the values 1 to 8 and never
            // 0. A sceneCount of 0 would leave every slot loop in this class empty.
            dataItem = new DataItemDiscriptor("sceneCount", "IDS_P_SceneCount", "IDS_C_Default", TypeTranslation.ByList);
            DataItemEditor_ListToByte editorBytes = new DataItemEditor_ListToByte();
            for (byte loop = 1; loop <= conMaxSceneCount; loop++)
            {
                editorBytes.AddItem(loop, loop.ToString());
            }
            dataItem.DataItemEditor = editorBytes;
            dataItemListClass.AddItem(dataItem);

            dataItem = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
            // The fade-time list comes from FillListForFadeTime. The chosen text is turned into a
            // byte by GetDaliFadeTime during generation.
            editor = new DataItemEditor_ListToString(true);
            editor.FillListForFadeTime();
            dataItem.DataItemEditor = editor;
            dataItemListClass.list.Add(dataItem);

            dataItem = new DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
            dataItem.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.list.Add(dataItem);

            // Uses the same three keys as the per-slot pirConnection_n parameter.
            // GenerateInteractionQuery compares this top-level value against "pir_Disabled".
            dataItem = new DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", TypeTranslation.ByList);
            editor = new DataItemEditor_ListToString(true);
            dataItem.DataItemEditor = editor;
            editor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
            editor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
            editor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
            dataItemListClass.list.Add(dataItem);

            dataItem = new DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75);
            dataItem.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.list.Add(dataItem);

            // Parameter fuer alle maximalen Szenen nachbilden
            for (byte loop = 0; loop < conMaxSceneCount; loop++)
            {
                // Descriptors for all eight slots are created even though sceneCount starts at 1.
                // That way every slot name that MakeSceneData, CopySceneData and the generator
                // look up already exists. The category given here is overwritten by
                // AddSceneToDataItemDiscriptorList whenever a slot is shown in the default view.
                MakeSceneDescription(loop, "Dummy");
            }
        }

        /// <summary>
        /// Bild-Objekt als neues "AppAction_KnxScene_LightList" erzeugen
        /// </summary>
        public AppAction_KnxScene_LightList()
        {
            // Klassenvariablen initialisieren
            if (dataItemListClass == null)
            {
                // The shared list is built lazily by the first constructor call, so it exists
                // before the instance list is built from it just below.
                InitClass();
            }

            // instanzvariablen erstellen
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList(dataItemListClass);
            }

            // Parameter erzeugen
            this.xmlName = "AppAction_KnxScene_LightList";
            this.name = "IDS_N_ActionKnxSceneLightList";

            // alle dataItem's aus der DataItemListe generieren
            this.guid = new ValidString(this.dataItemList.GetDataItemByName("guid"), this);
            // Each value object is bound to its descriptor by name and then registered in
            // dataItems, with its default set in between.
            this.dataItems.Add(this.guid);
            this.titel = new ValidString(this.dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(this.titel);

            this.sceneCount = new ValidByte(this.dataItemList.GetDataItemByName("sceneCount"), this);
            // A new action starts with one active slot. MakeSceneData gives that slot the scene
            // number 1.
            this.sceneCount.ValidWert = 1;
            this.dataItems.Add(this.sceneCount);
            this.fadeTime = new ValidString(this.dataItemList.GetDataItemByName("fadeTime"), this);
            this.fadeTime.ValidText = "fadeTime_1";
            this.dataItems.Add(this.fadeTime);
            this.effectEnable = new ValidBool(this.dataItemList.GetDataItemByName("effectEnable"), this);
            this.effectEnable.ValidWert = false;
            this.dataItems.Add(this.effectEnable);
            this.pirConnection = new ValidString(this.dataItemList.GetDataItemByName("pirConnection"), this);
            // With "pir_Enabled" as the default, GenerateInteractionQuery("disablePir") returns
            // false until the user chooses "pir_Disabled".
            this.pirConnection.ValidText = "pir_Enabled";
            this.dataItems.Add(this.pirConnection);
            this.pirTimerEnabled = new ValidBool(this.dataItemList.GetDataItemByName("pirTimerEnabled"), this);
            this.pirTimerEnabled.ValidWert = true;
            this.dataItems.Add(this.pirTimerEnabled);

            // alle Szenen nachbilden
            for (byte loop = 0; loop < conMaxSceneCount; loop++)
            {
                // Values are created for all eight slots whatever sceneCount is. CopySceneData
                // casts every slot value directly and relies on each one existing in both the
                // source and the clone.
                MakeSceneData(loop, "Dummy");
            }
        }

        /// <summary>
        /// Parameter-Description fuer eine Szene nachbilden.
        /// </summary>
        private static void MakeSceneDescription(byte parIndex, string parCategory)
        {
            DataItemDiscriptor dataItem;

            // The editor does not limit the scene number. The range 1 to 64 and the uniqueness
            // among active slots are enforced only in CheckDataItem and SetDataItem.
            dataItem = new DataItemDiscriptor("sceneNumber_" + parIndex.ToString(),"IDS_P_SceneNumber", parCategory, 75);
            dataItemListClass.AddItem(dataItem);

            // Action values are matched by exact text elsewhere, including case ("SetLastLevel",
            // "StoreLightLevel"). Renaming one here needs the same change in
            // AddSceneToDataItemDiscriptorList, Check, FeatureLevelVariableUsed and
            // HelperAddActionBralatix.
            dataItem = new DataItemDiscriptor("action_" + parIndex.ToString(), "IDS_P_Action", parCategory, TypeTranslation.ByList);
            DataItemEditor_ListToString editor = new DataItemEditor_ListToString(true);
            dataItem.DataItemEditor = editor;
            editor.AddItem("nothing", "IDS_V_Nothing");
            editor.AddItem("off", "IDS_Off");
            editor.AddItem("goToLevel", "IDS_V_GoToLevel");
            editor.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
            editor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
            editor.AddItem("goToScene", "IDS_V_GoToScene");
            editor.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
            editor.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
            editor.AddItem("goToColour", "IDS_V_GoToColour");
            editor.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
            editor.AddItem("startRegulation", "IDS_V_StartRegulation");
            editor.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
            editor.AddItem("scale", "IDS_V_Scale");
            editor.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
            editor.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
            editor.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
            editor.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
            editor.AddItem("StartEffect", "IDS_V_StartEffect");
            editor.AddItem("StopEffect", "IDS_V_StopEffect");
            dataItemListClass.AddItem(dataItem);

            dataItem = new DataItemDiscriptor("level_" + parIndex.ToString(), "IDS_P_Level", parCategory, 75);
            // The level is entered in percent from 1 to 100. HelperAddActionBralatix converts it
            // with DaliUtil.InverseDimmkurvePercentToDali before emitting it.
            dataItem.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
            dataItemListClass.AddItem(dataItem);

            dataItem = new DataItemDiscriptor("scale_" + parIndex.ToString(), "IDS_P_Scale", parCategory, 75);
            // The scale range is 1 to 99 percent. Rounded, it becomes the value argument of the
            // "scale" and "startRegulationScaled" commands.
            dataItem.DataItemEditor = new DataItemEditor_Number(1, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
            dataItemListClass.AddItem(dataItem);

            // Only the "off" action shows this parameter. It becomes the pirOption argument of
            // LightControlListLightOff.
            dataItem = new DataItemDiscriptor("pirConnection_" + parIndex.ToString(), "IDS_P_PirConnection", parCategory, TypeTranslation.ByList);
            editor = new DataItemEditor_ListToString(true);
            dataItem.DataItemEditor = editor;
            editor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
            editor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
            editor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
            dataItemListClass.AddItem(dataItem);

            // pirTimerEnabled_n false produces pirFlags 1, and pirLightIgnore_n true produces
            // lightFlags 1, in the option triple built by HelperAddActionBralatix.
            dataItem = new DataItemDiscriptor("pirTimerEnabled_" + parIndex.ToString(), "IDS_P_PirTimerEnabled", parCategory, 75);
            dataItem.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.AddItem(dataItem);

            dataItem = new DataItemDiscriptor("pirLightIgnore_" + parIndex.ToString(), "IDS_P_PirLightIgnore", parCategory, 75);
            dataItem.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.list.Add(dataItem);

            dataItem = new DataItemDiscriptor("effectEnable_" + parIndex.ToString(), "IDS_P_EffectEnable", parCategory, false);
            // The three-way choice maps to effectFlags: "unchange" gives 0, "enable" gives 1 and
            // "disable" gives 2. With action "nothing", "enable" and "disable" also select the
            // effect start or stop line.
            editor = new DataItemEditor_ListToString(true);
            dataItem.DataItemEditor = editor;
            editor.AddItem("unchange", "IDS_V_Unchange");
            editor.AddItem("enable", "IDS_V_Enable");
            editor.AddItem("disable", "IDS_V_Disable");
            dataItemListClass.list.Add(dataItem);

            // The moods map to the effect mood numbers mood_A = 0 through mood_F = 5 in
            // HelperAddActionBralatix.
            dataItem = new DataItemDiscriptor("effectMood_" + parIndex.ToString(), "IDS_P_EffectMood", parCategory, TypeTranslation.ByList);
            editor = new DataItemEditor_ListToString(true);
            dataItem.DataItemEditor = editor;
            editor.AddItem("mood_A", "IDS_V_Mood_A");
            editor.AddItem("mood_B", "IDS_V_Mood_B");
            editor.AddItem("mood_C", "IDS_V_Mood_C");
            editor.AddItem("mood_D", "IDS_V_Mood_D");
            editor.AddItem("mood_E", "IDS_V_Mood_E");
            editor.AddItem("mood_F", "IDS_V_Mood_F");
            dataItemListClass.list.Add(dataItem);

            dataItem = new DataItemDiscriptor("regulationValue_" + parIndex.ToString(), "IDS_ReferenceRegulationValue", parCategory, 75);
            // The regulation value, 10 to 100 percent, is rounded to a byte and written into index
            // 1 of each connected regulation's setpoint array.
            dataItem.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
            dataItemListClass.list.Add(dataItem);

            dataItem = new DataItemDiscriptor("colourTemperature_" + parIndex.ToString(), "IDS_P_ColorTemperature", parCategory, 75);
            // Entered in kelvin from 2000 to 10000. DaliUtil.ColourTemperatureToMired converts it
            // before LightControlListSetMired or LightControlListSetLevelMired is emitted.
            dataItem.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
            dataItemListClass.list.Add(dataItem);

            // The colour is held as one ValidUInt32. ColorUtil.LongColorNumberToRgb splits it into
            // red, green and blue during generation.
            DataItemEditor_RGB rgbEditor = new DataItemEditor_RGB();
            dataItem = new DataItemDiscriptor("rgb_" + parIndex.ToString(), "IDS_P_Rgb", parCategory, 75);
            dataItem.DataItemEditor = rgbEditor;
            dataItemListClass.list.Add(dataItem);            
        }

        /// <summary>
        /// Parameter fuer eine Szene generieren.
        /// </summary>
        private void MakeSceneData(byte parIndex, String parCategory)
        {
            DataItemDiscriptor dataItem;

            String strName = "sceneNumber_" + parIndex.ToString();
            ValidByte vByte = new ValidByte(this.dataItemList.GetDataItemByName(strName), this);
            // The default scene number is the slot index plus one. Slot 0 gets 1 and slot 7 gets
            // 8, so the defaults never collide in the duplicate check of CheckDataItem.
            vByte.ValidWert = (byte)(parIndex + 1);
            this.dataItems.Add(vByte);

            strName = "action_" + parIndex.ToString();
            ValidString vString = new ValidString(this.dataItemList.GetDataItemByName(strName), this);
            // A new slot defaults to "goToLevel" with level 100.
            vString.ValidText = "goToLevel";
            this.dataItems.Add(vString);

            strName = "level_" + parIndex.ToString();
            ValidDouble vFloat = new ValidDouble(this.dataItemList.GetDataItemByName(strName), this);
            vFloat.ValidWert = 100;
            this.dataItems.Add(vFloat);

            // extra scene parameter fuer goToScene
            strName = "scene_" + parIndex.ToString();
            // This descriptor is created per instance rather than in InitClass because its
            // DataItemEditor_AppSzene is given this instance. The lookup just below only finds it
            // because it was added to dataItemList first.
            dataItem = new DataItemDiscriptor(strName, "IDS_P_Scene", parCategory, 150);
            dataItem.DataItemEditor = new DataItemEditor_AppSzene(this, true);
            dataItemList.AddItem(dataItem);
            ValidElement vElement = new ValidElement(this.dataItemList.GetDataItemByName(strName), this);
            this.dataItems.Add(vElement);

            strName = "scale_" + parIndex.ToString();
            vFloat = new ValidDouble(this.dataItemList.GetDataItemByName(strName), this);
            // The default scale of 50 is also the value emitted for "scale" and
            // "startRegulationScaled", since val starts as the rounded scale.
            vFloat.ValidWert = 50;
            this.dataItems.Add(vFloat);

            strName = "pirConnection_" + parIndex.ToString();
            vString = new ValidString(this.dataItemList.GetDataItemByName(strName), this);
            vString.ValidText = "pir_Enabled";
            this.dataItems.Add(vString);

            strName = "pirTimerEnabled_" + parIndex.ToString();
            ValidBool vBool = new ValidBool(this.dataItemList.GetDataItemByName(strName), this);
            // With the default false, pirFlags becomes 1 in the generated option triple until the
            // user enables the timer for this slot.
            vBool.ValidWert = false;
            this.dataItems.Add(vBool);

            strName = "pirLightIgnore_" + parIndex.ToString();
            vBool = new ValidBool(this.dataItemList.GetDataItemByName(strName), this);
            vBool.ValidWert = false;
            this.dataItems.Add(vBool);

            strName = "effectEnable_" + parIndex.ToString();
            vString = new ValidString(this.dataItemList.GetDataItemByName(strName), this);
            // "unchange" leaves effectFlags at 0. Combined with action "nothing", it emits no line
            // at all for the slot.
            vString.ValidText = "unchange";
            this.dataItems.Add(vString);

            strName = "effectMood_" + parIndex.ToString();
            vString = new ValidString(this.dataItemList.GetDataItemByName(strName), this);
            vString.ValidText = "mood_A";
            this.dataItems.Add(vString);

            strName = "regulationValue_" + parIndex.ToString();
            vFloat = new ValidDouble(this.dataItemList.GetDataItemByName(strName), this);
            vFloat.ValidWert = 80;
            this.dataItems.Add(vFloat);

            strName = "colourTemperature_" + parIndex.ToString();
            vFloat = new ValidDouble(this.dataItemList.GetDataItemByName(strName), this);
            vFloat.ValidWert = 3000;
            this.dataItems.Add(vFloat);

            strName = "rgb_" + parIndex.ToString();
            ValidUInt32 vRgb = new ValidUInt32(this.dataItemList.GetDataItemByName(strName), this);
            // The colour is stored as one packed number, which ColorUtil.LongColorNumberToRgb
            // later splits into three components.
            vRgb.ValidWert = 0x00FF0000;
            this.dataItems.Add(vRgb);
        }

        // Name der Komponente, sie wird visuell in der Gui angezeigt, kann sich also aendern
        public override String TitelBase
        {
            get
            {
                return "KnxSceneGear";
            }
        }

        /// <summary>
        /// Abfrage, ob die uebergebene Funktion hier verwendet wird
        /// </summary>
        public override bool IsFunctionSet(String parFunctionName)
        {
            // Only the active slots are searched. The match is an exact, case-sensitive comparison
            // of the action text, so IsFunctionSet("goToScene") is true only if some slot below
            // sceneCount has exactly that text.
            for (byte loop = 0; loop < this.sceneCount.Wert; loop++)
            {
                String strAction = "action_" + loop.ToString();
                ValidString vStrAction = this.GetParameterByName(strAction) as ValidString;
                if (vStrAction != null)
                {
                    if (vStrAction.Text == parFunctionName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Parameterliste aktualisieren.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // This class adds its parameters only when deep is between 1 and deepMax. Outside that
            // range only the base class contributes.
            if ((deep <= deepMax) && (deep > 0))
            {
                // fall nur default gewuenscht ist, wird ermaechtigt einige Parameter
                // zu setzen, damit sie in der PropertyPage auch wirklich angezeigt
                // werden.
                if (onlyDefault == true)
                {
                    // The default view shows fadeTime and sceneCount, then each active slot under
                    // its own category. The character 65 + loop turns slot 0 into "Scene A" and
                    // slot 2 into "Scene C".
                    list.AddItem(this.dataItemList.GetDataItemByName("fadeTime"));
                    list.AddItem(this.dataItemList.GetDataItemByName("sceneCount"));
                    for (byte loop = 0; loop < this.sceneCount.Wert; loop++)
                    {
                        char value = (char)(65 + loop);
                        String strName = "Scene " + value.ToString();
                        this.AddSceneToDataItemDiscriptorList(list, loop, strName);
                    }
                }
                else
                {
                    // The full view adds the whole instance list, including every slot's
                    // parameters whatever its action is and the scene_n selectors.
                    list.AddList(this.dataItemList);
                }
            }

            // The base class is called in every case, including when deep is out of range.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        ///  Parametertemplate um die Liste fuer eine Zwischenszene erweitern.
        /// </summary>
        private void AddSceneToDataItemDiscriptorList(DataItemDiscriptorList list, byte parIndex, String parCategory)
        {
            String strName;
            DataItemDiscriptor dataItem = null;
            DataItemEditor_ListToString editor = null;

            // The scene number is shown for every active slot, before and independent of the
            // action.
            strName = "sceneNumber_" + parIndex.ToString();
            dataItem = this.dataItemList.GetDataItemByName(strName);
            if (dataItem != null)
            {
                dataItem.Category = parCategory;
                list.AddItem(dataItem);
            }

            // Action auswerten, in Abhaengigkeit von der Action werden die
            // folgenden Parameter angezeigt, oder sie werden gehidet
            strName = "action_" + parIndex.ToString();
            // Without an action value, the method stops after the scene number, and no other
            // parameter of the slot is shown.
            ValidString action = this.GetParameterByName(strName) as ValidString;
            if (action == null)
            {
                return;
            }
            dataItem = this.dataItemList.GetDataItemByName(strName);
            if (dataItem != null)
            {
                dataItem.Category = parCategory;
                // The action descriptor and its editor are shared with later calls. Every option
                // group is therefore switched on or off explicitly in both branches, so the list
                // always reflects the current connections and access rights.
                editor = dataItem.DataItemEditor as DataItemEditor_ListToString;
                if (editor != null)
                {
                    if (this.IsRegulationConnected == true)
                    {
                        editor.ChangeEnable("startRegulation", true);
                        editor.ChangeEnable("startRegulationScaled", true);
                        // "setRegulationValue" is offered to ExpertI access or when it is already
                        // the chosen action, so an existing choice stays selectable at lower
                        // access.
                        if ((GlobalAccessValue.CheckAccess(AccessRight.ExpertI) == true) ||
                            (action.Text == "setRegulationValue"))
                        {
                            editor.ChangeEnable("setRegulationValue", true);
                        }
                        else
                        {
                            editor.ChangeEnable("setRegulationValue", false);
                        }
                    }
                    else
                    {
                        editor.ChangeEnable("startRegulation", false);
                        editor.ChangeEnable("startRegulationScaled", false);
                        editor.ChangeEnable("setRegulationValue", false);
                    }
                    // The colour-temperature actions depend on CheckMiredSupported, and the colour
                    // actions just below depend on CheckRgbSupported.
                    if (this.CheckMiredSupported() == true)
                    {
                        editor.ChangeEnable("goToColourTemperature", true);
                        editor.ChangeEnable("goToColourTemperatureAndLevel", true);
                    }
                    else
                    {
                        editor.ChangeEnable("goToColourTemperature", false);
                        editor.ChangeEnable("goToColourTemperatureAndLevel", false);
                    }

                    if (this.CheckRgbSupported() == true)
                    {
                        editor.ChangeEnable("goToColour", true);
                        editor.ChangeEnable("goToColourAndLevel", true);
                    }
                    else
                    {
                        editor.ChangeEnable("goToColour", false);
                        editor.ChangeEnable("goToColourAndLevel", false);
                    }

                    // "SetLastLevel" follows the same pattern at ExpertII access: it is offered to
                    // ExpertII or when this slot already uses it.
                    if ((GlobalAccessValue.CheckAccess(AccessRight.ExpertII) == true) ||
                        (action.Text == "SetLastLevel"))
                    {
                        editor.ChangeEnable("SetLastLevel", true);
                    }
                    else
                    {
                        editor.ChangeEnable("SetLastLevel", false);
                    }

                    // The three level-variable actions are offered as one group to ExpertII, or
                    // when any slot checked by FeatureLevelVariableUsed already uses one of them.
                    if ((GlobalAccessValue.CheckAccess(AccessRight.ExpertII) == true) ||
                        (this.FeatureLevelVariableUsed() == true))
                    {
                        editor.ChangeEnable("goToLevelVariable", true);
                        editor.ChangeEnable("StoreLightLevel", true);
                        editor.ChangeEnable("StoreLightLevelAndUpdate", true);
                    }
                    else
                    {
                        editor.ChangeEnable("goToLevelVariable", false);
                        editor.ChangeEnable("StoreLightLevel", false);
                        editor.ChangeEnable("StoreLightLevelAndUpdate", false);
                    }

                    if (this.IsEffectConnected == true)
                    {
                        editor.ChangeEnable("StartEffect", true);
                        editor.ChangeEnable("StopEffect", true);
                    }
                    else
                    {
                        editor.ChangeEnable("StartEffect", false);
                        editor.ChangeEnable("StopEffect", false);
                    }
                }
                list.AddItem(dataItem);
            }

            // The level is shown for these six actions. "goToLastLevel" and "goToLevelVariable"
            // emit no level from this parameter, so it stays hidden for them.
            if ((action.Text == "goToLevel") ||
                (action.Text == "goToColourTemperatureAndLevel") ||
                (action.Text == "goToColourAndLevel") ||
                (action.Text == "StoreLightLevel") ||
                (action.Text == "StoreLightLevelAndUpdate") ||
                (action.Text == "SetLastLevel"))
            {
                strName = "level_" + parIndex.ToString();
                dataItem = this.dataItemList.GetDataItemByName(strName);
                if (dataItem != null)
                {
                    dataItem.Category = parCategory;
                    list.AddItem(dataItem);
                }
            }

            if (action.Text == "goToScene")
            {
                strName = "scene_" + parIndex.ToString();
                dataItem = this.dataItemList.GetDataItemByName(strName);
                // ListUpdate runs before the selector is shown so that its list of choosable
                // scenes is current. A selector without an editor is not shown.
                if ((dataItem != null) && (dataItem.DataItemEditor != null))
                {
                    dataItem.DataItemEditor.ListUpdate();
                    dataItem.Category = parCategory;
                    list.AddItem(dataItem);
                }
            }

            // Both scale-based actions take their value from scale_n.
            if ((action.Text == "scale") ||
                (action.Text == "startRegulationScaled"))
            {
                strName = "scale_" + parIndex.ToString();
                dataItem = this.dataItemList.GetDataItemByName(strName);
                if (dataItem != null)
                {
                    dataItem.Category = parCategory;
                    list.AddItem(dataItem);
                }
            }

            if (action.Text == "setRegulationValue")
            {
                strName = "regulationValue_" + parIndex.ToString();
                dataItem = this.dataItemList.GetDataItemByName(strName);
                if (dataItem != null)
                {
                    dataItem.Category = parCategory;
                    list.AddItem(dataItem);
                }
            }

            // Both colour-temperature actions need colourTemperature_n. The combined one also
            // shows level_n through the check above.
            if ((action.Text == "goToColourTemperature") ||
                (action.Text == "goToColourTemperatureAndLevel"))
            {
                strName = "colourTemperature_" + parIndex.ToString();
                dataItem = this.dataItemList.GetDataItemByName(strName);
                if (dataItem != null)
                {
                    dataItem.Category = parCategory;
                    list.AddItem(dataItem);
                }
            }

            if ((action.Text == "goToColour") ||
                (action.Text == "goToColourAndLevel"))
            {
                strName = "rgb_" + parIndex.ToString();
                dataItem = this.dataItemList.GetDataItemByName(strName);
                if (dataItem != null)
                {
                    dataItem.Category = parCategory;
                    list.AddItem(dataItem);
                }
            }

            // The effect parameters are considered only when an effect is connected.
            if (IsEffectConnected == true)
            {
                strName = "effectEnable_" + parIndex.ToString();

                // Hilfsfunktion
                if (HelperAddActionBralatix_PropertyEffectVisible(action) == true)
                {
                    dataItem = this.dataItemList.GetDataItemByName(strName);
                    if (dataItem != null)
                    {
                        dataItem.Category = parCategory;
                        list.AddItem(dataItem);
                    }
                }

                ValidString effectEnable = this.GetParameterByName(strName) as ValidString;
                // The mood is shown for StartEffect, or for "nothing" with effectEnable_n set to
                // "enable". These are the same two cases in which HelperAddActionBralatix emits
                // LightControlListEffectStart.
                if ((action.Text == "StartEffect") ||
                    ((action.Text == "nothing") && (effectEnable != null) && (effectEnable.Text == "enable")))
                {
                    strName = "effectMood_" + parIndex.ToString();
                    dataItem = this.dataItemList.GetDataItemByName(strName);
                    if (dataItem != null)
                    {
                        // Hilfsfunktion
                        if (this.HelperUpdateMoodControl(dataItem) == true)
                        {
                            dataItem.Category = parCategory;
                            list.AddItem(dataItem);
                        }
                    }
                }
            }

            // The PIR parameters are shown only when a PIR is connected and the action is not
            // "nothing". "off" shows only pirConnection_n. Every other action shows
            // pirTimerEnabled_n and possibly pirLightIgnore_n.
            if ((IsPirConnected == true) && (action.Text != "nothing"))
            {
                if (action.Text == "off")
                {
                    strName = "pirConnection_" + parIndex.ToString();
                    dataItem = this.dataItemList.GetDataItemByName(strName);
                    if (dataItem != null)
                    {
                        dataItem.Category = parCategory;
                        list.AddItem(dataItem);
                    }
                }
                else
                {
                    // die pirTimerEnabled wird immer angezeigt
                    strName = "pirTimerEnabled_" + parIndex.ToString();
                    dataItem = this.dataItemList.GetDataItemByName(strName);
                    if (dataItem != null)
                    {
                        dataItem.Category = parCategory;
                        list.AddItem(dataItem);
                    }

                    // die pirLightIgnore_ wird in Abhaenigkeit von der pirTimerEnabled_
                    // und zusaetzlich in Abhaengigkeit vom Access-Level angezeigt,
                    // nur im Expert-Level wird sie auch angezeigt, weil sie in der Regel
                    // nur bei extremen Spezialfaellen verwendet wird.
                    ValidBool pirTimerEnabled = this.GetParameterByName(strName) as ValidBool;
                    if ((pirTimerEnabled != null) && (pirTimerEnabled.Wert == false))
                    {
                        strName = "pirLightIgnore_" + parIndex.ToString();
                        ValidBool pirLightIgnore = this.GetParameterByName(strName) as ValidBool;
                        if (((pirLightIgnore != null) && (pirLightIgnore.Wert == true)) ||
                            (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) == true))
                        {
                            dataItem = this.dataItemList.GetDataItemByName(strName);
                            if (dataItem != null)
                            {
                                dataItem.Category = parCategory;
                                list.AddItem(dataItem);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Check einen Parameter
        /// </summary>
        public override bool CheckDataItem(String name, DataItemDiscriptor parDiscriptor, ref string parValueString, ref string parError)
        {
            // A descriptor name such as "sceneNumber_3" splits into "sceneNumber" and "3". Any
            // other name goes to the base check.
            String[] matches = parDiscriptor.Name.Split('_');
            if ((matches != null) && (matches[0] + "_" == "sceneNumber_"))
            {
                // The slot index comes from the name suffix, and the candidate number comes from
                // the entered text.
                byte scene = StringUtil.StringToByte(matches[1]);
                byte numOld = StringUtil.StringToByte(parValueString);
                // sceneNr is always within 1 bis 64
                if ((numOld < 1) || (numOld > 0x40))
                {
                    return false;
                }
                // The entered number is compared only with the other active slots, and slots at or
                // above sceneCount are ignored. For example, with slot 0 = 1 and slot 1 = 2,
                // entering 2 for slot 0 is rejected, while entering 5 is accepted.
                for (byte index = 0; index < this.sceneCount.Wert; index++)
                {
                    if (index != scene)
                    {
                        String strName = "sceneNumber_" + index.ToString();
                        ValidByte sceneNumber = this.GetParameterByName(strName) as ValidByte;
                        if (sceneNumber != null)
                        {
                            if (sceneNumber.Wert == numOld)
                            {
                                return false;
                            }
                        }
                    }
                }
                // On success, the entered text is replaced by the decimal form of the parsed byte.
                parValueString = numOld.ToString();
                return true;
            }

            return base.CheckDataItem(name, parDiscriptor, ref parValueString, ref parError);
        }

        /// <summary>
        /// Setze einen Parameter
        /// </summary>
        public override bool SetDataItem(String parName, DataItemDiscriptor parDiscriptor, ref string parValueString, ref string parError)
        {
            String[] matches = parDiscriptor.Name.Split('_');
            if ((matches != null) && (matches[0] + "_" == "sceneNumber_"))
            {
                // Setting repeats only the range check. The uniqueness among slots is tested in
                // CheckDataItem and not here.
                byte scene = StringUtil.StringToByte(matches[1]);
                byte numOld = StringUtil.StringToByte(parValueString);
                // sceneNr is always within 1 bis 64
                if ((numOld < 1) || (numOld > 0x40))
                {
                    return false;
                }
                String strName = "sceneNumber_" + scene.ToString();
                ValidByte sceneNumber = this.GetParameterByName(strName) as ValidByte;
                // If the slot value is not found, the call falls through to the base SetDataItem
                // instead of failing.
                if (sceneNumber != null)
                {
                    sceneNumber.ValidWert = numOld;
                    parValueString = numOld.ToString();
                    return true;
                }
            }

            return base.SetDataItem(parName, parDiscriptor, ref parValueString, ref parError);
        }

        /// <summary>
        /// String fuer die Anzeige im Tree bereitstellen
        /// </summary>
        public override String ToString()
        {
            // The tree shows the title text.
            return this.titel.Text;
        }

        /// <summary>
        /// Clone Element erzeugen
        /// </summary>
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            // alloziere Element
            AppAction_KnxScene_LightList element = new AppAction_KnxScene_LightList();

            // Guid per default neu vergeben
            Guid newGuid = Guid.NewGuid();
            // The clone gets a new identity instead of this element's guid.
            element.guid.ValidText = newGuid.ToString();

            // alle klon-relevanten Parameter uebertragen
            element.fadeTime.SetValidString = this.fadeTime;
            element.effectEnable.SetValidBool = this.effectEnable;
            element.pirConnection.SetValidString = this.pirConnection;
            element.pirTimerEnabled.SetValidBool = this.pirTimerEnabled;
            element.sceneCount.ValidWert = this.sceneCount.Wert;
            // All eight slots are copied, not just the active ones, so the clone keeps values that
            // are hidden behind a lower sceneCount.
            for (byte loop = 0; loop < conMaxSceneCount; loop++)
            {
                this.CopySceneData(element, loop);
            }

            // Klonen und Titel entsprechend anpassen
            AppActionContainer actionContainer = null;
            // The container that sets the title comes from parSystem when it is an AppApplication,
            // otherwise from this element. If neither exists, no title is assigned to the clone.
            AppApplication parApplication = parSystem as AppApplication;
            if (parApplication != null)
            {
                actionContainer = parApplication.actionContainer;
            }
            else
            {
                actionContainer = this.ActionContainer;
            }
            if (actionContainer != null)
            {
                if (parCopyExtension != null)
                {
                    // With a copy extension, the title is built by StringUtil.MakeCopyString from
                    // this title and the extension. With null, the title is reused unchanged.
                    actionContainer.ChangeTitel(element, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
                else
                {
                    actionContainer.ChangeTitel(element, this.Titel.Text);
                }
            }

            return element;
        }

        /// <summary>
        /// Parameter einer Szene in das Ziel-Element uebertragen.
        /// </summary>
        private void CopySceneData(AppAction_KnxScene_LightList parElement, byte parIndex)
        {
            // The suffix such as "_3" is appended to each base name. The direct casts require
            // every slot value to exist in both elements with the type MakeSceneData gives it,
            // otherwise the call throws.
            String idx = "_" + parIndex.ToString();
            ((ValidByte)parElement.GetParameterByName("sceneNumber" + idx)).ValidWert = ((ValidByte)this.GetParameterByName("sceneNumber" + idx)).Wert;
            ((ValidString)parElement.GetParameterByName("action" + idx)).ValidText = ((ValidString)this.GetParameterByName("action" + idx)).Text;
            ((ValidDouble)parElement.GetParameterByName("level" + idx)).ValidWert = ((ValidDouble)this.GetParameterByName("level" + idx)).Wert;
            ((ValidElement)parElement.GetParameterByName("scene" + idx)).SetValidElement = (ValidElement)this.GetParameterByName("scene" + idx);
            ((ValidDouble)parElement.GetParameterByName("scale" + idx)).ValidWert = ((ValidDouble)this.GetParameterByName("scale" + idx)).Wert;
            ((ValidString)parElement.GetParameterByName("pirConnection" + idx)).ValidText = ((ValidString)this.GetParameterByName("pirConnection" + idx)).Text;
            ((ValidBool)parElement.GetParameterByName("pirTimerEnabled" + idx)).ValidWert = ((ValidBool)this.GetParameterByName("pirTimerEnabled" + idx)).Wert;
            ((ValidBool)parElement.GetParameterByName("pirLightIgnore" + idx)).ValidWert = ((ValidBool)this.GetParameterByName("pirLightIgnore" + idx)).Wert;
            ((ValidString)parElement.GetParameterByName("effectEnable" + idx)).ValidText = ((ValidString)this.GetParameterByName("effectEnable" + idx)).Text;
            ((ValidString)parElement.GetParameterByName("effectMood" + idx)).ValidText = ((ValidString)this.GetParameterByName("effectMood" + idx)).Text;
            ((ValidDouble)parElement.GetParameterByName("regulationValue" + idx)).ValidWert = ((ValidDouble)this.GetParameterByName("regulationValue" + idx)).Wert;
            ((ValidDouble)parElement.GetParameterByName("colourTemperature" + idx)).ValidWert = ((ValidDouble)this.GetParameterByName("colourTemperature" + idx)).Wert;
            ((ValidUInt32)parElement.GetParameterByName("rgb" + idx)).ValidWert = ((ValidUInt32)this.GetParameterByName("rgb" + idx)).Wert;
        }

        /// <summary>
        /// Light-Control-List löschen.
        /// </summary>
        public override void ClearLightControlList()
        {
            // After clearing, GenerateAddEventList reports "No LightControlList" and returns false
            // until SetLightControlList is called again.
            this.lightControlList = null;
        }

        /// <summary>
        /// Referenz auf Listenelement speichern
        /// </summary>
        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            // The stored list is used afterwards by both generation methods.
            this.lightControlList = parLightControlList;

            for (int loop = 0; loop < this.sceneCount.Wert; loop++)
            {
                String strAction = "action_" + loop.ToString();
                ValidString vStrAction = this.GetParameterByName(strAction) as ValidString;
                if (vStrAction != null)
                {
                    // For each active slot with "goToScene", the chosen target scene's title is
                    // passed to SceneSetUse with false.
                    if (vStrAction.Text == "goToScene")
                    {
                        strAction = "scene_" + loop.ToString();
                        ValidElement vElement = this.GetParameterByName(strAction) as ValidElement;
                        if (vElement != null)
                        {
                            this.lightControlList.SceneSetUse(vElement.TitelText, false);
                        }
                    }
                }
            }

            // The flag is only ever set to true here, never reset, and the check covers the slots
            // chosen by FeatureLevelVariableUsed.
            if (this.FeatureLevelVariableUsed() == true)
            {
                this.lightControlList.enableFeatureLightVariable = true;
            }
            // The result is true in every case.
            return true;
        }

        /// <summary>
        /// Baustein auf Plausibilitaet pruefen
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            bool check = true;

            // One error is added for each active slot that uses a regulation action while no
            // regulation is connected. Two such slots give two entries.
            for (int loop = 0; loop < this.sceneCount.Wert; loop++)
            {
                String strAction = "action_" + loop.ToString();
                ValidString vStrAction = this.GetParameterByName(strAction) as ValidString;
                if (vStrAction != null)
                {
                    if ((vStrAction.Text == "startRegulation") ||
                        (vStrAction.Text == "startRegulationScaled") ||
                        (vStrAction.Text == "setRegulationValue"))
                    {
                        if (IsRegulationConnected == false)
                        {
                            check = false;
                            if (parError != null)
                            {
                                parError.AddError(Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this);
                            }
                        }
                    }
                }
            }

            // für die Basisdaten aufrufen
            if (base.Check(parIncludeDevices, parError) == false)
            {
                check = false;
            }

            return check;
        }

        /// <summary>
        /// Bralatix Baustein - InitList erzeugen
        /// </summary>
        public override void GenerateInit()
        {
        }

        /// <summary>
        /// Übergebenes Signal anschauen, und feststellen ob dieses Element es in der Signal-Automatik
        /// verarbeitet
        /// </summary>
        public override bool GenerateInteractionQuery(String queryId)
        {
            // True only when the query is "disablePir" and the top-level pirConnection is
            // "pir_Disabled". Any other query returns false.
            if ((queryId == "disablePir") && (this.pirConnection.Text == "pir_Disabled"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Variablenname fuer Action generieren
        /// </summary>
        public override String GenerateGetVariableName(String parActionName) 
        {
            if (parActionName == "Knx1byte")
            {
                // The variable name is derived from the title, so renaming the element changes the
                // generated name. Any action name other than "Knx1byte" gets null.
                return StringUtil.Cleanup("$global_1byte_" + this.titel.Text);
            }
            return null;
        }

        /// <summary>
        /// Eventname fuer Actionlist generieren
        /// </summary>
        public override String GenerateGetSignalEventListName(String parAction) 
        {
            if (parAction == "Knx1byte")
            {
                // The event list name follows the same rule, with the prefix "ev_1byte_" instead.
                return StringUtil.Cleanup("ev_1byte_" + this.titel.Text);
            }
            return null;
        }

        /// <summary>
        /// Bralatix Baustein - Source-Zeilen erzeugen
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            String eventName = null;
            String varName = null;
            byte tabs = 2;
            byte fadetime;

            // A list not set by SetLightControlList, or cleared by ClearLightControlList, and a null
            // array name abort generation with an error.
            String lightControlArray = this.lightControlList?.GenerateGetArrayName();
            if (lightControlArray == null)
            {
                error.AddError("No LightControlList", this);
                return false;
            }
            fadetime = GetDaliFadeTime(this.fadeTime);

            // The lines emitted below are, in order: a blank line, a comment with the title, the
            // EventList header, the lines from GenerateHelper_CheckCase, one If/EndIf block per
            // active slot, and EndList.
            eventName = this.GenerateGetSignalEventListName("Knx1byte");
            if (eventName != null)
            {
                varName = this.GenerateGetVariableName("Knx1byte");
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Knx 1 byte: " + this.titel.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventName);

                // If the helper fails, generation stops after the header. The lines already added
                // remain in bralatixData.
                if (this.GenerateHelper_CheckCase(bralatixData, ref tabs, error) == false)
                {
                    return false;
                }
                
                // Emits one If/EndIf block per active scene. For example, scene number 5 gives
                // "If( <var> == 5 )" with the action indented by four. The first failing action
                // returns false, and lines already added to bralatixData stay there.
                for (byte loop = 0; loop < this.sceneCount.Wert; loop++)
                {
                    String strName = "sceneNumber_" + loop.ToString();
                    ValidByte sceneNumber = this.GetParameterByName(strName) as ValidByte;
                    if (sceneNumber != null)
                    {
                        bralatixData.AddBralatixSourceLine(2, "If( " + varName + " == " + sceneNumber.Wert + " )");
                        if (this.HelperAddActionBralatix(4, loop, bralatixData, error) == false)
                        {
                            return false;
                        }
                        bralatixData.AddBralatixSourceLine(2, "EndIf");
                    }
                }
                // EndList is reached only when every slot's action succeeded.
                bralatixData.AddBralatixSourceLine(0, "EndList");
            }
            return true;
        }

        /// <summary>
        /// Aktion in den Bralatix-Code einstellen.
        /// </summary>
        private bool HelperAddActionBralatix(byte tab, byte parIndex, BralatixData bralatixData, ErrorContainer error)
        {
            byte val;
            UInt16 mired;

            ValidString vAction = null;
            ValidString vEffectEnable = null, vEffectMood = null;
            ValidString vPirConnection;

            ValidDouble vLevel = null;
            ValidDouble vColourTemperature = null;
            ValidUInt32 vRgb = null;

            ValidDouble vScale = null;
            ValidElement vScene = null;
            ValidDouble vRegulationValue = null;

            String lightControlArray;
            byte fadetime;
            byte pirFlags, effectFlags, lightFlags;
            String strSetOptions, strBuffer;
            byte sceneNumber;

            try
            {
                // Every parameter of the slot is fetched up front. A missing or wrongly typed
                // value becomes null, and its first use throws into the catch below.
                vAction = this.GetParameterByName("action_" + parIndex.ToString()) as ValidString;
                vLevel = this.GetParameterByName("level_" + parIndex.ToString()) as ValidDouble;
                vColourTemperature = this.GetParameterByName("colourTemperature_" + parIndex.ToString()) as ValidDouble;
                vRgb = this.GetParameterByName("rgb_" + parIndex.ToString()) as ValidUInt32;
                vScale = this.GetParameterByName("scale_" + parIndex.ToString()) as ValidDouble;
                vScene = this.GetParameterByName("scene_" + parIndex.ToString()) as ValidElement;
                vRegulationValue = this.GetParameterByName("regulationValue_" + parIndex.ToString()) as ValidDouble;

                vPirConnection = this.GetParameterByName("pirConnection_" + parIndex.ToString()) as ValidString;
                ValidBool vPirTimerEnabled = this.GetParameterByName("pirTimerEnabled_" + parIndex.ToString()) as ValidBool;
                ValidBool vPirLightIgnore = this.GetParameterByName("pirLightIgnore_" + parIndex.ToString()) as ValidBool;

                vEffectEnable = this.GetParameterByName("effectEnable_" + parIndex.ToString()) as ValidString;
                vEffectMood = this.GetParameterByName("effectMood_" + parIndex.ToString()) as ValidString;

                // lightControlList must be set. GenerateAddEventList checks this before it calls
                // here.
                lightControlArray = this.lightControlList.GenerateGetArrayName();
                fadetime = GetDaliFadeTime(fadeTime);

                // val starts as the rounded scale. Math.Round rounds halves to even, so 50.5
                // becomes 50 and 49.6 becomes 50. The scale actions use val as it is, while the
                // level actions overwrite it.
                val = (byte)Math.Round(vScale.Wert, 0);
                pirFlags = 0;
                effectFlags = 0;
                lightFlags = 0;
                // A disabled timer gives pirFlags 1, and an enabled timer gives 0.
                if (vPirTimerEnabled.Wert == false)
                {
                    pirFlags = 1;
                }

                if (vPirLightIgnore.Wert == true)
                {
                    lightFlags = 1;
                }

                // Any text other than "enable" or "disable", including "unchange", leaves
                // effectFlags at 0.
                switch (vEffectEnable.Text)
                {
                case "enable":
                    {
                        effectFlags = 1;
                        break;
                    }
                case "disable":
                    {
                        effectFlags = 2;
                        break;
                    }
                }

                // mood_A, any unknown text and an invalid mood value all give 0.
                byte effectMood = 0;
                if (vEffectMood.Valid == true)
                {
                    switch (vEffectMood.Text)
                    {
                    case "mood_B": effectMood = 1; break;
                    case "mood_C": effectMood = 2; break;
                    case "mood_D": effectMood = 3; break;
                    case "mood_E": effectMood = 4; break;
                    case "mood_F": effectMood = 5; break;
                    }
                }

                // The option triple is effectFlags, pirFlags and lightFlags. For example, "enable"
                // with the timer disabled and light-ignore off gives "1, 1, 0".
                strSetOptions = effectFlags + ", " + pirFlags + ", " + lightFlags;

                switch (vAction.Text)
                {
                case "nothing":
                    {
                        // With "nothing", only the effect setting of the slot produces a line.
                        // "unchange" produces none.
                        switch (vEffectEnable.Text)
                        {
                        case "enable":
                            {
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStart( " + lightControlArray + "[], 1, " + fadetime + ", " + effectMood + " )");
                                break;
                            }
                        case "disable":
                            {
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + lightControlArray + "[] )");
                                break;
                            }
                        }
                        break;
                    }
                case "StartEffect":
                    {
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStart( " + lightControlArray + "[], 1, " + fadetime + ", " + effectMood + " )");
                        break;
                    }
                case "StopEffect":
                    {
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + lightControlArray + "[] )");
                        break;
                    }
                case "off":
                    {
                        byte pirOption = 0;
                        // "pir_Disabled" gives 0, "pir_Enabled_30s" and "nothing" give 1, and
                        // "pir_Enabled" gives 2. Any other text keeps the initial 0.
                        switch (vPirConnection.Text)
                        {
                        case "pir_Disabled":
                            pirOption = 0;
                            break;
                        case "nothing":
                        case "pir_Enabled_30s":
                            pirOption = 1;
                            break;
                        case "pir_Enabled":
                            pirOption = 2;
                            break;
                        }
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOff( " + lightControlArray + "[], " + fadetime + ", " + pirOption + ", " + effectFlags + ", 1 )");
                        break;
                    }
                case "goToLevel":
                    {
                        // If the level is not valid, 0xFE is emitted with a warning, and
                        // generation still returns true.
                        val = 0xFE;
                        if (vLevel.Valid == true)
                        {
                            val = DaliUtil.InverseDimmkurvePercentToDali(vLevel.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlArray + "[], 1, " + fadetime + ", " + val + ", " + strSetOptions + " )");
                        break;
                    }
                case "goToColourTemperature":
                    {
                        // The colour temperature in kelvin is converted by
                        // DaliUtil.ColourTemperatureToMired before it is emitted.
                        mired = DaliUtil.ColourTemperatureToMired(vColourTemperature.Wert);
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListSetMired( " + lightControlArray + "[], " + mired + ", " + fadetime + " )");
                        break;
                    }
                case "goToColourTemperatureAndLevel":
                    {
                        val = 0xFE;
                        if (vLevel.Valid == true)
                        {
                            val = DaliUtil.InverseDimmkurvePercentToDali(vLevel.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        mired = DaliUtil.ColourTemperatureToMired(vColourTemperature.Wert);
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevelMired( " + lightControlArray + "[], " + val + ", " + mired + ", " + fadetime + " )");
                        break;
                    }
                case "goToColourAndLevel":
                    {
                        int red = 0, green = 0, blue = 0;
                        // The three colour components are written into the array named
                        // "$global_Param_" plus the cleaned title, before LightControlListSetRgb
                        // reads that array. These lines are indented two further than tab.
                        strBuffer = "$global_Param_" + StringUtil.Cleanup(this.titel.Text);
                        ColorUtil.LongColorNumberToRgb(vRgb.Wert, ref red, ref green, ref blue);
                        bralatixData.AddBralatixSourceLine(tab + 2, strBuffer + "[0] = " + red);
                        bralatixData.AddBralatixSourceLine(tab + 2, strBuffer + "[1] = " + green);
                        bralatixData.AddBralatixSourceLine(tab + 2, strBuffer + "[2] = " + blue);
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetRgb( " + lightControlArray + "[], " + strBuffer + "[], " + fadetime + ", 1 )");
                        
                        val = 0xFE;
                        if (vLevel.Valid == true)
                        {
                            val = DaliUtil.InverseDimmkurvePercentToDali(vLevel.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        // This call passes the literal 2 in place of effectFlags, followed by
                        // pirFlags and lightFlags, instead of the option triple.
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + lightControlArray + "[], 1, " + fadetime +
                            ", " + val + ", 2, " + pirFlags + ", " + lightFlags + " )");
                        break;
                    }
                case "goToLastLevel":
                    {
                        // The level argument is the fixed value 255, and no level parameter is
                        // read.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlArray + "[], 1, " + fadetime + ", 255, " + strSetOptions + " )");
                        break;
                    }
                case "goToScene":
                    {
                        // Szenennummer vom Szenennamen besorgen
                        sceneNumber = this.lightControlList.GetSceneNumber(vScene.TitelText);
                        // falls die Zielszene nicht gefunden wird, Error
                        if (sceneNumber > 15)
                        {
                            String strError = Resource.GetString("IDS_E_NoSceneDefined");
                            error.AddError(strError, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                            return false;
                        }
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlArray + "[], 4, " + fadetime + ", " + sceneNumber + "," + strSetOptions + " )");
                        break;
                    }
                case "startRegulation":
                    {
                        // Value 0 takes the scale's place of startRegulationScaled.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlArray + "[], 2, " + fadetime + ", 0," + strSetOptions + " )");
                        break;
                    }
                case "startRegulationScaled":
                    {
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlArray + "[], 2, " + fadetime + ", " + val + "," + strSetOptions + " )");
                        break;
                    }
                case "scale":
                    {
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListLightOn( " + lightControlArray + "[], 3, " + fadetime + ", " + val + "," + strSetOptions + " )");
                        break;
                    }
                case "setRegulationValue":
                    {
                        // Each child that is an AppOutput with a regulation action gets the
                        // rounded value written to index 1 of its setpoint array, plus a feedback
                        // line when that regulation has a matching input. With no such child,
                        // nothing is emitted and the result is still true.
                        for (int loop = 0; loop < this.Count; loop++)
                        {
                            AppOutput output = (this.GetElement(loop) as AppOutput);
                            if (output != null)
                            {
                                AppAction_Regulation_LightList regulation = output.UserGetElementByXmlName("AppAction_Regulation_LightList") as AppAction_Regulation_LightList;
                                if (regulation != null)
                                {
                                    String strSetpointArray = regulation.GenerateGetVariableName("SetpointArray");
                                    byte regValue = (byte)Math.Round(vRegulationValue.Wert, 0);
                                    bralatixData.AddBralatixSourceLine(tab, strSetpointArray + "[1] = " + regValue);
    
                                    // Ergaenzung im Udp-Feedback
                                    AppInput_UdpRegulationParameter input = regulation.UserGetElementByXmlName("AppInput_RegulationParameter") as AppInput_UdpRegulationParameter;
                                    if (input != null)
                                    {
                                        bralatixData.AddBralatixSourceLine(tab, "UdpSendFeedbackLightControlList( " + lightControlArray + "[], " + input.idName.Wert + ", 7 )");
                                    }
                                }
                            }
                        }
                        break;
                    }
                case "SetLastLevel":
                    {
                        // Unlike the goTo actions, the level actions from here down use the level
                        // without checking that it is valid and add no warning.
                        val = DaliUtil.InverseDimmkurvePercentToDali(vLevel.Wert);
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLastLevel( " + lightControlArray + "[]," + fadetime + ", " + val + " )");
                        break;
                    }
                case "goToLevelVariable":
                    {
                        // This line uses the mode 1 call with value 0 and passes 6 in place of
                        // effectFlags, indented two further than tab.
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + lightControlArray + "[], 1, " + fadetime +
                            ", 0, 6, " + pirFlags + ", " + lightFlags + " )");
                        break;
                    }
                case "StoreLightLevel":
                    {
                        val = DaliUtil.InverseDimmkurvePercentToDali(vLevel.Wert);
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariable( " + lightControlArray + "[]," + val + " )");
                        break;
                    }
                case "StoreLightLevelAndUpdate":
                    {
                        val = DaliUtil.InverseDimmkurvePercentToDali(vLevel.Wert);
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariableAndUpdate( " + lightControlArray + "[]," + fadetime + ", " + val + " )");
                        break;
                    }
                // Any other action text emits no line and still returns true.
                default:
                    {
                        break;
                    }
                }
            }
            catch
            {
                // Any exception in the block, for example from a missing parameter, becomes one
                // generic error and false. Lines emitted before the exception stay in
                // bralatixData.
                if (error != null)
                {
                    error.AddError("Intern error in multi switch build", "Intern error in multi switch build", this);
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Prüfungen ob das Featureflag in der LightControlList gesetzt werden soll,
        /// in Abhängigkeit von der Nutzung in den Aktionen
        /// </summary>
        private bool FeatureLevelVariableUsed()
        {
            // The indices checked depend on InputCount and not on sceneCount. InputCount 3 gives
            // max 8, so action_0 to action_7 are checked; InputCount 0 gives max 1, so only
            // action_0 is checked. A value that is not a ValidString is skipped, and the first
            // level-variable action found returns true.
            int max = (int)Math.Pow(2, this.InputCount);
            for (int bitField = 0; bitField < max; bitField++)
            {
                String strName = "action_" + bitField.ToString();
                ValidString vActionString = this.GetParameterByName(strName) as ValidString;
                if (vActionString != null)
                {
                    if ((vActionString.Text == "goToLevelVariable") ||
                        (vActionString.Text == "StoreLightLevel") ||
                        (vActionString.Text == "StoreLightLevelAndUpdate"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
