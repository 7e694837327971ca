/*
 * Defines an action element that binds a button, encoder and scene keys on a coupler to a list of
 * light outputs and turns the chosen settings into Bralatix script. InitClass builds one shared
 * descriptor list. Each constructor copies it, adds descriptors that need the instance, and
 * creates one typed value per parameter with its default. FillDataItemDiscriptorList,
 * CheckDataItem, SetDataItem and Check serve the editor, choosing which parameters and list
 * entries to offer from the short action and from what is connected. SetLightControlList stores
 * the light control list. GenerateAddInitBralatix_Declaration and GenerateAddEventList read it,
 * and GenerateAddEventList uses it without a null check, so it must be set before code is
 * generated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using Common;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Benutzt für die Logik im ColourMixCoupler.
    /// (siehe Excel: Paralleisierung/Referenzantrieb)
    /// enthält daher noch weitere Teile für die Peripherie im ColourMixCoupler (Encoder, Schalter, Szenen-Taster).
    /// </summary>
    public class AppAction_Encoder_LightList : AppAction
    {
        /// <summary>
        /// Shared descriptor list built once by InitClass and reused by every instance. Each new
        /// instance copies it into dataItemList and then appends its own descriptors, so nothing
        /// placed here may hold state bound to a single instance, such as an editor created with
        /// this.
        /// </summary>
        private static DataItemDiscriptorList dataItemListClass = null;

        /// <summary>
        /// Per-instance descriptor list: the class entries plus the scene and colour-temperature
        /// descriptors whose editors are built per instance (DataItemEditor_AppSzene receives
        /// this). Every lookup by name in this class goes through this list, so a name missing here
        /// makes GetDataItemByName the only source of what is returned.
        /// </summary>
        private DataItemDiscriptorList dataItemList;

        // Liste alle Daten auf, die belegt werden können
        public ValidString fadeTime;
        /// <summary>
        /// Key of the short-press action. Its text is one of the keys registered in InitClass and
        /// is the main switch for which parameters are offered, what Check demands, which scenes
        /// are marked used and which Bralatix call GenerateAddEventList writes.
        /// </summary>
        public ValidString shortAction;
        /// <summary>
        /// Key of the long-press action, "nothing" by default. GenerateAddEventList maps each
        /// dimming key to one LightControlListButtonLong... call. FillDataItemDiscriptorList offers
        /// this parameter only when an AppInput_CouplerEncoder uses this action, and a value other
        /// than "nothing" also needs long press support on the encoder.
        /// </summary>
        public ValidString longAction;
        /// <summary>
        /// Defaults to "nothing"; it is compared in UseParameterLightOff, UseParameterStore and
        /// GenerateInteractionQuery, where "off", "storeScene" and "storeSetpoint" change their
        /// results.
        /// </summary>
        public ValidString doubleAction;
        /// <summary>
        /// Light level in percent (editor range 1 to 100, default 100). Wherever a level goes into
        /// the script it is first converted with DaliUtil.InverseDimmkurvePercentToDali.
        /// </summary>
        public ValidDouble level;
        /// <summary>
        /// Scene reference for goToScene and toggleScene. Its TitelText is turned into a scene
        /// number by the light control list, and a number above 15 stops generation with an error,
        /// since DALI knows scenes 0 to 15 only.
        /// </summary>
        public ValidElement scene;
        /// <summary>
        /// Colour temperature in Kelvin (editor range 2000 to 10000, default 3000), converted to
        /// mired with DaliUtil.ColourTemperatureToMired before it is written as parameter 1 of the
        /// mired call.
        /// </summary>
        public ValidDouble colourTemperature;
        /// <summary>
        /// One of noChange, enable or disable. GenerateAddEventList turns these into effect control
        /// 0, 1 or 2; toggleLevelEffect overrides the value with 1.
        /// </summary>
        public ValidString effectEnable;
        /// <summary>
        /// Percentage for scale, startRegulationScaled and toggleRegulationScaled (editor range 10
        /// to 99, default 50). It is cast to byte, so 50.7 becomes 50 and the fraction is dropped.
        /// </summary>
        public ValidDouble scale;
        /// <summary>
        /// Used with ToggleEffect when a connected effect changes the light level: when true the
        /// level parameter is offered and passed along with the effect toggle, when false the
        /// toggle call is written without a level.
        /// </summary>
        public ValidBool alternativeLightValue;
        /// <summary>
        /// Setpoint in percent for setRegulationValue (editor range 10 to 100, default 80).
        /// GenerateAddEventList rounds it with Math.Round and casts to byte before writing it into
        /// each regulation setpoint array.
        /// </summary>
        public ValidDouble regulationValue;
        /// <summary>
        /// Packed colour value. ColorUtil.LongColorNumberToRgb splits it into red, green and blue
        /// parts before they are written into the script.
        /// </summary>
        public ValidUInt32 rgb;
        /// <summary>
        /// One of count_2 to count_5, deciding how many of scene_1 to scene_5 take part in
        /// NextScene: scene_1 and scene_2 always, count_3 adds scene_3, count_4 adds scene_4,
        /// count_5 adds scene_5.
        /// </summary>
        public ValidString sceneCount;
        /// <summary>
        /// Scenes stepped through by NextScene in this order. The same count gating is repeated in
        /// FillDataItemDiscriptorList, IsSceneUsed, SetLightControlList, Check and
        /// GenerateAddEventList, so a change to the rule has to be made in all five places.
        /// </summary>
        public ValidElement scene_1;
        public ValidElement scene_2;
        public ValidElement scene_3;
        public ValidElement scene_4;
        public ValidElement scene_5;
        /// <summary>
        /// Presence detector coupling. GenerateAddEventList maps pir_Disabled to PIR control 0,
        /// pir_Enabled to 2, and pir_Enabled_30s as well as any other text to 1.
        /// GenerateInteractionQuery("disablePir") answers true only for pir_Disabled.
        /// </summary>
        public ValidString pirConnection;
        public ValidBool pirTimerDisabled;
        /// <summary>
        /// When false, GenerateAddEventList sets ignoreFlag to 1 in every light call, and
        /// FillDataItemDiscriptorList additionally offers pirLightIgnore.
        /// </summary>
        public ValidBool pirTimerEnabled;
        /// <summary>
        /// When true, GenerateAddEventList sets presenceControl to 1 for the light calls that take
        /// it.
        /// </summary>
        public ValidBool pirLightIgnore;
        public ValidBool supportDisplayValue;
        public ValidBool supportUdpFeedback;
        /// <summary>
        /// Offered in the editor only while UseParameterStore is true, that is, when the long or
        /// double action stores a scene or a setpoint.
        /// </summary>
        public ValidBool supportLock;
        /// <summary>
        /// When true, GenerateAddEventList asks each connected switch-condition action, found one
        /// by one through GenerateHelper_GetNextConnectedActionSwitchCondition, to write its exit
        /// check right after the signal event is read.
        /// </summary>
        public ValidBool onlyInCondition;
        /// <summary>
        /// Effect mood key mood_A to mood_F, written as 0 to 5. FillDataItemDiscriptorList enables
        /// only as many moods as GetEffectMoodSize reports.
        /// </summary>
        public ValidString effectMood;
        /// <summary>
        /// Number of delayed steps after a short press: "no", "count_1" for step 1 only, or
        /// "count_2" for steps 1 and 2.
        /// </summary>
        public ValidString delayedAction;
        /// <summary>
        /// Delay before step 1, stored as a number and shown or entered as time text through
        /// StringUtil. GenerateAddEventList multiplies it by 1000 for Delay, so the default 300
        /// becomes Delay( 300000 ).
        /// </summary>
        public ValidUInt32 timeDelayStep1;
        /// <summary>
        /// Fade key for step 1, converted by GetDaliFadeTime; it is offered only when step 1 is
        /// "off" or "goToLevel".
        /// </summary>
        public ValidString fadeTimeStep1;
        /// <summary>
        /// Action of step 1: off, goToLevel, suppressPresenceDetection or enablePresenceDetection.
        /// The two presence keys are enabled only when a PIR is connected.
        /// </summary>
        public ValidString actionStep1;
        /// <summary>
        /// Level for step 1 when its action is goToLevel. If the value is not valid, 0xFE is
        /// written instead and a "Missing light level" warning is added.
        /// </summary>
        public ValidDouble levelStep1;
        public ValidUInt32 timeDelayStep2;
        public ValidString fadeTimeStep2;
        public ValidString actionStep2;
        public ValidDouble levelStep2;
        /// <summary>
        /// What turning the encoder does: nothing, dimming, dimmingMired, dimmingRgbCircle or
        /// dimmingRgbCircleWhite. Any value other than "nothing" makes the declaration step enable
        /// left and right long press on every activated coupler encoder.
        /// </summary>
        public ValidString encoderAction;



        /// <summary>
        /// Maximum der Warm-Temperatur über alle Lichtpunkte
        /// </summary>
        public double ParGroupWarmTemperature
        {
            // Starts at 0 and keeps the larger value, so a list with no AppOutput_MiredMix element
            // yields 0 and negative values never win; e.g. outputs with 2700 and 3000 give 3000.
            get
            {
                double ret = 0;

                for (int i = 0; i < Count; i++)
                {
                    // Elements of any other type give null from the cast and are skipped.
                    AppOutput_MiredMix lightPoint = GetElement(i) as AppOutput_MiredMix;
                    if (lightPoint != null)
                    {
                        double val = lightPoint.ParGroupWarmTemperature;
                        if (ret < val)
                        {
                            ret = val;
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Maximum der Kalt-Temperatur über alle Lichtpunkte
        /// </summary>
        public double ParGroupCouldTemperature
        {
            // Same scan as ParGroupWarmTemperature, but over ParGroupCouldTemperature; with no
            // mired outputs the result is 0.
            get
            {
                double ret = 0;
                for (int i = 0; i < Count; i++)
                {
                    AppOutput_MiredMix lightPoint = GetElement(i) as AppOutput_MiredMix;
                    if (lightPoint != null)
                    {
                        double val = lightPoint.ParGroupCouldTemperature;
                        if (ret < val)
                        {
                            ret = val;
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Builds the shared descriptor list once. Each list editor maps an internal key to a
        /// resource id; the key is what the ValidString holds, and FillDataItemDiscriptorList,
        /// GetTextInfo, Check and GenerateAddEventList compare those exact strings, so renaming a
        /// key needs matching changes there.
        /// </summary>
        public static void InitClass()
        {
            // Once the list exists, every later call returns at once; the constructor relies on
            // this, because it calls InitClass for every new instance.
            if (dataItemListClass == null)
            {
                // Helper variables reused for each descriptor built below; each block creates a
                // new descriptor and editor before adding it.
                DataItemDiscriptor itemDicrriptor = null;
			    DataItemEditor_ListToString listEditor = null;

                // Erfassen der DataItems (Klassen-Version): mit den Parameter brauchen wir kein Clone, weil diese später nur ausgelesen werden.

                dataItemListClass = new DataItemDiscriptorList();

                // guid, titel and toString come first. toString is the descriptor that SendMessage
                // reports as changed whenever the short or long action changes.
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

                // Fade-time choices come from FillListForFadeTime; the two step fade times use the
                // same kind of editor, and GetDaliFadeTime turns the chosen key into a DALI fade
                // value.
                itemDicrriptor = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                listEditor = new DataItemEditor_ListToString(true);
                listEditor.FillListForFadeTime();
                itemDicrriptor.DataItemEditor = listEditor;
                dataItemListClass.list.Add(itemDicrriptor);

                // All short-action keys. Which of them can be picked is decided per context in
                // FillDataItemDiscriptorList through ChangeEnable, depending on regulation, PIR,
                // effect, colour support and access rights. Keys differ in case style (NextScene,
                // StartEffect), and comparisons elsewhere are exact.
                itemDicrriptor = new DataItemDiscriptor("shortAction", "IDS_P_ShortAction", "IDS_C_Default", false);
                listEditor = new DataItemEditor_ListToString(true);
                itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("nothing", "IDS_V_Nothing");     
                listEditor.AddItem("off", "IDS_Off");
                listEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
                listEditor.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
                listEditor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                listEditor.AddItem("goToMasterLevel", "IDS_V_GoToMasterLevel");
                listEditor.AddItem("goToScene", "IDS_V_GoToScene");
                listEditor.AddItem("NextScene", "IDS_SceneStepping");
                listEditor.AddItem("startRegulation", "IDS_V_StartRegulation");
                listEditor.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                listEditor.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
                listEditor.AddItem("toggleLevel", "IDS_V_ToggleLevel");
                listEditor.AddItem("toggleLevelVariable", "IDS_V_ToggleLevelVariable");
                listEditor.AddItem("toggleLastLevel", "IDS_V_ToggleLastLevel");
                listEditor.AddItem("toggleMasterLevel", "IDS_V_ToggleMasterLevel");
                listEditor.AddItem("toggleRegulation", "IDS_V_ToggleRegulation");
                listEditor.AddItem("toggleRegulationScaled", "IDS_V_ToggleRegulationScaled");
                listEditor.AddItem("toggleScene", "IDS_V_ToggleScene");
                listEditor.AddItem("toggleColourTemperatureAndLevel", "IDS_V_ToggleColourTemperatureAndLevel");
                listEditor.AddItem("toggleColourAndLevel", "IDS_V_ToggleColourAndLevel");
                listEditor.AddItem("toggleLevelEffect", "IDS_V_ToggleLevelEffect");
                listEditor.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
                listEditor.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
                listEditor.AddItem("goToColourDoubleLight", "IDS_V_GoToColourDoubleLight");
                listEditor.AddItem("goToColour", "IDS_V_GoToColour");
                listEditor.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
                listEditor.AddItem("scale", "IDS_V_Scale");
                listEditor.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                listEditor.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                listEditor.AddItem("StartEffect", "IDS_V_StartEffect");
                listEditor.AddItem("StopEffect", "IDS_V_StopEffect");
                listEditor.AddItem("ToggleEffect", "IDS_V_ToggleEffect");
                listEditor.AddItem("sensorCalibration", "IDS_V_SensorCalibration");
                listEditor.AddItem("StartSunFollow", "IDS_V_StartSunFollow");
                listEditor.AddItem("StopSunFollow", "IDS_V_StopSunFollow");
                listEditor.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
                listEditor.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
                listEditor.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
                dataItemListClass.list.Add(itemDicrriptor);

                // Level editor limited to 1 to 100 percent with level resolution; the value is
                // converted to a DALI value only when code is generated.
                itemDicrriptor = new DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_Default", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Number(1.0, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(itemDicrriptor);

                // effectEnable is offered only when an effect is connected and a light-on or
                // light-off action is chosen.
                itemDicrriptor = new DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
                listEditor = new DataItemEditor_ListToString(true);
                itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("noChange", "IDS_V_NoChange");
                listEditor.AddItem("enable", "IDS_V_Enable");
                listEditor.AddItem("disable", "IDS_V_Disable");
                dataItemListClass.list.Add(itemDicrriptor);

                // Scale editor limited to 10 to 99 percent with no decimals.
                itemDicrriptor = new DataItemDiscriptor("scale", "IDS_P_Scale", "IDS_C_Default", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Number(10, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(itemDicrriptor);

                // Boolean switch shown only for ToggleEffect with an effect that changes the light
                // level.
                itemDicrriptor = new DataItemDiscriptor("alternativeLightValue", "IDS_P_AlternativeLightValue", "IDS_C_Default", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(itemDicrriptor);

                // Setpoint editor limited to 10 to 100 percent with no decimals; it is offered
                // only for setRegulationValue.
                itemDicrriptor = new DataItemDiscriptor("regulationValue", "IDS_ReferenceRegulationValue", "IDS_C_Default", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(itemDicrriptor);

                // RGB editor; SetDataItem also hands "rgb" text to this editor so that it can set
                // rgb and level together.
                itemDicrriptor = new DataItemDiscriptor("rgb", "IDS_P_Rgb", "IDS_C_Default", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_RGB();
                dataItemListClass.list.Add(itemDicrriptor);

                //Parameter Szenen-Wechsel
                itemDicrriptor = new DataItemDiscriptor("sceneCount", "IDS_P_SceneCount", "IDS_C_Default", TypeTranslation.ByList);
				// The display texts are plain digits rather than resource ids; the keys count_2 to
				// count_5 are what the scene gating compares.
				listEditor = new DataItemEditor_ListToString(true);
				itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("count_2", "2");
				listEditor.AddItem("count_3", "3");
				listEditor.AddItem("count_4", "4");
                listEditor.AddItem("count_5", "5");
                dataItemListClass.list.Add(itemDicrriptor);

                // Long-press keys. GenerateAddEventList maps the plain, Down and Up variants to
                // direction codes 0, 1 and 2, and for red, green and blue to channel codes 0, 1
                // and 2.
                itemDicrriptor = new DataItemDiscriptor("longAction", "IDS_P_LongAction", "IDS_C_Default", false);
                listEditor = new DataItemEditor_ListToString(true);
                itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("nothing", "IDS_V_Nothing");
                listEditor.AddItem("dimming", "IDS_V_Dimming");
                listEditor.AddItem("dimmingUp", "IDS_V_DimmingUp");
                listEditor.AddItem("dimmingDown", "IDS_V_DimmingDown");
                listEditor.AddItem("dimmingMired", "IDS_V_DimmingMired");
                listEditor.AddItem("dimmingMiredUp", "IDS_V_DimmingMiredUp");
                listEditor.AddItem("dimmingMiredDown", "IDS_V_DimmingMiredDown");
                listEditor.AddItem("dimmingRgbCircle", "IDS_V_DimmingRgbCircle");
                listEditor.AddItem("dimmingRgbCircleWhite", "IDS_V_DimmingRgbCircleWhite");
                listEditor.AddItem("dimmingRed", "IDS_V_DimmingRed");
                listEditor.AddItem("dimmingRedUp", "IDS_V_DimmingRedUp");
                listEditor.AddItem("dimmingRedDown", "IDS_V_DimmingRedDown");
                listEditor.AddItem("dimmingGreen", "IDS_V_DimmingGreen");
                listEditor.AddItem("dimmingGreenUp", "IDS_V_DimmingGreenUp");
                listEditor.AddItem("dimmingGreenDown", "IDS_V_DimmingGreenDown");
                listEditor.AddItem("dimmingBlue", "IDS_V_DimmingBlue");
                listEditor.AddItem("dimmingBlueUp", "IDS_V_DimmingBlueUp");
                listEditor.AddItem("dimmingBlueDown", "IDS_V_DimmingBlueDown");
                dataItemListClass.list.Add(itemDicrriptor);

                // Three coupling modes; the chosen key becomes PIR control 0, 1 or 2 in every
                // light call that takes one.
                itemDicrriptor = new DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_MovementDetection", TypeTranslation.ByList);
                listEditor = new DataItemEditor_ListToString(true);
                itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
                listEditor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
                listEditor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
                dataItemListClass.list.Add(itemDicrriptor);

                // The PIR flags below are plain booleans; pirTimerEnabled and pirLightIgnore are
                // offered only with a connected PIR and a light-on action.
                itemDicrriptor = new DataItemDiscriptor("pirTimerDisabled", "IDS_P_PirTimerDisabled", "IDS_C_MovementDetection", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_MovementDetection", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("pirLightIgnore", "IDS_P_PirLightIgnore", "IDS_C_MovementDetection", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(itemDicrriptor);

                // These booleans are only offered in the editor under the conditions in
                // FillDataItemDiscriptorList and are copied by MakeClone.
                itemDicrriptor = new DataItemDiscriptor("supportDisplayValue", "IDS_P_SupportFedback", "IDS_C_Extended", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("supportUdpFeedback", "IDS_P_SupportUdpFedback", "IDS_C_Extended", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("supportLock", "IDS_P_SupportLock", "IDS_C_Extended", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
                dataItemListClass.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("debugVariableArray", "IDS_P_DebugVariableArray", "IDS_C_Debug", true);
                dataItemListClass.list.Add(itemDicrriptor);

                //Parameter Effekt-Start
                itemDicrriptor = new DataItemDiscriptor("effectMood", "IDS_P_EffectMood", "IDS_C_Extended", TypeTranslation.ByList);
                // Six mood keys, always in this order; mood_A and mood_B stay enabled, mood_C to
                // mood_F are switched by the mood count of the effect.
                listEditor = new DataItemEditor_ListToString(true);
                itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("mood_A", "IDS_V_Mood_A");
                listEditor.AddItem("mood_B", "IDS_V_Mood_B");
                listEditor.AddItem("mood_C", "IDS_V_Mood_C");
                listEditor.AddItem("mood_D", "IDS_V_Mood_D");
                listEditor.AddItem("mood_E", "IDS_V_Mood_E");
                listEditor.AddItem("mood_F", "IDS_V_Mood_F");
                dataItemListClass.list.Add(itemDicrriptor);

                // Keys for the number of delayed steps; "count_1" adds step 1 and "count_2" adds
                // steps 1 and 2 in the editor and in the generated code.
                itemDicrriptor = new DataItemDiscriptor("delayedAction", "IDS_P_DelayedAction", "IDS_C_Extended", TypeTranslation.ByList);
				listEditor = new DataItemEditor_ListToString(true);
				itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("no", "IDS_No");
				listEditor.AddItem("count_1", "1");
				listEditor.AddItem("count_2", "2");
				dataItemListClass.list.Add(itemDicrriptor);

                // No editor is attached: CheckDataItem, SetDataItem and GetDataItemStringObject
                // convert between the stored number and its time text.
                itemDicrriptor = new DataItemDiscriptor("timeDelayStep1", "IDS_P_TimeDelayStep", "IDS_C_Step1", false);
				dataItemListClass.list.Add(itemDicrriptor);

                // Separate fade list for step 1 so that the delayed step can fade differently from
                // the main action.
                itemDicrriptor = new DataItemDiscriptor("fadeTimeStep1", "IDS_P_FadeTime", "IDS_C_Step1", 75);
                listEditor = new DataItemEditor_ListToString(true);
                listEditor.FillListForFadeTime();
                itemDicrriptor.DataItemEditor = listEditor;
				dataItemListClass.list.Add(itemDicrriptor);

                // Only four actions are possible in a delayed step; GenerateAddEventList handles
                // exactly these four keys.
                itemDicrriptor = new DataItemDiscriptor("actionStep1", "IDS_P_Action", "IDS_C_Step1", false);
				listEditor = new DataItemEditor_ListToString(true);
				itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("off", "IDS_Off");
				listEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
                listEditor.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                listEditor.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                dataItemListClass.list.Add(itemDicrriptor);

                // Same level range as the main level, used only when step 1 is goToLevel.
                itemDicrriptor = new DataItemDiscriptor("levelStep1", "IDS_P_Level", "IDS_C_Step1", 75);
				itemDicrriptor.DataItemEditor = new DataItemEditor_Number(1.0, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemListClass.list.Add(itemDicrriptor);

                // Step 2 descriptors mirror step 1 and are used only when delayedAction is
                // "count_2".
                itemDicrriptor = new DataItemDiscriptor("timeDelayStep2", "IDS_P_TimeDelayStep", "IDS_C_Step2", false);
				dataItemListClass.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("fadeTimeStep2", "IDS_P_FadeTime", "IDS_C_Step2", 75);
                listEditor = new DataItemEditor_ListToString(true);
                listEditor.FillListForFadeTime();
                itemDicrriptor.DataItemEditor = listEditor;
				dataItemListClass.list.Add(itemDicrriptor);

				itemDicrriptor = new DataItemDiscriptor("actionStep2", "IDS_P_Action", "IDS_C_Step2", false);
				listEditor = new DataItemEditor_ListToString(true);
				itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("off", "IDS_Off");
				listEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
                listEditor.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                listEditor.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                dataItemListClass.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("levelStep2", "IDS_P_Level", "IDS_C_Step2", 75);
				itemDicrriptor.DataItemEditor = new DataItemEditor_Number(1.0, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(itemDicrriptor);



                // Encoder keys are a subset of the long-press dimming keys; the mired and RGB
                // circle keys are enabled only when the matching outputs exist.
                itemDicrriptor = new DataItemDiscriptor("encoderAction", "IDS_Encoder", "IDS_C_Default", false);
                listEditor = new DataItemEditor_ListToString(true);
                itemDicrriptor.DataItemEditor = listEditor;
                listEditor.AddItem("nothing", "IDS_V_Nothing");
                listEditor.AddItem("dimming", "IDS_V_Dimming");
                listEditor.AddItem("dimmingMired", "IDS_V_DimmingMired");
                listEditor.AddItem("dimmingRgbCircle", "IDS_V_DimmingRgbCircle");
                listEditor.AddItem("dimmingRgbCircleWhite", "IDS_V_DimmingRgbCircleWhite");
                dataItemListClass.list.Add(itemDicrriptor);
            }
        }


        /// <summary>
        /// Must stay callable without arguments, since MakeClone creates its copy this way. Builds
        /// the instance descriptor list, then creates every typed parameter bound to its descriptor
        /// by name, sets its default and adds it to dataItems.
        /// </summary>
        public AppAction_Encoder_LightList()
        {
            //Helferchen
            DataItemDiscriptor itemDicrriptor = null;

            // On a new instance dataItemList is still null, so InitClass is called each time; its
            // own guard makes every call after the first return at once.
            if (dataItemList == null)
            {
                InitClass();
            }

            // Erfassen der DataItems:
            if (dataItemList == null)
            {
                // Starts from the shared class entries and then appends the descriptors that need
                // this instance.
                dataItemList = new DataItemDiscriptorList(dataItemListClass);

                // The scene editors are created with this, which is why these descriptors live in
                // the per-instance list and not in the shared one.
                itemDicrriptor = new DataItemDiscriptor("scene", "IDS_P_Scene", "IDS_C_Default", 150);
                itemDicrriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("colourTemperature", "IDS_P_ColorTemperature", "IDS_C_Default", 75);
                // Same Kelvin range as the colour temperature descriptor used by Check and
                // GenerateAddEventList.
                itemDicrriptor.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemList.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("sceneDoubleAction", "IDS_P_Scene", "IDS_C_Default", 150);
                itemDicrriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(itemDicrriptor);

                //Parameter Szenen-Wechsel
                itemDicrriptor = new DataItemDiscriptor("scene_1", "IDS_Scene_01", "IDS_C_Default", 150);
				// scene_1 to scene_5 each get their own editor bound to this, so each list of
				// scenes is refreshed independently by ListUpdate.
				itemDicrriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(itemDicrriptor);
				itemDicrriptor = new DataItemDiscriptor("scene_2", "IDS_Scene_02", "IDS_C_Default", 150);
				itemDicrriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(itemDicrriptor);
				itemDicrriptor = new DataItemDiscriptor("scene_3", "IDS_Scene_03", "IDS_C_Default", 150);
				itemDicrriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(itemDicrriptor);
                itemDicrriptor = new DataItemDiscriptor("scene_4", "IDS_Scene_04", "IDS_C_Default", 150);
				itemDicrriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(itemDicrriptor);
                itemDicrriptor = new DataItemDiscriptor("scene_5", "IDS_Scene_05", "IDS_C_Default", 150);
                itemDicrriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(itemDicrriptor);

                itemDicrriptor = new DataItemDiscriptor("colourTemperatureDoubleAction", "IDS_P_ColorTemperature", "IDS_C_Default", 75);
                itemDicrriptor.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemList.list.Add(itemDicrriptor);
            }

            // Type identifier string; other code finds elements by such names, as this class does
            // with "AppOutput_RgbMix" and "AppAction_Regulation_LightList".
            this.xmlName = "AppAction_Encoder_LightList";
   		    // Resource id of the display name, not literal text.
   		    this.name = "IDS_N_ActionEncoderGear";

            // Vorbelegen der Parameter!!!
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            // guid and titel belong to the base class and are bound to the shared descriptors
            // "guid" and "titel" here.
            this.dataItems.Add(guid);
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			this.dataItems.Add(titel);
            fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            // "default" is a key of the fade-time list and is resolved by GetDaliFadeTime during
            // generation.
            fadeTime.ValidText = "default";
			this.dataItems.Add(fadeTime);
			shortAction = new ValidString(dataItemList.GetDataItemByName("shortAction"), this);
			// A fresh action toggles the last level; SetDefaultParameter can replace this with the
			// application's default button action.
			shortAction.ValidText = "toggleLastLevel";
			this.dataItems.Add(shortAction);
            longAction = new ValidString(dataItemList.GetDataItemByName("longAction"), this);
            longAction.ValidText = "nothing";
            this.dataItems.Add(longAction);
            doubleAction = new ValidString(dataItemList.GetDataItemByName("doubleAction"), this);
            doubleAction.ValidText = "nothing";
            this.dataItems.Add(doubleAction);
			level = new ValidDouble(dataItemList.GetDataItemByName("level"), this);
			// Default level 100 percent, used by every level action until changed.
			level.ValidWert = 100;
			this.dataItems.Add(level);
            scene = new ValidElement(dataItemList.GetDataItemByName("scene"), this);
            this.dataItems.Add(scene);
            colourTemperature = new ValidDouble(dataItemList.GetDataItemByName("colourTemperature"), this);
            // 3000 K lies inside the editor range of 2000 to 10000 K.
            colourTemperature.ValidWert = 3000;
            this.dataItems.Add(colourTemperature);

            effectEnable = new ValidString(dataItemList.GetDataItemByName("effectEnable"), this);
            // "noChange" leaves the effect control at 0 in GenerateAddEventList.
            effectEnable.ValidText = "noChange";
            this.dataItems.Add(effectEnable);

            scale = new ValidDouble(dataItemList.GetDataItemByName("scale"), this);
            // 50 percent, written as byte 50 for the scaled actions.
            scale.ValidWert = 50;
            this.dataItems.Add(scale);
            alternativeLightValue = new ValidBool(dataItemList.GetDataItemByName("alternativeLightValue"), this);
            // With a level-changing effect and ToggleEffect this default makes the level parameter
            // visible at once.
            alternativeLightValue.ValidWert = true;
            this.dataItems.Add(alternativeLightValue);

            regulationValue = new ValidDouble(dataItemList.GetDataItemByName("regulationValue"), this);
            // 80 percent, written as byte 80 into each regulation setpoint array.
            regulationValue.ValidWert = 80;
            this.dataItems.Add(regulationValue);
            rgb = new ValidUInt32(dataItemList.GetDataItemByName("rgb"), this);
            rgb.ValidWert = 0x00FF0000;     // Rot
            this.dataItems.Add(rgb);

            //Daten Szenen-Wechsel
            sceneCount = new ValidString(dataItemList.GetDataItemByName("sceneCount"), this);
            // Default count_3, so a new NextScene action cycles through scene_1, scene_2 and
            // scene_3.
            sceneCount.ValidText = "count_3";
			this.dataItems.Add(sceneCount);
			scene_1 = new ValidElement(dataItemList.GetDataItemByName("scene_1"), this);
			this.dataItems.Add(scene_1);
			scene_2 = new ValidElement(dataItemList.GetDataItemByName("scene_2"), this);
			this.dataItems.Add(scene_2);
			scene_3 = new ValidElement(dataItemList.GetDataItemByName("scene_3"), this);
			this.dataItems.Add(scene_3);
            scene_4 = new ValidElement(dataItemList.GetDataItemByName("scene_4"), this);
			this.dataItems.Add(scene_4);
            scene_5 = new ValidElement(dataItemList.GetDataItemByName("scene_5"), this);
            this.dataItems.Add(scene_5);

            pirConnection= new ValidString(dataItemList.GetDataItemByName("pirConnection"), this);
            // Default coupling pir_Enabled_30s, written as PIR control 1; MakeDefaultConfiguration
            // may switch it to pir_Enabled.
            pirConnection.ValidText = "pir_Enabled_30s";
            this.dataItems.Add(pirConnection);
            pirTimerDisabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerDisabled"), this);
            pirTimerDisabled.Clear();
            this.dataItems.Add(pirTimerDisabled);
            pirTimerEnabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
            // True keeps ignoreFlag at 0 in the generated calls.
            pirTimerEnabled.ValidWert = true;
            this.dataItems.Add(pirTimerEnabled);
            pirLightIgnore = new ValidBool(dataItemList.GetDataItemByName("pirLightIgnore"), this);
            // False keeps presenceControl at 0.
            pirLightIgnore.ValidWert = false;
            this.dataItems.Add(pirLightIgnore);
            supportDisplayValue = new ValidBool(dataItemList.GetDataItemByName("supportDisplayValue"), this);
            supportDisplayValue.ValidWert = false;
            this.dataItems.Add(supportDisplayValue);
            supportUdpFeedback = new ValidBool(dataItemList.GetDataItemByName("supportUdpFeedback"), this);
            // The feedback option is on by default; whether it is offered depends on
            // UseUdpFeedback.
            supportUdpFeedback.ValidWert = true;
            this.dataItems.Add(supportUdpFeedback);
            supportLock = new ValidBool(dataItemList.GetDataItemByName("supportLock"), this);
            supportLock.ValidWert = false;
            this.dataItems.Add(supportLock);
            onlyInCondition = new ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
            onlyInCondition.ValidWert = false;
            this.dataItems.Add(onlyInCondition);

            //Daten Effekt-Start
            effectMood = new ValidString(dataItemList.GetDataItemByName("effectMood"), this);
            // Mood A is written as 0.
            effectMood.ValidText = "mood_A";
			this.dataItems.Add(effectMood);

            delayedAction = new ValidString(dataItemList.GetDataItemByName("delayedAction"), this);
			// "no" means no delayed steps and no Delay lines in the generated code.
			delayedAction.ValidText = "no";
			this.dataItems.Add(delayedAction);
			timeDelayStep1 = new ValidUInt32(dataItemList.GetDataItemByName("timeDelayStep1"), this);
			// 300 becomes Delay( 300000 ) in the generated code.
			timeDelayStep1.ValidWert = 300;
			this.dataItems.Add(timeDelayStep1);
			fadeTimeStep1 = new ValidString(dataItemList.GetDataItemByName("fadeTimeStep1"), this);
            fadeTimeStep1.ValidText = "default";
			this.dataItems.Add(fadeTimeStep1);
			actionStep1 = new ValidString(dataItemList.GetDataItemByName("actionStep1"), this);
			// Step action "off", which also makes the step fade time visible.
			actionStep1.ValidText = "off";
			this.dataItems.Add(actionStep1);
            levelStep1 = new ValidDouble(dataItemList.GetDataItemByName("levelStep1"), this);
			levelStep1.ValidWert = 100;
			this.dataItems.Add(levelStep1);

			timeDelayStep2 = new ValidUInt32(dataItemList.GetDataItemByName("timeDelayStep2"), this);
			timeDelayStep2.ValidWert = 300;
			this.dataItems.Add(timeDelayStep2);
			fadeTimeStep2 = new ValidString(dataItemList.GetDataItemByName("fadeTimeStep2"), this);
            fadeTimeStep2.ValidText = "default";
			this.dataItems.Add(fadeTimeStep2);
			actionStep2 = new ValidString(dataItemList.GetDataItemByName("actionStep2"), this);
			actionStep2.ValidText = "off";
			this.dataItems.Add(actionStep2);
            levelStep2 = new ValidDouble(dataItemList.GetDataItemByName("levelStep2"), this);
			levelStep2.ValidWert = 100;
			this.dataItems.Add(levelStep2);

            encoderAction = new ValidString(dataItemList.GetDataItemByName("encoderAction"), this);
            // With "dimming" a fresh action writes LightControlListButtonLongLevel in the encoder
            // branch and enables left and right long press on activated encoders.
            encoderAction.ValidText = "dimming";
            this.dataItems.Add(encoderAction);
        }

        /// <summary>
        /// Fixed base text used for this element type instead of a value from the parameters.
        /// </summary>
        public override string TitelBase
        {
            get { return "ActMixEncoder"; }
        }

        /// <summary>
        /// Compares only the short and long action keys; the double action and encoder action are
        /// never checked here.
        /// </summary>
        public override bool IsFunctionSet(string parFunctionName)
        {
            if (shortAction.Text == parFunctionName)
            {
                return true;
            }
            if (longAction.Text == parFunctionName)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds one reaction before the base class handles the message as usual.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            // Only changes of this element's own values count; messages about other elements pass
            // straight on to the base class.
            if (message.element == this)
            {
                if (message.type == TypeMessage.ChangeValue)
                {
                    string name = message.name;
                    // Changing the short or long action alters the summary built from them, so the
                    // "toString" descriptor is reported as changed as well.
                    if (name == "shortAction")
                    {
                        SendChangeMessage("toString");
                    }
                    else if (name == "longAction")
                    {
                        SendChangeMessage("toString");
                    }
                }
            }

            // Forwarded in every case, including the two handled above, so the base behaviour
            // never gets lost.
            base.SendMessage(message);
        }

        /// <summary>
        /// Setzt alle aus der lokalen Liste auf den Parameter list in einer temporären Kopie durch. Alle aus der Klassenliste hinzugefügten DataItems sind nur Verweise
        /// und sind daher nur lesend zu verwenden.
        /// 
        /// Hier werden abhängig von der Config unterschiedliche Parameter hinzugefügt.
        /// </summary>
        /// <param name="list"></param>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Outside the depth window this class adds nothing and only the base class
            // contributes.
            if (deep > 0 && deep <= deepMax)
            {
                // die Namen dürfen hier nicht in den lokalen dataItems vorhanden sein
                if (onlyDefault)
                {
                    DataItemDiscriptor itemDicrriptor = null;
                    DataItemEditor_ListToString listEditor = null;

                    // The default view builds a reduced set chosen from the current values and
                    // connections; the fade time is always offered first.
                    list.AddItem(this.dataItemList.GetDataItemByName("fadeTime"));

                    // The descriptor is added first and then fetched again to adjust its editor;
                    // it is the same object, so the enable changes below still apply to what is
                    // shown.
                    list.AddItem(this.dataItemList.GetDataItemByName("shortAction"));
                    itemDicrriptor = this.dataItemList.GetDataItemByName("shortAction");
                    listEditor = itemDicrriptor.DataItemEditor as DataItemEditor_ListToString;
                    if (listEditor != null)
                    {
                        // Regulation actions are enabled only when a regulation is connected; the
                        // scaled variants additionally need this light not to be a slave light.
                        if (IsRegulationConnected == true)
                        {
                            listEditor.ChangeEnable("startRegulation", true);
                            if (IsSlaveLight == false)
                            {
                                listEditor.ChangeEnable("startRegulationScaled", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("startRegulationScaled", false);
                            }
                            listEditor.ChangeEnable("toggleRegulation", true);
                            if (IsSlaveLight == false)
                            {
                                listEditor.ChangeEnable("toggleRegulationScaled", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("toggleRegulationScaled", false);
                            }
                            listEditor.ChangeEnable("sensorCalibration", true);
                            // ExpertI users see setRegulationValue; for others it stays enabled
                            // only if it is already selected, so an existing configuration can
                            // still be shown and kept.
                            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) == true || shortAction.Text == "setRegulationValue")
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
                            // Without a regulation, all six regulation and calibration keys are
                            // disabled together.
                            listEditor.ChangeEnable("startRegulation", false);
                            listEditor.ChangeEnable("startRegulationScaled", false);
                            listEditor.ChangeEnable("toggleRegulation", false);
                            listEditor.ChangeEnable("toggleRegulationScaled", false);
                            listEditor.ChangeEnable("sensorCalibration", false);
                            listEditor.ChangeEnable("setRegulationValue", false);
                        }

                        // Master-level actions only make sense for a slave light, so they follow
                        // IsSlaveLight directly.
                        if (IsSlaveLight == true)
                        {
                            listEditor.ChangeEnable("goToMasterLevel", true);
                            listEditor.ChangeEnable("toggleMasterLevel", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("goToMasterLevel", false);
                            listEditor.ChangeEnable("toggleMasterLevel", false);
                        }
                        // Colour temperature actions need mired support; goToColourDoubleLight
                        // additionally needs ExpertI rights or its current selection.
                        if (CheckMiredSupported() == true)
                        {
                            listEditor.ChangeEnable("toggleColourTemperatureAndLevel", true);
                            listEditor.ChangeEnable("goToColourTemperature", true);
                            listEditor.ChangeEnable("goToColourTemperatureAndLevel", true);
                            if (shortAction.Text == "goToColourDoubleLight" || GlobalAccessValue.CheckAccess(AccessRight.ExpertI) == true)
                            { 
                                listEditor.ChangeEnable("goToColourDoubleLight", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("goToColourDoubleLight", false);
                            }
                        }
                        else
                        {
                            listEditor.ChangeEnable("toggleColourTemperatureAndLevel", false);
                            listEditor.ChangeEnable("goToColourTemperature", false);
                            listEditor.ChangeEnable("goToColourTemperatureAndLevel", false);
                            listEditor.ChangeEnable("goToColourDoubleLight", false);
                        }
                        // RGB colour actions follow CheckRgbSupported.
                        if (CheckRgbSupported() == true)
                        {
                            listEditor.ChangeEnable("toggleColourAndLevel", true);
                            listEditor.ChangeEnable("goToColour", true);
                            listEditor.ChangeEnable("goToColourAndLevel", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("toggleColourAndLevel", false);
                            listEditor.ChangeEnable("goToColour", false);
                            listEditor.ChangeEnable("goToColourAndLevel", false);
                        }
                        // Presence detection actions need a connected PIR.
                        if (IsPirConnected == true)
                        {
                            listEditor.ChangeEnable("suppressPresenceDetection", true);
                            listEditor.ChangeEnable("enablePresenceDetection", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("suppressPresenceDetection", false);
                            listEditor.ChangeEnable("enablePresenceDetection", false);
                        }
                        // Start, stop and toggle of an effect need any connected effect;
                        // toggleLevelEffect below needs one that changes the light level.
                        if (IsEffectConnected == true)
                        {
                            listEditor.ChangeEnable("StartEffect", true);
                            listEditor.ChangeEnable("StopEffect", true);
                            listEditor.ChangeEnable("ToggleEffect", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("StartEffect", false);
                            listEditor.ChangeEnable("StopEffect", false);
                            listEditor.ChangeEnable("ToggleEffect", false);
                        }
                        if (IsEffectConnectedThatChangeLightLevel == true)
                        {
                            listEditor.ChangeEnable("toggleLevelEffect", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("toggleLevelEffect", false);
                        }
                        // "scale" is offered to ExpertI users or when it is already the chosen
                        // action.
                        if (shortAction.Text == "scale" || GlobalAccessValue.CheckAccess(AccessRight.ExpertI) == true)
                        {
                            listEditor.ChangeEnable("scale", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("scale", false);
                        }
                        // Sun-follow actions need a connected sun follow.
                        if (IsSunFollowConnected == true)
                        {
                            listEditor.ChangeEnable("StartSunFollow", true);
                            listEditor.ChangeEnable("StopSunFollow", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("StartSunFollow", false);
                            listEditor.ChangeEnable("StopSunFollow", false);
                        }
                        // SetLastLevel needs ExpertII rights, unless it is already selected.
                        if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) == true || shortAction.Text == "SetLastLevel")
                        {
                            listEditor.ChangeEnable("SetLastLevel", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("SetLastLevel", false);
                        }
                        // The four light-variable actions are offered to ExpertII users or while
                        // one of them is already in use, checked through FeatureLevelVariableUsed.
                        if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) == true || FeatureLevelVariableUsed() == true)
                        {
                            listEditor.ChangeEnable("goToLevelVariable", true);
                            listEditor.ChangeEnable("toggleLevelVariable", true);
                            listEditor.ChangeEnable("StoreLightLevel", true);
                            listEditor.ChangeEnable("StoreLightLevelAndUpdate", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("goToLevelVariable", false);
                            listEditor.ChangeEnable("toggleLevelVariable", false);
                            listEditor.ChangeEnable("StoreLightLevel", false);
                            listEditor.ChangeEnable("StoreLightLevelAndUpdate", false);
                        }
                    }

                    // UseParameterLevel decides whether the level is needed by the current short
                    // action.
                    if (UseParameterLevel() == true)
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("level"));
                    }
                    // Only the three colour actions that write RGB values need the rgb parameter.
                    if (shortAction.Text == "goToColour" || shortAction.Text == "goToColourAndLevel" || shortAction.Text == "toggleColourAndLevel")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("rgb"));
                    }
                    // The scene list is refreshed through ListUpdate before the descriptor is
                    // added, so the editor offers the scenes that exist now.
                    if (UseParameterScene() == true)
                    {
                        itemDicrriptor = this.dataItemList.GetDataItemByName("scene");
                        if (itemDicrriptor != null)
                        {
                            if (itemDicrriptor.DataItemEditor != null)
                            {
                                itemDicrriptor.DataItemEditor.ListUpdate();
                            }
                        }

                        list.AddItem(itemDicrriptor);
                    }
                    // NextScene shows sceneCount and then the scenes it allows; e.g. with count_4
                    // the list gets scene_1, scene_2, scene_3 and scene_4, each refreshed before
                    // it is added.
                    if (shortAction.Text == "NextScene")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("sceneCount"));
                        itemDicrriptor = this.dataItemList.GetDataItemByName("scene_1");
                        if (itemDicrriptor != null)
                        {
                            if (itemDicrriptor.DataItemEditor != null)
                            {
                                itemDicrriptor.DataItemEditor.ListUpdate();
                            }
                        }
                        list.AddItem(itemDicrriptor);
                        itemDicrriptor = this.dataItemList.GetDataItemByName("scene_2");
                        if (itemDicrriptor != null)
                        {
                            if (itemDicrriptor.DataItemEditor != null)
                            {
                                itemDicrriptor.DataItemEditor.ListUpdate();
                            }
                        }
                        list.AddItem(itemDicrriptor);
                        // scene_3 is needed from count_3 upwards, scene_4 from count_4 and scene_5
                        // only with count_5.
                        if (sceneCount.Text == "count_3" || sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                        {
                            itemDicrriptor = this.dataItemList.GetDataItemByName("scene_3");
                            if (itemDicrriptor != null)
                            {
                                if (itemDicrriptor.DataItemEditor != null)
                                {
                                    itemDicrriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(itemDicrriptor);
                        }
                        if (sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                        {
                            itemDicrriptor = this.dataItemList.GetDataItemByName("scene_4");
                            if (itemDicrriptor != null)
                            {
                                if (itemDicrriptor.DataItemEditor != null)
                                {
                                    itemDicrriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(itemDicrriptor);
                        }
                        if (sceneCount.Text == "count_5")
                        {
                            itemDicrriptor = this.dataItemList.GetDataItemByName("scene_5");
                            if (itemDicrriptor != null)
                            {
                                if (itemDicrriptor.DataItemEditor != null)
                                {
                                    itemDicrriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(itemDicrriptor);
                        }
                    }
                    // Colour temperature is offered only for the three actions that write a mired
                    // value.
                    if (shortAction.Text == "goToColourTemperature" || shortAction.Text == "goToColourTemperatureAndLevel" || shortAction.Text == "toggleColourTemperatureAndLevel")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("colourTemperature"));
                    }
                    // Scale is needed by scale itself and by the two scaled regulation actions.
                    if (shortAction.Text == "scale" || shortAction.Text == "startRegulationScaled" || shortAction.Text == "toggleRegulationScaled")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("scale"));
                    }
                    // The alternative light value is offered only for ToggleEffect with a
                    // level-changing effect; the level follows only when that switch is on.
                    if (shortAction.Text == "ToggleEffect" && IsEffectConnectedThatChangeLightLevel == true)
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("alternativeLightValue"));
                        if (alternativeLightValue.Wert == true)
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("level"));
                        }
                    }
                    // The setpoint is shown only for setRegulationValue.
                    if (shortAction.Text == "setRegulationValue")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("regulationValue"));
                    }

                    // The long-press action is offered only when an AppInput_CouplerEncoder uses
                    // this action; its colour entries follow the connected outputs.
                    if (this.CheckCouplerConnected() == true)
                    {
                        itemDicrriptor = this.dataItemList.GetDataItemByName("longAction");
                        listEditor = itemDicrriptor.DataItemEditor as DataItemEditor_ListToString;
                        if (listEditor != null)
                        {
                            // Mired dimming keys need mired support.
                            if (CheckMiredSupported() == true)
                            {
                                listEditor.ChangeEnable("dimmingMired", true);
                                listEditor.ChangeEnable("dimmingMiredUp", true);
                                listEditor.ChangeEnable("dimmingMiredDown", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("dimmingMired", false);
                                listEditor.ChangeEnable("dimmingMiredUp", false);
                                listEditor.ChangeEnable("dimmingMiredDown", false);
                            }
                            // All RGB dimming keys depend on the presence of an element with xml
                            // name "AppOutput_RgbMix".
                            if (GetElementByXmlName("AppOutput_RgbMix") != null)
                            {
                                listEditor.ChangeEnable("dimmingRgbCircle", true);
                                listEditor.ChangeEnable("dimmingRgbCircleWhite", true);
                                listEditor.ChangeEnable("dimmingRed", true);
                                listEditor.ChangeEnable("dimmingRedUp", true);
                                listEditor.ChangeEnable("dimmingRedDown", true);
                                listEditor.ChangeEnable("dimmingGreen", true);
                                listEditor.ChangeEnable("dimmingGreenUp", true);
                                listEditor.ChangeEnable("dimmingGreenDown", true);
                                listEditor.ChangeEnable("dimmingBlue", true);
			                    listEditor.ChangeEnable("dimmingBlueUp", true);
                                listEditor.ChangeEnable("dimmingBlueDown", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("dimmingRgbCircle", false);
                                listEditor.ChangeEnable("dimmingRgbCircleWhite", false);
                                listEditor.ChangeEnable("dimmingRed", false);
                                listEditor.ChangeEnable("dimmingRedUp", false);
                                listEditor.ChangeEnable("dimmingRedDown", false);
                                listEditor.ChangeEnable("dimmingGreen", false);
                                listEditor.ChangeEnable("dimmingGreenUp", false);
                                listEditor.ChangeEnable("dimmingGreenDown", false);
                                listEditor.ChangeEnable("dimmingBlue", false);
			                    listEditor.ChangeEnable("dimmingBlueUp", false);
                                listEditor.ChangeEnable("dimmingBlueDown", false);
                            }
                            if (UseParameterScene() == true)
                            {
                                listEditor.ChangeEnable("storeScene", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("storeScene", false);
                            }
                        }
                        list.AddItem(itemDicrriptor);
                    }

                    // The encoder action is always offered in the default view; its mired and RGB
                    // circle keys follow the same rules as for the long press.
                    itemDicrriptor = this.dataItemList.GetDataItemByName("encoderAction");
                    listEditor = itemDicrriptor.DataItemEditor as DataItemEditor_ListToString;
                    if (listEditor != null)
                    {
                        if (CheckMiredSupported() == true)
                        {
                            listEditor.ChangeEnable("dimmingMired", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("dimmingMired", false);
                        }
                        if (GetElementByXmlName("AppOutput_RgbMix") != null)
                        {
                            listEditor.ChangeEnable("dimmingRgbCircle", true);
                            listEditor.ChangeEnable("dimmingRgbCircleWhite", true);
                        }
                        else
                        {
                            listEditor.ChangeEnable("dimmingRgbCircle", false);
                            listEditor.ChangeEnable("dimmingRgbCircleWhite", false);
                        }
                    }
                    list.AddItem(itemDicrriptor);

                    // PIR timer options appear only with a PIR and a light-on action;
                    // pirLightIgnore is added only while pirTimerEnabled is false.
                    if (IsPirConnected == true && UseParameterLightOn() == true)
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("pirTimerEnabled"));
                        if (pirTimerEnabled.Wert == false)
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("pirLightIgnore"));
                        }
                    }
                    // The coupling choice needs a PIR that switches light on and an action that
                    // can switch light off.
                    if (IsPirConnectedWithLightOn == true && UseParameterLightOff() == true)
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("pirConnection"));
                    }
                    // supportLock appears only when a scene or setpoint is stored by long or
                    // double press.
                    if (UseParameterStore() == true)
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("supportLock"));
                    }
                    // effectEnable needs a connected effect and a light-on or light-off action,
                    // except for the three actions that already decide the effect state
                    // themselves.
                    if (UseParameterLightOn() == true || UseParameterLightOff() == true)
                    {
                        if (IsEffectConnected == true)
                        {
                            if (shortAction.Text != "goToColourTemperatureAndLevel" && shortAction.Text != "goToColourAndLevel" && shortAction.Text != "toggleLevelEffect")
                            {
                                list.AddItem(this.dataItemList.GetDataItemByName("effectEnable"));
                            }
                        }
                    }

                    //Parameter-Effekt-Start
                    int countMood = GetEffectMoodSize;
                    // Moods are offered only for effect actions and only when there is more than
                    // one; e.g. a count of 4 enables mood_C and mood_D and disables mood_E and
                    // mood_F, while mood_A and mood_B are never switched.
                    if (countMood > 1)
                    {
                        if (shortAction.Text == "StartEffect" || shortAction.Text == "ToggleEffect" || shortAction.Text == "toggleLevelEffect")
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("effectMood"));
                            itemDicrriptor = this.dataItemList.GetDataItemByName("effectMood");
                            listEditor = itemDicrriptor.DataItemEditor as DataItemEditor_ListToString;
                            if (countMood >= 3)
                            {
                                listEditor.ChangeEnable("mood_C", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("mood_C", false);
                            }
                            if (countMood >= 4)
                            {
                                listEditor.ChangeEnable("mood_D", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("mood_D", false);
                            }
                            if (countMood >= 5)
                            {
                                listEditor.ChangeEnable("mood_E", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("mood_E", false);
                            }
                            if (countMood >= 6)
                            {
                                listEditor.ChangeEnable("mood_F", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("mood_F", false);
                            }
                        }
                    }

                    // The condition switch is offered only when a condition is connected.
                    if (IsConditionConnected == true)
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("onlyInCondition"));
                    }
                    // UDP feedback is offered when UseUdpFeedback finds a UDP button and the
                    // action is not goToColour.
                    if (UseUdpFeedback() == true && shortAction.Text != "goToColour")
                    {
                        list.AddItem(this.dataItemList.GetDataItemByName("supportUdpFeedback"));
                    }

                    // The delayed-action choice is always offered; the step parameters below
                    // depend on its value.
                    list.AddItem(this.dataItemList.GetDataItemByName("delayedAction"));
                    //Parameter-Schritt-1
                    if (delayedAction.Text == "count_1" || delayedAction.Text == "count_2")
                    {
                        // Step 1 appears with count_1 and count_2. Its fade time is shown only for
                        // "off" and "goToLevel", and its level only for "goToLevel".
                        list.AddItem(this.dataItemList.GetDataItemByName("timeDelayStep1"));
                        if (actionStep1.Text == "off" || actionStep1.Text == "goToLevel")
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("fadeTimeStep1"));
                        }
                        itemDicrriptor = this.dataItemList.GetDataItemByName("actionStep1");
                        listEditor = itemDicrriptor.DataItemEditor as DataItemEditor_ListToString;
                        if (listEditor != null)
                        {
                            // The presence keys of the step action follow the PIR connection, as
                            // for the short action.
                            if (IsPirConnected == true)
                            {
                                listEditor.ChangeEnable("suppressPresenceDetection", true);
                                listEditor.ChangeEnable("enablePresenceDetection", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("suppressPresenceDetection", false);
                                listEditor.ChangeEnable("enablePresenceDetection", false);
                            }
                        }
                        list.AddItem(itemDicrriptor);
                        if (actionStep1.Text == "goToLevel")
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("levelStep1"));
                        }
                    }
                    //Parameter-Schritt-2
                    if (delayedAction.Text == "count_2")
                    {
                        // Step 2 is added only for "count_2" and follows the same rules as step 1.
                        list.AddItem(this.dataItemList.GetDataItemByName("timeDelayStep2"));
                        if (actionStep2.Text == "off" || actionStep2.Text == "goToLevel")
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("fadeTimeStep2"));
                        }
                        itemDicrriptor = this.dataItemList.GetDataItemByName("actionStep2");
                        listEditor = itemDicrriptor.DataItemEditor as DataItemEditor_ListToString;
                        if (listEditor != null)
                        {
                            if (IsPirConnected == true)
                            {
                                listEditor.ChangeEnable("suppressPresenceDetection", true);
                                listEditor.ChangeEnable("enablePresenceDetection", true);
                            }
                            else
                            {
                                listEditor.ChangeEnable("suppressPresenceDetection", false);
                                listEditor.ChangeEnable("enablePresenceDetection", false);
                            }
                        }
                        list.AddItem(itemDicrriptor);
                        if (actionStep2.Text == "goToLevel")
                        {
                            list.AddItem(this.dataItemList.GetDataItemByName("levelStep2"));
                        }
                    }
                }
                else
                {
                    // Outside the default view every descriptor of the instance list is added
                    // without filtering.
                    list.AddList(this.dataItemList);
                }
            }

            // Für die gesamte List noch Daten der oberen Klasse hinzufügen, z.B. Titel, Index und guid
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Ergänzt Datendekriptoren, welche bei der Ausgabe etwas abweichen sollen.
        /// </summary>
        /// <param name="discriptor"></param>
        /// <returns></returns>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // A null descriptor yields null without calling the base class.
            if (discriptor == null)
            {
                return null;
            }
            switch (discriptor.Name)
            {
                // The two delay times are stored as numbers and shown as time text through
                // StringUtil.NumberToTimeString.
                case "timeDelayStep1":
                    return new StringObject(StringUtil.NumberToTimeString(this.timeDelayStep1.Wert));
                case "timeDelayStep2":
                    return new StringObject(StringUtil.NumberToTimeString(this.timeDelayStep2.Wert));
            }

            // All other descriptors use the base class formatting.
            return base.GetDataItemStringObject(discriptor);
        }


        /// <summary>
        /// Gibt eine beliebig formatierte Infozeile zurück. ";" werden am Ende der Zeilen durch "\n" ersetzt
        /// Kategorien von formatTol.
        /// - ViewBoxCategory: Damit wir von der mit c beginnenden Elementen als Kategorie angezeigt
        /// </summary>
        /// <param name="formatText"></param>
        /// <returns></returns>
        public override string GetTextInfo(string formatText)
        {
            DataItemDiscriptor itemDescriptor = null;
            DataItemEditor_ListToString listEditor = null;

            // Only the "ViewBoxCategory" format is handled here; the result has the form element
            // name, space, then the action text in parentheses.
            if (formatText != null && formatText == "ViewBoxCategory")
            {
                System.Text.StringBuilder ret = new System.Text.StringBuilder();
                ret.Append(this.Name);
                ret.Append(" (");
                // For short action "nothing" with long action "dimming", the text in parentheses
                // is the resource text of the long-press list entry for "dimming".
                switch (shortAction.Text)
                {
                    case "nothing":
                        // With both actions "nothing", the text for "nothing" is used instead.
                        if (this.longAction.Text != "nothing")
                        {
                            itemDescriptor = this.dataItemList.GetDataItemByName("longAction");
                            if (itemDescriptor != null)
                            {
                                listEditor = itemDescriptor.DataItemEditor as DataItemEditor_ListToString;
                                if (listEditor != null)
                                {
                                    string text = listEditor.GetItem(longAction.Text);
                                    ret.Append(Resource.GetString(text));
                                }
                            }
                        }
                        else
                        {
                            ret.Append(Resource.GetString("IDS_V_Nothing"));
                        }
                        break;
                    // All six toggle actions share one text, IDS_SwitchToggle, rather than showing
                    // their own list entry.
                    case "toggleLevel":
                    case "toggleLastLevel":
                    case "toggleMasterLevel":
                    case "toggleRegulation":
                    case "toggleRegulationScaled":
                    case "toggleScene":
                        ret.Append(Resource.GetString("IDS_SwitchToggle"));
                        break;
                    default:
                        // Other actions show the resource text behind their list entry; if the
                        // descriptor or its list editor is missing, the parentheses stay empty.
                        itemDescriptor = this.dataItemList.GetDataItemByName("shortAction");
                        if (itemDescriptor != null)
                        {
                            listEditor = itemDescriptor.DataItemEditor as DataItemEditor_ListToString;
                            if (listEditor != null)
                            {
                                string text = listEditor.GetItem(shortAction.Text);
                                ret.Append(Resource.GetString(text));
                            }
                        }
                        break;
                }
                ret.Append(")");
                return ret.ToString();
            }
            // Any other format goes to the base class unchanged.
            return base.GetTextInfo(formatText);
        }


        /// <summary>
        /// Je nach DataItem andere Art der Überprüfung und Texttransorfmation in den internen Text
        /// </summary>
        /// <param name="name"></param>
        /// <param name="discriptor"></param>
        /// <param name="valueString"></param>
        /// <param name="parError"></param>
        /// <returns></returns>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            // Only the two delay times get a check of their own; everything else falls through to
            // the base class.
            switch (name)
            {
                case "timeDelayStep1":
                    {
                        UInt32 valueNumber = 0;
                        // On success the text is written back in the form produced by
                        // NumberToTimeString, so an accepted entry is stored in one consistent
                        // form; on failure false is returned and parError stays as it was.
                        if (StringUtil.TimeStringToNumber(valueString, ref valueNumber) == true)
                        {
                            valueString = StringUtil.NumberToTimeString(valueNumber);
                            return true;
                        }
                        return false;
                    }
                case "timeDelayStep2":
                    {
                        UInt32 valueNumber = 0;
                        if (StringUtil.TimeStringToNumber(valueString, ref valueNumber) == true)
                        {
                            valueString = StringUtil.NumberToTimeString(valueNumber);
                            return true;
                        }
                        return false;
                    }
                default:
                    break;
            }
            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }


        /// <summary>
        /// Setzt das Datenelement mit Name des Dekriptors aus dem Text, Falls discriptor != null dann wird es anstatt des Dekriptors verwendet.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="discriptor"></param>
        /// <param name="valueString"></param>
        /// <param name="parError"></param>
        /// <returns></returns>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            // Shared parse target for the two delay cases.
            UInt32 valueNumber = 0;
            switch (name)
            {
                case "timeDelayStep1":
                    // A valid time text sets the number directly; invalid text returns false and
                    // leaves the stored value as it was.
                    if (StringUtil.TimeStringToNumber(valueString, ref valueNumber) == true)
                    {
                        timeDelayStep1.ValidWert = valueNumber;
                        return true;
                    }
                    return false;
                case "timeDelayStep2":
                    if (StringUtil.TimeStringToNumber(valueString, ref valueNumber) == true)
                    {
                        timeDelayStep2.ValidWert = valueNumber;
                        return true;
                    }
                    return false;
                case "rgb":  //Kompatibilität bis Version 3.1.16
                    // The RGB editor gets rgb and level so it can fill both from one older value
                    // text; without that editor the value is rejected.
                    DataItemEditor_RGB RgbEditor = discriptor.DataItemEditor as DataItemEditor_RGB;
                    if (RgbEditor != null)
                    {
                        return RgbEditor.SetDataItem(ref valueString, ref parError, rgb, level);
                    }
                    return false;
                default:
                    break;
            }

            // Every other name is set by the base class.
            return base.SetDataItem(name, discriptor, ref valueString, ref parError);
        }


        /// <summary>
        /// Makes a new action with a fresh guid and copies each parameter value except the title;
        /// when a copy extension is given, the clone also gets a derived title in the right action
        /// container.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            // Standart-Konstruktor muss konstruierbar sein
            AppAction_Encoder_LightList ret = new AppAction_Encoder_LightList();

            // die eigenen Werte auf das Ziel kopieren. es dürfen keine Referenzen auf Elemente der eigenen Applikation sein. Werte am besten durch "if (value != null)" absichern.
            ret.guid.ValidText = Guid.NewGuid().ToString();
            //titel soll kein Titel für einen Clone sein
            ret.fadeTime.SetValidString = fadeTime;
            // Values are copied one by one through the SetValid... setters; a parameter left out
            // here keeps the constructor default in the clone.
            ret.shortAction.SetValidString = shortAction;
            ret.longAction.SetValidString = longAction;
            ret.doubleAction.SetValidString = doubleAction;
            ret.level.SetValidDouble = level;
            // Scene references are copied as they are, so the clone points at the same scenes as
            // the source.
            ret.scene.SetValidElement = scene;
            ret.colourTemperature.SetValidDouble = colourTemperature;
            ret.effectEnable.SetValidString = effectEnable;
            ret.scale.SetValidDouble = scale;
            ret.alternativeLightValue.SetValidBool = alternativeLightValue;
            ret.regulationValue.SetValidDouble = regulationValue;
            ret.rgb.SetValidUInt32 = rgb;
            ret.sceneCount.SetValidString = sceneCount;
            ret.scene_1.SetValidElement = scene_1;
            ret.scene_2.SetValidElement = scene_2;
            ret.scene_3.SetValidElement = scene_3;
            ret.scene_4.SetValidElement = scene_4;
            ret.scene_5.SetValidElement = scene_5;
            ret.pirConnection.SetValidString = pirConnection;
            ret.pirTimerEnabled.SetValidBool = pirTimerEnabled;
            ret.pirLightIgnore.SetValidBool = pirLightIgnore;
            ret.supportDisplayValue.SetValidBool = supportDisplayValue;
            ret.supportUdpFeedback.SetValidBool = supportUdpFeedback;
            ret.supportLock.SetValidBool = supportLock;
            ret.onlyInCondition.SetValidBool = onlyInCondition;

            ret.delayedAction.SetValidString = delayedAction;
			ret.timeDelayStep1.SetValidUInt32 = timeDelayStep1;
			ret.fadeTimeStep1.SetValidString = fadeTimeStep1;
			ret.actionStep1.SetValidString = actionStep1;
            ret.levelStep1.SetValidDouble = levelStep1;
			ret.timeDelayStep2.SetValidUInt32 = timeDelayStep2;
			ret.fadeTimeStep2.SetValidString = fadeTimeStep2;
			ret.actionStep2.SetValidString = actionStep2;
            ret.levelStep2.SetValidDouble = levelStep2;
            ret.effectMood.SetValidString = effectMood;
            ret.encoderAction.SetValidString = encoderAction;

            // Die baulichen Referenzen auf das geklonte übergeordnete System muss zum neuen Clone-System geändert werden.
            if (parCopyExtension != null)
            {
                AppActionContainer actionContainer = null;
                // When cloning into another application the clone goes into that application's
                // container; otherwise the container of this action is used.
                AppApplication applicationSystem = parSystem as AppApplication;
                if (applicationSystem != null)
                {
                    //Container neu setzen, aber Title auf den neuen Namen ändern
                    actionContainer = applicationSystem.actionContainer;
                }
                else
                {
                    actionContainer = ActionContainer;
                }
                // die Zuordnung geht natürlich nur, wenn wir von dem Original-Controller geklont haben
                if (actionContainer != null)
                {
                    // The new title comes from StringUtil.MakeCopyString with the current title
                    // and the copy extension.
                    actionContainer.ChangeTitel(ret, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }
            return ret;
        }

        /// <summary>
        /// Only the short action takes the default from the application; without an application
        /// nothing changes.
        /// </summary>
        public override void SetDefaultParameter()
        {
            AppApplication application = Application;
            if (application != null)
            {
                shortAction.ValidText = application.defaultParameter.defaultButtonAction.Text;
            }
        }

        /// <summary>
        /// Prüft ob eine Elementreferenz auf diese Element existiert
        /// </summary>
        public override bool IsSceneUsed(DaliCommunication.DeviceTitel parSzeneDeviceTitel, ElementContainer parOutputList)
        {
            // A match on the single scene counts only for goToScene and toggleScene.
            if (UseParameterScene() == true)
            {
                if (scene.LinkElement == parSzeneDeviceTitel)
                {
                    // On the first match all outputs of the scenes are put into parOutputList and
                    // the search stops; later scenes are not checked.
                    HelperPutAllSceneOutputIntoList(parOutputList);
                    return true;
                }
            }
            // For NextScene only the scenes allowed by sceneCount are compared, e.g. with count_2
            // a match on scene_3 is ignored.
            if (shortAction.Text == "NextScene")
            {
                if (scene_1.LinkElement == parSzeneDeviceTitel)
                {
                    HelperPutAllSceneOutputIntoList(parOutputList);
                    return true;
                }
                if (scene_2.LinkElement == parSzeneDeviceTitel)
                {
                    HelperPutAllSceneOutputIntoList(parOutputList);
                    return true;
                }
                if (sceneCount.Text == "count_3" || sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                {
                    if (scene_3.LinkElement == parSzeneDeviceTitel)
                    {
                        HelperPutAllSceneOutputIntoList(parOutputList);
                        return true;
                    }
                }
                if (sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                {
                    if (scene_4.LinkElement == parSzeneDeviceTitel)
                    {
                        HelperPutAllSceneOutputIntoList(parOutputList);
                        return true;
                    }
                }
                if (sceneCount.Text == "count_5")
                {
                    if (scene_5.LinkElement == parSzeneDeviceTitel)
                    {
                        HelperPutAllSceneOutputIntoList(parOutputList);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True as soon as any user of this action is an AppInput_CouplerEncoder.
        /// </summary>
        private bool CheckCouplerConnected()
        {
            for (int i = 0; i < UserCount; i++)
            {
                if (UserGetElement(i) as AppInput_CouplerEncoder != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when a user is an AppInput_UdpButton whose useDaliUnit value is true.
        /// </summary>
        private bool CheckInterconnectionConnected()
        {
            for (int i = 0; i < UserCount; i++)
            {
                AppInput_UdpButton appInput_UdpButton = UserGetElement(i) as AppInput_UdpButton;
                if (appInput_UdpButton != null)
                {
                    if (appInput_UdpButton.useDaliUnit.Wert == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True for the four actions that work with the light variable; FillDataItemDiscriptorList
        /// uses this to keep them selectable without ExpertII rights.
        /// </summary>
        private bool FeatureLevelVariableUsed()
        {
            if (shortAction.Text == "goToLevelVariable" || shortAction.Text == "toggleLevelVariable" || shortAction.Text == "StoreLightLevel" || shortAction.Text == "StoreLightLevelAndUpdate")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Drops the link set by SetLightControlList; generation needs a new call to
        /// SetLightControlList afterwards.
        /// </summary>
        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            // The link is stored before any check, so it is kept even when no scene is marked.
            lightControlList = parLightControlList;
            // The single scene is marked as used only when it is valid.
            if (shortAction.Text == "goToScene" || shortAction.Text == "toggleScene")
            {
                if (scene.Valid == true)
                {
                    lightControlList.SceneSetUse(scene.TitelText, false);
                }
            }
            if (shortAction.Text == "NextScene")
            {
                // For NextScene the scenes allowed by sceneCount are marked without a validity
                // check, e.g. count_3 marks scene_1, scene_2 and scene_3.
                lightControlList.SceneSetUse(scene_1.TitelText, false);
                lightControlList.SceneSetUse(scene_2.TitelText, false);
                if (sceneCount.Text == "count_3" || sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                {
                    lightControlList.SceneSetUse(scene_3.TitelText, false);
                }
                if (sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                {
                    lightControlList.SceneSetUse(scene_4.TitelText, false);
                }
                if (sceneCount.Text == "count_5")
                {
                    lightControlList.SceneSetUse(scene_5.TitelText, false);
                }
            }
            // The four light-variable actions switch on the light-variable feature of the light
            // list.
            if (shortAction.Text == "StoreLightLevel" || shortAction.Text == "StoreLightLevelAndUpdate" || shortAction.Text == "goToLevelVariable" || shortAction.Text == "toggleLevelVariable")
            {
                lightControlList.enableFeatureLightVariable = true;
            }
            return true;
        }

        public override void MakeDefaultConfiguration()
        {
            // found turns true once a UDP input is seen.
            bool found = false;
            for (int i = 0; i < this.UserCount; i++)
            {
                AppInput appInput = UserGetElement(i) as AppInput;
                if (appInput != null)
                {
                    // Any other kind of input ends the method at once and leaves pirConnection
                    // unchanged; users that are not inputs at all are skipped.
                    if (appInput as AppInput_Udp != null)
                    {
                        found = true;
                    }
                    else
                    {
                        // nur PIR ist noch eine akzeptable Systen-Anbindung
                        return;
                    }
                }
            }
            // Only when UDP inputs are the only inputs does the coupling switch to pir_Enabled.
            if (found == true)
            {
                pirConnection.ValidText = "pir_Enabled";
            }
        }

        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            // Collects errors instead of stopping at the first one, so one call reports every
            // problem found.
            bool ret = true;

            //Prüfung der Regulation (für bestimmte Einstellungen muss eine Regulation vorhanden sein)
            if (shortAction.Text == "startRegulation" || shortAction.Text == "startRegulationScaled" || shortAction.Text == "toggleRegulation" || shortAction.Text == "toggleRegulationScaled" || shortAction.Text == "setRegulationValue")
            {
                // The five regulation actions need a connected regulation.
                if (IsRegulationConnected == false)
                {
                    ret = false;
                    if (parError != null)
                    {
                        parError.AddError(Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this, GetConnectedRegionsString(), GetConnectedOutputString());
                    }
                }
            }
            //mögliche Einstellungen für Farbtemperatur prüfen
            if (shortAction.Text == "goToColourTemperature" || shortAction.Text == "goToColourTemperatureAndLevel" || shortAction.Text == "toggleColourTemperatureAndLevel")
            {
                // The Kelvin value is added to both texts, e.g. 3000 gives " (3000 K)".
                if (CheckColourTemperatureInsideLimits(colourTemperature.Wert) == false)
                {
                    if (parError != null)
                    {
                        parError.AddError(Resource.GetString("IDS_E_ColourTempOutsideLimits") + " (" + colourTemperature.Wert.ToString() + " K)", "Colour temperature outside of Limits (" + colourTemperature.Wert.ToString() + " K)", this, GetConnectedRegionsString(), GetConnectedOutputString());
                    }
                }
            }
            // die Eigenheiten der Basisklasse beachten
            if (base.Check(parIncludeDevices, parError) == false)
            {
                ret = false;
            }

            // Spezielle Fehlerabfrage für AppButton
            bool localErrorFlag = false;
            // goToScene and toggleScene need a valid scene.
            if (shortAction.Text == "goToScene" || shortAction.Text == "toggleScene")
            {
                if (scene.Valid == false)
                {
                    localErrorFlag = true;
                }
            }
            // For NextScene each scene allowed by sceneCount has to be valid; every invalid scene
            // sets the same flag.
            if (shortAction.Text == "NextScene")
            {
                if (scene_1.Valid == false)
                {
                    localErrorFlag = true;
                }
                if (scene_2.Valid == false)
                {
                    localErrorFlag = true;
                }
                if (sceneCount.Text == "count_3" || sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                {
                    if (scene_3.Valid == false)
                    {
                        localErrorFlag = true;
                    }
                }
                if (sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                {
                    if (scene_4.Valid == false)
                    {
                        localErrorFlag = true;
                    }
                }
                if (sceneCount.Text == "count_5")
                {
                    if (scene_5.Valid == false)
                    {
                        localErrorFlag = true;
                    }
                }
            }
            // However many scenes are invalid, a single "no scene" error is added.
            if (localErrorFlag == true)
            {
                string text = Resource.GetString("IDS_E_NoSceneDefined");
                if (parError != null)
                {
                    parError.AddError(text, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                }
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Gibt eine Info dafür ob in der switch-Anweisung mit den funktionstypen der Parameter eigeschaltet werden soll.
        /// </summary>
        public bool UseParameterScene()
        {
            // True only for the two actions that use the single scene parameter.
            if (shortAction.Text == "goToScene" || shortAction.Text == "toggleScene")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gibt eine Info dafür ob in der switch-Anweisung mit den funktionstypen der Parameter eigeschaltet werden soll.
        /// </summary>
        private bool UseParameterLevel()
        {
            // True for the actions that write a level value.
            if (shortAction.Text == "goToLevel" ||
                shortAction.Text == "toggleLevel" ||
                shortAction.Text == "toggleColourAndLevel" ||
                shortAction.Text == "toggleColourTemperatureAndLevel" ||
                shortAction.Text == "goToColourTemperatureAndLevel" ||
                shortAction.Text == "goToColourAndLevel" ||
                shortAction.Text == "goToColourDoubleLight" ||
                shortAction.Text == "SetLastLevel" ||
                shortAction.Text == "StoreLightLevel" ||
                shortAction.Text == "StoreLightLevelAndUpdate")
            {
                return true;
            }
            // toggleLevelEffect needs a level only with an effect that does not change the light
            // level itself.
            if (shortAction.Text == "toggleLevelEffect")
            {
                if (IsEffectConnected == true && IsEffectConnectedThatChangeLightLevel == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gibt eine Info dafür ob in der switch-Anweisung mit den funktionstypen der Parameter eigeschaltet werden soll.
        /// </summary>
        private bool UseParameterRegulation()
        {
            // die eigentliche Logik helpers sind alle (DaliDriverAppHelper und LightControlListOut) in der Prüfung integriert
            if (shortAction.Text == "startRegulation" || shortAction.Text == "startRegulationScaled" || shortAction.Text == "toggleRegulation" || shortAction.Text == "toggleRegulationScaled" || shortAction.Text == "setRegulationValue")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gibt eine Info dafür ob in der switch-Anweisung mit den funktionstypen der Parameter eigeschaltet werden soll.
        /// </summary>
        public bool UseParameterLightOff()
        {
            // True for short actions that can switch light off, and also when the double action is
            // "off".
            if (shortAction.Text == "off" ||
                shortAction.Text == "toggleLastLevel" ||
                shortAction.Text == "toggleLevel" ||
                shortAction.Text == "toggleLevelEffect" ||
                shortAction.Text == "toggleRegulation" ||
                shortAction.Text == "toggleRegulationScaled" ||
                shortAction.Text == "toggleColourAndLevel" ||
                shortAction.Text == "toggleColourTemperatureAndLevel" ||
                shortAction.Text == "goToColourTemperatureAndLevel" ||
                shortAction.Text == "toggleScene")
            {
                return true;
            }
            if (doubleAction.Text == "off")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gibt eine Info dafür ob in der switch-Anweisung mit den funktionstypen der Parameter eigeschaltet werden soll.
        /// </summary>
        public bool UseParameterLightOn()
        {
            // True for short actions that can switch light on; used for the PIR options,
            // effectEnable and UDP feedback.
            if (shortAction.Text == "goToLevel" ||
                shortAction.Text == "goToScene" ||
                shortAction.Text == "goToLastLevel" ||
                shortAction.Text == "startRegulation" ||
                shortAction.Text == "startRegulationScaled" ||
                shortAction.Text == "goToColourTemperatureAndLevel" ||
                shortAction.Text == "goToColourDoubleLight" ||
                shortAction.Text == "goToColourAndLevel" ||
                shortAction.Text == "toggleLastLevel" ||
                shortAction.Text == "toggleLevel" ||
                shortAction.Text == "toggleLevelEffect" ||
                shortAction.Text == "toggleColourAndLevel" ||
                shortAction.Text == "goToColourTemperatureAndLevel" ||
                shortAction.Text == "toggleRegulation" ||
                shortAction.Text == "toggleRegulationScaled" ||
                shortAction.Text == "toggleScene")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gibt eine Info dafür ob in der switch-Anweisung mit den funktionstypen der Parameter eigeschaltet werden soll.
        /// </summary>
        public bool UseParameterLightOnFeedback()
        {
            // True for the light-on actions that give feedback; compared with UseParameterLightOn
            // it leaves out the colour-temperature-with-level, double-light and colour-with-level
            // entries.
            if (shortAction.Text == "goToLevel" ||
                shortAction.Text == "goToScene" ||
                shortAction.Text == "goToLastLevel" ||
                shortAction.Text == "startRegulation" ||
                shortAction.Text == "startRegulationScaled" ||
                shortAction.Text == "toggleLastLevel" ||
                shortAction.Text == "toggleLevel" ||
                shortAction.Text == "toggleLevelEffect" ||
                shortAction.Text == "toggleColourAndLevel" ||
                shortAction.Text == "goToColourTemperatureAndLevel" ||
                shortAction.Text == "toggleRegulation" ||
                shortAction.Text == "toggleRegulationScaled" ||
                shortAction.Text == "toggleScene")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hilfsfunktion 
        /// </summary>
        /// <returns></returns>
        private bool UseParameterStore()
        {
            // True when the long or double action stores a scene or a setpoint.
            if (longAction.Text == "storeScene" || longAction.Text == "storeSetpoint" || doubleAction.Text == "storeScene" || doubleAction.Text == "storeSetpoint")
            {
                return true;
            }
            return false;
        }

        public bool UseParameterEffectState()
        {
            // True for the four effect actions.
            if (shortAction.Text == "StartEffect" || shortAction.Text == "StopEffect" || shortAction.Text == "toggleLevelEffect" || shortAction.Text == "ToggleEffect")
            {
                return true;
            }
            return false;
        }

        public bool UseParameterPirState()
        {
            // True for the two presence detection actions.
            if (shortAction.Text == "suppressPresenceDetection" || shortAction.Text == "enablePresenceDetection")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hilfsfunktion 
        /// </summary>
        /// <returns></returns>
        public bool UseUdpFeedback()
        {
            // Feedback needs one of the four action groups and a UDP input user whose XmlName is
            // "AppInput_UdpButton".
            if (UseParameterLightOff() == true || UseParameterLightOn() == true || UseParameterEffectState() == true || UseParameterPirState() == true)
            {
                for (int i = 0; i < UserCount; i++)
                {
                    AppInput_Udp udp = UserGetElement(i) as AppInput_Udp;
                    if (udp != null)
                    {
                        if (udp.XmlName == "AppInput_UdpButton")
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }



        public override string GenerateGetArrayName()
        {
            // Name of the global button array, "$global_" followed by the cleaned title;
            // GenerateAddEventList builds the same name on its own.
            return "$global_" + StringUtil.Cleanup(titel.Text);
        }

        public override string GenerateGetVariableName(string parActionName)
        {
            // NextScene gets its own step counter variable with the prefix "$global_NS_"; every
            // other action name returns the array name.
            if (parActionName == "NextScene")
            {
                return "$global_NS_" + StringUtil.Cleanup(titel.Text);
            }
            return GenerateGetArrayName();
        }

        public override bool GenerateInteractionQuery(string queryId)
        {
            // Answers yes/no questions from generation code; unknown ids give false.
            switch (queryId)
            {
                case "disablePir":
                    if (this.pirConnection.Text == "pir_Disabled")
                        return true;
                    break;
                case "storeSetPoint":
                    if (this.longAction.Text == "storeSetpoint" || this.doubleAction.Text == "storeSetpoint")
                        return true;
                    break;
                default:
                    break;

            }
            return false;
        }


        /// <summary>
        ///  Erzeugung der Definition der globalen Variable 
        ///  Format: array
        ///  index 0: in,out: AppActionRecord, Kombi aus Aktionmit u_int8, schalter-eingabe u_int8
        /// </summary>
        /// <param name="error"></param>
        /// <param name="bralatixData"></param>
        /// <returns></returns>
        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string varName;
            string lightVarName;

            // Without a light control list no code can be written, so an error naming the
            // connected outputs, or the inputs if none, is added and false returned.
            if (lightControlList == null)
            {
                string errorText = "No light output";
                string errorIgnoreName = "No light output";
                string inputList = GetConnectedOutputString();
                if (string.IsNullOrEmpty(inputList) == true)
                {
                    inputList = GetConnectedInputString(-1);
                }
                error.AddError(errorText, errorIgnoreName, this, GetConnectedRegionsString(), inputList);
                return false;
            }

            varName = GenerateGetArrayName();

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Button-Liste: " + titel.Text);

            //Verbindung mit den LightControlKServices-Variablen
            lightVarName = lightControlList.GenerateGetArrayName();
            // Links element 2 of the button array to element 0 of the light control list array.
            bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + varName + "[2], " + lightVarName + "[0] )");

            //Encoder-Setting
            for (int i = 0; i < UserCount; i++)
            {
                AppInput_CouplerEncoder appInput_CouplerEncoder = UserGetElement(i) as AppInput_CouplerEncoder;
                if (appInput_CouplerEncoder != null)
                {
                    // For each activated coupler encoder, all press types are first switched off
                    // and then switched on only where an action needs them.
                    if (appInput_CouplerEncoder.activated.Wert == true)
                    {
                        appInput_CouplerEncoder.shortPressEnabled.ValidWert = false;
                        appInput_CouplerEncoder.rightShortPressEnabled.ValidWert = false;
                        appInput_CouplerEncoder.leftShortPressEnabled.ValidWert = false;
                        appInput_CouplerEncoder.longPressEnabled.ValidWert = false;
                        appInput_CouplerEncoder.rightLongPressEnabled.ValidWert = false;
                        appInput_CouplerEncoder.leftLongPressEnabled.ValidWert = false;
                        appInput_CouplerEncoder.doublePressEnabled.ValidWert = false;

                        // A short action or delayed steps need short press; without support on the
                        // encoder generation stops with an error, except when
                        // bralatixData.onlyReplace is set.
                        if (shortAction.Text != "nothing" || delayedAction.Text != "no")
                        {
                            if (appInput_CouplerEncoder.shortPressSupported.Wert == false && bralatixData.onlyReplace == false)
                            {
                                // Keine Fehler-Meldung bei reinen Solltext ersetzen, z.B. beim Signalumschaltung einer Leiste.
                                string errorText = Resource.GetString("IDS_E_ShortPushNotSupported");
                                string errorIgnoreName = "Short push not supported";
                                error.AddError(errorText, errorIgnoreName, this, GetConnectedInputRegionsString(), GetConnectedInputString(-1));
                                return false;
                            }
                            appInput_CouplerEncoder.shortPressEnabled.ValidWert = true;
                        }
                        // A long action needs long press, with the same error handling as for
                        // short press.
                        if (longAction.Text != "nothing")
                        {
                            if (appInput_CouplerEncoder.longPressSupported.Wert == false && bralatixData.onlyReplace == false)
                            {
                                string errorText = Resource.GetString("IDS_E_LongPushNotSupported");
                                string errorIgnoreName = "Long push not supported";
                                error.AddError(errorText, errorIgnoreName, this, GetConnectedInputRegionsString(), GetConnectedInputString(-1));
                                return false;
                            }
                            appInput_CouplerEncoder.longPressEnabled.ValidWert = true;
                        }
                        // The encoder action uses left and right long press; no support check is
                        // made for these.
                        if (this.encoderAction.Text != "nothing")
                        {
                            appInput_CouplerEncoder.rightLongPressEnabled.ValidWert = true;
                            appInput_CouplerEncoder.leftLongPressEnabled.ValidWert = true;
                        }
                    }
                }
            }

            //Prüfung auf toggleOnMulti parameter
            int stateCount = 0;
            while (GetStateVariableForMultiToggleOnInput(stateCount) != null)
            {
                stateCount++;
            }

            return true;
        }

        /// <summary>
        /// Liefert den Namen für die Namensliste der zugehörigen Befehle
        /// </summary>
        /// <returns></returns>
        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + StringUtil.Cleanup(titel.Text));
        }


        /// <summary>
        /// Writes one EventList: read the signal, run the encoder action when the event is 5 or 6,
        /// else run the short action, the long action and the delayed steps, then close the list.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            // Same name as GenerateGetArrayName produces.
            string varName = "$global_" + StringUtil.Cleanup(titel.Text);
            byte tab = 2;                   // akutelle Einrückung
            byte daliAction = 0;
            byte daliActionExt = 0;
            Int16 daliLightValue = 0;
            int daliFadeTime = 0;
            bool actionToggle = false;
            byte presenceControl = 0;
            byte ignoreFlag = 0;
            byte pirControl = 0;
            string encoderVarName = "$local_" + StringUtil.Cleanup(titel.Text) + "_Encoder";
            // lightControlList is used here without a null check, so SetLightControlList has to
            // have been called first.
            string lightVarName = lightControlList.GenerateGetArrayName();
            int daliFadeTime2;
            byte daliEffectControl = 0;
            byte sceneStepCount;
            int stepActionCount;
            byte daliEffectMood = 0;

            //Effect-Parameter
            switch (effectEnable.Text)
            {
                case "enable":
                    daliEffectControl = 1;
                    break;
                case "disable":
                    daliEffectControl = 2;
                    break;
            }
            //Mood-Parameter
            switch (effectMood.Text)
            { 
                // mood_A and any unknown text leave the mood at 0.
                case "mood_B":
                    daliEffectMood = 1;
                    break;
                case "mood_C":
                    daliEffectMood = 2;
                    break;
                case "mood_D":
                    daliEffectMood = 3;
                    break;
                case "mood_E":
                    daliEffectMood = 4;
                    break;
                case "mood_F":
                    daliEffectMood = 5;
                    break;
            }

            // 1. noch Daten für die Datenstruktur zusammenrechnen
            daliFadeTime = GetDaliFadeTime(fadeTime);
            if (pirTimerEnabled.Wert == false)
            {
                ignoreFlag = 1;
            }
            if (pirLightIgnore.Wert == true)    //option kann bei unable fade (pirTimerEnabled) gesetzt jedoch nicht genutzt. da das Einschalten des Lichtes die Länge der Deaktivierung nicht beeinflussen soll
            {
                presenceControl = 1;
            }
            // Unknown texts take the default branch and give 1, like pir_Enabled_30s.
            switch (pirConnection.Text)
            {
                case "pir_Disabled":
                    pirControl = 0;
                    break;
                case "pir_Enabled":
                    pirControl = 2;
                    break;
                default:
                case "pir_Enabled_30s":
                    pirControl = 1;
                    break;
            }

            // Groups the short action into a call type: 1 level, 2 mired, 3 PIR/effect, 4 other, 5
            // setpoint. "nothing" and unknown keys leave 0, and then no short-press code is
            // written.
            if (shortAction.Text != "nothing")
            {
                switch (shortAction.Text)
                {
                    case "off":
                    case "goToLevel":
                    case "goToLastLevel":
                    case "goToScene":
                    case "goToMasterLevel":
                    case "startRegulation":
                    case "startRegulationScaled":
                    case "toggleLevel":
                    case "toggleLastLevel":
                    case "toggleRegulation":
                    case "toggleRegulationScaled":
                    case "toggleScene":
                    case "toggleMasterLevel":
                    case "toggleLevelEffect":
                    case "scale":
                    case "goToLevelVariable":
                    case "toggleLevelVariable":
                        daliAction = 1;     //goToLevel
                        break;
                    case "goToColourTemperature":
                    case "goToColourTemperatureAndLevel":
                    case "goToColourDoubleLight":
                    case "toggleColourTemperatureAndLevel":
                        daliAction = 2;     //goToColourTemperatur
                        break;
                    case "suppressPresenceDetection":
                    case "enablePresenceDetection":
                    case "StartEffect":
                    case "StopEffect":
                    case "ToggleEffect":
                        daliAction = 3;     //PirControl-Action
                        break;
                    case "sensorCalibration":
                    case "toggleColourAndLevel":
                    case "goToColour":
                    case "goToColourAndLevel":
                    case "NextScene":
                    case "StartSunFollow":
                    case "StopSunFollow":
                    case "SetLastLevel":
                    case "StoreLightLevel":
                    case "StoreLightLevelAndUpdate":
                        daliAction = 4;     // sonstige (Calibration, ColorAndLevel, ColorOnly, Szenenwechsel, Lichtvariable)
                        break;
                    case "setRegulationValue":
                        daliAction = 5;     // UDP RegulationParameter
                        break;
                }
            }
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Button Action: " + titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());
            // May write case-check lines and raise tab through ref; on failure false is returned
            // at once, and lines already written stay in bralatixData.
            if (GenerateHelper_CheckCase(bralatixData, ref tab, error) == false)
            {
                return false;
            }

            // Reads the signal event into element 1 and resets element 0 before any action runs.
            bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + varName + "[1] )");
            bralatixData.AddBralatixSourceLine(tab, varName + "[0] = 0");
            if (onlyInCondition.Wert == true)
            {
                // Asks each connected switch-condition action in turn to write its exit check,
                // until none is left.
                int sceneItemConnectCount = 0;
                for (; ; )
                {
                    AppAction sceneItem = GenerateHelper_GetNextConnectedActionSwitchCondition(sceneItemConnectCount);
                    if (sceneItem == null)
                    {
                        // es wurden noch keine weiteren Schalter-Bedingungen gefunden.
                        break;
                    }
                    if (sceneItem.GenerateConditionCheckForExit(bralatixData, tab, error) == false)
                    {
                        return false;
                    }
                    sceneItemConnectCount++;
                }
            }
            // The local encoder flag is set when the event value is 5 or 6; these two values
            // select the encoder branch below.
            bralatixData.AddBralatixSourceLine(tab, encoderVarName + " = 0 ");
            bralatixData.AddBralatixSourceLine(tab, "If( " + varName + "[1] == 5 ) ");
            bralatixData.AddBralatixSourceLine(tab + 2, encoderVarName + " = 1 ");
            bralatixData.AddBralatixSourceLine(tab, "EndIf");
            bralatixData.AddBralatixSourceLine(tab, "If( " + varName + "[1] == 6 ) ");
            bralatixData.AddBralatixSourceLine(tab + 2, encoderVarName + " = 1 ");
            bralatixData.AddBralatixSourceLine(tab, "EndIf");

            //Prüfung encoderAction und shortAction
            bralatixData.AddBralatixSourceLine(tab, "");
            // With encoderAction "nothing" the encoder branch stays empty.
            bralatixData.AddBralatixSourceLine(tab, "If( " + encoderVarName + " == 1 )");
            switch (this.encoderAction.Text)
            {
                case "dimming":     //Special to Easy 2.x: immer short-Parameter (Daten) liefern, aber and Funktionen anpassen
                    bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListButtonLongLevel( " + varName + "[], 0, 1, " + ignoreFlag.ToString() + ", " + presenceControl.ToString() + " )");
                    break;
                case "dimmingMired":
                    bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListButtonLongMired( " + varName + "[], 0, 1 )");
                    break;
                case "dimmingRgbCircle":
                    bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListButtonLongRgbCircle( " + varName + "[], 0, 1, 0 )");
                    break;
                case "dimmingRgbCircleWhite":
                    bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListButtonLongRgbCircle( " + varName + "[], 1, 1, 0 )");
                    break;
            }
            // Everything from here up to the final EndIf runs only when the event is not an
            // encoder event.
            bralatixData.AddBralatixSourceLine(tab, "Else");
            tab = (byte)(tab + 2);              // neue Einrückung setzen
            if (true)
            {
                // Name of the parameter array used for the calls below that take a parameter
                // array.
                string parameterVar = "$global_Param_" + StringUtil.Cleanup(titel.Text);
                switch (daliAction)
                {
                    //goToLevel-Daten
                    case 1:
                        // Each level action gets an extension code and a light value, e.g.
                        // goToLevel code 1 with the converted level, toggleLevel code 9,
                        // toggleScene code 12.
                        switch (shortAction.Text)
                        {
                            case "off":
                                daliActionExt = 0;
                                break;
                            case "goToLevel":
                                daliActionExt = 1;
                                daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                break;
                            case "goToLastLevel":
                                daliActionExt = 1;
                                // 0xFF stands for the last level, as the existing comment says.
                                daliLightValue = 0xFF;     //letzter Level
                                break;
                            case "goToScene":
                                daliActionExt = 4;
                                // The scene title is resolved to a scene number; a value above 15
                                // means no valid scene and stops generation.
                                daliLightValue = lightControlList.GetSceneNumber(scene.TitelText);
                                if (daliLightValue > 15)
                                {
                                    string errorText = Resource.GetString("IDS_E_NoSceneDefined");
                                    error.AddError(errorText, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                    return false;
                                }
                                break;
                            case "goToMasterLevel":
                                daliActionExt = 5;
                                daliLightValue = 0xFF;     //letzter Level
                                break;
                            case "startRegulation":
                                daliActionExt = 2;
                                daliLightValue = 0;
                                break;
                            case "startRegulationScaled":
                                daliActionExt = 2;
                                // Cast to byte, so a scale of 50 is written as 50.
                                daliLightValue = (byte)scale.Wert;
                                break;
                            case "toggleLevel":
                                daliActionExt = 9;      //togglelevel
                                daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                actionToggle = true;
                                break;
                            case "toggleLastLevel":
                                daliActionExt = 9;      //togglelevel
                                daliLightValue = 0xFF;
                                actionToggle = true;
                                break;
                            case "toggleRegulation":
                                daliActionExt = 10;     //toggleregulation
                                daliLightValue = 0;
                                actionToggle = true;
                                break;
                            case "toggleRegulationScaled":
                                daliActionExt = 10;     //toggleregulation
                                daliLightValue = (byte)scale.Wert;
                                actionToggle = true;
                                break;
                            case "toggleScene":
                                daliActionExt = 12;     //togglescene
                                daliLightValue = lightControlList.GetSceneNumber(scene.TitelText);
                                if (daliLightValue > 15)
                                {
                                    string errorText = Resource.GetString("IDS_E_NoSceneDefined");
                                    error.AddError(errorText, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                    return false;
                                }
                                actionToggle = true;
                                break;
                            case "toggleMasterLevel":
                                daliActionExt = 13;     //togglemasterlevel
                                // Master toggle uses 0xFE as light value.
                                daliLightValue = 0xFE;
                                actionToggle = true;
                                break;
                            case "scale":
                                daliActionExt = 3;
                                daliLightValue = (byte)scale.Wert;
                                break;
                            case "goToLevelVariable":
                                daliActionExt = 6;
                                daliLightValue = 0;
                                break;
                            case "toggleLevelVariable":
                                daliActionExt = 14;
                                daliLightValue = 0;
                                actionToggle = true;
                                break;
                            case "toggleLevelEffect":       //innerhalb des switch-Case-Zweiges voneinander abweichend 
                                daliActionExt = 15;
                                daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                // e.g. mood_C gives mood 2, so 2 << 8 = 512 (0x0200) is ORed onto
                                // the level value in the low byte.
                                daliLightValue |= (Int16)(daliEffectMood << 8);          //Mood im oberen Byte
                                // The effect control for this action is always 1, whatever
                                // effectEnable says.
                                daliEffectControl = 1;
                                actionToggle = true;
                                break;
                        }
                        bralatixData.AddBralatixSourceLine(tab, parameterVar + "[0] = " + daliFadeTime.ToString());
                        // Element 0 gets the fade time and element 1 the light value.
                        bralatixData.AddBralatixSourceLine(tab, parameterVar + "[1] = " + daliLightValue.ToString());
                        //actionToggle-Zweig (toggleLevel, toggleRegulation, toggleMasterLevel) optional 
                        byte toggleCount = 0;
                        // For toggles, every state variable from
                        // GetStateVariableForMultiToggleOnInput is summed into element 2; with
                        // states A and B the lines are "[2] = A" and "[2] += B" and toggleCount
                        // becomes 3, with none it stays 0.
                        if (actionToggle == true)
                        {
                            int stateVarCount = 0;
                            for (; ; )
                            {
                                string text = GetStateVariableForMultiToggleOnInput(stateVarCount);
                                if (text == null)
                                {
                                    break;
                                }
                                if (stateVarCount == 0)
                                {
                                    bralatixData.AddBralatixSourceLine(tab, parameterVar + "[2] = " + text);
                                    toggleCount = 3;
                                }
                                else
                                {
                                    bralatixData.AddBralatixSourceLine(tab, parameterVar + "[2] += " + text);
                                }
                                stateVarCount++;
                            }
                        }
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortLevel( " + varName + "[], " + parameterVar + "[], " + daliActionExt + ", " + daliEffectControl.ToString() + ", " + pirControl.ToString() + ", " + ignoreFlag.ToString() + ", " + presenceControl.ToString() + ", " + toggleCount.ToString() + ")");
                        break;

                    //goToColourTemperature (goToColourTemperatur, goToColourTemperatureAndLevel, goToColourDoubleLight, toggleColourTemperatureAndLastLevel)
                    case 2:
                        // Kelvin is turned into mired once for all four colour temperature
                        // actions.
                        UInt16 temperatureMiredValue = DaliUtil.ColourTemperatureToMired(colourTemperature.Wert);
                        switch (shortAction.Text)
                        {
                            case "goToColourTemperature":
                                daliActionExt = 0;
                                break;
                            case "goToColourTemperatureAndLevel":
                                daliActionExt = 1;
                                break;
                            case "goToColourDoubleLight":
                                daliActionExt = 2;
                                break;
                            case "toggleColourTemperatureAndLevel":
                                daliActionExt = 9;
                                actionToggle = true;
                                break;
                        }

                        bralatixData.AddBralatixSourceLine(tab, parameterVar + "[0] = " + daliFadeTime.ToString());
                        // Element 1 gets the mired value and element 2 the level; toggle states go
                        // into element 3.
                        bralatixData.AddBralatixSourceLine(tab, parameterVar + "[1] = " + temperatureMiredValue.ToString());
                        bralatixData.AddBralatixSourceLine(tab, parameterVar + "[2] = " + DaliUtil.InverseDimmkurvePercentToDali(level.Wert));
                        toggleCount = 0;
                        if (actionToggle == true)
                        {
                            int stateVarCount = 0;
                            for (; ; )
                            {
                                string text = GetStateVariableForMultiToggleOnInput(stateVarCount);
                                if (text == null)
                                {
                                    break;
                                }
                                if (stateVarCount == 0)
                                {
                                    bralatixData.AddBralatixSourceLine(tab, parameterVar + "[3] = " + text);
                                    toggleCount = 3;
                                }
                                else
                                {
                                    bralatixData.AddBralatixSourceLine(tab, parameterVar + "[3] += " + text);
                                }
                                stateVarCount++;
                            }
                        }
                        // Effect control is fixed at 2 and presence control at 0 in this call,
                        // unlike the level call.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortMired( " + varName + "[], " + parameterVar + "[], " + daliActionExt + ", 2, " + pirControl.ToString() + ", " + ignoreFlag.ToString() + ", 0, " + toggleCount.ToString() + " )");
                        break;

                    //suppressPresenceDetection,enablePresenceDetection,StartEffect,StopEffect,ToggleEffect
                    case 3:
                        // These actions need no parameter array; the second argument selects the
                        // action.
                        switch (shortAction.Text)
                        {
                            case "suppressPresenceDetection":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortPir( " + varName + "[], 1 )");
                                break;
                            case "enablePresenceDetection":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortPir( " + varName + "[], 0 )");
                                break;
                            case "ToggleEffect":
                                // With the alternative level, the toggle passes mode 2, flag 1,
                                // the converted level, fade time and mood; otherwise only mode 2.
                                if (alternativeLightValue.Wert == true && IsEffectConnectedThatChangeLightLevel == true)
                                {
                                    daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + varName + "[], 2, 1, " + daliLightValue.ToString() + "," + daliFadeTime.ToString() + ", " + daliEffectMood.ToString() + " )");
                                    break;
                                }
                                // ohne alternativen Lichtwert nur umschalten
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + varName + "[], 2 )");
                                break;
                            case "StartEffect":
                                // StartEffect always passes 254 as light value together with fade
                                // time and mood.
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + varName + "[], 1, 0, 254, " + daliFadeTime.ToString() + ", " + daliEffectMood.ToString() + " )");
                                break;
                            case "StopEffect":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + varName + "[], 0 )");
                                break;
                        }
                        break;

                    //sonstige (Kalibrierung, Farbe, Szenenwechsel, Sonnenverfolgung, Lichtvariable)
                    case 4:
                        // These actions run only when event value 1 was read.
                        bralatixData.AddBralatixSourceLine(tab, "If( " + varName + "[1] == 1 )   //short");
                        tab = (byte)(tab + 2);              // neue Einrückung setzen
                        switch (shortAction.Text)
                        {
                            case "sensorCalibration":
                                GenerationHelperStartSensorCalibration(bralatixData, (byte)(tab + 2), error);
                                break;
                            case "storeSetpoint":
                                GenerationHelperStartStoreSetpoint(bralatixData, (byte)(tab + 2), error);
                                break;
                            case "toggleColourAndLevel":
                                actionToggle = true;     //toggle
                                daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                int redPercent = 0;
                                int greenPercent = 0;
                                int bluePercent = 0;
                                // Splits rgb into three parts written to elements 2 to 4, after
                                // fade time in 0 and level in 1.
                                Common.ColorUtil.LongColorNumberToRgb(rgb.Wert, ref redPercent, ref greenPercent, ref bluePercent);

                                bralatixData.AddBralatixSourceLine(tab, parameterVar + "[0] = " + daliFadeTime.ToString());
                                bralatixData.AddBralatixSourceLine(tab, parameterVar + "[1] = " + daliLightValue.ToString());
                                bralatixData.AddBralatixSourceLine(tab, parameterVar + "[2] = " + redPercent.ToString());
                                bralatixData.AddBralatixSourceLine(tab, parameterVar + "[3] = " + greenPercent.ToString());
                                bralatixData.AddBralatixSourceLine(tab, parameterVar + "[4] = " + bluePercent.ToString());
                                toggleCount = 0;
                                if (actionToggle == true)
                                {
                                    int stateVarCount = 0;
                                    for (; ; )
                                    {
                                        string text = GetStateVariableForMultiToggleOnInput(stateVarCount);
                                        if (text == null)
                                        {
                                            break;
                                        }
                                        if (stateVarCount == 0)
                                        {
                                            bralatixData.AddBralatixSourceLine(tab, parameterVar + "[5] = " + text);
                                            toggleCount = 3;
                                        }
                                        else
                                        {
                                            bralatixData.AddBralatixSourceLine(tab, parameterVar + "[5] += " + text);
                                        }
                                        stateVarCount++;
                                    }
                                }
                                // Toggle states are summed into element 5 the same way as in the
                                // level case.
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortColour( " + varName + "[], " + parameterVar + "[], 0x0C, " + pirControl.ToString() + ", " + ignoreFlag.ToString() + ", " + presenceControl.ToString() + ", " + toggleCount.ToString() + ")");
                                break;
                            case "goToColour":
                                int goRedPercent = 0;
                                int goGreenPercent = 0;
                                int goBluePercent = 0;
                                Common.ColorUtil.LongColorNumberToRgb(rgb.Wert, ref goRedPercent, ref goGreenPercent, ref goBluePercent);
                                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetRgb( " + lightVarName + "[], " + goRedPercent.ToString() + ", " + goGreenPercent.ToString() + ", " + goBluePercent.ToString() + ", " + daliFadeTime.ToString() + " )");
                                break;
                            case "goToColourAndLevel":
                                int go2RedPercent = 0;
                                int go2GreenPercent = 0;
                                int go2BluePercent = 0;
                                Common.ColorUtil.LongColorNumberToRgb(rgb.Wert, ref go2RedPercent, ref go2GreenPercent, ref go2BluePercent);
                                bralatixData.AddBralatixSourceLine(tab + 2, parameterVar + "[0] = " + go2RedPercent.ToString());
                                bralatixData.AddBralatixSourceLine(tab + 2, parameterVar + "[1] = " + go2GreenPercent.ToString());
                                bralatixData.AddBralatixSourceLine(tab + 2, parameterVar + "[2] = " + go2BluePercent.ToString());
                                // goToColourAndLevel first sets the colour from the parameter
                                // array and then switches light on at the level.
                                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetRgb( " + lightVarName + "[], " + parameterVar + "[], " + daliFadeTime.ToString() + ", 1 )");
                                daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + lightVarName + "[], 1, " + daliFadeTime.ToString() + ", " + daliLightValue.ToString() + ", 2, " + ignoreFlag.ToString() + ", " + presenceControl.ToString() + " )");
                                break;
                            case "NextScene":     //NextScene
                                // NextScene keeps its step in its own global counter; each short
                                // press turns on the scene for the current step.
                                string nextVarName = GenerateGetVariableName("NextScene");
                                sceneStepCount = 2;
                                // The counter value selects which scene is turned on, with one If
                                // block per scene in the cycle.
                                bralatixData.AddBralatixSourceLine(tab + 2, "If( " + nextVarName + " == 0 )");
                                daliLightValue = lightControlList.GetSceneNumber(scene_1.TitelText);
                                if (daliLightValue > 15)
                                {
                                    string errorText = "No valid scene 1 selected.";
                                    error.AddError(errorText, "No valid scene 1 selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                    return false;
                                }
                                bralatixData.AddBralatixSourceLine(tab + 4, "LightControlListLightOn( " + lightVarName + "[], 4, " + daliFadeTime.ToString() + ", " + daliLightValue.ToString() + ", " + daliEffectControl.ToString() + ", " + pirControl.ToString() + ", " + ignoreFlag.ToString() + " )");
                                bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                                bralatixData.AddBralatixSourceLine(tab + 2, "If( " + nextVarName + " == 1 )");
                                daliLightValue = lightControlList.GetSceneNumber(scene_2.TitelText);
                                if (daliLightValue > 15)
                                {
                                    string errorText = "No valid scene 2 selected.";
                                    error.AddError(errorText, "No valid scene 2 selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                    return false;
                                }
                                bralatixData.AddBralatixSourceLine(tab + 4, "LightControlListLightOn( " + lightVarName + "[], 4, " + daliFadeTime.ToString() + ", " + daliLightValue.ToString() + ", " + daliEffectControl.ToString() + ", " + pirControl.ToString() + ", " + ignoreFlag.ToString() + ")");
                                bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                                if (sceneCount.Text == "count_3" || sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                                {
                                    sceneStepCount = 3;
                                    bralatixData.AddBralatixSourceLine(tab + 2, "If( " + nextVarName + " == 2 )");
                                    daliLightValue = lightControlList.GetSceneNumber(scene_3.TitelText);
                                    if (daliLightValue > 15)
                                    {
                                        string errorText = "No valid scene 3 selected.";
                                        error.AddError(errorText, "No valid scene 3 selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                        return false;
                                    }
                                    bralatixData.AddBralatixSourceLine(tab + 4, "LightControlListLightOn( " + lightVarName + "[], 4, " + daliFadeTime.ToString() + ", " + daliLightValue.ToString() + ", " + daliEffectControl.ToString() + ", " + pirControl.ToString() + ", " + ignoreFlag.ToString() + ")");
                                    bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                                }
                                if (sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                                {
                                    sceneStepCount = 4;
                                    bralatixData.AddBralatixSourceLine(tab + 2, "If( " + nextVarName + " == 3 )");
                                    daliLightValue = lightControlList.GetSceneNumber(scene_4.TitelText);
                                    if (daliLightValue > 15)
                                    {
                                        string errorText = "No valid scene 4 selected.";
                                        error.AddError(errorText, "No valid scene 4 selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                        return false;
                                    }
                                    bralatixData.AddBralatixSourceLine(tab + 4, "LightControlListLightOn( " + lightVarName + "[], 4, " + daliFadeTime.ToString() + ", " + daliLightValue.ToString() + ", " + daliEffectControl.ToString() + ", " + pirControl.ToString() + ", " + ignoreFlag.ToString() + ")");
                                    bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                                }
                                if (sceneCount.Text == "count_5")
                                {
                                    sceneStepCount = 5;
                                    bralatixData.AddBralatixSourceLine(tab + 2, "If( " + nextVarName + " == 4 )");
                                    daliLightValue = lightControlList.GetSceneNumber(scene_5.TitelText);
                                    if (daliLightValue > 15)
                                    {
                                        string errorText = "No valid scene 5 selected.";
                                        error.AddError(errorText, "No valid scene 5 selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                        return false;
                                    }
                                    bralatixData.AddBralatixSourceLine(tab + 4, "LightControlListLightOn( " + lightVarName + "[], 4, " + daliFadeTime.ToString() + ", " + daliLightValue.ToString() + ", " + daliEffectControl.ToString() + ", " + pirControl.ToString() + ", " + ignoreFlag.ToString() + ")");
                                    bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                                }
                                // With count_3 the counter goes 0, 1, 2 and then back to 0, since
                                // it is reset once it reaches sceneStepCount.
                                bralatixData.AddBralatixSourceLine(tab + 2, nextVarName + " += 1");
                                bralatixData.AddBralatixSourceLine(tab + 2, "If( " + nextVarName + " >= " + sceneStepCount.ToString() + " )");
                                bralatixData.AddBralatixSourceLine(tab + 4, nextVarName + " = 0");
                                bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                                break;
                            case "StartSunFollow":
                                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSunFollowStart( " + lightVarName + "[], " + daliFadeTime.ToString() + " )");
                                break;
                            case "StopSunFollow":
                                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSunFollowStop( " + lightVarName + "[] )");
                                break;
                            case "SetLastLevel":
                                daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLastLevel( " + lightVarName + "[]," + daliFadeTime.ToString() + ", " + daliLightValue.ToString() + " )");
                                break;
                            case "StoreLightLevel":
                                daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariable( " + lightVarName + "[]," + daliLightValue.ToString() + " )");
                                break;
                            case "StoreLightLevelAndUpdate":
                                daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLightVariableAndUpdate( " + lightVarName + "[]," + daliFadeTime.ToString() + ", " + daliLightValue.ToString() + " )");
                                break;
                        }
                        bralatixData.AddBralatixSourceLine(tab, "EndIf");
                        break;

                    //setRegulationValue
                    case 5:
                        // Setpoint writing also runs only on event value 1.
                        bralatixData.AddBralatixSourceLine(tab, "If( " + varName + "[1] == 1 )   //short");
                        for (int itemPosition = 0; itemPosition < Count; itemPosition++)
                        {
                            AppOutput lightPoint = GetElement(itemPosition) as AppOutput;
                            if (lightPoint != null)
                            {
                                // Each output is asked for its regulation action; outputs without
                                // one are skipped.
                                AppAction_Regulation_LightList regulationAction = lightPoint.UserGetElementByXmlName("AppAction_Regulation_LightList") as AppAction_Regulation_LightList;
                                if (regulationAction != null)
                                {
                                    string SetpointName = regulationAction.GenerateGetVariableName("SetpointArray");
                                    // Math.Round uses rounding to even, so 80.5 gives 80 and 81.5
                                    // gives 82.
                                    byte udpValue = (byte)Math.Round(regulationValue.Wert, 0);
                                    bralatixData.AddBralatixSourceLine(tab + 2, SetpointName + "[1] = " + udpValue.ToString());
                                    AppInput_UdpRegulationParameter input_RegulationParameter = regulationAction.UserGetElementByXmlName("AppInput_RegulationParameter") as AppInput_UdpRegulationParameter;
                                    if (input_RegulationParameter != null)
                                    {
                                        // When the regulation has a UDP parameter input, feedback
                                        // is sent with that input's id and the value 7.
                                        bralatixData.AddBralatixSourceLine(tab + 2, "UdpSendFeedbackLightControlList( " + lightVarName + "[], " + input_RegulationParameter.idName.Wert.ToString() + ", 7 )");
                                    }
                                }
                            }
                        }
                        tab = (byte)(tab - 2);
                        bralatixData.AddBralatixSourceLine(tab, "EndIf");
                        break;
                }
            }
            // Long-press calls are written for every event, not only inside the short branch; the
            // arguments hold direction and, for RGB, the channel.
            switch (longAction.Text)
            {
                case "dimming":     //Special to Easy 2.x: immer short-Parameter (Daten) liefern, aber and Funktionen anpassen
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongLevel( " + varName + "[], 0, 1, " + ignoreFlag.ToString() + ", " + presenceControl.ToString() + " )");
                    break;
                case "dimmingDown":     //Special to Easy 2.x: immer short-Parameter (Daten) liefern, aber and Funktionen anpassen
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongLevel( " + varName + "[], 1, 1, " + ignoreFlag.ToString() + ", " + presenceControl.ToString() + " )");
                    break;
                case "dimmingUp":       //Special to Easy 2.x: immer short-Parameter (Daten) liefern, aber and Funktionen anpassen
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongLevel( " + varName + "[], 2, 1, " + ignoreFlag.ToString() + ", " + presenceControl.ToString() + " )");
                    break;

                case "dimmingMired":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongMired( " + varName + "[], 0, 1 )");
                    break;
                case "dimmingMiredDown":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongMired( " + varName + "[], 1, 1 )");
                    break;
                case "dimmingMiredUp":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongMired( " + varName + "[], 2, 1 )");
                    break;
                case "dimmingRgbCircle":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgbCircle( " + varName + "[], 0, 1, 0 )");
                    break;
                case "dimmingRgbCircleWhite":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgbCircle( " + varName + "[], 1, 1, 0 )");
                    break;

                case "dimmingRed":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + varName + "[], 0, 0, 1 )");
                    break;
                case "dimmingRedDown":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + varName + "[], 1, 0, 1 )");
                    break;
                case "dimmingRedUp":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + varName + "[], 2, 0, 1 )");
                    break;
                case "dimmingGreen":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + varName + "[], 0, 1, 1 )");
                    break;
                case "dimmingGreenDown":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + varName + "[], 1, 1, 1 )");
                    break;
                case "dimmingGreenUp":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + varName + "[], 2, 1, 1 )");
                    break;
                case "dimmingBlue":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + varName + "[], 0, 2, 1 )");
                    break;
                case "dimmingBlueDown":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + varName + "[], 1, 2, 1 )");
                    break;
                case "dimmingBlueUp":
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + varName + "[], 2, 2, 1 )");
                    break;
            }

            // Delayed steps run only after a short press and are written inside their own If
            // block.
            if (delayedAction.Text == "count_1" || delayedAction.Text == "count_2")
            {
                bralatixData.AddBralatixSourceLine(tab, "If( " + varName + "[1] == 1 )    //short press");

                // The stored delay is multiplied by 1000, e.g. 300 gives Delay( 300000 ).
                stepActionCount = (int)timeDelayStep1.Wert * 1000;
                bralatixData.AddBralatixSourceLine(tab + 2, "Delay( " + stepActionCount.ToString() + " )");
                daliFadeTime2 = GetDaliFadeTime(fadeTimeStep1);
                switch (actionStep1.Text)
                {
                    case "off":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOff( " + lightVarName + "[], " + daliFadeTime2.ToString() + ", " + pirControl.ToString() + ", " + daliEffectControl.ToString() + ", 1 )");
                        break;
                    case "goToLevel":
                        // Without a valid step level, 0xFE is written and a warning is added, but
                        // generation goes on.
                        daliLightValue = 0xFE;
                        if (levelStep1.Valid == true)
                        {
                            daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(levelStep1.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + lightVarName + "[], 1, " + daliFadeTime2.ToString() + ", " + daliLightValue.ToString() + ", " + daliEffectControl.ToString() + ", " + ignoreFlag.ToString() + ", " + presenceControl.ToString() + " )");
                        break;
                    case "suppressPresenceDetection":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + lightVarName + "[], 1 )");
                        break;
                    case "enablePresenceDetection":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + lightVarName + "[], 0 )");
                        break;
                }
                // Step 2 follows directly after step 1 in the same block, so its delay is counted
                // after step 1 has run.
                if (this.delayedAction.Text == "count_2")
                {
                    stepActionCount = (int)timeDelayStep2.Wert * 1000;
                    bralatixData.AddBralatixSourceLine(tab + 2, "Delay( " + stepActionCount.ToString() + " )");
                    daliFadeTime2 = GetDaliFadeTime(fadeTimeStep2);
                    switch (actionStep2.Text)
                    {
                        case "off":
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOff( " + lightVarName + "[], " + daliFadeTime2.ToString() + ", " + pirControl.ToString() + ", " + daliEffectControl.ToString() + ", 1 )");
                            break;
                        case "goToLevel":
                            daliLightValue = 0xFE;
                            if (levelStep2.Valid == true)
                            {
                                daliLightValue = DaliUtil.InverseDimmkurvePercentToDali(levelStep2.Wert);
                            }
                            else
                            {
                                error.AddWarning("Missing light level", this);
                            }
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + lightVarName + "[], 1, " + daliFadeTime2.ToString() + ", " + daliLightValue.ToString() + ", " + daliEffectControl.ToString() + ", " + ignoreFlag.ToString() + ", " + presenceControl.ToString() + " )");
                            break;
                        case "suppressPresenceDetection":
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + lightVarName + "[], 1 )");
                            break;
                        case "enablePresenceDetection":
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + lightVarName + "[], 0 )");
                            break;
                    }
                }
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }
            // Closes the encoder If/Else opened before the short action.
            bralatixData.AddBralatixSourceLine(tab, "EndIf");
            tab = (byte)(tab - 2);              // neue Einrückung setzen
            // Ends the event list opened at the start of this method.
            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }

        /// <summary>
        /// Erzeugt den Sende-Block für das Display im Bedienkoppler.
        /// </summary>
        /// <param name="bralatixData"></param>
        /// <param name="tab"></param>
        private void GenerationHelperSendDisplayValue(BralatixData bralatixData, byte tab, ErrorContainer error, byte displayValue)
        {
            // Writes a display update for each coupler button among the users that has a connected
            // device title.
            foreach (UserItem it in user)
            {
                AppInput_CouplerButton ci = it.user as AppInput_CouplerButton;

                if (ci != null)
                {
                    DaliCommunication.DeviceTitel deviceTitle = ci.ConnectDeviceTitel;
                    if (deviceTitle != null)
                    {
                        // Die Belegung der BRALATIX-Parameter ergeben sich aus dem Bralatix-Monitor und erhalten die Reihenfolge wie in Gruppensendung dargestellt.
                        string portValue = AppUtil.PortToBralatixConst(deviceTitle.port.Wert);
                        // The short address is shifted left and its lowest bit set, e.g. address 5
                        // gives 11.
                        byte shortValue = (byte)(deviceTitle.shortAddress.Wert << 1 | 1);
                        byte channelValue = deviceTitle.channel.Wert;

                        bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( " + portValue + ", 2 )");
                        bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portValue + ", 0xA3, 0xFF, " + displayValue.ToString() + ", 2 )");
                        // Each send is prepared with PrepareGroupSend, followed by the value frame
                        // and then the address and channel frame.
                        bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portValue + ", " + shortValue.ToString() + ", 0xC3, " + channelValue.ToString() + ", 1 )");
                    }
                }
            }
        }


        private bool GenerationHelperStartSensorCalibration(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            // First collects every regulation action used by any output of this action, then
            // writes one Start line per collected entry.
            ElementContainer regulationControllerArchiv = new ElementContainer();

            // äussere Schleife: für alle AppOutput
            for (int appOutputCount = 0; appOutputCount < this.Count; appOutputCount++)
            {
                // alle ausgewählte Outputs
                AppOutput appOutput = this.GetElement(appOutputCount) as AppOutput;
                if (appOutput != null)
                {
                    // innere Schliefe: für alle AppAction_Regulation 
                    for (int regulationUserCount = 0; regulationUserCount < appOutput.UserCount; regulationUserCount++)
                    {
                        // Regler der Ausgewählten 
                        AppAction_Regulation_LightList regulationController = appOutput.UserGetElement(regulationUserCount) as AppAction_Regulation_LightList;
                        if (regulationController != null)
                        {
                            regulationControllerArchiv.Add(regulationController);
                        }
                    }
                }
            }
            for (int itemPosition = 0; itemPosition < regulationControllerArchiv.Count; itemPosition++)
            {
                AppAction_Regulation_LightList action = regulationControllerArchiv[itemPosition] as AppAction_Regulation_LightList;
                if (action != null)
                {
                    // Starts the "calibration" event list of each collected regulation.
                    string tmpVar3 = action.GenerateGetSignalEventListName("calibration");
                    bralatixData.AddBralatixSourceLine(tab, "Start( " + tmpVar3 + " )");
                }
            }
            return true;
        }

        /// <summary>
        /// Same collection as the calibration helper, but starts the "takeSetPoint" event list of
        /// each regulation.
        /// </summary>
        private bool GenerationHelperStartStoreSetpoint(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            ElementContainer regulationControllerArchiv = new ElementContainer();

            // äussere Schleife: für alle AppOutput
            for (int appOutputCount = 0; appOutputCount < this.Count; appOutputCount++)
            {
                // alle ausgewählte Outputs
                AppOutput appOutput = this.GetElement(appOutputCount) as AppOutput;
                if (appOutput != null)
                {
                    // innere Schliefe: für alle AppAction_Regulation 
                    for (int regulationUserCount = 0; regulationUserCount < appOutput.UserCount; regulationUserCount++)
                    {
                        // Regler der Ausgewählten 
                        AppAction_Regulation_LightList regulationController = appOutput.UserGetElement(regulationUserCount) as AppAction_Regulation_LightList;
                        if (regulationController != null)
                        {
                            regulationControllerArchiv.Add(regulationController);
                        }
                    }
                }
            }
            for (int itemPosition = 0; itemPosition < regulationControllerArchiv.Count; itemPosition++)
            {
                AppAction_Regulation_LightList action = regulationControllerArchiv[itemPosition] as AppAction_Regulation_LightList;
                if (action != null)
                {
                    string tmpVar3 = action.GenerateGetSignalEventListName("takeSetPoint");
                    bralatixData.AddBralatixSourceLine(tab, "Start( " + tmpVar3 + " )");
                }
            }
            return true;
        }

        public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
		{
            if (parStringContainer != null)
            {
                // Adds the function type id "manual"; a null container is ignored.
                parStringContainer.Add("manual");
            }
            return;
        }
    }
}
