/*
 * Defines a button action that drives a light control list. It holds the short, long, double and
 * delayed press behaviours, decides which of them the property editor shows, validates them and
 * writes script source lines into a BralatixData object. InitClass builds a static descriptor list
 * once. Each constructor copies that list, adds the descriptors whose editors need the instance,
 * and binds every Valid* field to a descriptor by name. SetLightControlList must store the target
 * list before GenerateAddInitBralatix_Declaration and GenerateAddEventList run, because both read
 * it. FillDataItemDiscriptorList rebuilds the visible property set from the current action keys
 * and the connected inputs and outputs.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;  // spezielle Anweisung für die GUI

using Common;   // spezielle Anweisung
using ViewBoxes;

using Bralatix;

namespace DaliApplication
{
    // Definition einer Klasse für die Applikation-Programmierung
    public class AppAction_Button_LightList : AppAction
    {
        /// <summary>
        /// Built once by InitClass and then shared by every instance. Each constructor starts its
        /// own dataItemList from this list, so a descriptor added here appears for all buttons of
        /// this type. The list is never rebuilt once it is non-null, so changes to InitClass take
        /// effect only on a fresh start.
        /// </summary>
        static DataItemDiscriptorList dataItemListClass;         // voreingestellte Liste von Parameter für alle Elemente dieses Typ
        /// <summary>
        /// Per-instance descriptor list: the class defaults plus the scene, colour temperature and
        /// double-action descriptors added in the constructor. Every Valid* field and every lookup
        /// in FillDataItemDiscriptorList goes through GetDataItemByName on this list, so the names
        /// used there must match the names registered here exactly.
        /// </summary>
        DataItemDiscriptorList dataItemList;        // Liste von Parameter für diesen Editor  
        
        // Variable für die Parameter eines Editors
        public ValidString fadeTime;
        /// <summary>
        /// Key of the short-press function. Its text decides which parameters are shown, which
        /// Check rules apply and which script branch GenerateAddEventList emits. Every comparison
        /// is exact, case-sensitive string equality against the AddItem keys in InitClass, so
        /// "goToScene" and "gotoLastScene" must be written exactly as registered.
        /// </summary>
        public ValidString shortAction;
        /// <summary>
        /// Key of the long-press function. Any value other than "nothing" emits one
        /// LightControlListButtonLong* call and requires long-press support on each activated
        /// coupler button.
        /// </summary>
        public ValidString longAction;
        /// <summary>
        /// Key of the double-press function. Most keys are emitted inside an If on event value 8.
        /// The two toggle keys take a separate parameter array and no If.
        /// </summary>
        public ValidString doubleAction;
        /// <summary>
        /// Scene read by goToScene, gotoLastScene and toggleScene. At generation time its title is
        /// turned into a scene number through the light control list.
        /// </summary>
        public ValidElement scene;
        /// <summary>
        /// Short-press level in percent, 0.1 to 100 in the editor. InverseDimmkurvePercentToDali
        /// converts it before it is written into the script.
        /// </summary>
        public ValidDouble level;
        /// <summary>
        /// Colour temperature for the short-press colour-temperature functions, 2000 to 10000 in
        /// the editor. It is converted to mired for the script, and Check tests it against the
        /// limits of the connected outputs.
        /// </summary>
        public ValidDouble colourTemperature;
        /// <summary>
        /// Holds noChange, enable or disable. GenerateAddEventList maps these to effect parameter
        /// 0, 1 or 2.
        /// </summary>
        public ValidString effectEnable;
        /// <summary>
        /// Percentage used as the command value for scale, startRegulationScaled and
        /// toggleRegulationScaled. It is cast to byte, so a fractional value is truncated.
        /// </summary>
        public ValidDouble scale;
        /// <summary>
        /// When true, and ToggleEffect is used with an effect that changes the light level, the
        /// toggle call also carries level, fade time and mood.
        /// </summary>
        public ValidBool alternativeLightValue;
        /// <summary>
        /// Set-point written by setRegulationValue into the set-point array of each connected
        /// regulation, after rounding to a whole number.
        /// </summary>
        public ValidDouble regulationValue;
        /// <summary>
        /// Packed colour for the short-press colour functions. ColorUtil splits it into channels at
        /// generation time. SetDataItem routes it through the RGB editor together with level.
        /// </summary>
        public ValidUInt32 rgb;
        /// <summary>
        /// Holds count_2 to count_5 and selects how many of scene_1 to scene_5 NextScene cycles
        /// through. Each higher count includes every lower scene, so count_4 uses scene_1 to
        /// scene_4.
        /// </summary>
        public ValidString sceneCount;
        /// <summary>
        /// The NextScene scenes in cycling order. scene_1 and scene_2 are always used. scene_3 to
        /// scene_5 are used only when sceneCount reaches them, and the same cut-off applies in
        /// Check, IsSceneUsed, SetLightControlList and script generation.
        /// </summary>
        public ValidElement scene_1;
        public ValidElement scene_2;
        public ValidElement scene_3;
        public ValidElement scene_4;
        public ValidElement scene_5;        
        /// <summary>
        /// The double-press parameters mirror the short-press ones and are read only by the
        /// matching doubleAction keys.
        /// </summary>
        public ValidDouble levelDoubleAction;
        public ValidElement sceneDoubleAction;
        public ValidDouble colourTemperatureDoubleAction;
        public ValidDouble scaleDoubleAction;
        public ValidUInt32 rgbDoubleAction;
        /// <summary>
        /// Presence-detector mode, mapped to pirValue 0, 1 or 2 in GenerateAddEventList. Any text
        /// other than the three keys maps to 1.
        /// </summary>
        public ValidString pirConnection;
        /// <summary>
        /// Only ever filled from XML. The constructor clears it, and ReadAttributeXml turns a read
        /// value into pirTimerEnabled and clears it again.
        /// </summary>
        public ValidBool pirTimerDisabled;
        /// <summary>
        /// When false, GenerateAddEventList passes lockPir 1 to the light commands, and the editor
        /// offers pirLightIgnore.
        /// </summary>
        public ValidBool pirTimerEnabled;
        /// <summary>
        /// Passed as 0 or 1 to the light commands. It is offered in the editor only while
        /// pirTimerEnabled is false.
        /// </summary>
        public ValidBool pirLightIgnore;
        public ValidBool supportDisplayValue;        
        /// <summary>
        /// Offered in the editor only when UseUdpFeedback holds and the short action is not
        /// goToColour.
        /// </summary>
        public ValidBool supportUdpFeedback;
        /// <summary>
        /// Offered in the editor only when UseParameterStore holds.
        /// </summary>
        public ValidBool supportLock;
        /// <summary>
        /// When true, the event list first emits the exit checks of every connected
        /// switch-condition action. AddToggleCheckStateVariableBralatix also wraps the toggle state
        /// check in a condition test.
        /// </summary>
        public ValidBool onlyInCondition;
        /// <summary>
        /// Holds mood_A to mood_O, mapped to 0 to 14 in GenerateAddEventList. Any other text maps
        /// to 0.
        /// </summary>
        public ValidString effectMood;
        /// <summary>
        /// Offered only when this action is a template and a user input is a crown function. It
        /// gets no default in the constructor and is set to false the first time it is shown while
        /// still invalid.
        /// </summary>
        public ValidBool webUiSeparateProperty;

        /// <summary>
        /// Holds no, count_1 or count_2: how many delayed steps follow a short press. Step 2 is
        /// only ever emitted together with step 1.
        /// </summary>
        public ValidString delayedAction;
        /// <summary>
        /// Delay before step 1, stored as a number and shown as a time string. GenerateAddEventList
        /// multiplies it by 1000 for the Delay call, so 300 becomes Delay( 300000 ).
        /// </summary>
        public ValidUInt32 timeDelayStep1;
        /// <summary>
        /// Fade time, action key and level of step 1. Fade time and level are only shown for the
        /// actions that read them.
        /// </summary>
        public ValidString fadeTimeStep1;
        public ValidString actionStep1;
        public ValidDouble levelStep1;
        /// <summary>
        /// Delay, fade time, action and level of step 2. These are written after step 1's commands
        /// inside the same If block of the generated script.
        /// </summary>
        public ValidUInt32 timeDelayStep2;
        public ValidString fadeTimeStep2;
        public ValidString actionStep2;
        public ValidDouble levelStep2;
        
        /// <summary>
        /// Largest ParGroupWarmTemperature among the child elements that are AppOutput_MiredMix;
        /// other children are skipped. The search starts from 0.0, so with no such child the result
        /// is 0.0, and children reporting 2700 and 4000 give 4000.
        /// </summary>
        public double ParGroupWarmTemperature
        {
            get
            {   // höchster aller angeschlossenen BS-LEDs oder HCL
                double temperature = 0.0;

                for (int i = 0; i < Count; i++)
                {
                    AppOutput_MiredMix controlGroup = GetElement(i) as AppOutput_MiredMix;
                    if (controlGroup != null)
                    {
                        double newTemperature = controlGroup.ParGroupWarmTemperature;
                        if (temperature < newTemperature)
                        {
                            temperature = newTemperature;
                        }
                    }
                }
                return temperature;
            }
        }

        /// <summary>
        /// Same maximum search over the AppOutput_MiredMix children, reading
        /// ParGroupCouldTemperature instead. It also returns 0.0 when no such child exists.
        /// </summary>
        public double ParGroupCouldTemperature
        {
            get
            {
                double temperature = 0.0;

                for (int i = 0; i < Count; i++)
                {
                    AppOutput_MiredMix controlGroup = GetElement(i) as AppOutput_MiredMix;
                    if (controlGroup != null)
                    {
                        double newTemperature = controlGroup.ParGroupCouldTemperature;
                        if (temperature < newTemperature)
                        {
                            temperature = newTemperature;
                        }
                    }
                }
                return temperature;
            }
        }

        /// <summary>
        /// Builds the shared descriptor list. Once dataItemListClass is non-null, later calls do
        /// nothing. The order of additions is the order of the full list appended when
        /// FillDataItemDiscriptorList runs without onlyDefault. In each list editor the first
        /// AddItem argument is the stored key and the second is its display text, so the keys
        /// registered here are the exact strings compared throughout the class.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemListClass == null)
            {
                DataItemDiscriptor discriptor = null;
                DataItemEditor_ListToString dataItemEditor_List = null;
                dataItemListClass = new DataItemDiscriptorList();

                // guid, titel and toString carry only a width. The constructor binds guid and
                // titel to fields, and SendMessage refreshes toString when the short or long
                // action changes.
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

                // Each fade-time descriptor (here, step 1 and step 2) gets its own list editor
                // filled by FillListForFadeTime, so their stored keys come from the same set.
                discriptor = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                dataItemEditor_List.FillListForFadeTime();
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemListClass.list.Add(discriptor);

                // Lists every short-press key. FillDataItemDiscriptorList later switches items of
                // this editor on or off according to the connected hardware, the swarm state and
                // access rights. A new key here also needs a rule there and a case in the action
                // grouping of GenerateAddEventList, or it maps to action 0 and emits no
                // short-press code.
                discriptor = new DataItemDiscriptor("shortAction", "IDS_P_ShortAction", "IDS_C_Default", false);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("nothing", "IDS_V_Nothing");
                dataItemEditor_List.AddItem("off", "IDS_Off");
                dataItemEditor_List.AddItem("goToLevel", "IDS_V_GoToLevel");
                dataItemEditor_List.AddItem("goToLevelDimToWarm", "IDS_V_GoToLevelDimToWarm" );
                dataItemEditor_List.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                dataItemEditor_List.AddItem("goToMasterLevel", "IDS_V_GoToMasterLevel");
                dataItemEditor_List.AddItem("goToMasterLevelRegulation", "IDS_V_GoToMasterLevelRegulation");
                dataItemEditor_List.AddItem("goToScene", "IDS_V_GoToScene");
                dataItemEditor_List.AddItem("gotoLastScene", "IDS_V_GoToLastScene");
                dataItemEditor_List.AddItem("NextScene", "IDS_SceneStepping");
                dataItemEditor_List.AddItem("startRegulation", "IDS_V_StartRegulation");
                dataItemEditor_List.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                dataItemEditor_List.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
                dataItemEditor_List.AddItem("toggleLevel", "IDS_V_ToggleLevel");
                dataItemEditor_List.AddItem("toggleLevelVariable", "IDS_V_ToggleLevelVariable");
                dataItemEditor_List.AddItem("toggleLastLevel", "IDS_V_ToggleLastLevel");                
                dataItemEditor_List.AddItem("toggleMasterLevel", "IDS_V_ToggleMasterLevel");
                dataItemEditor_List.AddItem("toggleMasterLevelRegulation", "IDS_V_ToggleMasterLevelRegulation");
                dataItemEditor_List.AddItem("toggleRegulation", "IDS_V_ToggleRegulation");
                dataItemEditor_List.AddItem("toggleRegulationScaled", "IDS_V_ToggleRegulationScaled");
                dataItemEditor_List.AddItem("toggleScene", "IDS_V_ToggleScene");
                dataItemEditor_List.AddItem("toggleColourTemperatureAndLevel", "IDS_V_ToggleColourTemperatureAndLevel");
                dataItemEditor_List.AddItem("toggleColourAndLevel", "IDS_V_ToggleColourAndLevel");
                dataItemEditor_List.AddItem("toggleLevelEffect", "IDS_V_ToggleLevelEffect");
                dataItemEditor_List.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
                dataItemEditor_List.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
                dataItemEditor_List.AddItem("goToColourDoubleLight", "IDS_V_GoToColourDoubleLight");
                dataItemEditor_List.AddItem("goToColour", "IDS_V_GoToColour");
                dataItemEditor_List.AddItem("goToColourAndLevel","IDS_V_GoToColourAndLevel");
                dataItemEditor_List.AddItem("scale", "IDS_V_Scale");
                dataItemEditor_List.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                dataItemEditor_List.AddItem("suppressPresenceDetectionAndLightOff", "IDS_V_SuppressPresenceDetectionAndLightOff");
                dataItemEditor_List.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                dataItemEditor_List.AddItem("StartEffect","IDS_V_StartEffect");
                dataItemEditor_List.AddItem("RestartEffect", "IDS_V_RestartEffect");
                dataItemEditor_List.AddItem("StopEffect", "IDS_V_StopEffect");
                dataItemEditor_List.AddItem("ToggleEffect", "IDS_V_ToggleEffect");
                dataItemEditor_List.AddItem("EffectNextMood", "IDS_V_EffectNextMood");
                dataItemEditor_List.AddItem("effectSelectMood", "IDS_V_EffectSelectMood");
                dataItemEditor_List.AddItem("sensorCalibration", "IDS_V_SensorCalibration");
                dataItemEditor_List.AddItem("StartSunFollow", "IDS_V_StartSunFollow" );
                dataItemEditor_List.AddItem("StopSunFollow", "IDS_V_StopSunFollow" );
                dataItemEditor_List.AddItem("SetLastLevel","IDS_V_SetLastLevel");
                dataItemEditor_List.AddItem("StoreLightLevel", "IDS_StoreLightLevel" );
                dataItemEditor_List.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
                dataItemEditor_List.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable" );
                dataItemListClass.list.Add(discriptor);

                // Level range is 0.1 to 100 percent with level resolution. The same range is used
                // for levelDoubleAction, levelStep1 and levelStep2.
                discriptor = new DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_Number(0.1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(discriptor);

                // effectEnable is offered only for light on or off actions with a connected
                // effect. GenerateAddEventList turns it into the effect parameter passed to most
                // light calls.
                discriptor = new DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("noChange", "IDS_V_NoChange");
                dataItemEditor_List.AddItem("enable", "IDS_V_Enable");
                dataItemEditor_List.AddItem("disable", "IDS_V_Disable");
                dataItemListClass.list.Add(discriptor);

                // scale allows 5 to 99 percent, while scaleDoubleAction below allows 10 to 99.
                discriptor = new DataItemDiscriptor("scale", "IDS_P_Scale", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_Number(5, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("alternativeLightValue", "IDS_P_AlternativeLightValue", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                // Reference value for setRegulationValue, 10 to 100 percent in whole numbers. It
                // is rounded again before being written into the set-point array.
                discriptor = new DataItemDiscriptor("regulationValue", "IDS_ReferenceRegulationValue", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(discriptor);
                                
                // The RGB editor's RgbwMode is switched in FillDataItemDiscriptorList depending on
                // CheckRgbwSupported.
                discriptor = new DataItemDiscriptor("rgb", "IDS_P_Rgb", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_RGB();
                dataItemListClass.list.Add(discriptor);
                
                // The display texts here are plain digits rather than resource ids, together with
                // TypeTranslation.ByList.
                discriptor = new DataItemDiscriptor("sceneCount", "IDS_P_SceneCount", "IDS_C_Default", TypeTranslation.ByList);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("count_2", "2" );
                dataItemEditor_List.AddItem("count_3", "3" );
                dataItemEditor_List.AddItem("count_4", "4" );
                dataItemEditor_List.AddItem("count_5", "5" );
                dataItemListClass.list.Add(discriptor);

                // Long-press keys. The mired and colour items are switched on in
                // FillDataItemDiscriptorList only when the outputs support them. The whole
                // descriptor is shown only when a coupler button or an interconnection UDP button
                // drives this action.
                discriptor = new DataItemDiscriptor("longAction", "IDS_P_LongAction", "IDS_C_Default", false);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("nothing", "IDS_V_Nothing");
                dataItemEditor_List.AddItem("dimming", "IDS_V_Dimming");
                dataItemEditor_List.AddItem("dimmingUp", "IDS_V_DimmingUp");
                dataItemEditor_List.AddItem("dimmingDown", "IDS_V_DimmingDown");
                dataItemEditor_List.AddItem("dimmingMired", "IDS_V_DimmingMired");
                dataItemEditor_List.AddItem("dimmingMiredUp", "IDS_V_DimmingMiredUp");
                dataItemEditor_List.AddItem("dimmingMiredDown", "IDS_V_DimmingMiredDown");
                dataItemEditor_List.AddItem("dimmingRgbCircle", "IDS_V_DimmingRgbCircle");
                dataItemEditor_List.AddItem("dimmingRgbCircleWhite", "IDS_V_DimmingRgbCircleWhite");
                dataItemEditor_List.AddItem("dimmingRed", "IDS_V_DimmingRed");
                dataItemEditor_List.AddItem("dimmingRedUp", "IDS_V_DimmingRedUp");
                dataItemEditor_List.AddItem("dimmingRedDown", "IDS_V_DimmingRedDown");
                dataItemEditor_List.AddItem("dimmingGreen", "IDS_V_DimmingGreen");
                dataItemEditor_List.AddItem("dimmingGreenUp", "IDS_V_DimmingGreenUp");
                dataItemEditor_List.AddItem("dimmingGreenDown", "IDS_V_DimmingGreenDown");
                dataItemEditor_List.AddItem("dimmingBlue", "IDS_V_DimmingBlue");
                dataItemEditor_List.AddItem("dimmingBlueUp", "IDS_V_DimmingBlueUp");
                dataItemEditor_List.AddItem("dimmingBlueDown", "IDS_V_DimmingBlueDown");
                dataItemListClass.list.Add(discriptor);

                // Double-press keys, a smaller set than the short-press keys.
                // FillDataItemDiscriptorList switches the regulation, colour, effect and presence
                // items by what is connected.
                discriptor = new DataItemDiscriptor("doubleAction", "IDS_P_DoubleAction", "IDS_C_Default", false);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("nothing", "IDS_V_Nothing");
                dataItemEditor_List.AddItem("off", "IDS_Off");
                dataItemEditor_List.AddItem("goToLevel", "IDS_V_GoToLevel");
                dataItemEditor_List.AddItem("goToScene", "IDS_V_GoToScene");
                dataItemEditor_List.AddItem("startRegulation", "IDS_V_StartRegulation");
                dataItemEditor_List.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
                dataItemEditor_List.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
                dataItemEditor_List.AddItem("StartEffect", "IDS_V_StartEffect");
                dataItemEditor_List.AddItem("StopEffect","IDS_V_StopEffect");
                dataItemEditor_List.AddItem("StopEffect", "IDS_V_StopEffect");
                dataItemEditor_List.AddItem("EffectNextMood", "IDS_V_EffectNextMood");
                dataItemEditor_List.AddItem("sensorCalibration", "IDS_V_SensorCalibration");
                dataItemEditor_List.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                dataItemEditor_List.AddItem("suppressPresenceDetectionAndLightOff", "IDS_V_SuppressPresenceDetectionAndLightOff");
                dataItemEditor_List.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                dataItemListClass.list.Add(discriptor);

                // The double-press parameters have their own descriptors, so their values and
                // ranges are independent of the short-press ones.
                discriptor = new DataItemDiscriptor("levelDoubleAction", "IDS_P_Level", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_Number(0.1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(discriptor);
            
                discriptor = new DataItemDiscriptor("scaleDoubleAction", "IDS_P_Scale", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_Number(10, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("rgbDoubleAction", "IDS_P_Rgb", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_RGB();
                dataItemListClass.list.Add(discriptor);

                // Presence-detector modes. GenerateAddEventList maps pir_Disabled to 0,
                // pir_Enabled to 2, and pir_Enabled_30s or any other text to 1.
                discriptor = new DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_MovementDetection", TypeTranslation.ByList);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("pir_Disabled", "IDS_V_PirDisabled");
                dataItemEditor_List.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
                dataItemEditor_List.AddItem("pir_Enabled", "IDS_V_PirEnabled");
                dataItemListClass.list.Add(discriptor);

                // pirTimerDisabled keeps a descriptor, so the base XML read has something to bind
                // it to. ReadAttributeXml checks its Valid flag afterwards.
                discriptor = new DataItemDiscriptor("pirTimerDisabled", "IDS_P_PirTimerDisabled", "IDS_C_MovementDetection", 75);
                discriptor.HelpText = "Das ist ein Test für einen Help-Test";
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_MovementDetection", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("pirLightIgnore", "IDS_P_PirLightIgnore", "IDS_C_MovementDetection", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("supportDisplayValue", "IDS_P_SupportFedback", "IDS_C_Extended", 75);
				discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("supportUdpFeedback", "IDS_P_SupportUdpFedback", "IDS_C_Extended", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("supportLock", "IDS_P_SupportLock", "IDS_C_Extended", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                // The debug descriptors have no field and no editor in this class. They appear
                // only when the full list is appended.
                discriptor = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("debugVariableArray", "IDS_P_DebugVariableArray", "IDS_C_Debug", true);
                dataItemListClass.list.Add(discriptor);

                // UseCachText is set on the mood list. Before display, the descriptor is passed to
                // HelperUpdateMoodControl and shown only when that returns true.
                discriptor = new DataItemDiscriptor("effectMood", "IDS_P_EffectMood", "IDS_C_Extended", TypeTranslation.ByList);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                dataItemEditor_List.UseCachText = true;
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("mood_A", "IDS_V_Mood_A");
                dataItemEditor_List.AddItem("mood_B", "IDS_V_Mood_B");
                dataItemEditor_List.AddItem("mood_C", "IDS_V_Mood_C");
                dataItemEditor_List.AddItem("mood_D", "IDS_V_Mood_D");
                dataItemEditor_List.AddItem("mood_E", "IDS_V_Mood_E");
                dataItemEditor_List.AddItem("mood_F", "IDS_V_Mood_F");
                dataItemEditor_List.AddItem("mood_G", "IDS_V_Mood_G");
                dataItemEditor_List.AddItem("mood_H", "IDS_V_Mood_H");
                dataItemEditor_List.AddItem("mood_I", "IDS_V_Mood_I");
                dataItemEditor_List.AddItem("mood_J", "IDS_V_Mood_J");
                dataItemEditor_List.AddItem("mood_K", "IDS_V_Mood_K");
                dataItemEditor_List.AddItem("mood_L", "IDS_V_Mood_L");
                dataItemEditor_List.AddItem("mood_M", "IDS_V_Mood_M");
                dataItemEditor_List.AddItem("mood_N", "IDS_V_Mood_N");
                dataItemEditor_List.AddItem("mood_O", "IDS_V_Mood_O");
                dataItemListClass.list.Add(discriptor);

                // The title of this descriptor is a literal text rather than an IDS_ resource id,
                // and it is added through AddItem on the list object.
                discriptor = new DataItemDiscriptor("webUiSeparateProperty", "WebUi Separate Properties", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.AddItem(discriptor);

                // Choices for the number of delayed steps. The keys count_1 and count_2 are
                // compared in UseDelayedAction, UpdateEnableButtonEventTypes and
                // GenerateAddEventList.
                discriptor = new DataItemDiscriptor("delayedAction", "IDS_P_DelayedAction", "IDS_C_Extended", TypeTranslation.ByList);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("no", "IDS_No");
                dataItemEditor_List.AddItem("count_1", "1");
                dataItemEditor_List.AddItem("count_2", "2");
                dataItemListClass.list.Add(discriptor);

                // No editor is attached. Input for this field passes through CheckDataItem and
                // SetDataItem, which parse it as a time string and store the number.
                discriptor = new DataItemDiscriptor("timeDelayStep1", "IDS_P_TimeDelayStep", "IDS_C_Step1", false);
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("fadeTimeStep1", "IDS_P_FadeTime", "IDS_C_Step1", 75);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                dataItemEditor_List.FillListForFadeTime();
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemListClass.list.Add(discriptor);

                // Step action keys. Each key needs a case in the delayed-step switch of
                // GenerateAddEventList to emit anything, and its presence, regulation and effect
                // items are switched per call of FillDataItemDiscriptorList.
                discriptor = new DataItemDiscriptor("actionStep1", "IDS_P_Action", "IDS_C_Step1", false);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("off", "IDS_Off");
                dataItemEditor_List.AddItem("goToLevel", "IDS_V_GoToLevel");
                dataItemEditor_List.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                dataItemEditor_List.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                dataItemEditor_List.AddItem("startRegulation", "IDS_V_StartRegulation");
                dataItemEditor_List.AddItem("StartEffect", "IDS_V_StartEffect");
                dataItemListClass.list.Add(discriptor);

                // Level of step 1, only shown and used when actionStep1 is goToLevel.
                discriptor = new DataItemDiscriptor("levelStep1", "IDS_P_Level", "IDS_C_Step1", 75);
                discriptor.DataItemEditor = new DataItemEditor_Number(0.1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(discriptor);

                // Step 2 descriptors repeat the step 1 set, with the category IDS_C_Step2.
                discriptor = new DataItemDiscriptor("timeDelayStep2", "IDS_P_TimeDelayStep", "IDS_C_Step2", false);
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("fadeTimeStep2", "IDS_P_FadeTime", "IDS_C_Step2", 75);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                dataItemEditor_List.FillListForFadeTime();
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("actionStep2", "IDS_P_Action", "IDS_C_Step2", false);
                dataItemEditor_List = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = dataItemEditor_List;
                dataItemEditor_List.AddItem("off", "IDS_Off");
                dataItemEditor_List.AddItem("goToLevel", "IDS_V_GoToLevel");
                dataItemEditor_List.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
                dataItemEditor_List.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
                dataItemEditor_List.AddItem("startRegulation", "IDS_V_StartRegulation");
                dataItemEditor_List.AddItem("StartEffect", "IDS_V_StartEffect");
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("levelStep2", "IDS_P_Level", "IDS_C_Step2", 75);
                discriptor.DataItemEditor = new DataItemEditor_Number(0.1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(discriptor);
            }
		}
		
		
#region functions to read or write element data

        public override string TitelBase {  get { return "ActMixButton"; } }

        /// <summary>
        /// Makes sure the shared list exists, builds this instance's descriptor list, then creates
        /// one Valid* wrapper per descriptor and registers it in dataItems. Each wrapper is looked
        /// up by its exact descriptor name, so every name used below must exist in InitClass or in
        /// the block added here. The ValidText and ValidWert assignments are the values a new
        /// button starts with.
        /// </summary>
        public AppAction_Button_LightList() : base()
        {
            DataItemDiscriptor discriptor = null;

            // InitClass also checks for null itself, so this guard only avoids a redundant call.
            if (dataItemListClass == null)
            {
                InitClass();
            }

            // dataItemList is an instance field and still null at this point, so every instance
            // builds its own list.
            if (dataItemList == null )
            {
                // Starts from the shared class descriptors and then appends the per-instance ones.
                dataItemList = new DataItemDiscriptorList(dataItemListClass);                

                // The scene editors are constructed with this instance, so each button gets its
                // own scene descriptors with their own choice lists.
                discriptor = new DataItemDiscriptor("scene", "IDS_P_Scene", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("colourTemperature", "IDS_P_ColorTemperature", "IDS_C_Default", 75);
                // Colour temperature editor range is 2000 to 10000 K in whole numbers. Check
                // additionally tests the value against the limits of the connected outputs.
                discriptor.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K" );
                dataItemList.list.Add(discriptor);

                // sceneDoubleAction and scene_1 to scene_5 each get their own scene editor bound
                // to this instance, the same way as scene.
                discriptor = new DataItemDiscriptor("sceneDoubleAction", "IDS_P_Scene", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("scene_1", "IDS_Scene_01", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("scene_2", "IDS_Scene_02", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("scene_3", "IDS_Scene_03", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("scene_4", "IDS_Scene_04", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("scene_5", "IDS_Scene_05", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(discriptor);

                // The colour temperature for double press has the same 2000 to 10000 K range as
                // the short-press one.
                discriptor = new DataItemDiscriptor("colourTemperatureDoubleAction", "IDS_P_ColorTemperature", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemList.list.Add(discriptor);

            }

            xmlName = "AppAction_Button_LightList";
            name = "IDS_N_ActionButtonLightList";

            // Each field is bound to its descriptor and added to dataItems in this order.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            // default is the fade-time key a new button uses. The delayed steps start with the
            // same key.
            fadeTime.ValidText = "default";
            dataItems.Add(fadeTime);
            shortAction = new ValidString(dataItemList.GetDataItemByName("shortAction"), this);
            // A new button toggles to the last level on short press, dims on long press and does
            // nothing on double press.
            shortAction.ValidText = "toggleLastLevel";
            dataItems.Add(shortAction);
            longAction = new ValidString(dataItemList.GetDataItemByName("longAction"), this);
            longAction.ValidText = "dimming" ;
            dataItems.Add(longAction);
            doubleAction = new ValidString(dataItemList.GetDataItemByName("doubleAction"), this);
            doubleAction.ValidText = "nothing";
            dataItems.Add(doubleAction);
            level = new ValidDouble(dataItemList.GetDataItemByName("level"), this);
            // Initial values are level 100 percent, colour temperature 3000 K, scale 50 and
            // regulation reference 80. The double-press level, colour temperature and scale start
            // with the same numbers.
            level.ValidWert = 100;
            dataItems.Add(level);
            scene = new ValidElement(dataItemList.GetDataItemByName("scene"), this);            
            dataItems.Add(scene);
            colourTemperature = new ValidDouble(dataItemList.GetDataItemByName("colourTemperature"), this);
            colourTemperature.ValidWert = 3000;
            dataItems.Add(colourTemperature);
            effectEnable = new ValidString(dataItemList.GetDataItemByName("effectEnable"), this);
            effectEnable.ValidText = "noChange";
            dataItems.Add(effectEnable);
            scale = new ValidDouble(dataItemList.GetDataItemByName("scale"), this);
            scale.ValidWert = 50;
            dataItems.Add(scale);
            alternativeLightValue = new ValidBool(dataItemList.GetDataItemByName("alternativeLightValue"), this);
            alternativeLightValue.ValidWert = true;
            dataItems.Add(alternativeLightValue);
            regulationValue = new ValidDouble(dataItemList.GetDataItemByName("regulationValue"), this);
            regulationValue.ValidWert = 80;
            dataItems.Add(regulationValue);
            rgb = new ValidUInt32(dataItemList.GetDataItemByName("rgb"), this);
            rgb.ValidWert = 0x00FF0000;
            dataItems.Add(rgb);
            sceneCount = new ValidString(dataItemList.GetDataItemByName("sceneCount"), this);
            sceneCount.ValidText = "count_3" ;
            dataItems.Add(sceneCount);
            scene_1 = new ValidElement(dataItemList.GetDataItemByName("scene_1"), this);
            dataItems.Add(scene_1);
            scene_2 = new ValidElement(dataItemList.GetDataItemByName("scene_2"), this);
            dataItems.Add(scene_2);
            scene_3 = new ValidElement(dataItemList.GetDataItemByName("scene_3"), this);
            dataItems.Add(scene_3);
            scene_4 = new ValidElement(dataItemList.GetDataItemByName("scene_4"), this);
            dataItems.Add(scene_4);
            scene_5 = new ValidElement(dataItemList.GetDataItemByName("scene_5"), this);
            dataItems.Add(scene_5);

            levelDoubleAction = new ValidDouble(dataItemList.GetDataItemByName("levelDoubleAction"), this);
            levelDoubleAction.ValidWert = 100;
            dataItems.Add(levelDoubleAction);
            
            sceneDoubleAction = new ValidElement(dataItemList.GetDataItemByName("sceneDoubleAction"), this);
            dataItems.Add(sceneDoubleAction);

            colourTemperatureDoubleAction = new ValidDouble(dataItemList.GetDataItemByName("colourTemperatureDoubleAction"), this);
            colourTemperatureDoubleAction.ValidWert = 3000;
            dataItems.Add(colourTemperatureDoubleAction);

            rgbDoubleAction = new ValidUInt32(dataItemList.GetDataItemByName("rgbDoubleAction"), this);
            rgbDoubleAction.ValidWert = 0x00FF0000;
            dataItems.Add(rgbDoubleAction);

            scaleDoubleAction = new ValidDouble(dataItemList.GetDataItemByName("scaleDoubleAction"), this);
            scaleDoubleAction.ValidWert = 50;
            dataItems.Add(scaleDoubleAction);

            pirConnection = new ValidString(dataItemList.GetDataItemByName("pirConnection"), this);
            pirConnection.ValidText = "pir_Enabled_30s";
            dataItems.Add(pirConnection);            

            pirTimerDisabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerDisabled"), this);
            // Cleared so that it has no value unless the XML supplies one. ReadAttributeXml acts
            // only when Valid is true.
            pirTimerDisabled.Clear();
            dataItems.Add(pirTimerDisabled);

            pirTimerEnabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
            // The presence timer starts enabled, which gives lockPir 0 in the generated script and
            // hides pirLightIgnore in the editor.
            pirTimerEnabled.ValidWert = true;
            dataItems.Add(pirTimerEnabled);

            pirLightIgnore = new ValidBool(dataItemList.GetDataItemByName("pirLightIgnore"), this);
            pirLightIgnore.ValidWert = false;
            dataItems.Add(pirLightIgnore);

            supportDisplayValue = new ValidBool(dataItemList.GetDataItemByName("supportDisplayValue"), this);
            supportDisplayValue.ValidWert = false;
            dataItems.Add(supportDisplayValue);

            supportUdpFeedback = new ValidBool(dataItemList.GetDataItemByName("supportUdpFeedback"), this);
            // UDP feedback starts switched on. Display value, lock, condition and light-ignore
            // start switched off.
            supportUdpFeedback.ValidWert = true;
            dataItems.Add(supportUdpFeedback);

            supportLock = new ValidBool(dataItemList.GetDataItemByName("supportLock"), this);
            supportLock.ValidWert = false;
            dataItems.Add(supportLock);

            onlyInCondition = new ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
            onlyInCondition.ValidWert = false;
            dataItems.Add(onlyInCondition);
            
            effectMood = new ValidString(dataItemList.GetDataItemByName("effectMood"), this);
            effectMood.ValidText = "mood_A";
            dataItems.Add(effectMood);

            webUiSeparateProperty = new ValidBool(dataItemList.GetDataItemByName("webUiSeparateProperty"), this);
            // No default is set here. FillDataItemDiscriptorList assigns false the first time it
            // shows this item while it is still invalid.
            dataItems.Add(webUiSeparateProperty);

            delayedAction = new ValidString(dataItemList.GetDataItemByName("delayedAction"), this);
            // Delayed steps start switched off. Each step is prepared with a delay of 300, the
            // default fade time, the off action and a level of 100 percent.
            delayedAction.ValidText = "no";
            dataItems.Add(delayedAction);

            timeDelayStep1 = new ValidUInt32(dataItemList.GetDataItemByName("timeDelayStep1"), this);
            timeDelayStep1.ValidWert = 300;
            dataItems.Add(timeDelayStep1);

            fadeTimeStep1 = new ValidString(dataItemList.GetDataItemByName("fadeTimeStep1"), this);
            fadeTimeStep1.ValidText = "default";
            dataItems.Add(fadeTimeStep1);

            actionStep1 = new ValidString(dataItemList.GetDataItemByName("actionStep1"), this);
            actionStep1.ValidText = "off";
            dataItems.Add(actionStep1);

            levelStep1 = new ValidDouble(dataItemList.GetDataItemByName("levelStep1"), this);
            levelStep1.ValidWert = 100;
            dataItems.Add(levelStep1);

            timeDelayStep2 = new ValidUInt32(dataItemList.GetDataItemByName("timeDelayStep2"), this);
            timeDelayStep2.ValidWert = 300;
            dataItems.Add(timeDelayStep2);

            fadeTimeStep2 = new ValidString(dataItemList.GetDataItemByName("fadeTimeStep2"), this);
            fadeTimeStep2.ValidText = "default";
            dataItems.Add(fadeTimeStep2);

            actionStep2 = new ValidString(dataItemList.GetDataItemByName("actionStep2"), this);
            actionStep2.ValidText = "off";
            dataItems.Add(actionStep2);

            levelStep2 = new ValidDouble(dataItemList.GetDataItemByName("levelStep2"), this);
            levelStep2.ValidWert = 100;
            dataItems.Add(levelStep2);
        }
        
        /// <summary>
        /// True when the short, long or double action key equals parFunctionName exactly. The
        /// delayed step actions are not searched, so a function used only in actionStep1 or
        /// actionStep2 returns false.
        /// </summary>
        public override bool IsFunctionSet(string parFunctionName)
        {// test if funciton is used in list of short, ling and double
            if (shortAction.Text == parFunctionName || longAction.Text == parFunctionName || doubleAction.Text == parFunctionName )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reacts only to change messages about this element. A change of shortAction or longAction
        /// triggers a change notice for toString so its displayed value is refreshed; changes to
        /// doubleAction or other fields do not. The message is then always passed to the base.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            if (message.element == this && message.type == TypeMessage.ChangeValue)
            {
                string name = message.name;
                if ( name == "shortAction" || name == "longAction")
                {
                    SendChangeMessage("toString");
                }
            }
            
            base.SendMessage(message);   // ist notwendig um Zuständigkeit einzuhalten und sonst Nachricht im Record abzulegen
        }

        /// <summary>
        /// Adds this action's descriptors to list and always calls the base afterwards. Nothing is
        /// added here when deep is 0 or greater than deepMax. With onlyDefault false the whole
        /// instance list is appended. With onlyDefault true the entries depend on the current
        /// action keys and on what is connected. As a side effect, the enabled items of the
        /// shortAction, longAction, doubleAction and step editors are updated.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {            
            if (deep <= deepMax)
            {
                if (deep > 0)
                { // nicht in der Liste die der BaseClass steht
                    if (onlyDefault)
                    {
                        DataItemDiscriptor discriptor = null;                        
                        DataItemEditor_ListToString dataItemEditor_List = null;
                        DataItemEditor_RGB dataItemEditor_Rgb = null;

                        // Read once at the start. Every later rule uses these two values, so
                        // effect moods and swarm state are judged as they were at entry.
                        int CountEffectMoods = GetEffectMoodSize;                        
                        // useSwarm limits the short actions offered, hides long and double press
                        // and the delayed steps, and switches on the final swarm block below.
                        bool useSwarm = IfSwarm();

                        // fadeTime and shortAction are always shown in default mode, before any
                        // parameter that depends on them.
                        list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
                        list.AddItem(dataItemList.GetDataItemByName("shortAction"));

                        // Verfügbare short Actions festlegen
                        discriptor = dataItemList.GetDataItemByName("shortAction");
                        dataItemEditor_List = discriptor.DataItemEditor as DataItemEditor_ListToString;
                        if (dataItemEditor_List != null)
                        {
                            // Without swarm, the swarm-restricted items are switched on here.
                            // Several of them are narrowed again below by access rights or
                            // features. With swarm they stay as they were until the swarm block at
                            // the end switches them off.
                            if (useSwarm == false )
                            { // normales Element-> alle Funktionen brauchbar
                                dataItemEditor_List.ChangeEnable("toggleLevel", true);
                                dataItemEditor_List.ChangeEnable("toggleLastLevel", true);
                                dataItemEditor_List.ChangeEnable("toggleScene", true);
                                dataItemEditor_List.ChangeEnable("goToLastLevel", true);
                                dataItemEditor_List.ChangeEnable("goToScene", true);
                                dataItemEditor_List.ChangeEnable("gotoLastScene", true);
                                dataItemEditor_List.ChangeEnable("NextScene", true);
                                dataItemEditor_List.ChangeEnable("scale", true);
                                dataItemEditor_List.ChangeEnable("SetLastLevel", true);
                                dataItemEditor_List.ChangeEnable("StoreLightLevel", true);
                                dataItemEditor_List.ChangeEnable("StoreLightLevelAndUpdate", true);
                                dataItemEditor_List.ChangeEnable("goToLevelVariable", true);
                            }

                            // Regulation items follow IsRegulationConnected. The scaled start is
                            // withheld from slave lights. Without a regulation, every regulation
                            // item including sensorCalibration and setRegulationValue is switched
                            // off.
                            if (IsRegulationConnected)
                            {                                
                                dataItemEditor_List.ChangeEnable("startRegulation", true);
                                if ( !IsSlaveLight )
                                {
                                    dataItemEditor_List.ChangeEnable("startRegulationScaled", true);
                                }
                                else
                                {
                                    dataItemEditor_List.ChangeEnable("startRegulationScaled", false);
                                }

                                dataItemEditor_List.ChangeEnable("toggleRegulation", !useSwarm);
                                if (!IsSlaveLight)
                                {
                                    dataItemEditor_List.ChangeEnable("toggleRegulationScaled", !useSwarm);
                                }
                                else
                                {
                                    dataItemEditor_List.ChangeEnable("toggleRegulationScaled", !useSwarm);
                                }
                                dataItemEditor_List.ChangeEnable("sensorCalibration", true);

                                // setRegulationValue needs ExpertI access. It stays enabled when
                                // it is already the chosen short action, so an existing choice
                                // remains selectable for a user without that right.
                                if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) || shortAction.Text == "setRegulationValue")
                                {
                                    dataItemEditor_List.ChangeEnable("setRegulationValue", true);
                                }
                                else
                                {
                                    dataItemEditor_List.ChangeEnable("setRegulationValue", false);
                                }
                            }
                            else
                            {   // Regelung nicht angeschlossen                            
                                dataItemEditor_List.ChangeEnable("startRegulation", false);
                                dataItemEditor_List.ChangeEnable("startRegulationScaled", false);
                                dataItemEditor_List.ChangeEnable("toggleRegulation", false);
                                dataItemEditor_List.ChangeEnable("toggleRegulationScaled", false);
                                dataItemEditor_List.ChangeEnable("sensorCalibration", false);                                
                                dataItemEditor_List.ChangeEnable("setRegulationValue", false);
                            }

                            // Master-level items are offered only for lights connected to a
                            // master. goToMasterLevelRegulation additionally needs
                            // IsSlaveLightWithRegulation, while the toggle variants depend only on
                            // useSwarm.
                            if (IsSlaveLight)
                            { // mit Master-Light verbunden
                                
                                dataItemEditor_List.ChangeEnable("goToMasterLevel", true);
                                dataItemEditor_List.ChangeEnable("toggleMasterLevel", !useSwarm);
                                if (IsSlaveLightWithRegulation)
                                {
                                    dataItemEditor_List.ChangeEnable("goToMasterLevelRegulation", true);
                                    dataItemEditor_List.ChangeEnable("toggleMasterLevelRegulation", !useSwarm);
                                }
                                else
                                {
                                    dataItemEditor_List.ChangeEnable("goToMasterLevelRegulation", false);
                                    dataItemEditor_List.ChangeEnable("toggleMasterLevelRegulation", !useSwarm);
                                }
                            }
                            else
                            {
                                dataItemEditor_List.ChangeEnable("goToMasterLevel", false);
                                dataItemEditor_List.ChangeEnable("toggleMasterLevel", false);
                                dataItemEditor_List.ChangeEnable("goToMasterLevelRegulation", false);
                                dataItemEditor_List.ChangeEnable("toggleMasterLevelRegulation", false);
                            }

                            // Colour-temperature items need CheckMiredSupported.
                            // goToLevelDimToWarm is switched off in both branches.
                            // goToColourDoubleLight needs ExpertI unless it is already the chosen
                            // action.
                            if (CheckMiredSupported())
                            { // Miredgeräte werden unterstützt oder nicht alle Ausgaben sind DimmOnly
                                
                                dataItemEditor_List.ChangeEnable("goToLevelDimToWarm", false);
                                dataItemEditor_List.ChangeEnable("toggleColourTemperatureAndLevel", !useSwarm);
                                dataItemEditor_List.ChangeEnable("goToColourTemperature", true);
                                dataItemEditor_List.ChangeEnable("goToColourTemperatureAndLevel", true);
                                if (shortAction.Text == "goToColourDoubleLight" || GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
                                {
                                    dataItemEditor_List.ChangeEnable("goToColourDoubleLight", true);
                                }
                                else
                                {
                                    dataItemEditor_List.ChangeEnable("goToColourDoubleLight", false);
                                }
                            }
                            else
                            {                                
                                dataItemEditor_List.ChangeEnable("goToLevelDimToWarm", false);
                                dataItemEditor_List.ChangeEnable("toggleColourTemperatureAndLevel", false);
                                dataItemEditor_List.ChangeEnable("goToColourTemperature", false);
                                dataItemEditor_List.ChangeEnable("goToColourTemperatureAndLevel", false);
                                dataItemEditor_List.ChangeEnable("goToColourDoubleLight", false);
                            }

                            // RGB items need CheckRgbSupported. The toggle variant is additionally
                            // withheld with swarm.
                            if (CheckRgbSupported() )
                            { // RGB-Ansteuerg unterstützt

                                dataItemEditor_List.ChangeEnable("toggleColourAndLevel", !useSwarm);
                                dataItemEditor_List.ChangeEnable("goToColour", true);
                                dataItemEditor_List.ChangeEnable("goToColourAndLevel", true );
                            }
                            else
                            {                                
                                dataItemEditor_List.ChangeEnable("toggleColourAndLevel", false);
                                dataItemEditor_List.ChangeEnable("goToColour", false);
                                dataItemEditor_List.ChangeEnable("goToColourAndLevel", false);
                            }

                            // Presence items are offered only when a presence detector is
                            // connected.
                            if ( IsPirConnected )
                            {
                                dataItemEditor_List.ChangeEnable("suppressPresenceDetection", true);
                                dataItemEditor_List.ChangeEnable("suppressPresenceDetectionAndLightOff", true);
                                dataItemEditor_List.ChangeEnable("enablePresenceDetection", true);
                            }
                            else
                            {                                
                                dataItemEditor_List.ChangeEnable("suppressPresenceDetection", false);
                                dataItemEditor_List.ChangeEnable("suppressPresenceDetectionAndLightOff", false);
                                dataItemEditor_List.ChangeEnable("enablePresenceDetection", false);
                            }

                            // Effect items need a connected effect, and the mood items also need
                            // more than one mood. For example, GetEffectMoodSize 1 switches off
                            // EffectNextMood and effectSelectMood while StartEffect stays on.
                            if (IsEffectConnected)
                            {
                                dataItemEditor_List.ChangeEnable("StartEffect", true);
                                dataItemEditor_List.ChangeEnable("RestartEffect", true);
                                dataItemEditor_List.ChangeEnable("StopEffect", true);
                                dataItemEditor_List.ChangeEnable("ToggleEffect", !useSwarm);                                
                                if (CountEffectMoods > 1)
                                {
                                    dataItemEditor_List.ChangeEnable("EffectNextMood", true);
                                    dataItemEditor_List.ChangeEnable("effectSelectMood", true);
                                }
                                else
                                {
                                    dataItemEditor_List.ChangeEnable("EffectNextMood", false);
                                    dataItemEditor_List.ChangeEnable("effectSelectMood", false);
                                }
                            }
                            else
                            {                                
                                dataItemEditor_List.ChangeEnable("StartEffect", false);
                                dataItemEditor_List.ChangeEnable("RestartEffect", false);
                                dataItemEditor_List.ChangeEnable("StopEffect", false);
                                dataItemEditor_List.ChangeEnable("ToggleEffect", false);
                                dataItemEditor_List.ChangeEnable("EffectNextMood", false);
                                dataItemEditor_List.ChangeEnable("effectSelectMood", false);
                            }

                            // toggleLevelEffect is offered only for effects that change the light
                            // level, and never with swarm.
                            if ( IsEffectConnectedThatChangeLightLevel)
                            {
                                dataItemEditor_List.ChangeEnable("toggleLevelEffect", !useSwarm);
                            }
                            else
                            {
                                dataItemEditor_List.ChangeEnable("toggleLevelEffect", false);
                            }

                            // scale needs ExpertI unless it is already the chosen action. With
                            // swarm, the block at the end switches it off regardless.
                            if ( shortAction.Text == "scale" || GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
                            {
                                dataItemEditor_List.ChangeEnable("scale", true);
                            }
                            else
                            {
                                dataItemEditor_List.ChangeEnable("scale", false);
                            }

                            // Sun-follow items are offered only when sun follow is connected.
                            if ( IsSunFollowConnected )
                            {
                                dataItemEditor_List.ChangeEnable("StartSunFollow", true);
                                dataItemEditor_List.ChangeEnable("StopSunFollow", true);
                            }
                            else
                            {
                                dataItemEditor_List.ChangeEnable("StartSunFollow", false);
                                dataItemEditor_List.ChangeEnable("StopSunFollow", false);
                            }

                            // SetLastLevel needs ExpertII unless it is already the chosen action.
                            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || shortAction.Text == "SetLastLevel")
                            {
                                dataItemEditor_List.ChangeEnable("SetLastLevel", true);
                            }
                            else
                            {
                                dataItemEditor_List.ChangeEnable("SetLastLevel", false);
                            }

                            // The four level-variable items need ExpertII, unless
                            // FeatureLevelVariableUsed reports that one of them is the current
                            // short action.
                            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || FeatureLevelVariableUsed())
                            {
                                dataItemEditor_List.ChangeEnable("goToLevelVariable", true);
                                dataItemEditor_List.ChangeEnable("toggleLevelVariable", !useSwarm);
                                dataItemEditor_List.ChangeEnable("StoreLightLevel", true);
                                dataItemEditor_List.ChangeEnable("StoreLightLevelAndUpdate", true);
                            }
                            else
                            {
                                dataItemEditor_List.ChangeEnable("goToLevelVariable", false);                                
                                dataItemEditor_List.ChangeEnable("toggleLevelVariable", false);
                                dataItemEditor_List.ChangeEnable("StoreLightLevel", false);
                                dataItemEditor_List.ChangeEnable("StoreLightLevelAndUpdate", false);
                            }

                            // gotoLastScene is switched on only when an application with a DALI
                            // unit reports RecallLastScene support. Without an application or a
                            // unit it is switched off. GenerateAddEventList repeats the same
                            // feature check.
                            AppApplication application = Application;
                            bool recallLastSceneFlag = false;
                            if ( application != null )
                            {
                                if ( application.daliUnit != null)
                                {
                                    if (application.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.RecallLastScene))
                                    {
                                        recallLastSceneFlag = true;
                                    }
                                }
                            }
                            dataItemEditor_List.ChangeEnable("gotoLastScene", recallLastSceneFlag);                                                  

                            // Must stay after all other short-action rules. With swarm it switches
                            // off the same fourteen keys that CheckRepairForValidFunction replaces
                            // with goToLevel, which overrides any enable set above, such as scale
                            // enabled through ExpertI.
                            if ( useSwarm )
                            {
                                dataItemEditor_List.ChangeEnable("toggleLevel", false);
                                dataItemEditor_List.ChangeEnable("toggleLastLevel", false);
                                dataItemEditor_List.ChangeEnable("toggleScene", false);
                                dataItemEditor_List.ChangeEnable("goToLastLevel", false);
                                dataItemEditor_List.ChangeEnable("goToScene", false);
                                dataItemEditor_List.ChangeEnable("gotoLastScene", false);
                                dataItemEditor_List.ChangeEnable("NextScene", false);
                                dataItemEditor_List.ChangeEnable("scale", false);
                                dataItemEditor_List.ChangeEnable("SetLastLevel", false);
                                dataItemEditor_List.ChangeEnable("StoreLightLevel", false);
                                dataItemEditor_List.ChangeEnable("StoreLightLevelAndUpdate", false);
                                dataItemEditor_List.ChangeEnable("goToLevelVariable", false);
                                dataItemEditor_List.ChangeEnable("setRegulationValue", false);
                                dataItemEditor_List.ChangeEnable("sensorCalibration", false);
                            }
                        }

                        // Parameter descriptors are appended only when the chosen short action
                        // reads them. UseParameterLevel lists the level cases.
                        if ( UseParameterLevel())
                        {
                            list.AddItem(dataItemList.GetDataItemByName("level"));
                        }
                        
                        // The colour functions show rgb. Its editor is put into RGBW mode only
                        // when CheckRgbwSupported holds, and GenerateAddEventList uses the same
                        // check to choose between the RGBW and RGB script calls.
                        if ( shortAction.Text == "goToColour"  || shortAction.Text == "goToColourAndLevel" || shortAction.Text=="toggleColourAndLevel")
                        {
                            discriptor = dataItemList.GetDataItemByName("rgb");

                            if (discriptor != null)
                            {
                                dataItemEditor_Rgb = discriptor.DataItemEditor as DataItemEditor_RGB;
                                if (dataItemEditor_Rgb != null)
                                {
                                    // Rgbw-Interface nur verfügbar, wenn unterstützt, sonst ist Ergebnis unsicher
                                    if (CheckRgbwSupported())
                                    {
                                        // RGBW mode is set here and cleared in the other branch,
                                        // so the mode always follows the current hardware on each
                                        // call.
                                        dataItemEditor_Rgb.RgbwMode = true;
                                    }
                                    else
                                    {
                                        dataItemEditor_Rgb.RgbwMode = false;
                                    }
                                }
                            }
                            list.AddItem(dataItemList.GetDataItemByName("rgb"));
                        }

                        // ListUpdate refreshes the scene editor's choices before the descriptor is
                        // shown. The same is done for every scene descriptor below.
                        if ( UseParameterScene())
                        {
                             discriptor = dataItemList.GetDataItemByName("scene");
                            if (discriptor != null)
                            {
                                if (discriptor.DataItemEditor != null)
                                {
                                    discriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(discriptor);
                        }

                        // NextScene shows sceneCount and then the scenes in order: scene_1 and
                        // scene_2 always, scene_3 from count_3 on, scene_4 from count_4 on, and
                        // scene_5 only for count_5. For example, count_3 shows scene_1 to scene_3.
                        if ( shortAction.Text == "NextScene" )
                        {
                            list.AddItem(dataItemList.GetDataItemByName("sceneCount"));

                            discriptor = dataItemList.GetDataItemByName("scene_1");
                            if (discriptor != null)
                            {
                                if (discriptor.DataItemEditor != null)
                                {
                                    discriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(discriptor);

                            discriptor = dataItemList.GetDataItemByName("scene_2");
                            if (discriptor != null)
                            {
                                if (discriptor.DataItemEditor != null)
                                {
                                    discriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(discriptor);
                            if ( sceneCount.Text == "count_3" || sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                            {
                                discriptor = dataItemList.GetDataItemByName("scene_3");
                                if (discriptor != null)
                                {
                                    if (discriptor.DataItemEditor != null)
                                    {
                                        discriptor.DataItemEditor.ListUpdate();
                                    }
                                }
                                list.AddItem(discriptor);
                            }
                            if ( sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                            {
                                discriptor = dataItemList.GetDataItemByName("scene_4");
                                if (discriptor != null)
                                {
                                    if (discriptor.DataItemEditor != null)
                                    {
                                        discriptor.DataItemEditor.ListUpdate();
                                    }
                                }
                                list.AddItem(discriptor);
                            }
                            if ( sceneCount.Text == "count_5" )
                            {
                                discriptor = dataItemList.GetDataItemByName("scene_5");
                                if (discriptor != null)
                                {
                                    if (discriptor.DataItemEditor != null)
                                    {
                                        discriptor.DataItemEditor.ListUpdate();
                                    }
                                }
                                list.AddItem(discriptor);
                            }
                        }

                        // colourTemperature is shown for the three short actions that send a mired
                        // value.
                        if (shortAction.Text == "goToColourTemperature" || shortAction.Text == "goToColourTemperatureAndLevel" || shortAction.Text == "toggleColourTemperatureAndLevel")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("colourTemperature"));
                        }

                        // scale is shown for the actions that pass it as command value: scale
                        // itself and the two scaled regulation actions.
                        if ( shortAction.Text =="scale" || shortAction.Text == "startRegulationScaled" || shortAction.Text=="toggleRegulationScaled")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("scale"));
                        }

                        // ToggleEffect with a level-changing effect offers alternativeLightValue.
                        // When that is true it also offers level, which the script then passes
                        // with the toggle.
                        if ( shortAction.Text == "ToggleEffect" && IsEffectConnectedThatChangeLightLevel)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("alternativeLightValue"));
                            if (alternativeLightValue.Wert)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("level"));
                            }
                        }

                        // regulationValue is shown only for setRegulationValue.
                        if (shortAction.Text == "setRegulationValue")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("regulationValue"));
                        }
                        
                        // longAction is shown only without swarm, and only when a coupler button
                        // or an interconnection UDP button drives this action.
                        if (useSwarm == false )
                        {
                            if ( CheckCouplerConnected() || CheckInterconnectionConnected() )
                            {
                                // The long-press items are switched for mired and RGB support
                                // before the descriptor is added, so the shown choices match the
                                // current outputs.
                                discriptor = dataItemList.GetDataItemByName("longAction");
                                dataItemEditor_List = discriptor.DataItemEditor as DataItemEditor_ListToString;
                                if (dataItemEditor_List != null)
                                {
                                    if (CheckMiredSupported())
                                    {
                                        dataItemEditor_List.ChangeEnable("dimmingMired", true);
                                        dataItemEditor_List.ChangeEnable("dimmingMiredUp", true);
                                        dataItemEditor_List.ChangeEnable("dimmingMiredDown", true);
                                    }
                                    else
                                    {
                                        dataItemEditor_List.ChangeEnable("dimmingMired", false);
                                        dataItemEditor_List.ChangeEnable("dimmingMiredUp", false);
                                        dataItemEditor_List.ChangeEnable("dimmingMiredDown", false);
                                    }

                                    if (CheckRgbSupported())
                                    {
                                        dataItemEditor_List.ChangeEnable("dimmingRgbCircle", true);
                                        dataItemEditor_List.ChangeEnable("dimmingRgbCircleWhite", true);
                                        dataItemEditor_List.ChangeEnable("dimmingRed", true);
                                        dataItemEditor_List.ChangeEnable("dimmingRedUp", true);
                                        dataItemEditor_List.ChangeEnable("dimmingRedDown", true);
                                        dataItemEditor_List.ChangeEnable("dimmingGreen", true);
                                        dataItemEditor_List.ChangeEnable("dimmingGreenUp", true);
                                        dataItemEditor_List.ChangeEnable("dimmingGreenDown", true);
                                        dataItemEditor_List.ChangeEnable("dimmingBlue", true);
                                        dataItemEditor_List.ChangeEnable("dimmingBlueUp", true);
                                        dataItemEditor_List.ChangeEnable("dimmingBlueDown", true);
                                    }
                                    else
                                    {
                                        dataItemEditor_List.ChangeEnable("dimmingRgbCircle", false);
                                        dataItemEditor_List.ChangeEnable("dimmingRgbCircleWhite", false);
                                        dataItemEditor_List.ChangeEnable("dimmingRed", false);
                                        dataItemEditor_List.ChangeEnable("dimmingRedUp", false);
                                        dataItemEditor_List.ChangeEnable("dimmingRedDown", false);
                                        dataItemEditor_List.ChangeEnable("dimmingGreen", false);
                                        dataItemEditor_List.ChangeEnable("dimmingGreenUp", false);
                                        dataItemEditor_List.ChangeEnable("dimmingGreenDown", false);
                                        dataItemEditor_List.ChangeEnable("dimmingBlue", false);
                                        dataItemEditor_List.ChangeEnable("dimmingBlueUp", false);
                                        dataItemEditor_List.ChangeEnable("dimmingBlueDown", false);
                                    }                                    

                                    dataItemEditor_List.ChangeEnable("storeScene", false);
                                }
                                list.AddItem(discriptor);
                            }
                        }

                        // The double-press descriptor uses the same condition as the long press.
                        // Its parameter descriptors below are shown without swarm regardless of
                        // that condition.
                        if (useSwarm == false)
                        {
                            if ( CheckCouplerConnected() || CheckInterconnectionConnected() )
                            {
                                discriptor = dataItemList.GetDataItemByName("doubleAction");
                                dataItemEditor_List = discriptor.DataItemEditor as DataItemEditor_ListToString;
                                if (dataItemEditor_List != null)
                                {
                                    // Double-press items for regulation, colour, effects and
                                    // presence follow the same connection tests as the short-press
                                    // list.
                                    if (IsRegulationConnected)
                                    {
                                        dataItemEditor_List.ChangeEnable("startRegulation", true);
                                        dataItemEditor_List.ChangeEnable("sensorCalibration", true);
                                    }
                                    else
                                    {
                                        dataItemEditor_List.ChangeEnable("startRegulation", false);
                                        dataItemEditor_List.ChangeEnable("sensorCalibration", false);
                                    }

                                    if (CheckMiredSupported())
                                    {
                                        dataItemEditor_List.ChangeEnable("goToColourTemperatureAndLevel", true);
                                    }
                                    else
                                    {
                                        dataItemEditor_List.ChangeEnable("goToColourTemperatureAndLevel", false);
                                    }

                                    if (CheckRgbSupported())
                                    {
                                        dataItemEditor_List.ChangeEnable("goToColourAndLevel", true);
                                    }
                                    else
                                    {
                                        dataItemEditor_List.ChangeEnable("goToColourAndLevel", false);
                                    }


                                    if (IsEffectConnected)
                                    {
                                        dataItemEditor_List.ChangeEnable("StartEffect", true);
                                        dataItemEditor_List.ChangeEnable("StopEffect", true);
                                        // EffectNextMood for double press needs more than one
                                        // mood.
                                        if (CountEffectMoods > 1)
                                        {
                                            dataItemEditor_List.ChangeEnable("EffectNextMood", true);
                                        }
                                        else
                                        {
                                            dataItemEditor_List.ChangeEnable("EffectNextMood", false);
                                        }

                                        // RestartEffect for double press is offered only when the
                                        // connected effect has an RGB sequence.
                                        if (IsEffectConnectedWithRgbSequence)
                                        {
                                            dataItemEditor_List.ChangeEnable("RestartEffect", true);
                                        }
                                        else
                                        {
                                            dataItemEditor_List.ChangeEnable("RestartEffect", false);
                                        }
                                    }
                                    else
                                    {                                        
                                        dataItemEditor_List.ChangeEnable("StartEffect", false);
                                        dataItemEditor_List.ChangeEnable("RestartEffect", false);
                                        dataItemEditor_List.ChangeEnable("StopEffect", false);
                                        dataItemEditor_List.ChangeEnable("EffectNextMood", false);
                                    }

                                    if (IsPirConnected)
                                    {
                                        dataItemEditor_List.ChangeEnable("suppressPresenceDetection", true);
                                        dataItemEditor_List.ChangeEnable("suppressPresenceDetectionAndLightOff", true);
                                        dataItemEditor_List.ChangeEnable("enablePresenceDetection", true);
                                    }
                                    else
                                    {                                        
                                        dataItemEditor_List.ChangeEnable("suppressPresenceDetection", false);
                                        dataItemEditor_List.ChangeEnable("suppressPresenceDetectionAndLightOff", false);
                                        dataItemEditor_List.ChangeEnable("enablePresenceDetection", false);
                                    }
                                }
                                list.AddItem(discriptor);

                            }

                            // levelDoubleAction is read by goToLevel and by both colour-and-level
                            // double actions.
                            if (doubleAction.Text == "goToLevel" || doubleAction.Text == "goToColourTemperatureAndLevel" || doubleAction.Text=="goToColourAndLevel")
                            {
                                list.AddItem(dataItemList.GetDataItemByName("levelDoubleAction"));
                            }

                            if (doubleAction.Text == "goToColourTemperatureAndLevel")
                            {
                                list.AddItem(dataItemList.GetDataItemByName("colourTemperatureDoubleAction"));
                            }

                            // rgbDoubleAction gets the same RGBW mode switch as rgb before being
                            // shown.
                            if ( doubleAction.Text == "goToColourAndLevel")
                            {
                                discriptor = dataItemList.GetDataItemByName("rgbDoubleAction");

                                if ( discriptor != null)
                                { 
                                    dataItemEditor_Rgb = discriptor.DataItemEditor as DataItemEditor_RGB;
                                    if ( dataItemEditor_Rgb != null)
                                    {
                                        // Rgbw-Interface nur verfügbar, wenn unterstützt, sonst ist Ergebnis unsicher
                                        if (CheckRgbwSupported())
                                        {
                                            dataItemEditor_Rgb.RgbwMode = true;
                                        }
                                        else
                                        {
                                            dataItemEditor_Rgb.RgbwMode = false;
                                        }
                                    }
                                }
                                list.AddItem(discriptor);
                            }

                            // sceneDoubleAction is shown only for the double goToScene, after its
                            // choices are refreshed.
                            if ( doubleAction.Text == "goToScene")
                            {
                                discriptor = dataItemList.GetDataItemByName("sceneDoubleAction");
                                if (discriptor != null)
                                {
                                    if (discriptor.DataItemEditor != null)
                                    {
                                        discriptor.DataItemEditor.ListUpdate();
                                    }
                                }
                                list.AddItem(discriptor);
                            }
                        }

                        // if parent is a template add items for Web-UI
                        if (IsOnlyTemplate)
                        {
                            // For templates, webUiSeparateProperty is shown once when any user
                            // input is a crown function. An unset value is first given false, and
                            // the loop stops at the first match.
                            for (int i = 0; i < UserCount; i++)
                            {
                                AppInput input = UserGetElement(i) as AppInput;
                                if (input != null)
                                {
                                    if (input.IsCrownFunction)
                                    {
                                        if (!webUiSeparateProperty.Valid)
                                        {
                                            webUiSeparateProperty.Wert = false;
                                        }
                                        list.AddItem(dataItemList.GetDataItemByName("webUiSeparateProperty"));
                                        break;
                                    }
                                }
                            }
                        }

                        // pirTimerEnabled appears when a presence detector is connected and some
                        // action turns the light on, either the short press or a delayed goToLevel
                        // step.
                        if ( IsPirConnected )
                        {
                            if (UseParameterLightOn() || ( UseDelayedAction(1) && actionStep1.Text =="goToLevel") || (UseDelayedAction(2) && actionStep2.Text == "goToLevel") )
                            {// Licht wird eingeschaltet
                                list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabled"));
                                // pirLightIgnore follows pirTimerEnabled and is shown only while
                                // the timer is switched off.
                                if (pirTimerEnabled.Wert == false)
                                { // pirLightIgnore ist nur dann konfiguruerbar wenn der Timer deaktiviert wird
                                    list.AddItem(dataItemList.GetDataItemByName("pirLightIgnore"));
                                }
                            }
                        }

                        // pirConnection appears when the detector switches the light on and some
                        // action turns the light off, including the double off and delayed off
                        // steps.
                        if (IsPirConnectedWithLightOn)
                        {
                            if (UseParameterLightOff() || ( UseDelayedAction(1) && actionStep1.Text =="off") || (UseDelayedAction(2) && actionStep2.Text == "off"))
                            {// bestimme ob Bewegung bevor man ausschaltet erkannt werden muss
                                list.AddItem(dataItemList.GetDataItemByName("pirConnection"));
                            }
                        }

                        // supportLock appears only for the store functions checked by
                        // UseParameterStore.
                        if ( UseParameterStore() )
                        {
                            list.AddItem(dataItemList.GetDataItemByName("supportLock"));
                        }

                        // effectEnable is offered for light on or off actions with a connected
                        // effect. It is left out for three actions whose script calls pass a fixed
                        // effect parameter instead of the one derived from effectEnable.
                        if ( UseParameterLightOn() || UseParameterLightOff())
                        {
                            if ( IsEffectConnected && shortAction.Text != "goToColourTemperatureAndLevel" && shortAction.Text != "goToColourAndLevel" && shortAction.Text != "toggleLevelEffect"  )
                            {
                                list.AddItem(dataItemList.GetDataItemByName("effectEnable"));                            
                            }                            
                        }
                        
                        // effectMood is shown only for effect-starting actions, only with more
                        // than one mood, and only when HelperUpdateMoodControl accepts the
                        // descriptor.
                        if ( CountEffectMoods > 1 )
                        {                        
                            if (shortAction.Text == "StartEffect" || shortAction.Text == "RestartEffect" || shortAction.Text == "ToggleEffect" || shortAction.Text == "toggleLevelEffect" || shortAction.Text == "effectSelectMood" )
                            {                                
                                discriptor = dataItemList.GetDataItemByName("effectMood");
                                if (HelperUpdateMoodControl(discriptor))
                                {
                                    list.AddItem(discriptor);
                                }
                            }
                        }

                        // onlyInCondition is offered only when a condition is connected.
                        if (IsConditionConnected)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
                        }

                        // supportUdpFeedback is shown when UseUdpFeedback holds, except for
                        // goToColour.
                        if ( UseUdpFeedback() && shortAction.Text != "goToColour")   // goToColour = Feature gibts noch nicht per Udp
                        {
                            list.AddItem(dataItemList.GetDataItemByName("supportUdpFeedback"));                            
                        }

                        //jetzt Buttonserie einfügen
                        if (useSwarm == false)
                        {
                            // The delayed steps are configurable only without swarm. Step 1 is
                            // shown for count_1 and count_2, and step 2 only for count_2.
                            list.AddItem(dataItemList.GetDataItemByName("delayedAction"));      // Nummer von Serien-Aktionen
                                                                                                // step 1
                            if (delayedAction.Text == "count_1" || delayedAction.Text == "count_2")
                            {
                                // Fade time is shown only for off and goToLevel, and level only
                                // for goToLevel, because only those step actions read them.
                                list.AddItem(dataItemList.GetDataItemByName("timeDelayStep1"));     // Zeitverzögerung

                                if (actionStep1.Text == "off" || actionStep1.Text == "goToLevel")
                                {
                                    list.AddItem(dataItemList.GetDataItemByName("fadeTimeStep1"));  // Fading, nur bei using und gotolevel
                                }

                                // Step action items follow the presence detector, regulation and
                                // effect connections, as for the short press. Step 2 repeats the
                                // same rules on its own editor.
                                discriptor = dataItemList.GetDataItemByName("actionStep1");
                                dataItemEditor_List = discriptor.DataItemEditor as DataItemEditor_ListToString;
                                if (dataItemEditor_List != null)
                                {
                                    if (IsPirConnected)
                                    {
                                        dataItemEditor_List.ChangeEnable("suppressPresenceDetection", true);
                                        dataItemEditor_List.ChangeEnable("enablePresenceDetection", true);
                                    }
                                    else
                                    {                                       
                                        dataItemEditor_List.ChangeEnable("suppressPresenceDetection", false);
                                        dataItemEditor_List.ChangeEnable("enablePresenceDetection", false);
                                    }

                                    if (IsRegulationConnected)
                                    {
                                        dataItemEditor_List.ChangeEnable("startRegulation", true);
                                    }
                                    else
                                    {                                       
                                        dataItemEditor_List.ChangeEnable("startRegulation", false);
                                    }

                                    if (IsEffectConnected)
                                    {                                       
                                        dataItemEditor_List.ChangeEnable("StartEffect", true);
                                    }
                                    else
                                    {                                        
                                         dataItemEditor_List.ChangeEnable("StartEffect", false);
                                   }                                    
                                }
                                list.AddItem(discriptor);


                                // aktion 
                                if (actionStep1.Text == "goToLevel")
                                {
                                    list.AddItem(dataItemList.GetDataItemByName("levelStep1"));         // level
                                }
                            }

                            // step 2
                            if (delayedAction.Text == "count_2")
                            {
                                // Step 2 is offered only for count_2, with the same layout as step
                                // 1.
                                list.AddItem(dataItemList.GetDataItemByName("timeDelayStep2"));     // Zeitverzögerung
                                if (actionStep2.Text == "off" || actionStep2.Text == "goToLevel")
                                {
                                    list.AddItem(dataItemList.GetDataItemByName("fadeTimeStep2"));  // Fading, nur bei using und gotolevel
                                }

                                discriptor = dataItemList.GetDataItemByName("actionStep2");
                                dataItemEditor_List = discriptor.DataItemEditor as DataItemEditor_ListToString;
                                if ( dataItemEditor_List != null )
                                {
                                    if (IsPirConnected)
                                    {
                                        dataItemEditor_List.ChangeEnable("suppressPresenceDetection", true);
                                        dataItemEditor_List.ChangeEnable("enablePresenceDetection", true);
                                    }
                                    else
                                    {                                        
                                        dataItemEditor_List.ChangeEnable("suppressPresenceDetection", false);
                                        dataItemEditor_List.ChangeEnable("enablePresenceDetection", false);
                                    }
                                    if (IsRegulationConnected)
                                    {
                                        dataItemEditor_List.ChangeEnable("startRegulation", true);
                                    }
                                    else
                                    {                                        
                                        dataItemEditor_List.ChangeEnable("startRegulation", false);
                                    }
                                    if (IsEffectConnected)
                                    {
                                        dataItemEditor_List.ChangeEnable("StartEffect", true);
                                    }
                                    else
                                    {                                        
                                        dataItemEditor_List.ChangeEnable("StartEffect", false);
                                    }
                                }
                                list.AddItem(discriptor);
                                // aktion 
                                if (actionStep2.Text == "goToLevel")
                                {
                                    list.AddItem(dataItemList.GetDataItemByName("levelStep2"));         // level
                                }
                            }                        
                        }
                    }
                    else
                    {
                        // Without onlyDefault the complete instance list is appended, including
                        // the debug descriptors and every parameter.
                        list.AddList(dataItemList);
                    }
                }
            }
            
            // Base entries are appended in every case, after this class's entries.
            base.FillDataItemDiscriptorList(list, onlyDefault,deep,deepMax);
        }

        /// <summary>
        /// The two delay fields are shown as time strings made from their stored numbers. A null
        /// descriptor gives null, and every other name goes to the base.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if ( discriptor == null)
            {
                return null;
            }
            switch (discriptor.Name)
            {                
                case "timeDelayStep1":
                    return new StringObject(StringUtil.NumberToTimeString(timeDelayStep1.Wert));
                case "timeDelayStep2":
                    return new StringObject(StringUtil.NumberToTimeString(timeDelayStep2.Wert));
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }

		/// <summary>
		/// For ViewBoxCategory returns Name followed by the chosen function in parentheses. Other
		/// formats, including null, go to the base. With short action "nothing", the long action's
		/// label is used unless it is also "nothing". The toggle keys share one toggle label, and
		/// any other key shows its own label from the shortAction editor.
		/// </summary>
		public override string GetTextInfo(string formatText)
		{            
			if (formatText != null)
			{
				if (formatText == "ViewBoxCategory")
				{
					DataItemDiscriptor discriptor = null;
					DataItemEditor_ListToString editor = null;

					// Type ausgeben um Funktionen im Editor zuordnen zu können
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append(Name);
                    sb.Append(" (");
                    switch (shortAction.Text)
                    {
                        case "nothing":
                            // A button with only a long function is labelled by that function, so
                            // a dimming-only button does not read as doing nothing.
                            if ( longAction.Text !="nothing")
                            {
                                discriptor = dataItemList.GetDataItemByName("longAction");
                                if (discriptor != null)
                                {
                                    editor = discriptor.DataItemEditor as DataItemEditor_ListToString;
                                    if (editor != null)
                                    {
                                        string txtLangTitel = editor.GetItem(longAction.Text);
                                        sb.Append(Common.Resource.GetString(txtLangTitel));
                                    }
                                }                                
                            }
                            else
                            {
                                sb.Append(Common.Resource.GetString("IDS_V_Nothing"));
                            }
                            break;
                        // These seven toggle keys share the IDS_SwitchToggle label. Other toggle
                        // keys, such as toggleColourAndLevel, fall to the default branch.
                        case "toggleLevel":
                        case "toggleLastLevel":
                        case "toggleMasterLevel":
                        case "toggleMasterLevelRegulation":
                        case "toggleRegulation":
                        case "toggleRegulationScaled":
                        case "toggleScene":
                            sb.Append(Common.Resource.GetString("IDS_SwitchToggle"));
                            break;

                        // The editor supplies the text for the current key, and Resource.GetString
                        // resolves it.
                        default:
                            discriptor = dataItemList.GetDataItemByName("shortAction");
                            if ( discriptor != null )
                            {
                                editor = discriptor.DataItemEditor as DataItemEditor_ListToString;
                                if ( editor != null )
                                {
                                    string txtLangTitel = editor.GetItem(shortAction.Text);
                                    sb.Append(Common.Resource.GetString(txtLangTitel));
                                }
                            }
                            break;
                    }
					sb.Append(")");
					return sb.ToString();
				}
			}
			return base.GetTextInfo(formatText);
		}

        /// <summary>
        /// For the two delay fields the input must parse as a time. On success valueString is
        /// rewritten to the formatted time text and true is returned. On failure false is returned
        /// and parError is left untouched. Other names go to the base.
        /// </summary>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (name == "timeDelayStep1" || name == "timeDelayStep2")
            {
                uint time = 0;

                if (StringUtil.TimeStringToNumber(valueString, ref time))
                {
                    valueString = StringUtil.NumberToTimeString(time);
                    return true;
                }
                else
                {   // String nicht wandelbar
                    return false;
                }
            }
            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);        
        }

        /// <summary>
        /// The delay fields store the parsed number directly. rgb goes through the RGB editor,
        /// which receives both rgb and level. A parse failure or a missing RGB editor leaves the
        /// switch and returns false. Every other name goes to the base.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            uint time = 0;
            switch (name)
            {
                case "timeDelayStep1":
                    if (StringUtil.TimeStringToNumber(valueString, ref time))
                    {
                        timeDelayStep1.ValidWert = time;
                        return true;
                    }
                    break;
                case "timeDelayStep2":
                    if (StringUtil.TimeStringToNumber(valueString, ref time))
                    {
                        timeDelayStep2.ValidWert = time;
                        return true;
                    }
                    break;

                case "rgb":
                    DataItemEditor_RGB dataItemEditor_RGB = discriptor.DataItemEditor as DataItemEditor_RGB ;
                    if ( dataItemEditor_RGB != null )
                    {
                        return dataItemEditor_RGB.SetDataItem(ref valueString, ref parError,rgb,level);
                    }
                    break;
                default:
                    return base.SetDataItem(name, discriptor, ref valueString, ref parError);                
            }                                        
            // Reached only after a failed time parse or a missing RGB editor.
            return false;
        }

        /// <summary>
        /// Creates a new button with a fresh GUID and copies the listed values through the
        /// SetValid* setters. parSystem chooses the container for the title change: its
        /// actionContainer when it is an AppApplication, otherwise this action's own container.
        /// With parCopyExtension null the clone keeps the title the constructor gave it.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            // Nur die wirklich wichtigen Eigenschaften übernehmen
            AppAction_Button_LightList actionButton = new AppAction_Button_LightList();
            // A new GUID, so the clone never shares identity with its source.
            Guid guid = Guid.NewGuid();
            actionButton.guid.ValidText = guid.ToString();
            actionButton.fadeTime.SetValidString = fadeTime;
            actionButton.shortAction.SetValidString = shortAction;
            actionButton.longAction.SetValidString = longAction;
            actionButton.doubleAction.SetValidString = doubleAction;
            actionButton.level.SetValidDouble = level;
            actionButton.scene.SetValidElement = scene;
            actionButton.colourTemperature.SetValidDouble = colourTemperature;
            actionButton.effectEnable.SetValidString = effectEnable;
            actionButton.scale.SetValidDouble = scale;
            actionButton.alternativeLightValue.SetValidBool = alternativeLightValue;
            actionButton.regulationValue.SetValidDouble = regulationValue;
            actionButton.rgb.SetValidUInt32 = rgb;
            actionButton.sceneCount.SetValidString = sceneCount;
            actionButton.scene_1.SetValidElement = scene_1;
            actionButton.scene_2.SetValidElement = scene_2;
            actionButton.scene_3.SetValidElement = scene_3;
            actionButton.scene_4.SetValidElement = scene_4;
            actionButton.scene_5.SetValidElement = scene_5;
            actionButton.levelDoubleAction.SetValidDouble = levelDoubleAction;
            actionButton.sceneDoubleAction.SetValidElement = sceneDoubleAction;
            actionButton.colourTemperatureDoubleAction.SetValidDouble = colourTemperatureDoubleAction;
            actionButton.scaleDoubleAction.SetValidDouble = scaleDoubleAction;
            actionButton.pirConnection.SetValidString = pirConnection;
            actionButton.pirTimerEnabled.SetValidBool = pirTimerEnabled;
            actionButton.pirLightIgnore.SetValidBool = pirLightIgnore;
            actionButton.supportDisplayValue.SetValidBool = supportDisplayValue;
            actionButton.supportUdpFeedback.SetValidBool = supportUdpFeedback;
            actionButton.supportLock.SetValidBool = supportLock;
            actionButton.webUiSeparateProperty.SetValidBool = webUiSeparateProperty;
            actionButton.onlyInCondition.SetValidBool = onlyInCondition;

            actionButton.delayedAction.SetValidString = delayedAction;
            actionButton.timeDelayStep1.SetValidUInt32 = timeDelayStep1;
            actionButton.fadeTimeStep1.SetValidString = fadeTimeStep1;
            actionButton.actionStep1.SetValidString = actionStep1;
            actionButton.levelStep1.SetValidDouble = levelStep1;

            actionButton.timeDelayStep2.SetValidUInt32 = timeDelayStep2;
            actionButton.fadeTimeStep2.SetValidString = fadeTimeStep2;
            actionButton.actionStep2.SetValidString = actionStep2;
            actionButton.levelStep2.SetValidDouble = levelStep2;

            // A copy extension renames the clone through its container, using MakeCopyString on
            // this button's title.
            if (parCopyExtension != null)
            {
                AppActionContainer container = null;
                AppApplication application = parSystem as AppApplication;
                if (application != null)
                {
                    container = application.actionContainer;
                }
                else
                {
                    container = ActionContainer;
                }
                if (container != null)
                {
                    container.ChangeTitel(actionButton, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }
            return actionButton;
        }

        /// <summary>
        /// After the base read, a stored pirTimerDisabled value is turned into its inverse in
        /// pirTimerEnabled and then cleared, so from then on only pirTimerEnabled holds the
        /// setting. For example, true in pirTimerDisabled gives false in pirTimerEnabled.
        /// </summary>
        public override void ReadAttributeXml(XmlReader reader)
        {
            base.ReadAttributeXml(reader);
            
            if ( pirTimerDisabled.Valid )
            {
                pirTimerEnabled.ValidWert = !pirTimerDisabled.Wert;
                pirTimerDisabled.Clear();
            }
        }

        /// <summary>
        /// Only the short action takes the application's default button action. Without an
        /// application nothing changes.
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
        /// Returns true on the first scene reference equal to parSzeneDeviceTitel and then fills
        /// parOutputList through HelperPutAllSceneOutputIntoList. The short scene counts for
        /// goToScene, toggleScene and gotoLastScene, the double scene only for goToScene, and the
        /// NextScene scenes only up to sceneCount. For example, scene_5 is ignored with count_4.
        /// </summary>
        public override bool IsSceneUsed(DaliCommunication.DeviceTitel parSzeneDeviceTitel, ElementContainer parOutputList)
        {
            {
                if (UseParameterScene() && scene.LinkElement == parSzeneDeviceTitel )
                {
                    HelperPutAllSceneOutputIntoList(parOutputList);
                    return true;
                }
                else if ( doubleAction.Text == "goToScene" && sceneDoubleAction.LinkElement == parSzeneDeviceTitel)
                {
                    HelperPutAllSceneOutputIntoList(parOutputList);
                    return true;
                }

                if (shortAction.Text == "NextScene")
                {
                    if ( scene_1.LinkElement == parSzeneDeviceTitel )
                    {
                        HelperPutAllSceneOutputIntoList(parOutputList);
                        return true;
                    }
                    if (scene_2.LinkElement == parSzeneDeviceTitel)
                    {
                        HelperPutAllSceneOutputIntoList(parOutputList);
                        return true;
                    }
                    // The same cascading count rule as elsewhere: count_3 and higher include
                    // scene_3, and count_4 and higher include scene_4.
                    if (sceneCount.Text == "count_3" || sceneCount.Text == "count_4" || sceneCount.Text == "count_5" )
                    {
                        if (scene_3.LinkElement == parSzeneDeviceTitel)
                        {
                            HelperPutAllSceneOutputIntoList(parOutputList);
                            return true;
                        }
                    }
                    if (sceneCount.Text == "count_4" || sceneCount.Text == "count_5" )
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
            }
            return false;
        }

        /// <summary>
        /// True when any user element is an AppInput_CouplerButton, whether it is activated or not.
        /// </summary>
        bool CheckCouplerConnected()
        { // überprüft ob an der Action eine Fernbedienungen hängt
            for ( int i=0; i<UserCount; i++)
            {
                AppInput_CouplerButton button = UserGetElement(i) as AppInput_CouplerButton;
                if ( button != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only for UDP buttons whose useDaliUnit is set. Other UDP buttons do not count.
        /// </summary>
        bool CheckInterconnectionConnected()
        {   // überprüft ob Action über eine InterConnectionVerbindung gestartet wird
            for (int i = 0; i < UserCount; i++)
            {
                AppInput_UdpButton button = UserGetElement(i) as AppInput_UdpButton;
                if (button != null)
                {
                    if (button.useDaliUnit.Wert)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when the short action is one of the four level-variable functions.
        /// FillDataItemDiscriptorList uses this to keep those items available to users without
        /// ExpertII.
        /// </summary>
        bool FeatureLevelVariableUsed()
        {
            if (shortAction.Text == "goToLevelVariable" || shortAction.Text == "toggleLevelVariable" || shortAction.Text == "StoreLightLevel" || shortAction.Text == "StoreLightLevelAndUpdate")
            {
                return true;
            }
            return false;
        }

        void HelperSetVisibilityShortActionForWWebUI(DataItemEditor_ListToString parDataItemEditor_ListToString)
        {
            if (parDataItemEditor_ListToString != null)
            {
                parDataItemEditor_ListToString.ChangeEnable("nothing", true);
                parDataItemEditor_ListToString.ChangeEnable("off", true);
                parDataItemEditor_ListToString.ChangeEnable("goToLevel", true);                
                parDataItemEditor_ListToString.ChangeEnable("toggleLevel", true);
                parDataItemEditor_ListToString.ChangeEnable("toggleLastLevel", true);

                if (IsRegulationConnected)
                {
                    parDataItemEditor_ListToString.ChangeEnable("startRegulation", true);
                    parDataItemEditor_ListToString.ChangeEnable("toggleRegulation", true);
                }
                else
                {
                    parDataItemEditor_ListToString.ChangeEnable("startRegulation", false);
                    parDataItemEditor_ListToString.ChangeEnable("toggleRegulation", false);
                }

                parDataItemEditor_ListToString.ChangeEnable("toggleRegulationScaled", false);
                parDataItemEditor_ListToString.ChangeEnable("sensorCalibration", false);

                parDataItemEditor_ListToString.ChangeEnable("startRegulationScaled", false);
                parDataItemEditor_ListToString.ChangeEnable("setRegulationValue", false);
                
                parDataItemEditor_ListToString.ChangeEnable("goToMasterLevel", false);
                parDataItemEditor_ListToString.ChangeEnable("toggleMasterLevel", false);
                parDataItemEditor_ListToString.ChangeEnable("goToMasterLevelRegulation", false);
                parDataItemEditor_ListToString.ChangeEnable("toggleMasterLevelRegulation", false);
                
                if (CheckMiredSupported())
                {
                    parDataItemEditor_ListToString.ChangeEnable("toggleColourTemperatureAndLevel", true);
                    parDataItemEditor_ListToString.ChangeEnable("goToColourTemperature", true);
                    parDataItemEditor_ListToString.ChangeEnable("goToColourTemperatureAndLevel", true);
                }
                else
                {
                    parDataItemEditor_ListToString.ChangeEnable("toggleColourTemperatureAndLevel", false);
                    parDataItemEditor_ListToString.ChangeEnable("goToColourTemperature", false);
                    parDataItemEditor_ListToString.ChangeEnable("goToColourTemperatureAndLevel", false);
                }

                parDataItemEditor_ListToString.ChangeEnable("goToLevelDimToWarm", false);                
                parDataItemEditor_ListToString.ChangeEnable("goToColourDoubleLight", false);


                if (CheckRgbSupported())
                {
                    parDataItemEditor_ListToString.ChangeEnable("toggleColourAndLevel", true);
                    parDataItemEditor_ListToString.ChangeEnable("goToColour", true);
                    parDataItemEditor_ListToString.ChangeEnable("goToColourAndLevel", true);
                }
                else
                {
                    parDataItemEditor_ListToString.ChangeEnable("toggleColourAndLevel", false);
                    parDataItemEditor_ListToString.ChangeEnable("goToColour", false);
                    parDataItemEditor_ListToString.ChangeEnable("goToColourAndLevel", false);
                }

                parDataItemEditor_ListToString.ChangeEnable("goToScene", false);
                parDataItemEditor_ListToString.ChangeEnable("gotoLastScene", false);

                parDataItemEditor_ListToString.ChangeEnable("NextScene", false);
                parDataItemEditor_ListToString.ChangeEnable("toggleScene", false);

// Effekte                
                parDataItemEditor_ListToString.ChangeEnable("RestartEffect", false);

                parDataItemEditor_ListToString.ChangeEnable("suppressPresenceDetection", false);
                parDataItemEditor_ListToString.ChangeEnable("suppressPresenceDetectionAndLightOff", false);
                parDataItemEditor_ListToString.ChangeEnable("enablePresenceDetection", false);

                parDataItemEditor_ListToString.ChangeEnable("StartEffect", false);
                parDataItemEditor_ListToString.ChangeEnable("StopEffect", false);
                parDataItemEditor_ListToString.ChangeEnable("ToggleEffect", false);
                parDataItemEditor_ListToString.ChangeEnable("EffectNextMood", false);
                parDataItemEditor_ListToString.ChangeEnable("toggleLevelEffect", false);

                parDataItemEditor_ListToString.ChangeEnable("scale", false);

                parDataItemEditor_ListToString.ChangeEnable("StartSunFollow", false);                    
                parDataItemEditor_ListToString.ChangeEnable("StopSunFollow", false);

                parDataItemEditor_ListToString.ChangeEnable("SetLastLevel", false);
                parDataItemEditor_ListToString.ChangeEnable("goToLevelVariable", false);
                parDataItemEditor_ListToString.ChangeEnable("toggleLevelVariable", false);
                parDataItemEditor_ListToString.ChangeEnable("StoreLightLevel", false);
                parDataItemEditor_ListToString.ChangeEnable("StoreLightLevelAndUpdate", false);
            }            
        }
        
        /// <summary>
        /// After this, GenerateAddInitBralatix_Declaration reports a missing light output until
        /// SetLightControlList stores a list again.
        /// </summary>
        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        /// <summary>
        /// Stores the list used at generation and registers with it the scenes this button
        /// references, following the same action and sceneCount rules as IsSceneUsed. The short
        /// scene is registered only when it is valid. The level-variable actions switch on the
        /// list's light-variable feature. Returns true in every case, and parError is not used.
        /// </summary>
        public override bool SetLightControlList(AppLightControlList parLightControlList,ErrorContainer parError)
        {
            this.lightControlList = parLightControlList;

            if ((shortAction.Text == "goToScene" || shortAction.Text == "gotoLastScene" || shortAction.Text == "toggleScene") && scene.Valid)
            {
                lightControlList.SceneSetUse(scene.TitelText, false);
            }            
            // The double-press scene is registered for goToScene without a Valid test.
            if ( doubleAction.Text == "goToScene")
            {
                lightControlList.SceneSetUse(sceneDoubleAction.TitelText, false);
            }
            if (shortAction.Text == "NextScene")
            {                
                lightControlList.SceneSetUse(scene_1.TitelText, false);
                lightControlList.SceneSetUse(scene_2.TitelText, false);
                if ( sceneCount.Text == "count_3" || sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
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

            // The level-variable actions need the list's light-variable feature, which is switched
            // on here.
            if (shortAction.Text == "StoreLightLevel" || shortAction.Text == "StoreLightLevelAndUpdate" || shortAction.Text == "goToLevelVariable" || shortAction.Text == "toggleLevelVariable")
            {
                lightControlList.enableFeatureLightVariable = true;
            }

            return true;
        }


        /// <summary>
        /// Sets pirConnection to pir_Enabled when there is at least one input user and every input
        /// user is an AppInput_Udp. The first input of another type returns without change. Users
        /// that are not AppInput are ignored, and with no input user nothing changes.
        /// </summary>
        public override void MakeDefaultConfiguration()
        {
            // Wenn alle Eingänge UDP sind dann aktiviere Pir
            bool pirFlag = false;
            for (int i = 0; i < UserCount; i++)
            {
                AppInput input = UserGetElement(i) as AppInput;
                if (input != null)
                {
                    if (input is AppInput_Udp)
                    {
                        pirFlag = true;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            if ( pirFlag )
            {
                pirConnection.ValidText = "pir_Enabled";
            }
        }

        /// <summary>
        /// Adds errors to parError, which may be null, and returns false when any rule fails. Most
        /// rules keep checking after a failure, so several errors can be reported in one run. The
        /// swarm rules at the end return at once. The order is regulation presence, colour
        /// temperature limits, base checks, scene validity and swarm restrictions.
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            bool flag = true;


            // Regulation actions need a connected regulation; without one, an error naming the
            // regions and outputs is added.
            if (shortAction.Text == "startRegulation" || shortAction.Text == "startRegulationScaled" || shortAction.Text == "toggleRegulation" || shortAction.Text == "toggleRegulationScaled" || shortAction.Text == "setRegulationValue")
            {
                if (IsRegulationConnected == false)
                {
                    if (parError != null)
                    {
                        parError.AddError(Common.Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this, GetConnectedRegionsString(), GetConnectedOutputString());
                    }
                    flag = false;
                }
            }

            // Colour-temperature actions need a value inside the limits of the connected outputs.
            // The value is repeated in the message, for example "(12000 K)".
            if ( shortAction.Text == "goToColourTemperature" || shortAction.Text == "goToColourTemperatureAndLevel" || shortAction.Text=="toggleColourTemperatureAndLevel")
            {
                if ( CheckColourTemperatureInsideLimits(colourTemperature.Wert) == false)
                { 
                    if ( parError != null)
                    {
                        parError.AddError(Common.Resource.GetString("IDS_E_ColourTempOutsideLimits") + " (" + colourTemperature.Wert.ToString() + " K)", "Colour temperature outside of Limits (" + colourTemperature.Wert.ToString() + " K)", this, GetConnectedRegionsString(), GetConnectedOutputString());
                    }
                    flag = false;
                }
            }
            
            // Base failures are passed on without stopping the remaining checks.
            if ( base.Check( parIncludeDevices, parError) == false)
            {
                flag = false;   // Fehler weitergeben
            }

            // sceneFalse gathers every scene rule, so only one "no scene" error is added even when
            // several scenes are missing.
            bool sceneFalse = false;
            if ( shortAction.Text == "goToScene" || shortAction.Text == "gotoLastScene" || shortAction.Text=="toggleScene")
            {
                if ( scene.Valid == false)
                {
                    sceneFalse = true;
                }
            }
            // NextScene needs each scene up to sceneCount to be valid. With count_3, scenes 1 to 3
            // must be valid and scenes 4 and 5 are not checked.
            if ( shortAction.Text == "NextScene" )
            {
                if (scene_1.Valid == false )
                {
                    sceneFalse = true;
                }
                if ( scene_2.Valid==false )
                {
                    sceneFalse = true;
                }
                if ( sceneCount.Text == "count_3" || sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                {
                    if ( scene_3.Valid==false)
                    {
                        sceneFalse = true;
                    }
                }
                if (sceneCount.Text == "count_4" || sceneCount.Text == "count_5")
                {
                    if (scene_4.Valid == false)
                    {
                        sceneFalse = true;
                    }
                }
                if (sceneCount.Text == "count_5")
                {
                    if (scene_5.Valid == false)
                    {
                        sceneFalse = true;
                    }
                }
            }

            if ( doubleAction.Text == "goToScene")
            {
                if (sceneDoubleAction.Valid == false)
                {
                    sceneFalse = true;
                }
            }

            if ( sceneFalse )    
            {
                string error = Resource.GetString("IDS_E_NoSceneDefined");
                if (parError != null)
                {
                    parError.AddError(error, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                }
                flag = false;
            }
            
            // For swarm members only a few short actions are allowed. Any other key adds an error
            // and returns false at once, skipping the level test.
            ViewBoxRegion regionSwarm = GetSwarmViewBoxRegion();
            if ( regionSwarm != null)
            {
                if (shortAction.Text != "disable" && shortAction.Text != "off" && shortAction.Text != "goToLevel" &&
                     shortAction.Text != "startRegulationScaled" && shortAction.Text != "startRegulation" && shortAction.Text != "suppressPresenceDetection" &&
                     shortAction.Text != "suppressPresenceDetectionAndLightOff" && shortAction.Text != "enablePresenceDetection")
                {
                    if (parError != null)
                    {
                        parError.AddError("Missing button function", "Missing button function" , this, GetConnectedRegionsString(),GetConnectedOutputString());
                    }
                    return false;
                }
                // goToLevel must be strictly above the swarm level: level 30 with swarm level 30
                // fails, while 31 passes.
                if ( shortAction.Text == "goToLevel")
                {
                    if ( level.Wert <= regionSwarm.swarmLevel.Wert)
                    {
                        if (parError != null)
                        {
                            parError.AddError("Light level equal or below swarm level", "Light level equal or below swarm level", this, GetConnectedRegionsString(), GetConnectedOutputString());
                        }
                        return false;
                    }
                }
            }
            return flag;
        }

        #endregion

        #region functions inherited by the interface IAction
        /// <summary>
        /// Scene is read by goToScene, toggleScene and gotoLastScene. FillDataItemDiscriptorList
        /// and IsSceneUsed rely on this list.
        /// </summary>
        public bool UseParameterScene()
        {

            if (shortAction.Text == "goToScene" || shortAction.Text == "toggleScene" || shortAction.Text == "gotoLastScene" )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True for the short actions that read level. toggleLevelEffect counts only when an effect
        /// is connected that does not change the light level. With a level-changing effect, level
        /// is offered through alternativeLightValue instead.
        /// </summary>
        bool UseParameterLevel()
        {

            if (shortAction.Text == "goToLevel" || shortAction.Text=="goToLevelDimToWarm" || shortAction.Text == "toggleLevel" || shortAction.Text == "toggleColourAndLevel" || shortAction.Text == "toggleColourTemperatureAndLevel"
                         || shortAction.Text == "goToColourTemperatureAndLevel" || shortAction.Text == "goToColourAndLevel" || shortAction.Text == "goToColourDoubleLight" || shortAction.Text == "SetLastLevel" || shortAction.Text == "StoreLightLevel" || shortAction.Text =="StoreLightLevelAndUpdate")           
            {
                return true;
            }
                else if ( shortAction.Text == "toggleLevelEffect" && IsEffectConnected && IsEffectConnectedThatChangeLightLevel == false )
            {
                return true;
            }
            return false;
        }

        bool UseParameterRegulation()
        {
            if ( shortAction.Text == "startRegulation" || shortAction.Text == "startRegulationScaled" || shortAction.Text == "toggleRegulation" || shortAction.Text == "toggleRegulationScaled" || shortAction.Text=="setRegulationValue" )
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Short actions that can switch the light off, plus the double action off. Callers test
        /// the delayed off steps separately through UseDelayedAction.
        /// </summary>
        public bool UseParameterLightOff()
        {

            if (shortAction.Text == "off" || shortAction.Text == "toggleLastLevel" || shortAction.Text == "toggleLevel" || shortAction.Text =="toggleLevelEffect" || shortAction.Text == "toggleRegulation" || shortAction.Text == "toggleRegulationScaled" || shortAction.Text == "toggleColourAndLevel" || shortAction.Text == "toggleColourTemperatureAndLevel" || shortAction.Text == "toggleScene" )
            {
                return true;
            }
            else if (doubleAction.Text == "off" )
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Short actions that can switch the light on, including the toggles. The double action is
        /// not considered here.
        /// </summary>
        public bool UseParameterLightOn()
        {
            if (shortAction.Text == "goToLevel" || shortAction.Text == "goToLevelDimToWarm" || shortAction.Text == "goToScene" || shortAction.Text == "gotoLastScene" || shortAction.Text == "goToLastLevel" || shortAction.Text == "startRegulation" || shortAction.Text == "startRegulationScaled"
                         || shortAction.Text == "goToColourTemperatureAndLevel" || shortAction.Text == "goToColourDoubleLight" || shortAction.Text == "goToColourAndLevel" || shortAction.Text == "NextScene" || shortAction.Text == "toggleLastLevel" || shortAction.Text == "toggleLevel"
                            || shortAction.Text == "toggleLevelEffect" || shortAction.Text == "toggleColourAndLevel" || shortAction.Text == "goToColourTemperatureAndLevel" || shortAction.Text == "toggleRegulation" || shortAction.Text == "toggleRegulationScaled" || shortAction.Text == "toggleScene" )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Narrower than UseParameterLightOn: NextScene, goToColourDoubleLight and
        /// goToColourAndLevel are not included.
        /// </summary>
        public bool UseParameterLightOnFeedback()
        {
            if (shortAction.Text == "goToLevel" || shortAction.Text == "goToLevelDimToWarm" || shortAction.Text == "goToScene" || shortAction.Text == "gotoLastScene" || shortAction.Text == "goToLastLevel" || shortAction.Text == "startRegulation" || shortAction.Text == "startRegulationScaled"
                         || shortAction.Text == "toggleLastLevel" || shortAction.Text == "toggleLevel" || shortAction.Text == "toggleLevelEffect" || shortAction.Text == "toggleColourAndLevel"
                            || shortAction.Text == "goToColourTemperatureAndLevel" || shortAction.Text == "toggleRegulation" || shortAction.Text == "toggleRegulationScaled" || shortAction.Text == "toggleScene")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the long or double action stores a scene or a set-point. This decides whether
        /// supportLock is offered.
        /// </summary>
        bool UseParameterStore()
        {
            if (longAction.Text == "storeScene" || longAction.Text=="storeSetpoint"  || doubleAction.Text == "storeScene" || doubleAction.Text == "storeSetpoint")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Short actions that change the effect state. UseUdpFeedback uses them as one of its
        /// triggers.
        /// </summary>
        public bool UseParameterEffectState()
        {
            if (shortAction.Text == "StartEffect" || shortAction.Text == "RestartEffect" || shortAction.Text == "StopEffect" || shortAction.Text == "effectSelectMood" || shortAction.Text == "toggleLevelEffect" || shortAction.Text == "ToggleEffect")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Short actions that change the presence-detector state. UseUdpFeedback uses them as one
        /// of its triggers.
        /// </summary>
        public bool UseParameterPirState()
        {
            if (shortAction.Text == "suppressPresenceDetection" || shortAction.Text== "suppressPresenceDetectionAndLightOff" || shortAction.Text == "enablePresenceDetection")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the button affects light, effect or presence state and some user is a UDP
        /// input whose XmlName is AppInput_UdpButton. With no such input it is false even when the
        /// actions qualify.
        /// </summary>
        public bool UseUdpFeedback()
        {
            if ( UseParameterLightOff() || UseParameterLightOn() || UseParameterEffectState() || UseParameterPirState() )
            {
                for (int i = 0; i < UserCount; i++)
                {
                    AppInput_Udp udp = UserGetElement(i) as AppInput_Udp;
                    if (udp != null)
                    {
                        // The XmlName test restricts the match to UDP button inputs among the
                        // AppInput_Udp users.
                        if (udp.XmlName == "AppInput_UdpButton")
                        {
                            return true;
                        }
                    }
                }
            }
            return false;            
        }

        /// <summary>
        /// Step 1 runs for count_1 and count_2, and step 2 only for count_2. Any other parNumber
        /// returns false.
        /// </summary>
        bool UseDelayedAction(byte parNumber)
        {
            switch (parNumber)
            {
                case 1:
                    if ( delayedAction.Text == "count_1" || delayedAction.Text=="count_2")
                    {
                        return true;
                    }
                    break;
                case 2:
                    if (delayedAction.Text == "count_2")
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Script array name for this button. GenerateAddEventList builds the same string for
        /// variableName, so both must change together.
        /// </summary>
        public override string GenerateGetArrayName()
        {
            return "$global_" + StringUtil.Cleanup(titel.Text);
        }

        /// <summary>
        /// NextScene and Condition get their own prefixes on the same cleaned title. Any other name
        /// falls back to the array name.
        /// </summary>
        public override string GenerateGetVariableName(string parActionName)
        {
            switch ( parActionName )
            {
                case "NextScene":
                    return "$global_NS_" + StringUtil.Cleanup(titel.Text);
                case "Condition":
                    return "$global_Cond_" + StringUtil.Cleanup(titel.Text);
                default:
                    return GenerateGetArrayName();
            }
        }

        /// <summary>
        /// Answers yes/no queries from other parts of the generator. disablePir is true for
        /// pir_Disabled, storeSetPoint is true when the long or double action stores a set-point,
        /// and unknown ids give false.
        /// </summary>
        public override bool GenerateInteractionQuery(string queryId)
        {
            switch (queryId)
            {
                case "disablePir":
                    // Abfrage ob PIR-Funktionen unterdrückt werden müssen
                    if (pirConnection.Text == "pir_Disabled")
                    {
                        return true;
                    }
                    break;
                case "storeSetPoint":
                    // Abfrage ob SetPointListe gespeichert wird
                    if (longAction.Text == "storeSetpoint"  || doubleAction.Text=="storeSetpoint")
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// erzeugt die Declaration für ein Lightcontrollist-Action Button
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Fails with a "No light output" error when no light control list was set, naming the
            // connected outputs or, when there are none, the inputs. Otherwise it writes the
            // address link between this button's array and the light control list array, then
            // enables the needed press types on coupler buttons.
            if (lightControlList == null )
            {
                // Falls back to the input list so the error still names something when no output
                // is connected.
                string outputList = GetConnectedOutputString();
                if (string.IsNullOrEmpty(outputList))
                {
                    outputList = GetConnectedInputString(-1);
                }
                error.AddError("No light output", "No light output", this, GetConnectedRegionsString(),outputList);
                return false;
            }

            string variableName = GenerateGetArrayName();
            bralatixData.AddBralatixSourceLine(tab, "");

            bralatixData.AddBralatixSourceLine(tab, "//Button-Liste: "+ titel.Text );
            string arrayName = lightControlList.GenerateGetArrayName();
            // Links element 2 of this button's array to element 0 of the list array. For a list
            // array L the line reads SetVariableAddress( $global_T[2], L[0] ), where T is the
            // cleaned title.
            bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + variableName + "[2], " + arrayName + "[0] )");

            // With bralatixData.onlyReplace set, unsupported press types on coupler buttons are
            // enabled without an error.
            if (UpdateEnableButtonEventTypes(error, bralatixData.onlyReplace) == false)
            {
                return false;
            }

            int zaehler = 0;
            while ( GetStateVariableForMultiToggleOnInput(zaehler) != null )
            {
                zaehler++;
            }

            return true;
        }

        /// <summary>
        /// Erzeugt den Namen der Eventlist
        /// </summary>        
        public override string GenerateGetSignalEventListName()
        {
            // Null when the action is not activated. Otherwise the name is ev_ plus the cleaned
            // title, cleaned again as a whole.
            if (ActionActivated == false)
            {
                return null;
            }
            return StringUtil.Cleanup("ev_" + StringUtil.Cleanup(titel.Text));
        }

        /// <summary>
        /// Writes one EventList for this button. First the editor keys become numbers and the short
        /// action is sorted into action group 1 to 5; group 0 emits no short-press code. The event
        /// is read into element [1] and translated, then the short, long, double and delayed blocks
        /// follow in that order before EndList. Missing scene numbers or firmware features add an
        /// error and return false.
        /// </summary>
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error)
        {
            // Same text as GenerateAddEventList's array name. After ReadSignalEvent, element [1]
            // holds the current event value, and element [0] is reset to 0.
            string variableName ="$global_"+ StringUtil.Cleanup(titel.Text);
            byte tab = 2;
            byte changeMode = 0;
            byte action = 0;
            short commandValue = 0;
            bool updateFlag = false;
            // state tells the script calls whether a toggle state sum was written: 3 when at least
            // one state variable exists, otherwise 0.
            byte state = 0;
            // lightControlList is used here without a check, so SetLightControlList must have set
            // it first. GenerateAddInitBralatix_Declaration is the step that reports a missing list as
            // an error.
            string commandVaribaleName = lightControlList.GenerateGetArrayName();
            // Fade time for the short, long and double blocks. The delayed steps replace it later
            // with their own.
            int fadeTimeValue = GetDaliFadeTime(fadeTime);

            // 0 for noChange or any unknown text, 1 for enable, 2 for disable.
            byte effectParameter = 00;
            switch (effectEnable.Text)
            {
                case "enable":
                    effectParameter = 1;
                    break;
                case "disable":
                    effectParameter = 2; 
                    break;
            }

            // lockPir is 1 when the presence timer is switched off.
            byte lockPir = 0;
            if (pirTimerEnabled.Wert == false)
            {
                lockPir = 1;
            }
            
            // pirLightIgnore becomes 0 or 1 for the light calls.
            byte pirLightIgnoreValue = 0;
            if (pirLightIgnore.Wert)
            {
                pirLightIgnoreValue = 1;
            }

            // The default label shares the pir_Enabled_30s branch, so an empty or unknown text
            // gives 1.
            byte pirValue = 0;
            switch (pirConnection.Text )
            {                
                case "pir_Disabled":
                    pirValue = 0;
                    break;
                case "pir_Enabled_30s":
                default:
                    pirValue = 1;
                    break;
                case "pir_Enabled":
                    pirValue = 2;
                    break;
            }

            // mood_A and unknown texts give 0. mood_B to mood_O give 1 to 14 in alphabetical
            // order.
            int effectMoodValue = 0;
            switch ( effectMood.Text)
            {
                case "mood_B":
                    effectMoodValue = 1;
                    break;
                case "mood_C":
                    effectMoodValue = 2;
                    break;
                case "mood_D":
                    effectMoodValue = 3;
                    break;
                case "mood_E":
                    effectMoodValue = 4;
                    break;
                case "mood_F":
                    effectMoodValue = 5;
                    break;
                case "mood_G":
                    effectMoodValue = 6;
                    break;
                case "mood_H":
                    effectMoodValue = 7;
                    break;
                case "mood_I":
                    effectMoodValue = 8;
                    break;
                case "mood_J":
                    effectMoodValue = 9;
                    break;
                case "mood_K":
                    effectMoodValue = 10;
                    break;
                case "mood_L":
                    effectMoodValue = 11;
                    break;
                case "mood_M":
                    effectMoodValue = 12;
                    break;
                case "mood_N":
                    effectMoodValue = 13;
                    break;
                case "mood_O":
                    effectMoodValue = 14;
                    break;
            }
// Short Action --------------------------------------------------------------------------------------------
            if (shortAction.Text != "nothing")
            {
                // action sorts the short keys by the script call they need: 1 for level calls, 2
                // for mired calls, 3 for presence and effect calls, and 4 and 5 for commands
                // inside an If on a short event. A key with no case, such as "nothing", leaves
                // action 0 and no short-press code is written.
                switch (shortAction.Text)
                {   // Switch
                    case "off":
                    case "goToLevel":
                    case "goToLevelDimToWarm":
                    case "goToLastLevel":
                    case "goToScene":
                    case "gotoLastScene":
                    case "goToMasterLevel":
                    case "startRegulation":
                    case "startRegulationScaled":
                    case "goToMasterLevelRegulation":
                    case "toggleLevel":
                    case "toggleLastLevel":
                    case "toggleRegulation":
                    case "toggleRegulationScaled":
                    case "toggleMasterLevelRegulation":
                    case "toggleScene":
                    case "toggleMasterLevel":
                    case "toggleLevelEffect":
                    case "scale":
                    case "goToLevelVariable":
                    case "toggleLevelVariable":
                        action = 1;
                        break;
                    case "goToColourTemperature":
                    case "goToColourTemperatureAndLevel":
                    case "goToColourDoubleLight":
                    case "toggleColourTemperatureAndLevel":
                        action = 2;
                        break;
                    case "suppressPresenceDetection":
                    case "suppressPresenceDetectionAndLightOff":
                    case "enablePresenceDetection":
                    case "StartEffect":
                    case "RestartEffect":
                    case "StopEffect":
                    case "ToggleEffect":
                        action = 3;
                        break;
                    case "sensorCalibration":
                    case "NextScene":
                    case "goToColour":
                    case "goToColourAndLevel":
                    case "toggleColourAndLevel":
                    case "StartSunFollow":
                    case "StopSunFollow":
                    case "SetLastLevel":
                    case "StoreLightLevel":
                    case "StoreLightLevelAndUpdate":
                        action = 4;
                        break;
                    case "setRegulationValue":
                    case "EffectNextMood":
                    case "effectSelectMood":
                        action = 5;
                        break;
                }
            }

            // Two empty lines and a comment line with the title separate this event list from the
            // previous one in the generated source.
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");

            bralatixData.AddBralatixSourceLine(0, "//Button Action: " + titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());
            // GenerateHelper_CheckCase may add lines and raise tab. All following lines use the
            // raised tab.
            if (GenerateHelper_CheckCase(bralatixData, ref tab, error) == false)
            {
                return false;
            }
            // Reads the event into element [1], translates it through the device event table, and
            // clears element [0] before any action code runs.
            bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + variableName + "[1] )");
            bralatixData.AddBralatixSourceLine(tab, "ButtonValueTranslation( $global_ControlDeviceEventTable[], " + variableName + "[1] )");
            bralatixData.AddBralatixSourceLine(tab, variableName + "[0] = 0");

            // Check Condition -------------------------------------------------------------------
            if ( onlyInCondition.Wert )
            {
                // With onlyInCondition, each connected switch-condition action emits its exit
                // check. i counts upward until
                // GenerateHelper_GetNextConnectedActionSwitchCondition returns null.
                int i = 0;
                AppAction appAction;
                while ((appAction = GenerateHelper_GetNextConnectedActionSwitchCondition(i)) != null)
                {
                    if (appAction.GenerateConditionCheckForExit(bralatixData, tab, error) == false)
                    {
                        return false;
                    }
                    i++;
                }
            }

            // Channel values are filled by ColorUtil for the colour actions and stay 0 otherwise.
            int red = 0;
            int green = 0;
            int blue = 0;
            int warmWhite = 0;
            // Parameter array for the short-press calls. The double toggles later switch to a
            // separate ParamDoub array.
            string variableNameParameter = "$global_Param_" + StringUtil.Cleanup(titel.Text);
// Action für shortEvent ---------------------------------------------------------------------------------------------
            switch (action)
            {   // Short
                // Group 1 writes the fade time to [0] and the command value to [1], then calls
                // LightControlListButtonShortLevel with the change mode chosen below.
                case 1:     // Normale Dimmaktion
                    
                    switch (shortAction.Text)
                    {
                        case "off":
                            // In a swarm, off goes to the swarm level with change mode 1 instead
                            // of change mode 0.
                            ViewBoxRegion regionSwarm = GetSwarmViewBoxRegion();
                            if ( regionSwarm != null)
                            {
                                changeMode = 1;
                                commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(regionSwarm.swarmLevel.Wert);
                            }
                            else
                            {
                                changeMode = 0;
                            }
                            break;
                        // Both level actions convert the percentage with
                        // InverseDimmkurvePercentToDali.
                        case "goToLevel":
                        case "goToLevelDimToWarm":
                                changeMode = 1;
                                commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                break;
                        case "goToLastLevel":
                            changeMode = 1;
                            commandValue = 255;
                            break;
                        case "goToScene":
                        case "gotoLastScene":
                            // gotoLastScene fails early when the application's DALI unit lacks
                            // RecallLastScene. Without an application or a unit it proceeds with
                            // mode 7.
                            if (shortAction.Text == "gotoLastScene")
                            {
                                AppApplication application = Application;
                                if (application != null && application.daliUnit != null && !application.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.RecallLastScene))
                                {
                                    if (error != null)
                                    {
                                        error.AddError("Recall last scene not supported in this firmware version", "Recall last scene not supported in this firmware version", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                    }
                                    return false;
                                }
                                changeMode = 7;
                            }
                            else
                            {
                                changeMode = 4;
                            }
                            // A scene number above 15 is rejected with an error and ends
                            // generation. Every scene lookup below applies the same limit.
                            commandValue = lightControlList.GetSceneNumber(scene.TitelText);
                            if (commandValue > 15)
                            {
                                string errorScene = Resource.GetString("IDS_E_NoSceneDefined");
                                error.AddError(errorScene, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                return false;
                            }
                            break;
                        case "goToMasterLevel":
                            changeMode = 5;
                            commandValue = 255;
                            break;
                        case "startRegulation":
                        case "goToMasterLevelRegulation":
                            changeMode = 2;
                            commandValue = 0;
                            break;
                        case "startRegulationScaled":
                            changeMode = 2;
                            // The cast truncates: scale 50.7 gives 50.
                            commandValue = (byte)scale.Wert;
                            break;
                        // Toggle modes set updateFlag, so the state variables of the inputs are
                        // summed into [2] below.
                        case "toggleLevel":
                            changeMode = 9;
                            commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                            updateFlag = true;
                            break;
                        case "toggleLastLevel":
                            changeMode = 9;
                            commandValue = 255;
                            updateFlag = true;
                            break;
                        case "toggleRegulation":
                        case "toggleMasterLevelRegulation":
                            changeMode = 10;
                            commandValue = 0;
                            updateFlag = true;
                            break;
                        case "toggleRegulationScaled":
                            changeMode = 10;
                            commandValue = (byte)scale.Wert;
                            updateFlag = true;
                            break;
                        // toggleScene checks the scene number like goToScene before it sets
                        // updateFlag.
                        case "toggleScene":
                            changeMode = 12;
                            commandValue = lightControlList.GetSceneNumber(scene.TitelText);
                            if (commandValue > 15)
                            {
                                string errorToggleScene = Resource.GetString("IDS_E_NoSceneDefined");
                                error.AddError(errorToggleScene, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                return false;
                            }
                            updateFlag = true;
                            break;
                        case "toggleMasterLevel":
                            changeMode = 13;
                            commandValue = 254;
                            updateFlag = true;
                            break;
                        case "scale":
                            changeMode = 3;
                            commandValue = (byte)scale.Wert;
                            break;
                        case "goToLevelVariable":
                            changeMode = 6;
                            commandValue = 0;
                            break;
                        case "toggleLevelVariable":
                            changeMode = 14;
                            commandValue = 0;
                            updateFlag = true;
                            break;
                        case "toggleLevelEffect":
                            changeMode = 15;
                            commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                            // Puts the mood index into the high byte: mood_C (2) is ORed in as 2
                            // << 8 = 512. effectParameter is then forced to 1 for this call.
                            commandValue |= (short)(effectMoodValue << 8);
                            effectParameter = 1;
                            updateFlag = true;
                            break;
                    }
                    // The fade time and command value are written even for modes that use the
                    // fixed values 0, 254 or 255.
                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[0] = " + fadeTimeValue.ToString());
                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[1] = " + commandValue.ToString());
                    

                    // For toggle modes, every state variable returned by
                    // GetStateVariableForMultiToggleOnInput is summed into [2], and the first one
                    // sets state 3. With two inputs the script gets [2] = s0 and then [2] += s1.
                    // With none, state stays 0.
                    state = 0;
                        if (updateFlag)
                        {
                            int zaehlerIn = 0;
                            string stateVariableIn;
                            while ( ( stateVariableIn = GetStateVariableForMultiToggleOnInput(zaehlerIn) ) != null )
                            {
                                if (zaehlerIn == 0)
                                {
                                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[2] = " + stateVariableIn);
                                    state = 3;
                                }
                                else
                                {
                                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[2] += "+stateVariableIn);
                                }
                                zaehlerIn++;
                            }
                        }
                        // The arguments follow a fixed order: arrays, change mode, effect, pir
                        // mode, lock, light-ignore, state.
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortLevel( " + variableName + "[], " + variableNameParameter + "[], " + changeMode.ToString() +
                                                                                                                      ", " + effectParameter.ToString() +
                                                                                                                      ", " + pirValue.ToString() +
                                                                                                                      ", " + lockPir.ToString() +
                                                                                                                      ", " + pirLightIgnoreValue.ToString() +
                                                                                                                      ", " + state.ToString() + ")" );
                    break;
                // Group 2 stores the fade time, mired value and level in [0] to [2] and the toggle
                // state sum in [3]. The call passes fixed values 2 and 0 in the effect and
                // light-ignore positions.
                case 2:     // Steuerung in Farbton                                                                                                                               
                        switch (shortAction.Text)
                        {
                            case "goToColourTemperature":
                                changeMode = 0;                                
                                break;
                            case "goToColourTemperatureAndLevel":
                                changeMode = 1;
                                break;
                            case "goToColourDoubleLight":
                                changeMode = 2;
                                break;                            
                            case "toggleColourTemperatureAndLevel":
                                changeMode = 9;
                                updateFlag = true;
                                break;
                        }
                        // The mired value is computed from colourTemperature, and the level is
                        // converted separately for [2].
                        ushort mired = Common.DaliUtil.ColourTemperatureToMired(colourTemperature.Wert);
                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[0] = " + fadeTimeValue.ToString());
                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[1] = " + mired.ToString());
                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[2] = " + Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert).ToString());

                    state = 0;
                        if (updateFlag)
                        {
                            int zaehlerIn = 0; 
                            string stateVariableIn;
                            while ((stateVariableIn = GetStateVariableForMultiToggleOnInput(zaehlerIn)) != null)
                            {
                                if (zaehlerIn == 0)
                                {
                                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[3] = " + stateVariableIn);
                                    state = 3;
                                }
                                else
                                {
                                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[3] += " + stateVariableIn);
                                }
                                zaehlerIn++;
                            }
                        }
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortMired( " + variableName + "[], " + variableNameParameter +
                                                                                                        "[], " + changeMode.ToString() +
                                                                                                        ", 2" +
                                                                                                        ", " + pirValue.ToString() +
                                                                                                        ", " + lockPir.ToString() +
                                                                                                        ", 0" +
                                                                                                        ", " + state.ToString() + " )" );
                    break;
                // Group 3 emits direct presence or effect calls without a parameter array.
                // suppressPresenceDetectionAndLightOff adds a level call with command value 0
                // after locking the detector.
                case 3:     // Steuerung Pir, Effekt
                        switch (shortAction.Text)
                        {
                            case "suppressPresenceDetection":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortPir( " + variableName + "[], 1 )");
                                break;
                            // The lock call comes first, then [0] and [1] are filled for the level
                            // call that follows.
                            case "suppressPresenceDetectionAndLightOff":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortPir( " + variableName + "[], 1 )");

                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[0] = " + fadeTimeValue.ToString());
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[1] = 0");
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortLevel( " + variableName + "[], " + variableNameParameter + 
                                                                                                                        "[], 0, 0" + 
                                                                                                                        ", 2" + 
                                                                                                                        ", 0, 0, 0 )");
                                break;                            
                            case "enablePresenceDetection":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortPir( " + variableName + "[], 0 )");
                                break;
                            case "ToggleEffect":
                                // ToggleEffect carries level, fade time and mood only with
                                // alternativeLightValue and a level-changing effect. Otherwise the
                                // short form with only the array and mode is used.
                                if ( alternativeLightValue.Wert && IsEffectConnectedThatChangeLightLevel)
                                {
                                    commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + variableName + "[], 2, 1, " + commandValue 
                                                                                                             + ","+  fadeTimeValue.ToString() 
                                                                                                             + ", " + effectMoodValue.ToString() +" )");
                                }
                                else
                                {
                                    bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + variableName + "[], 2 )");
                                }
                                break;
                            // StartEffect and RestartEffect pass 254 and the current mood index.
                            // Their mode arguments are 1 and 3.
                            case "StartEffect":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + variableName + "[], 1, 0, 254, " +fadeTimeValue.ToString() + ", "+effectMoodValue.ToString() +  " )");
                                break;
                            case "RestartEffect":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + variableName + "[], 3, 0, 254, " + fadeTimeValue.ToString() + ", " + effectMoodValue.ToString() + " )");
                                break;
                            case "StopEffect":
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + variableName + "[], 0 )");
                                break;
                        }
                    break;
                // Group 4 wraps its commands in an If on event value 1 and raises tab by 2 for the
                // body. tab is lowered again before EndIf.
                case 4:     // Action
                    bralatixData.AddBralatixSourceLine(tab, "If( " + variableName + "[1] == 1 )   //short");
                    tab += 2;
                    switch (shortAction.Text)
                    {   // Action
                        case "sensorCalibration":
                            GenerationHelperStartSensorCalibration(bralatixData, tab, error);
                            break;
                        case "storeSetpoint":
                            GenerationHelperStartStoreSetpoint(bralatixData, tab, error);
                            break;
                        // toggleColourAndLevel fills [0] with the fade time, [1] with the level,
                        // [2] to [4] with red, green and blue, and [5] with the toggle state sum,
                        // then calls ShortColour.
                        case "toggleColourAndLevel":
                            Common.ColorUtil.LongColorNumberToRgb(rgb.Wert, ref red, ref green, ref blue);
                            commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                            bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[0] = " + fadeTimeValue.ToString());
                            bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[1] = " + commandValue.ToString());
                            bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[2] = " + red.ToString());
                            bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[3] = " + green.ToString());
                            bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[4] = " + blue.ToString());

                            state = 0;
                            int zaehlerIn = 0;
                            string stateVariableIn;
                            while ((stateVariableIn = GetStateVariableForMultiToggleOnInput(zaehlerIn)) != null)
                            {
                                if (zaehlerIn == 0)
                                {
                                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[5] = " + stateVariableIn);
                                    state = 3;
                                }
                                else
                                {
                                    bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[5] += " + stateVariableIn);
                                }
                                zaehlerIn++;
                            }
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortColour( " + variableName + "[], " + variableNameParameter + "[], 0x0C" +
                                                                                                            ", " + pirValue.ToString() +
                                                                                                            ", " + lockPir.ToString() +
                                                                                                            ", " + pirLightIgnoreValue.ToString() +
                                                                                                            ", " + state.ToString() + ")");
                            break;
                        // With RGBW support the packed colour is split into four channels and
                        // corrected for the white channel before [0] to [3] are written. Otherwise
                        // the plain RGB call takes the three channels as arguments.
                        case "goToColour":
                            if (CheckRgbwSupported())
                            {
                                Common.ColorUtil.LongColorNumberToRgbw(rgb.Wert, ref red, ref green, ref blue, ref warmWhite);
                                Common.ColorUtil.CorrectRgbwForWhite(ref red, ref green, ref blue, ref warmWhite);
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[0] = " + red.ToString());
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[1] = " + green.ToString());
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[2] = " + blue.ToString());
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[3] = " + warmWhite.ToString());
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListSetRgbw( " + commandVaribaleName + "[], " + variableNameParameter + "[], "+fadeTimeValue.ToString()+", 0 )");
                            }
                            else
                            {
                                Common.ColorUtil.LongColorNumberToRgb(rgb.Wert, ref red, ref green, ref blue);
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListSetRgb( " + commandVaribaleName + "[], " + red.ToString() + ", "+green.ToString() + ", " + blue.ToString() + ", " + fadeTimeValue.ToString() + " )");
                            }
                            break;
                        // goToColourAndLevel writes the colour into the parameter array in both
                        // modes and then turns the light on with the converted level.
                        case "goToColourAndLevel":
                            if (CheckRgbwSupported())
                            {
                                Common.ColorUtil.LongColorNumberToRgbw(rgb.Wert, ref red, ref green, ref blue, ref warmWhite);
                                Common.ColorUtil.CorrectRgbwForWhite(ref red, ref green, ref blue, ref warmWhite);
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[0] = " + red.ToString());
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[1] = " + green.ToString());
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[2] = " + blue.ToString());
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[3] = " + warmWhite.ToString());
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListSetRgbw( " + commandVaribaleName + "[], " + variableNameParameter + "[], " + fadeTimeValue.ToString() + ", 1 )");
                            }
                            else
                            {
                                Common.ColorUtil.LongColorNumberToRgb(rgb.Wert, ref red, ref green, ref blue);
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[0] = " + red.ToString());
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[1] = " + green.ToString());
                                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[2] = " + blue.ToString());
                                bralatixData.AddBralatixSourceLine(tab, "LightControlListSetRgb( " + commandVaribaleName + "[], " + variableNameParameter + "[], " + fadeTimeValue.ToString() + ", 1 )");
                            }
                            // After the colour call, LightOn sends the level with the same fade
                            // time.
                            commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                            bralatixData.AddBralatixSourceLine(tab+2, "LightControlListLightOn( " + commandVaribaleName + "[], 1, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() +
                                                                                                        ", 2, " + lockPir.ToString() + ", " + pirLightIgnoreValue.ToString() + " )");
                            break;
                            
                        // The script keeps a counter in the NS variable. Each press runs the If
                        // for the current counter value, then adds 1 and wraps to 0 at
                        // sceneCountValue. With count_3, a counter of 2 recalls scene_3, becomes
                        // 3, reaches 3 and is reset to 0, so the next press recalls scene_1.
                        case "NextScene":
                            string variableNameNextScene = GenerateGetVariableName("NextScene");
                            // Starts at 2 and is raised by each additional scene block that is
                            // written, so it always equals the number of scenes in the cycle.
                            int sceneCountValue = 2;
                            bralatixData.AddBralatixSourceLine(tab+2, "If( "+ variableNameNextScene+" == 0 )");
                            commandValue = lightControlList.GetSceneNumber(scene_1.TitelText);
                            if (commandValue > 15)
                            {
                                error.AddError("No valid scene 1 selected.", "No valid scene 1 selected.", this, GetConnectedRegionsString(),GetConnectedOutputString());
                                return false;
                            }
                            bralatixData.AddBralatixSourceLine(tab+4, "LightControlListLightOn( " + commandVaribaleName + "[], 4, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() +
                                                                                                        ", " + effectParameter.ToString() + ", " + pirValue.ToString() + ", " + lockPir.ToString() + " )");
                            bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");

                            bralatixData.AddBralatixSourceLine(tab + 2, "If( " + variableNameNextScene + " == 1 )");
                            commandValue = lightControlList.GetSceneNumber(scene_2.TitelText);
                            if (commandValue > 15)
                            {
                                error.AddError("No valid scene 2 selected.", "No valid scene 2 selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                return false;
                            }
                            bralatixData.AddBralatixSourceLine(tab+4, "LightControlListLightOn( " + commandVaribaleName + "[], 4, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() + 
                                                                                                             ", " + effectParameter.ToString() + ", " + pirValue.ToString() + ", " + lockPir.ToString() + ")");                            
                            bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");

                            if (sceneCount.Text == "count_3" || sceneCount.Text=="count_4" || sceneCount.Text=="count_5")
                            {
                                sceneCountValue = 3;
                                bralatixData.AddBralatixSourceLine(tab + 2, "If( " + variableNameNextScene + " == 2 )");
                                commandValue = lightControlList.GetSceneNumber(scene_3.TitelText);
                                if (commandValue > 15)
                                {
                                    error.AddError("No valid scene 3 selected.", "No valid scene 3 selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                    return false;
                                }
                                bralatixData.AddBralatixSourceLine(tab + 4, "LightControlListLightOn( " + commandVaribaleName + "[], 4, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() +
                                                                                                                 ", " + effectParameter.ToString() + ", " + pirValue.ToString() + ", " + lockPir.ToString() + ")");
                                bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                            }
                            if ( sceneCount.Text =="count_4" || sceneCount.Text=="count_5")
                            {
                                sceneCountValue = 4;
                                bralatixData.AddBralatixSourceLine(tab + 2, "If( " + variableNameNextScene + " == 3 )");
                                commandValue = lightControlList.GetSceneNumber(scene_4.TitelText);
                                if (commandValue > 15)
                                {
                                    error.AddError("No valid scene 4 selected.", "No valid scene 4 selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                    return false;
                                }
                                bralatixData.AddBralatixSourceLine(tab + 4, "LightControlListLightOn( " + commandVaribaleName + "[], 4, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() +
                                                                                                                 ", " + effectParameter.ToString() + ", " + pirValue.ToString() + ", " + lockPir.ToString() + ")");
                                bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                            }
                            if ( sceneCount.Text =="count_5")
                            {
                                sceneCountValue = 5;
                                bralatixData.AddBralatixSourceLine(tab + 2, "If( " + variableNameNextScene + " == 4 )");
                                commandValue = lightControlList.GetSceneNumber(scene_5.TitelText);
                                if (commandValue > 15)
                                {
                                    error.AddError("No valid scene 5 selected.", "No valid scene 5 selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                    return false;
                                }
                                bralatixData.AddBralatixSourceLine(tab + 4, "LightControlListLightOn( " + commandVaribaleName + "[], 4, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() +
                                                                                                                 ", " + effectParameter.ToString() + ", " + pirValue.ToString() + ", " + lockPir.ToString() + ")");
                                bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                            }
                            bralatixData.AddBralatixSourceLine(tab + 2, variableNameNextScene + " += 1" );
                            // The wrap test uses >= so a counter left above the current count also
                            // returns to 0.
                            bralatixData.AddBralatixSourceLine(tab + 2, "If( "+ variableNameNextScene +" >= "+ sceneCountValue.ToString() +" )");
                            bralatixData.AddBralatixSourceLine(tab + 4, variableNameNextScene + " = 0");
                            bralatixData.AddBralatixSourceLine(tab + 2, "EndIf");
                            break;
                        case "StartSunFollow":
                            bralatixData.AddBralatixSourceLine(tab+2, "LightControlListSunFollowStart( " + commandVaribaleName + "[], " + fadeTimeValue.ToString() + " )");
                            break;
                        
                        case "StopSunFollow":
                            bralatixData.AddBralatixSourceLine(tab+2, "LightControlListSunFollowStop( " + commandVaribaleName + "[] )");
                            break;
                        // SetLastLevel, StoreLightLevel and StoreLightLevelAndUpdate all convert
                        // level first. Only SetLastLevel and the update variant pass a fade time.
                        case "SetLastLevel":                        
                            commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                            bralatixData.AddBralatixSourceLine(tab+2, "LightControlListSetLastLevel( " + commandVaribaleName + "[],"+fadeTimeValue.ToString()+", " + commandValue.ToString() + " )");
                            break;                       

                        case "StoreLightLevel":
                            commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                            bralatixData.AddBralatixSourceLine(tab+2, "LightControlListSetLightVariable( " + commandVaribaleName + "[]," + commandValue.ToString() + " )");
                            break;
                        case "StoreLightLevelAndUpdate":
                            commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                            bralatixData.AddBralatixSourceLine(tab+ 2, "LightControlListSetLightVariableAndUpdate( " + commandVaribaleName + "[]," +fadeTimeValue.ToString()+", " + commandValue.ToString() + " )");
                            break;
                    }   
                    tab -= 2;
                    bralatixData.AddBralatixSourceLine(tab, "EndIf");
                    break;
                // Group 5 also tests for event value 1, but it keeps tab unchanged and indents its
                // body with tab + 2.
                case 5:     // Mixaktion                   
                    bralatixData.AddBralatixSourceLine(tab, "If( " + variableName + "[1] == 1 )   //short");
                    switch (shortAction.Text)
                    {                           
                        case "setRegulationValue":
                            // For each child output, the first regulation user found by XML name,
                            // standard or KNX, gets element [1] of its set-point array set to the
                            // rounded regulationValue. Outputs without one are skipped.
                            int ii = 0;
                            while (ii<Count)
                            {
                                AppOutput output = GetElement(ii) as AppOutput;
                                if (output != null)
                                {
                                    string outputListingVariable = null;
                                    AppAction_Regulation_LightList regulation = output.UserGetElementByXmlName("AppAction_Regulation_LightList") as AppAction_Regulation_LightList;

                                    if (regulation != null)
                                    {
                                        outputListingVariable = regulation.GenerateGetVariableName("SetpointArray");
                                    }
                                    else
                                    {
                                        AppAction_KnxRegulation_LightList knxRegulation = output.UserGetElementByXmlName("AppAction_KnxRegulation_LightList") as AppAction_KnxRegulation_LightList;
                                        if (knxRegulation != null)
                                        {
                                            outputListingVariable = knxRegulation.GenerateGetVariableName("SetpointArray");
                                        }
                                    }

                                    if ( string.IsNullOrEmpty(outputListingVariable) == false )
                                    {
                                        // Math.Round uses banker's rounding by default, so 80.5
                                        // gives 80 and 81.5 gives 82. The editor range of 10 to
                                        // 100 fits in a byte.
                                        byte referenceRegulationValue = (byte)Math.Round(regulationValue.Wert,0);
                                        bralatixData.AddBralatixSourceLine(tab+2, outputListingVariable + "[1] = "+referenceRegulationValue.ToString());
                                        // UDP feedback is sent only for the standard regulation,
                                        // and only when it has an AppInput_RegulationParameter
                                        // user.
                                        AppInput_UdpRegulationParameter regulationParameter = regulation != null ? regulation.UserGetElementByXmlName("AppInput_RegulationParameter") as AppInput_UdpRegulationParameter : null;
                                        if (regulationParameter != null)
                                        {
                                            bralatixData.AddBralatixSourceLine(tab+2, "UdpSendFeedbackLightControlList( " + commandVaribaleName + "[], " + regulationParameter.idName.Wert.ToString() + ", 7 )");
                                        }
                                    }
                                }
                                ii++;
                            }
                            break;
                        case "EffectNextMood":
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListEffectNextMood( " + commandVaribaleName + "[] )");
                            break;
                        case "effectSelectMood":
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListEffectSelectMood( " + commandVaribaleName + "[], " + effectMoodValue.ToString() + " )");
                            break;
                    }
                    bralatixData.AddBralatixSourceLine(tab, "EndIf");
                    break;

            }
// long Event ---------------------------------------------------------------------------------------------
            if (longAction.Text != "nothing")
            {
                // Each long key emits one LightControlListButtonLong* call without an If. The
                // plain, Down and Up variants map to 0, 1 and 2 in the first numeric argument. For
                // the single-colour keys the second argument selects red, green or blue as 0, 1 or
                // 2.
                switch (longAction.Text)
                {
                    case "dimming":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongLevel( " + variableName + "[], 0, 1, " + lockPir.ToString() 
                                                                                                                     + ", " + pirLightIgnoreValue.ToString() + " )");
                        break;
                    case "dimmingDown":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongLevel( " + variableName + "[], 1, 1, " + lockPir.ToString()
                                                                                                                     + ", " + pirLightIgnoreValue.ToString() + " )");
                        break;
                    case "dimmingUp":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongLevel( " + variableName + "[], 2, 1, " + lockPir.ToString()
                                                                                                                     + ", " + pirLightIgnoreValue.ToString() + " )");
                        break;
                    case "dimmingMired":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongMired( " + variableName + "[], 0, 1 )");                        
                        break;
                    case "dimmingMiredDown":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongMired( " + variableName + "[], 1, 1 )");
                        break;
                    case "dimmingMiredUp":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongMired( " + variableName + "[], 2, 1 )");
                        break;
                    case "dimmingRgbCircle":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgbCircle( " + variableName + "[], 0, 1, 0 )");
                        break;
                    case "dimmingRgbCircleWhite":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgbCircle( " + variableName + "[], 1, 1, 0 )");
                        break;
                    case "dimmingRed":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + variableName + "[], 0, 0, 1 )");
                        break;
                    case "dimmingRedDown":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + variableName + "[], 1, 0, 1 )");
                        break;
                    case "dimmingRedUp":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + variableName + "[], 2, 0, 1 )");
                        break;
                    case "dimmingGreen":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + variableName + "[], 0, 1, 1 )");
                        break;
                    case "dimmingGreenDown":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + variableName + "[], 1, 1, 1 )");
                        break;
                    case "dimmingGreenUp":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + variableName + "[], 2, 1, 1 )");
                        break;
                    case "dimmingBlue":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + variableName + "[], 0, 2, 1 )");
                        break;
                    case "dimmingBlueDown":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + variableName + "[], 1, 2, 1 )");
                        break;
                    case "dimmingBlueUp":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + variableName + "[], 2, 2, 1 )");
                        break;
                }
            }

// double Event Operate
            if (doubleAction.Text != "nothing" && doubleAction.Text!="toggleLastLevel" && doubleAction.Text!="toggleLevel" )
            {
                // Every double key except "nothing" and the two toggles is emitted inside an If on
                // event value 8.
                bralatixData.AddBralatixSourceLine(tab, "If( " + variableName + "[1] == 8 )   //double");
                switch (doubleAction.Text)
                {
                    case "off":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOff( " + commandVaribaleName + "[], " + fadeTimeValue.ToString() +
                                                                                                  ", " + pirValue.ToString() + ", 0, 1 )");
                        break;
                    case "goToLevel":
                        // Without a valid levelDoubleAction the command value stays 254, and a
                        // warning is added instead of an error.
                        commandValue = 254;
                        if (levelDoubleAction.Valid)
                        {
                            commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(levelDoubleAction.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + commandVaribaleName + "[], 1, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() +
                                                                                                 ", " + effectParameter.ToString() + ", " + lockPir.ToString() + ", " + pirLightIgnoreValue.ToString() + " )");
                        break;
                    case "goToScene":
                        // The double-press scene gets the same limit as the short-press scene: a
                        // number above 15 ends generation with an error.
                        byte sceneValue = lightControlList.GetSceneNumber(sceneDoubleAction.TitelText);
                        if (sceneValue > 15)
                        {
                            string error1 = Resource.GetString("IDS_E_NoSceneDefined");
                            error.AddError(error1, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                            return false;
                        }
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + commandVaribaleName + "[], 4, " + fadeTimeValue.ToString() +
                                                                                                 ", " + sceneValue.ToString() + ", " + effectParameter.ToString() + ", " + lockPir.ToString() + ", " + pirLightIgnoreValue.ToString() + " )");
                        break;
                    case "startRegulation":
                    case "goToMasterLevelRegulation":
                        // The regulation start passes mode 2 and command value 0, the same as the
                        // short-press startRegulation.
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + commandVaribaleName + "[], 2, " + fadeTimeValue.ToString() + ", 0, " + effectParameter.ToString() + ", " + lockPir.ToString() + ", " + pirLightIgnoreValue.ToString() + " )");
                        break;
                    case "suppressPresenceDetection":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + commandVaribaleName + "[], 1 )");
                        break;
                    case "suppressPresenceDetectionAndLightOff":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + commandVaribaleName + "[], 1 )");
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOff( " + commandVaribaleName + "[], 1, 2 )");
                        break;
                    case "enablePresenceDetection":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + commandVaribaleName + "[], 0 )");
                        break;
                    case "goToColourTemperatureAndLevel":
                        // The double colour-temperature action converts its own colour temperature
                        // and level, independent of the short-press values.
                        ushort temperatur = Common.DaliUtil.ColourTemperatureToMired( colourTemperatureDoubleAction.Wert );
                        commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(levelDoubleAction.Wert);
                        bralatixData.AddBralatixSourceLine(tab+2, "LightControlListEffectStop( " + commandVaribaleName + "[] )");  // Fliegende Effekte stoppen, sonst Fadingprobleme
                        bralatixData.AddBralatixSourceLine(tab+2, "LightControlListSetLevelMired( " + commandVaribaleName + "[], " + commandValue.ToString() +", "+temperatur.ToString()+", "+fadeTimeValue.ToString()+" )");
                        break;
                    case "goToColourAndLevel":
                        // The double colour action always uses the RGB call, then turns the light
                        // on with levelDoubleAction.
                        Common.ColorUtil.LongColorNumberToRgb(rgbDoubleAction.Wert, ref red, ref green, ref blue);
                        bralatixData.AddBralatixSourceLine(tab+2, variableNameParameter + "[0] = " + red.ToString());
                        bralatixData.AddBralatixSourceLine(tab+2, variableNameParameter + "[1] = " + green.ToString());
                        bralatixData.AddBralatixSourceLine(tab+2, variableNameParameter + "[2] = " + blue.ToString());
                        bralatixData.AddBralatixSourceLine(tab+2, "LightControlListSetRgb( " + commandVaribaleName + "[], " + variableNameParameter + "[], " + fadeTimeValue.ToString() + ", 1 )");                        
                        commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(levelDoubleAction.Wert);
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + commandVaribaleName + "[], 1, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() +
                                                                                                                ", 2, " + lockPir.ToString() + ", " + pirLightIgnoreValue.ToString() + " )");
                        break;
                        
                    // StartEffect on double press passes 255 instead of a mood index.
                    case "StartEffect":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListEffectStart( " + commandVaribaleName + "[], 1, " + fadeTimeValue.ToString() + ", 255 )");
                        break;
                    case "StopEffect":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListEffectStop( " + commandVaribaleName + "[] )");
                        break;
                    // The helpers indent their Start lines by tab + 2 inside the double If.
                    case "sensorCalibration":
                        GenerationHelperStartSensorCalibration(bralatixData, (byte)(tab+2), error);
                        break;
                    case "storeSetpoint":
                        GenerationHelperStartStoreSetpoint(bralatixData, (byte)(tab + 2), error);
                        break;
                    case "EffectNextMood":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListEffectNextMood( " + commandVaribaleName + "[] )");
                        break;
                }
                bralatixData.AddBralatixSourceLine(tab, "EndIf");                
            }
            // macht es ohne If-Verzweigung
            else if (doubleAction.Text == "toggleLastLevel" || doubleAction.Text == "toggleLevel")
            {   // hat keine If-Abfrage und beim Versenden ist auch anderes Parametersatzarray
                // The double toggles map both keys to change mode 1, with either the converted
                // levelDoubleAction or 255 as command value.
                switch (doubleAction.Text)
                {
                    case "toggleLevel":
                        changeMode = 1;
                        commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(levelDoubleAction.Wert);
                        break;
                    case "toggleLastLevel":
                        changeMode = 1;
                        commandValue = 255;
                        break;

                }
                // variableNameParameter is switched to the ParamDoub array here, so the
                // short-press parameters are not overwritten. state still holds the value the
                // short-press block left, 0 or 3.
                variableNameParameter = "$global_ParamDoub_" + StringUtil.Cleanup(titel.Text);
                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[0] = " + fadeTimeValue.ToString());
                bralatixData.AddBralatixSourceLine(tab, variableNameParameter + "[1] = " + commandValue.ToString());
                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonDoubleLevel( " + variableName + "[], " + variableNameParameter + "[], " + changeMode.ToString() +
                                                                                                                      ", " + effectParameter.ToString() +
                                                                                                                      ", " + pirValue.ToString() +
                                                                                                                      ", " + lockPir.ToString() +
                                                                                                                      ", " + pirLightIgnoreValue.ToString() +
                                                                                                                      ", " + state.ToString() + ")");
            }

// langsame Serien-Button         
            if (delayedAction.Text == "count_1" || delayedAction.Text == "count_2")
            {
                // The delayed steps run on a short press. Each Delay takes the stored value times
                // 1000, then the step action follows with its own fade time. Step 2 adds a second
                // Delay and action inside the same If.
                bralatixData.AddBralatixSourceLine(tab, "If( " + variableName + "[1] == 1 )    //short press");
                // The stored number is cast to int before multiplying, so 300 becomes 300000.
                int delayValue = (int)timeDelayStep1.Wert * 1000;
                bralatixData.AddBralatixSourceLine(tab + 2, "Delay( " + delayValue.ToString() + " )");
                // From here on fadeTimeValue holds the step fade time. Nothing after the delayed
                // block reads the short-press fade time again.
                fadeTimeValue = GetDaliFadeTime(fadeTimeStep1);
                switch (actionStep1.Text)
                {   // step 1
                    case "off":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOff( " + commandVaribaleName + "[], " + fadeTimeValue.ToString() +
                                                                                                   ", " + pirValue.ToString() + ", " + effectParameter.ToString() + ", 1 )");
                        break;
                    case "goToLevel":
                        // A missing level adds a warning and falls back to 254, as for the double
                        // press.
                        commandValue = 254;
                        if (levelStep1.Valid)
                        {
                            commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(levelStep1.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + commandVaribaleName + "[], 1, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() +
                                                                                                      ", " + effectParameter.ToString() + ", " + lockPir.ToString() + ", " + pirLightIgnoreValue.ToString() + " )");
                        break;
                    case "suppressPresenceDetection":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + commandVaribaleName + "[], 1 )");
                        break;
                    case "enablePresenceDetection":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + commandVaribaleName + "[], 0 )");
                        break;
                    case "startRegulation":
                        bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + commandVaribaleName + "[], 2, " + fadeTimeValue.ToString() + ", 0, " + effectParameter.ToString() + ", " + lockPir.ToString() + ", " + pirLightIgnoreValue.ToString() + " )");
                        break;
                    case "StartEffect":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + variableName + "[], 1, 0, 254, " + fadeTimeValue.ToString() + ", 255 )");
                        break;
                }
                // Step 2 is written only for count_2, after step 1's commands.
                if (delayedAction.Text == "count_2")
                {
                    delayValue = (int)timeDelayStep2.Wert * 1000;
                    bralatixData.AddBralatixSourceLine(tab + 2, "Delay( " + delayValue.ToString() + " )");
                    fadeTimeValue = GetDaliFadeTime(fadeTimeStep2);
                    switch (actionStep2.Text)
                    {   // step 2
                        case "off":
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOff( " + commandVaribaleName + "[], " + fadeTimeValue.ToString() + ", " + pirValue.ToString() + ", " + effectParameter.ToString() + ", 1 )");
                            break;
                        case "goToLevel":
                            commandValue = 254;
                            if (levelStep2.Valid)
                            {
                                commandValue = Common.DaliUtil.InverseDimmkurvePercentToDali(levelStep2.Wert);
                            }
                            else
                            {
                                error.AddWarning("Missing light level", this);
                            }
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + commandVaribaleName + "[], 1, " + fadeTimeValue.ToString() + ", " + commandValue.ToString() + ", " + effectParameter.ToString() + ", " + lockPir.ToString() + ", " + pirLightIgnoreValue.ToString() + " )");
                            break;
                        case "suppressPresenceDetection":
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + commandVaribaleName + "[], 1 )");
                            break;
                        case "enablePresenceDetection":
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirSetFlagLock( " + commandVaribaleName + "[], 0 )");
                            break;
                        case "startRegulation":
                            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListLightOn( " + commandVaribaleName + "[], 2, " + fadeTimeValue.ToString() + ", 0, " + effectParameter.ToString() + ", " + lockPir.ToString() + ", " + pirLightIgnoreValue.ToString() + " )");
                            break;
                        case "StartEffect":
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortEffect( " + variableName + "[], 1, 0, 254, " + fadeTimeValue.ToString() + ", 255 )");
                            break;

                    }
                }
                // Closes the short-press If that holds both delayed steps.
                bralatixData.AddBralatixSourceLine(tab, "EndIf");   
            }
            // Closes the EventList opened above. Every early return false before this point leaves
            // the list unclosed in bralatixData.
            bralatixData.AddBralatixSourceLine(0, "EndList");

            // true means the event list was closed with EndList.
            return true;
        }

        void GenerationHelperSendDisplayValue(BralatixData bralatixData,byte tab, ErrorContainer error,byte displayValue)
        {
            foreach ( UserItem userItem in user)
            {               
                AppInput_CouplerButton coupleButton = userItem.user as AppInput_CouplerButton;
                if ( coupleButton!=null)
                {
                    DaliCommunication.DeviceTitel device = coupleButton.ConnectDeviceTitel;
                    if ( device != null)
                    { 
                        string strPort = AppUtil.PortToBralatixConst(device.port.Wert);
                        byte shortAdrID = (byte)((device.shortAddress.Wert << 1) | 1);
                        byte actionButtonChannel = device.channel.Wert;
                        bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( " + strPort + ", 2 )");
                        bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + strPort + ", 0xA3, 0xFF, " + displayValue.ToString() + ", 2 )");       // Feedbackvalue setzen, 2 . Wiederholung
                        bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + strPort + ", " + shortAdrID.ToString() + ", 0xC3, " + actionButtonChannel.ToString() + ", 1 )");   // Anzeige setzen
                    }
                }   
            }
        }

        /// <summary>
        /// Collects every regulation user, standard or KNX, of each child output and emits Start
        /// for its calibration event list. An output with several regulation users contributes each
        /// of them. Always returns true, and error is not used.
        /// </summary>
        bool GenerationHelperStartSensorCalibration(BralatixData bralatixData, byte tab, ErrorContainer error)
        {   // Calibration aller angeschlossenen Outputs, im Fehlerfall einfach ignorieren
            
            // The container gathers the regulations first, so every output is scanned before any
            // Start line is written.
            ElementContainer container = new ElementContainer();
            
            // alles einsammeln und in Container legen
            for (int i = 0; i < Count; i++)
            {
                AppOutput output = GetElement(i) as AppOutput;
                if ( output != null)
                { 
                    for (int j = 0; j < output.UserCount; j++)
                    {
                        AppAction_Regulation_LightList regulation = output.UserGetElement(j) as AppAction_Regulation_LightList;
                        if ( regulation != null)
                        {
                            container.Add(regulation);
                        }
                        else
                        {   // KNX?
                            AppAction_KnxRegulation_LightList knxRegulation = output.UserGetElement(j) as AppAction_KnxRegulation_LightList;
                            if ( knxRegulation != null)
                            {
                                container.Add(knxRegulation);
                            }
                        }
                    }
                }
            }
            
            // Event aufrufen
            for ( int i=0; i<container.Count; i++)
            {
                AppAction action = container[i] as AppAction;
                if ( action != null)
                { 
                    // The event list name is asked from each regulation with the calibration key.
                    string regulationEventListName = action.GenerateGetSignalEventListName("calibration");
                    bralatixData.AddBralatixSourceLine(tab, "Start( " + regulationEventListName + " )");
                }
            }
            
            return true;
        }

        /// <summary>
        /// Works like the calibration helper but only for standard regulations, and starts their
        /// takeSetPoint event list. Always returns true.
        /// </summary>
        bool GenerationHelperStartStoreSetpoint(BralatixData bralatixData, byte tab, ErrorContainer error)
        {   // SetPont auf allen angeschlossenen Outputs, anscliessend wird Liste der Setpoints gespeichert, im Fehlerfall einfach ignorieren

            ElementContainer container = new ElementContainer();

            // alles einsammeln und in Container legen
            for (int i = 0; i < Count; i++)
            {
                AppOutput output = GetElement(i) as AppOutput;
                if (output != null)
                {
                    for (int j = 0; j < output.UserCount; j++)
                    {
                        AppAction_Regulation_LightList regulation = output.UserGetElement(j) as AppAction_Regulation_LightList;
                        if (regulation != null)
                        {
                            container.Add(regulation);
                        }
                    }
                }
            }
            
            // Event aufrufen
            for (int i = 0; i < container.Count; i++)
            {
                AppAction_Regulation_LightList action = container[i] as AppAction_Regulation_LightList;
                if (action != null)
                {
                    // Each standard regulation contributes one Start line for its takeSetPoint
                    // list.
                    string regulationEventListName = action.GenerateGetSignalEventListName("takeSetPoint");
                    bralatixData.AddBralatixSourceLine(tab, "Start( " + regulationEventListName + " )");
                }
            }

            return true;
        }

        /// <summary>
        /// Adds "manual" when a coupler button uses this action and "remote" when a UDP button
        /// does; both may be added. A null container is ignored.
        /// </summary>
        public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
        {
            if ( parStringContainer != null )
            {
                if ( UserGetElementByXmlName("AppInput_CouplerButton") != null)
                {
                    parStringContainer.Add("manual");
                }
                if (UserGetElementByXmlName("AppInput_UdpButton") != null)
                {
                    parStringContainer.Add("remote");
                }
            }
        }

        #endregion functions inherited by the interface IAction

        #region functions defined in the interface

            /// <summary>
            /// For each activated coupler button, enables the short, long and double press types
            /// this action needs. A short action or any delayed step needs short press. When a
            /// needed type is unsupported and parFlagOnlyRelplace is false, an error is added and
            /// false is returned at once. Types enabled earlier in the loop stay enabled.
            /// </summary>
            public bool UpdateEnableButtonEventTypes(ErrorContainer parError,bool parFlagOnlyRelplace)
            {
                for (int i = 0; i < UserCount; i++)
                {                    
                    AppInput_CouplerButton button = UserGetElement(i) as AppInput_CouplerButton;
                    if (button != null )    // Eingang wird aktiv genutzt
                    {
                        // Coupler buttons that are not activated are skipped, so their press types
                        // stay as they are.
                        if (button.activated.Wert)
                        { 
                        // jetzt nacheinander alle Eventtypen aktivieren die angefordert werden oder noch aktiviert werden müssen
                            if (shortAction.Text != "nothing" || delayedAction.Text!="no")
                            { // short Event-Type aktivieren
                                // With parFlagOnlyRelplace true, the type is enabled even when the
                                // button does not support it.
                                if (button.shortPressSupported.Wert == false && parFlagOnlyRelplace==false )
                                {
                                    if (parError != null)
                                    {
                                        parError.AddError(Common.Resource.GetString("IDS_E_ShortPushNotSupported"), "Short push not supported", this, GetConnectedInputRegionsString(), GetConnectedInputString(-1) );
                                    }
                                    return false;
                                }
                                else
                                {
                                    button.shortPressEnabled.ValidWert = true;
                                }
                            }
                            // Long press is needed for any long key other than "nothing".
                            if (longAction.Text != "nothing")
                            { // long Event-Type aktivieren
                                if (button.longPressSupported.Wert == false && parFlagOnlyRelplace == false)
                                {
                                    if (parError != null)
                                    {
                                        parError.AddError(Common.Resource.GetString("IDS_E_LongPushNotSupported"), "Long push not supported", this, GetConnectedInputRegionsString(), GetConnectedInputString(-1));
                                    }
                                    return false;
                                }
                                else
                                {
                                    button.longPressEnabled.ValidWert = true;
                                }
                            }
                            // Double press is needed for any double key other than "nothing".
                            if (doubleAction.Text != "nothing")
                            { // double Event-Type aktivieren
                                if (button.doublePressSupported.Wert == false && parFlagOnlyRelplace == false)
                                {
                                    if (parError != null)
                                    {
                                        parError.AddError(Common.Resource.GetString("IDS_E_DoublePushNotSupported"), "Double push not supported", this, GetConnectedInputRegionsString(), GetConnectedInputString(-1));
                                    }
                                    return false;
                                }
                                else
                                {
                                    button.doublePressEnabled.ValidWert = true;
                                }
                            }
                        }
                    }
                }
                return true;
            }

        /// <summary>
        /// With onlyInCondition, resets the Cond variable and lets each connected switch-condition
        /// action capture its state into it while counting in conditionCounter. The base toggle
        /// check is then emitted inside If( Cond == conditionCounter ). tab is raised for the body
        /// and restored before EndIf.
        /// </summary>
        public override bool AddToggleCheckStateVariableBralatix(string parVariableName, BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            bool conditionUsedFlag = false;
            if (onlyInCondition.Wert)
            {   // muss Condition checken, und Variable setzen der abgefragt wird
                string variableName = GenerateGetVariableName("Condition");
                int conditionCounter = 0;

                // The reset comes before the capture calls, so each run starts counting from 0.
                bralatixData.AddBralatixSourceLine(tab, variableName+" = 0");
                int i = 0;
                AppAction appAction;
                while ((appAction = GenerateHelper_GetNextConnectedActionSwitchCondition(i)) != null)
                {
                    if (appAction.GenerateConditionCaptureState(variableName,bralatixData, tab, error, ref conditionCounter ) == false)
                    {
                        return false;
                    }
                    i++;
                }
                // The test compares against the counter as it stands after the last capture call.
                bralatixData.AddBralatixSourceLine(tab, "If( " + variableName + " == " +conditionCounter.ToString()  + " )");
                tab += 2;
                conditionUsedFlag = true;
            }

            // The base adds the toggle state check itself. Without onlyInCondition it is emitted
            // at the unchanged tab.
            if (base.AddToggleCheckStateVariableBralatix(parVariableName, bralatixData, ref tab, error) == false)
            {
                return false;
            }

            if (conditionUsedFlag)
            {
                tab -= 2;
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }
            return true;
        }

        /// <summary>
        /// For swarm elements, replaces each short action that the swarm rules switch off with
        /// goToLevel. The case list matches the swarm block at the end of the short-action rules in
        /// FillDataItemDiscriptorList, and both must be edited together.
        /// </summary>
        public override void CheckRepairForValidFunction()
        {
            if ( IfSwarm())
            { // Swarmelement
                switch ( shortAction.Text)
                {
                    case "toggleLevel":
                    case "toggleLastLevel":
                    case "toggleScene":
                    case "goToLastLevel":
                    case "goToScene":
                    case "gotoLastScene":
                    case "NextScene":
                    case "scale":
                    case "SetLastLevel":
                    case "StoreLightLevel":
                    case "StoreLightLevelAndUpdate":
                    case "goToLevelVariable":                    
                    case "setRegulationValue":
                    case "sensorCalibration":
                        // The key is replaced directly through Text, so the button then behaves as
                        // goToLevel with its current level.
                        shortAction.Text = "goToLevel";                            
                        break;
                }
            }
        }
#endregion
    }
}
