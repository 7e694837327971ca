/*
 * Configures a KNX button action that drives a light control list, and turns its settings into
 * Bralatix script text. InitClass builds a static descriptor list once, and the constructor adds
 * the scene and colour-temperature descriptors for each instance; together they define the
 * editable parameters, and the constructor binds each Valid* field to its descriptor and sets its
 * default. FillDataItemDiscriptorList, Check and GetTextInfo read the short and long action keys
 * to decide which parameters and choices are shown, validated and labelled. SetLightControlList
 * has to be called before code generation, because GenerateAddInitBralatix_Declaration and
 * GenerateAddEventList read the stored light control list for its array name and scene numbers.
 * GenerateAddEventList then writes one event list per KNX signal type, named by
 * GenerateGetSignalEventListName.
 */
using System;
using System.Linq;
using System.Text;

using Common;

using DaliCommunication;
using Bralatix;

namespace DaliApplication
{
	/// <summary>
	/// Klasse AppAction_KnxButton_LightList
	/// Eine Aktion für einen KNX-Button
	/// </summary>
	public class AppAction_KnxButton_LightList : AppAction
	{
		#region Klassenvariablen

		/// <summary>
		/// Descriptor list shared by all instances. InitClass fills it on the first call, and the
		/// null check there leaves it unchanged on later calls. It holds the descriptors that need
		/// no reference to a particular action object. Editors that must know their owning action
		/// are added per instance in the constructor instead.
		/// </summary>
		private static DataItemDiscriptorList dataItemListClass;

		/// <summary>
		/// Per-instance descriptor list, built in the constructor from the shared class list plus
		/// scene editors bound to this object. Every lookup by name in this class, in the
		/// constructor, FillDataItemDiscriptorList and GetTextInfo, goes through this list. A name
		/// that is not found there gives whatever GetDataItemByName returns for an unknown name.
		/// </summary>
		private DataItemDiscriptorList dataItemList;
		#endregion

		#region Membervariablen
		/// <summary>
		/// Übergangszeit bei dauerhaftem Einschalten.
		/// </summary>
		public ValidString fadeTime;
		/// <summary>
		/// Die durchzufuehrende Aktion: Kurzer Tastendruce.
		/// </summary>
		public ValidString shortAction;
		/// <summary>
		/// Die durchzufuehrende Aktion: Langer Tastendruck.
		/// </summary>
		public ValidString longAction;
		/// <summary>
		/// Helligkeits-Level bei dauerhaftem einschalten.
		/// </summary>
		public ValidDouble level;
		/// <summary>
		/// Selektierte Szene beim dauerhaftem einschalten.
		/// </summary>
		public ValidElement scene;
		/// <summary>
		/// Farbtemperaturwert.
		/// </summary>
		public ValidDouble colourTemperature;
		/// <summary>
		/// Status on Unigy Effekten: Keine Ã„nderung, Einschalten oder Ausschalten für Unigy.
		/// </summary>
		public ValidString effectEnable;
		/// <summary>
		/// Additional scale for Regulation.
		/// </summary>
		public ValidDouble scale;
        /// <summary>
        /// Alternativen Lichtwert verwenden.
        /// </summary>
        public ValidBool alternativeLightValue;
		/// <summary>
		/// Value for setting Regulation.
		/// </summary>
		public ValidDouble regulationValue;
		/// <summary>
		/// Die enthaltene Farbe für EEC.
		/// </summary>
		public ValidUInt32 rgb;

		/// <summary>
		/// SzenenAnzahl für die Schaltfunktion NextScene.
		/// </summary>
		public ValidString sceneCount;
		/// <summary>
		/// Selektierte Szene 1 für die Schaltfunktion NextScene.
		/// </summary>
		public ValidElement scene_1;
		/// <summary>
		/// Selektierte Szene 2 für die Schaltfunktion NextScene.
		/// </summary>
		public ValidElement scene_2;
		/// <summary>
		/// Selektierte Szene 3 für die Schaltfunktion NextScene.
		/// </summary>
		public ValidElement scene_3;
		/// <summary>
		/// Selektierte Szene 4 für die Schaltfunktion NextScene.
		/// </summary>
		public ValidElement scene_4;
		/// <summary>
		/// Selektierte Szene 5 für die Schaltfunktion NextScene.
		/// </summary>
		public ValidElement scene_5;

		/// <summary>
		/// PIR-Sensor verbunden.
		/// </summary>
		public ValidString pirConnection;

		/// <summary>
		/// PIR-Timeout-Parameter werden ignoriert.
		/// </summary>
		public ValidBool pirTimerDisabled;
		/// <summary>
		/// PIR-Timeout-Parameter wird verwendet.
		/// </summary>
		public ValidBool pirTimerEnabled;
		/// <summary>
		/// PIR-Light-On Sperre um PIR-Hell-Logik zu unterdrücken.
		/// </summary>
		public ValidBool pirLightIgnore;
		/// <summary>
		/// Nur ausfuehren wenn die Bedingung aktiv ist.
		/// </summary>
		public ValidBool onlyInCondition;

		/// <summary>
		/// simuliertes UDP-Feedback senden.
		/// </summary>
		public ValidBool supportUdpFeedback;
		
		/// <summary>
		/// effect stellung für Szene, wenn beim Init der Effekt niht richtig übertragen wird.
		/// </summary>
		public ValidString effectMood;

		/// <summary>
		/// Verzögerte Lichtaktion verwenden.
		/// </summary>
		public ValidString delayedAction;

		/// <summary>
		/// wie lange wird die Verzögerung verwendet.
		/// </summary>
		public ValidUInt32 timeDelayStep1;
		/// <summary>
		/// Übergangszeit bei dauerhaftem Einschalten.
		/// </summary>
		public ValidString fadeTimeStep1;
		/// <summary>
		/// Die durchzufuehrende Aktion: Kurzer Tastendruecke.
		/// </summary>
		public ValidString actionStep1;
		/// <summary>
		/// Helligkeits-Level bei dauerhaftem einschalten.
		/// </summary>
		public ValidDouble levelStep1;

		/// <summary>
		/// wie lange wird die Verzögerung verwendet.
		/// </summary>
		public ValidUInt32 timeDelayStep2;
		/// <summary>
		/// Übergangszeit bei dauerhaftem Einschalten.
		/// </summary>
		public ValidString fadeTimeStep2;
		/// <summary>
		/// Die durchzufuehrende Aktion: Kurzer Tastendruecke.
		/// </summary>
		public ValidString actionStep2;
		/// <summary>
		/// Helligkeits-Level bei dauerhaftem einschalten.
		/// </summary>
		public ValidDouble levelStep2;
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Liefert die maximale Farbtemperaturwert für Szenen von allen Ausgängen.
		/// </summary>
		public double ParGroupWarmTemperature
		{
			// Takes the largest ParGroupWarmTemperature among the direct elements that are
			// AppOutput_MiredMix and skips every other element type. If no element is such an
			// output, the result stays at the starting value 0.0. Example: two mixes reporting
			// 2700 and 3000 give 3000.
			get
			{
				double parameter = 0.0;

				for (int index1 = 0; index1 < this.Count; ++index1)
				{
					AppOutput_MiredMix outputTyp = this.GetElement(index1) as AppOutput_MiredMix;
					// Elements of other output types give null from the as-cast and are left out
					// of the maximum.
					if (outputTyp != null)
					{
						double val = outputTyp.ParGroupWarmTemperature;
						if (parameter < val)
							parameter = val;
					}
				}

				return parameter;
			}
		}

		/// <summary>
		/// Liefert den maximalen Kalt-Farbtemperaturwert für Szenen von allen Ausgängen.
		/// </summary>
		public double ParGroupCouldTemperature
		{
			// Runs the same maximum search as the warm getter, over ParGroupCouldTemperature. It
			// returns 0.0 when no direct element is an AppOutput_MiredMix, and otherwise the
			// largest value any of them reports.
			get
			{
				double parameter = 0.0;

				for (int index1 = 0; index1 < this.Count; ++index1)
				{
					AppOutput_MiredMix outputTyp = this.GetElement(index1) as AppOutput_MiredMix;
					if (outputTyp != null)
					{
						double val = outputTyp.ParGroupCouldTemperature;
						if (parameter < val)
							parameter = val;
					}
				}

				return parameter;
			}
		}
		#endregion

		#region Klassenmethoden

		/// <summary>
		/// Klassenmethode zum statischen Initialisieren der Klasse 
		/// </summary>
		public static new void InitClass()
		{
			// The null guard means only the first call builds the list. That is why the
			// constructor can call InitClass whenever the shared list is still null without
			// duplicating descriptors.
			if (dataItemListClass == null)
			{
				DataItemDiscriptor item = null;
				DataItemEditor_ListToString editor = null;

				dataItemListClass = new DataItemDiscriptorList();
				// guid and toString get descriptors without editors. The constructor looks up guid
				// and titel by these exact names, and SendMessage raises a change for toString, so
				// the strings must match those uses.
				dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

				//Die folgenden Parameter sind immer aktiv und müssen immer zur Verfügung stehen
				item = new DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", TypeTranslation.ByList);
				// The function descriptor gets a list editor with no entries of its own here, and
				// it is added through AddItem instead of list.Add.
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				dataItemListClass.AddItem(item);

				//Die folgenden Parameter sind systematisch von den Aktionen abhängig 
				//und müssen in der passenden FillDataItemDiscriptorList-Methode platziert werden.
				item = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
				editor = new DataItemEditor_ListToString(true);
				editor.FillListForFadeTime();
				item.DataItemEditor = editor;
				dataItemListClass.list.Add(item);

				// The keys added below are the exact strings that FillDataItemDiscriptorList
				// enables or disables, that the UseParameter helpers compare, and that
				// GenerateAddEventList switches on. Renaming a key here without changing those
				// places leaves the choice without generated code or without its parameters.
				item = new DataItemDiscriptor("shortAction", "IDS_P_ShortAction", "IDS_C_Default", false);
				item.HelpText = "Das ist ein Test für einen Help-Test";
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				// nothing leaves lcCommand at 0 in GenerateAddEventList, so no short-press command
				// is written. GetTextInfo then shows the long action's label instead.
				editor.AddItem("nothing", "IDS_V_Nothing");		//0
				editor.AddItem("off", "IDS_Off");
				editor.AddItem("goToLevel", "IDS_V_GoToLevel");
				editor.AddItem("goToLevelDimToWarm", "IDS_V_GoToLevelDimToWarm");
				editor.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
				editor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
				editor.AddItem("goToMasterLevel", "IDS_V_GoToMasterLevel");
				editor.AddItem("goToMasterLevelRegulation", "IDS_V_GoToMasterLevelRegulation");
				editor.AddItem("goToScene", "IDS_V_GoToScene");
				// NextScene uses sceneCount and scene_1 to scene_5 below. It also uses a counter
				// variable in the generated script that steps through the chosen scenes on each
				// short press.
				editor.AddItem("NextScene", "IDS_SceneStepping");
				editor.AddItem("startRegulation", "IDS_V_StartRegulation");
				editor.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
				editor.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
				editor.AddItem("toggleLevel", "IDS_V_ToggleLevel");
				editor.AddItem("toggleLevelVariable", "IDS_V_ToggleLevelVariable");
				editor.AddItem("toggleLastLevel", "IDS_V_ToggleLastLevel");
				editor.AddItem("toggleMasterLevel", "IDS_V_ToggleMasterLevel");
				editor.AddItem("toggleMasterLevelRegulation", "IDS_V_ToggleMasterLevelRegulation");
				editor.AddItem("toggleRegulation", "IDS_V_ToggleRegulation");
				editor.AddItem("toggleRegulationScaled", "IDS_V_ToggleRegulationScaled");
				editor.AddItem("toggleScene", "IDS_V_ToggleScene");
				editor.AddItem("toggleColourTemperatureAndLevel", "IDS_V_ToggleColourTemperatureAndLevel");
				editor.AddItem("toggleColourAndLevel", "IDS_V_ToggleColourAndLevel");
				editor.AddItem("toggleLevelEffect", "IDS_V_ToggleLevelEffect");
				editor.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
				editor.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
				editor.AddItem("goToColourDoubleLight", "IDS_V_GoToColourDoubleLight");
				editor.AddItem("goToColour", "IDS_V_GoToColour");
				editor.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
				// scale and the scaled regulation choices read the scale parameter, whose editor
				// allows whole percent from 10 to 99.
				editor.AddItem("scale", "IDS_V_Scale");
				editor.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
				editor.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");

				// The three effect choices are enabled only while an effect is connected, as
				// FillDataItemDiscriptorList decides.
				editor.AddItem("StartEffect", "IDS_V_StartEffect");
				editor.AddItem("StopEffect", "IDS_V_StopEffect");
				editor.AddItem("ToggleEffect", "IDS_V_ToggleEffect");

				editor.AddItem("sensorCalibration", "IDS_V_SensorCalibration");

				editor.AddItem("StartSunFollow", "IDS_V_StartSunFollow");
				editor.AddItem("StopSunFollow", "IDS_V_StopSunFollow");

				// SetLastLevel needs ExpertII access unless it is already selected.
				// StoreLightLevel and StoreLightLevelAndUpdate belong to the light-variable group,
				// which also sets enableFeatureLightVariable on the light control list in
				// SetLightControlList.
				editor.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
				editor.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
				editor.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");

				dataItemListClass.list.Add(item);

				// Level is entered in percent from 0.1 to 100.
				// DaliUtil.InverseDimmkurvePercentToDali converts it into the DALI value that is
				// written to the script.
				item = new DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_Default", 75);
				item.DataItemEditor = new DataItemEditor_Number(0.1, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemListClass.list.Add(item);

				// The choice maps to lcEffect in GenerateAddEventList: noChange gives 0, enable
				// gives 1, disable gives 2. With enable and a connected effect, the 1-bit event
				// list is generated even without a short action.
				item = new DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				editor.AddItem("noChange", "IDS_V_NoChange"); // 0
				editor.AddItem("enable", "IDS_V_Enable");
				editor.AddItem("disable", "IDS_V_Disable");
				dataItemListClass.list.Add(item);
									
				// Whole percent from 10 to 99. GenerateAddEventList casts it to byte, so the
				// default 50 is written as 50.
				item = new DataItemDiscriptor("scale", "IDS_P_Scale", "IDS_C_Default", 75);
				item.DataItemEditor = new DataItemEditor_Number(10, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
				dataItemListClass.list.Add(item);

                // Offered only for ToggleEffect with an effect that changes the light level. When
                // true, the generated ToggleEffect call also carries level, fade time and mood.
                item = new DataItemDiscriptor("alternativeLightValue", "IDS_P_AlternativeLightValue", "IDS_C_Default", 75);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.list.Add(item);

				// Range 10 to 100 percent. GenerateAddEventList rounds it to a byte and writes it
				// into the setpoint array of each connected regulation.
				item = new DataItemDiscriptor("regulationValue", "IDS_ReferenceRegulationValue", "IDS_C_Default", 75);
				item.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
				dataItemListClass.list.Add(item);

				// SetDataItem hands both this field and level to the RGB editor.
				// FillDataItemDiscriptorList switches the editor's RgbwMode according to what the
				// outputs support.
				item = new DataItemDiscriptor("rgb", "IDS_P_Rgb", "IDS_C_Default", 75);
				item.DataItemEditor = new DataItemEditor_RGB();
				dataItemListClass.list.Add(item);

				// Only count_3, count_4 and count_5 are compared anywhere else. Any other text,
				// count_2 included, uses just scene_1 and scene_2.
				item = new DataItemDiscriptor("sceneCount", "IDS_P_SceneCount", "IDS_C_Default", TypeTranslation.ByList);
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				editor.AddItem("count_2", "2");				// 0
				editor.AddItem("count_3", "3");
				editor.AddItem("count_4", "4");
				editor.AddItem("count_5", "5");
				dataItemListClass.list.Add(item);

				//Die folgenden Parameter sind systematisch von den Aktionen abhängig 
				//und müssen in der passenden FillDataItemDiscriptorList-Methode platziert werden.
				item = new DataItemDiscriptor("longAction", "IDS_P_LongAction", "IDS_C_Default", false);
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				editor.AddItem("nothing", "IDS_V_Nothing");
				editor.AddItem("dimming", "IDS_V_Dimming");
				editor.AddItem("dimmingUp", "IDS_V_DimmingUp");
				editor.AddItem("dimmingDown", "IDS_V_DimmingDown");
				editor.AddItem("dimmingMired", "IDS_V_DimmingMired");
				editor.AddItem("dimmingMiredUp", "IDS_V_DimmingMiredUp");
				editor.AddItem("dimmingMiredDown", "IDS_V_DimmingMiredDown");
				editor.AddItem("dimmingRgbCircle", "IDS_V_DimmingRgbCircle");
				editor.AddItem("dimmingRgbCircleWhite", "IDS_V_DimmingRgbCircleWhite");
				editor.AddItem("dimmingRed", "IDS_V_DimmingRed");
				editor.AddItem("dimmingRedUp", "IDS_V_DimmingRedUp");
				editor.AddItem("dimmingRedDown", "IDS_V_DimmingRedDown");
				editor.AddItem("dimmingGreen", "IDS_V_DimmingGreen");
				editor.AddItem("dimmingGreenUp", "IDS_V_DimmingGreenUp");
				editor.AddItem("dimmingGreenDown", "IDS_V_DimmingGreenDown");
				editor.AddItem("dimmingBlue", "IDS_V_DimmingBlue");
				editor.AddItem("dimmingBlueUp", "IDS_V_DimmingBlueUp");
				editor.AddItem("dimmingBlueDown", "IDS_V_DimmingBlueDown");
				dataItemListClass.list.Add(item);

				// Mapped to lcPirConectionOption as pir_Disabled 0, pir_Enabled_30s 1 and
				// pir_Enabled 2, and any unknown text also gives 1. GenerateInteractionQuery
				// answers disablePir only for pir_Disabled.
				item = new DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_MovementDetection", TypeTranslation.ByList);
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				editor.AddItem("pir_Disabled", "IDS_V_PirDisabled"); // 0
				editor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
				editor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("pirTimerDisabled", "IDS_P_PirTimerDisabled", "IDS_C_MovementDetection", 75);
				item.HelpText = "Das ist ein Test für einen Help-Test";
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.list.Add(item);

				// When false, GenerateAddEventList sets lcPirIgnore to 1, and
				// FillDataItemDiscriptorList also offers pirLightIgnore.
				item = new DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_MovementDetection", 75);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.list.Add(item);

				// When true, lcPirLightIgnore becomes 1 in the level, colour and long level calls
				// that pass it.
				item = new DataItemDiscriptor("pirLightIgnore", "IDS_P_PirLightIgnore", "IDS_C_MovementDetection", 75);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.list.Add(item);

				// When set, the 1-bit event list and the toggle state check both emit checks
				// written by each connected switch-condition action.
				item = new DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("debugVariableArray", "IDS_P_DebugVariableArray", "IDS_C_Debug", true);
				dataItemListClass.list.Add(item);

				// The key position gives lcEffectMood 0 to 5 in GenerateAddEventList. mood_C to
				// mood_F are enabled only when the effect reports enough moods.
				item = new DataItemDiscriptor("effectMood", "IDS_P_EffectMood", "IDS_C_Extended", TypeTranslation.ByList);
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				editor.AddItem("mood_A", "IDS_V_Mood_A");		// 0
				editor.AddItem("mood_B", "IDS_V_Mood_B");
				editor.AddItem("mood_C", "IDS_V_Mood_C");
				editor.AddItem("mood_D", "IDS_V_Mood_D");
				editor.AddItem("mood_E", "IDS_V_Mood_E");
				editor.AddItem("mood_F", "IDS_V_Mood_F");								    // 5
				dataItemListClass.list.Add(item);

				// no turns delayed steps off, count_1 runs step 1, and count_2 runs step 1
				// followed by step 2, as UseDelayedAction tells.
				item = new DataItemDiscriptor("delayedAction", "IDS_P_DelayedAction", "IDS_C_Extended", TypeTranslation.ByList);
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				editor.AddItem("no", "IDS_No");		// 0
				editor.AddItem("count_1", "1");
				editor.AddItem("count_2", "2");
				dataItemListClass.list.Add(item);

				// The delay has no editor. Its text is parsed and formatted through the StringUtil
				// time helpers in CheckDataItem, SetDataItem and GetDataItemStringObject, and the
				// value is stored as a number.
				item = new DataItemDiscriptor("timeDelayStep1", "IDS_P_TimeDelayStep", "IDS_C_Step1", false);
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("fadeTimeStep1", "IDS_P_FadeTime", "IDS_C_Step1", 75);
				editor = new DataItemEditor_ListToString(true);
				editor.FillListForFadeTime();
				item.DataItemEditor = editor;
				dataItemListClass.list.Add(item);

				// Steps offer four choices, each handled in the DelayedFunction block of
				// GenerateAddEventList. The presence choices are enabled only while a PIR is
				// connected.
				item = new DataItemDiscriptor("actionStep1", "IDS_P_Action", "IDS_C_Step1", false);
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				editor.AddItem("off", "IDS_Off");		// 0
				editor.AddItem("goToLevel", "IDS_V_GoToLevel");
				editor.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
				editor.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
				dataItemListClass.list.Add(item);

				// If levelStep1 is not Valid when code is generated, 254 is written instead and a
				// warning is added, but generation continues.
				item = new DataItemDiscriptor("levelStep1", "IDS_P_Level", "IDS_C_Step1", 75);
				item.DataItemEditor = new DataItemEditor_Number(0.1, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemListClass.list.Add(item);

				// Step 2 has the same parameters as step 1 and is used only when delayedAction is
				// count_2.
				item = new DataItemDiscriptor("timeDelayStep2", "IDS_P_TimeDelayStep", "IDS_C_Step2", false);
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("fadeTimeStep2", "IDS_P_FadeTime", "IDS_C_Step2", 75);
				editor = new DataItemEditor_ListToString(true);
				editor.FillListForFadeTime();
				item.DataItemEditor = editor;
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("actionStep2", "IDS_P_Action", "IDS_C_Step2", false);
				editor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = editor;
				editor.AddItem("off", "IDS_Off");		// 0
				editor.AddItem("goToLevel", "IDS_V_GoToLevel");
				editor.AddItem("suppressPresenceDetection", "IDS_V_SuppressPresenceDetection");
				editor.AddItem("enablePresenceDetection", "IDS_V_EnablePresenceDetection");
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("levelStep2", "IDS_P_Level", "IDS_C_Step2", 75);
				item.DataItemEditor = new DataItemEditor_Number(0.1, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemListClass.list.Add(item);
			}
		}
		#endregion

		#region Konstruktoren

		/// <summary>
		/// Konstruktor der Klasse 
		/// </summary>
		public AppAction_KnxButton_LightList()
		{
			// item is reused for each descriptor added to the per-instance list below.
			DataItemDiscriptor item = null;

			// InitClass has to run before the per-instance list is built, because that list is
			// created from the shared class list.
			if (dataItemListClass == null)
				AppAction_KnxButton_LightList.InitClass();

			// dataItemList is an instance field, so it is null at this point on every
			// construction. Each object therefore gets its own list, with scene editors bound to
			// itself.
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList(dataItemListClass);
				// Scene editors take this action as an argument, so they cannot live in the static
				// shared list.
				item = new DataItemDiscriptor("scene", "IDS_P_Scene", "IDS_C_Default", 150);
				item.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(item);

				// Colour temperature is entered in kelvin from 2000 to 10000. Check also tests it
				// against the connected outputs through CheckColourTemperatureInsideLimits.
				item = new DataItemDiscriptor("colourTemperature", "IDS_P_ColorTemperature", "IDS_C_Default", 75);
				item.DataItemEditor = new DataItemEditor_Number(2000.0, 10000.0, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
				dataItemList.list.Add(item);
				item = new DataItemDiscriptor("sceneDoubleAction", "IDS_P_Scene", "IDS_C_Default", 150);
				item.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(item);

				item = new DataItemDiscriptor("scene_1", "IDS_Scene_01", "IDS_C_Default", 150);
				item.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(item);
				item = new DataItemDiscriptor("scene_2", "IDS_Scene_02", "IDS_C_Default", 150);
				item.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(item);
				item = new DataItemDiscriptor("scene_3", "IDS_Scene_03", "IDS_C_Default", 150);
				item.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(item);
				item = new DataItemDiscriptor("scene_4", "IDS_Scene_04", "IDS_C_Default", 150);
				item.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(item);
				item = new DataItemDiscriptor("scene_5", "IDS_Scene_05", "IDS_C_Default", 150);
				item.DataItemEditor = new DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(item);
			}

			// xmlName is set to the class name and name to a resource key. GetTextInfo starts its
			// category text with this.Name.
			this.xmlName = "AppAction_KnxButton_LightList";
			this.name = "IDS_N_ActionKnxButtonLightList";

			// Each parameter field is bound to its descriptor by name and registered in dataItems.
			// Every name used below has to exist in InitClass or in the per-instance additions
			// above so that GetDataItemByName can find it.
			guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
			this.dataItems.Add(this.guid);
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			this.dataItems.Add(titel);

			this.fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
			// The defaults make a new action toggle the last level on a short press and dim on a
			// long press, at a level of 100 percent. MakeClone starts from these defaults and then
			// copies every parameter over them.
			this.fadeTime.ValidText = "default";
			this.dataItems.Add(this.fadeTime);

			this.shortAction = new ValidString(dataItemList.GetDataItemByName("shortAction"), this);
			this.shortAction.ValidText = "toggleLastLevel";
			this.dataItems.Add(this.shortAction);

			this.longAction = new ValidString(dataItemList.GetDataItemByName("longAction"), this);
			this.longAction.ValidText = "dimming";
			this.dataItems.Add(this.longAction);

			this.level = new ValidDouble(dataItemList.GetDataItemByName("level"), this);
			this.level.ValidWert = 100.0;
			this.dataItems.Add(this.level);

			this.scene = new ValidElement(dataItemList.GetDataItemByName("scene"), this);
			this.dataItems.Add(this.scene);

			this.colourTemperature = new ValidDouble(dataItemList.GetDataItemByName("colourTemperature"), this);
			this.colourTemperature.ValidWert = 3000;
			this.dataItems.Add(this.colourTemperature);

			this.effectEnable = new ValidString(dataItemList.GetDataItemByName("effectEnable"), this);
			this.effectEnable.ValidText = "noChange";
			this.dataItems.Add(this.effectEnable);

			this.scale = new ValidDouble(dataItemList.GetDataItemByName("scale"), this);
			this.scale.ValidWert = 50.0;
			this.dataItems.Add(this.scale);

            this.alternativeLightValue = new ValidBool(dataItemList.GetDataItemByName("alternativeLightValue"), this);
			this.alternativeLightValue.ValidWert = true;
			this.dataItems.Add(this.alternativeLightValue);

			this.regulationValue = new ValidDouble(dataItemList.GetDataItemByName("regulationValue"), this);
			this.regulationValue.ValidWert = 80.0;
			this.dataItems.Add(this.regulationValue);

			this.rgb = new ValidUInt32(dataItemList.GetDataItemByName("rgb"), this);
			this.rgb.ValidWert = 0x00FF0000;
			this.dataItems.Add(this.rgb);

			this.sceneCount = new ValidString(dataItemList.GetDataItemByName("sceneCount"), this);
			this.sceneCount.ValidText = "count_3";
			this.dataItems.Add(this.sceneCount);

			this.scene_1 = new ValidElement(dataItemList.GetDataItemByName("scene_1"), this);
			this.dataItems.Add(this.scene_1);

			this.scene_2 = new ValidElement(dataItemList.GetDataItemByName("scene_2"), this);
			this.dataItems.Add(this.scene_2);

			this.scene_3 = new ValidElement(dataItemList.GetDataItemByName("scene_3"), this);
			this.dataItems.Add(this.scene_3);

			this.scene_4 = new ValidElement(dataItemList.GetDataItemByName("scene_4"), this);
			this.dataItems.Add(this.scene_4);

			this.scene_5 = new ValidElement(dataItemList.GetDataItemByName("scene_5"), this);
			this.dataItems.Add(this.scene_5);

			this.pirConnection = new ValidString(dataItemList.GetDataItemByName("pirConnection"), this);
			// The default pir_Enabled_30s gives the same code, 1, that unknown text falls back to
			// in GenerateAddEventList.
			this.pirConnection.ValidText = "pir_Enabled_30s";
			this.dataItems.Add(this.pirConnection);

			this.pirTimerDisabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerDisabled"), this);
			this.pirTimerDisabled.Clear();
			this.dataItems.Add(this.pirTimerDisabled);

			this.pirTimerEnabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
			this.pirTimerEnabled.ValidWert = true;
			this.dataItems.Add(this.pirTimerEnabled);

			this.pirLightIgnore = new ValidBool(dataItemList.GetDataItemByName("pirLightIgnore"), this);
			this.pirLightIgnore.ValidWert = false;
			this.dataItems.Add(this.pirLightIgnore);

			this.onlyInCondition = new ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
			this.onlyInCondition.ValidWert = false;
			this.dataItems.Add(this.onlyInCondition);

			this.effectMood = new ValidString(dataItemList.GetDataItemByName("effectMood"), this);
			this.effectMood.ValidText = "mood_A";
			this.dataItems.Add(this.effectMood);

			this.delayedAction = new ValidString(dataItemList.GetDataItemByName("delayedAction"), this);
			this.delayedAction.ValidText = "no";
			this.dataItems.Add(this.delayedAction);

			this.timeDelayStep1 = new ValidUInt32(dataItemList.GetDataItemByName("timeDelayStep1"), this);
			// Both delays default to 300. GenerateAddEventList multiplies this by 1000, which
			// writes Delay( 300000 ).
			this.timeDelayStep1.ValidWert = 300;
			this.dataItems.Add(this.timeDelayStep1);

			this.fadeTimeStep1 = new ValidString(dataItemList.GetDataItemByName("fadeTimeStep1"), this);
			this.fadeTimeStep1.ValidText = "default";
			this.dataItems.Add(this.fadeTimeStep1);

			this.actionStep1 = new ValidString(dataItemList.GetDataItemByName("actionStep1"), this);
			this.actionStep1.ValidText = "off";
			this.dataItems.Add(this.actionStep1);

			this.levelStep1 = new ValidDouble(dataItemList.GetDataItemByName("levelStep1"), this);
			this.levelStep1.ValidWert = 100;
			this.dataItems.Add(this.levelStep1);
		
			this.timeDelayStep2 = new ValidUInt32(dataItemList.GetDataItemByName("timeDelayStep2"), this);
			this.timeDelayStep2.ValidWert = 300;
			this.dataItems.Add(this.timeDelayStep2);

			this.fadeTimeStep2 = new ValidString(dataItemList.GetDataItemByName("fadeTimeStep2"), this);
			this.fadeTimeStep2.ValidText = "default";
			this.dataItems.Add(this.fadeTimeStep2);

			this.actionStep2 = new ValidString(dataItemList.GetDataItemByName("actionStep2"), this);
			this.actionStep2.ValidText = "off";
			this.dataItems.Add(this.actionStep2);

			this.levelStep2 = new ValidDouble(dataItemList.GetDataItemByName("levelStep2"), this);
			this.levelStep2.ValidWert = 100;
			this.dataItems.Add(this.levelStep2);
		}

		#endregion

		#region Eigenschaften

		/// <summary>
		/// Fixed base text "ActKnxButton" for this action's title.
		/// </summary>
		public override string TitelBase
		{
			get
			{
				return "ActKnxButton";
			}
		}

		#endregion

		#region Public Methoden

		/// <summary>
		/// Ueberprueft ob die Funktion parFunctionName in dieser Aktion verwendet wird.
		/// </summary>
		/// <param name="parFunctionName">Zu prüfender Funktionsname.</param>
		/// <returns>True wenn die Route diese Funktion verwendet.</returns>
		public override bool IsFunctionSet(string parFunctionName)
		{
			// Compares the name with both the short and the long action key, so a function counts
			// as set whichever press uses it.
			if (this.shortAction.Text == parFunctionName || this.longAction.Text == parFunctionName)
				return true;

			return false;
		}

		/// <summary>
		/// In der Methode können Folgefunktionen angestossen werden. 
		/// Wenn der actionContainer nicht gesetzt ist, kann etwas im der Anwendung kaputt gehen.
		/// </summary>
		/// <param name="message">Die Nachricht</param>
		public override void SendMessage(ChangeMessage message)
		{
			// Only value changes of this action's own shortAction or longAction raise a toString
			// change, because GetTextInfo builds the visible text from those two. base.SendMessage
			// still receives every message afterwards.
			if (message.element == this && message.type == TypeMessage.ChangeValue)
			{
				string nameString = message.name;
				if (nameString == "shortAction" || nameString == "longAction")
					this.SendChangeMessage("toString");
			}

			base.SendMessage(message);
		}

		/// <summary>
		/// Methode zum Anpassen der DataItemDiscriptorList anhand von Abhängigkeiten.
		/// </summary>
		/// <param name="list">Die Liste</param>
		/// <param name="onlyDefault">Flag zum Entscheiden, welche Parameter aufgelistet werden sollen.</param>
		/// <param name="deep">Zu erweiternder Verweisungstiefe.</param>
		/// <param name="deepMax">Maximale Verweisungstiefe.</param>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Parameters are added only while deep lies between 1 and deepMax. Outside that range
			// only the base class adds its entries.
			if (deep <= deepMax && deep > 0)
			{
				// With onlyDefault, only the parameters that matter for the current choices are
				// listed, and the choice lists are enabled or disabled to match the connected
				// hardware and the access rights.
				if (onlyDefault)
				{
					DataItemDiscriptor item = null;
					DataItemEditor_ListToString editorList = null;
					DataItemEditor_RGB editorRGB = null;

					// A descriptor for connections to other actions comes first when the base
					// helper returns one.
					item = this.GetDataItemDescriptorOtherActionConnection(this.dataItemList);
					if (item != null)
						list.AddItem(item);

					// Inside this branch, fadeTime and shortAction are always listed. The
					// shortAction choices are adjusted below, after the descriptor has been added.
					list.AddItem(this.dataItemList.GetDataItemByName("fadeTime"));
					list.AddItem(this.dataItemList.GetDataItemByName("shortAction"));

					#region shortAction

					item = this.dataItemList.GetDataItemByName("shortAction");

					editorList = item.DataItemEditor as DataItemEditor_ListToString;
					if (editorList != null)
					{
						// Regulation choices need a connected regulation. The scaled variants also
						// need this not to be a slave light, and setRegulationValue needs ExpertI
						// access unless it is already the selected action.
						if (this.IsRegulationConnected)
						{
							editorList.ChangeEnable("startRegulation", true);
							if (!IsSlaveLight)
							{
								editorList.ChangeEnable("startRegulationScaled", true);
							}
							else
							{
								editorList.ChangeEnable("startRegulationScaled", false);
							}
							editorList.ChangeEnable("toggleRegulation", true);
							if (!IsSlaveLight)
							{
								editorList.ChangeEnable("toggleRegulationScaled", true);
							}
							else
							{
								editorList.ChangeEnable("toggleRegulationScaled", false);
							}
							editorList.ChangeEnable("sensorCalibration", true);
							if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) || (shortAction.Text == "setRegulationValue"))
							{
								editorList.ChangeEnable("setRegulationValue", true);
							}
							else
							{
								editorList.ChangeEnable("setRegulationValue", false);
							}
						}
						else
						{
							editorList.ChangeEnable("startRegulation", false);
							editorList.ChangeEnable("startRegulationScaled", false);
							editorList.ChangeEnable("toggleRegulation", false);
							editorList.ChangeEnable("toggleRegulationScaled", false);
							editorList.ChangeEnable("sensorCalibration", false);
							editorList.ChangeEnable("setRegulationValue", false);
						}

						// Master-level choices need a slave light, and their regulation variants
						// also need IsSlaveLightWithRegulation.
						if (this.IsSlaveLight)
						{
							editorList.ChangeEnable("goToMasterLevel", true);
							editorList.ChangeEnable("toggleMasterLevel", true);
							if (this.IsSlaveLightWithRegulation)
							{
								editorList.ChangeEnable("goToMasterLevelRegulation", true);
								editorList.ChangeEnable("toggleMasterLevelRegulation", true);
							}
							else
							{
								editorList.ChangeEnable("goToMasterLevelRegulation", false);
								editorList.ChangeEnable("toggleMasterLevelRegulation", false);
							}
						}
						else
						{
							editorList.ChangeEnable("goToMasterLevel", false);
							editorList.ChangeEnable("toggleMasterLevel", false);
							editorList.ChangeEnable("goToMasterLevelRegulation", false);
							editorList.ChangeEnable("toggleMasterLevelRegulation", false);
						}

						// goToLevelDimToWarm is disabled in both branches. The colour-temperature
						// choices follow CheckMiredSupported, and goToColourDoubleLight also needs
						// ExpertI access unless it is already selected.
						if (this.CheckMiredSupported())
						{
							editorList.ChangeEnable("goToLevelDimToWarm", false);

							editorList.ChangeEnable("toggleColourTemperatureAndLevel", true);
							editorList.ChangeEnable("goToColourTemperature", true);
							editorList.ChangeEnable("goToColourTemperatureAndLevel", true);
							if (this.shortAction.Text == "goToColourDoubleLight" || GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
							{
								editorList.ChangeEnable("goToColourDoubleLight", true);
							}
							else
							{
								editorList.ChangeEnable("goToColourDoubleLight", false);
							}
						}
						else
						{
							editorList.ChangeEnable("goToLevelDimToWarm", false);
							editorList.ChangeEnable("toggleColourTemperatureAndLevel", false);
							editorList.ChangeEnable("goToColourTemperature", false);
							editorList.ChangeEnable("goToColourTemperatureAndLevel", false);
							editorList.ChangeEnable("goToColourDoubleLight", false);
						}

						// The RGB short actions follow CheckRgbSupported.
						if (this.CheckRgbSupported())
						{
							editorList.ChangeEnable("toggleColourAndLevel", true);
							editorList.ChangeEnable("goToColour", true);
							editorList.ChangeEnable("goToColourAndLevel", true);
						}
						else
						{
							editorList.ChangeEnable("toggleColourAndLevel", false);
							editorList.ChangeEnable("goToColour", false);
							editorList.ChangeEnable("goToColourAndLevel", false);
						}

						// Presence choices need a connected PIR.
						if (this.IsPirConnected)
						{
							editorList.ChangeEnable("suppressPresenceDetection", true);
							editorList.ChangeEnable("enablePresenceDetection", true);
						}
						else
						{
							editorList.ChangeEnable("suppressPresenceDetection", false);
							editorList.ChangeEnable("enablePresenceDetection", false);
						}

						// StartEffect, StopEffect and ToggleEffect need a connected effect.
						// toggleLevelEffect, below, needs an effect that changes the light level.
						if (this.IsEffectConnected)
						{
							editorList.ChangeEnable("StartEffect", true);
							editorList.ChangeEnable("StopEffect", true);
							editorList.ChangeEnable("ToggleEffect", true);
						}
						else
						{
							editorList.ChangeEnable("StartEffect", false);
							editorList.ChangeEnable("StopEffect", false);
							editorList.ChangeEnable("ToggleEffect", false);
						} 

						if ( this.IsEffectConnectedThatChangeLightLevel)
						{
							editorList.ChangeEnable("toggleLevelEffect", true);
						}
						else
						{
							editorList.ChangeEnable("toggleLevelEffect", false);
						}

						// scale is offered only with ExpertI access or when it is already
						// selected.
						if (this.shortAction.Text == "scale" || GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
						{
							editorList.ChangeEnable("scale", true);
						}
						else
						{
							editorList.ChangeEnable("scale", false);
						}

						if (this.IsSunFollowConnected)
						{
							editorList.ChangeEnable("StartSunFollow", true);
							editorList.ChangeEnable("StopSunFollow", true);
						}
						else
						{
							editorList.ChangeEnable("StartSunFollow", false);
							editorList.ChangeEnable("StopSunFollow", false);
						}

						// The light-variable group below is enabled as one block, by ExpertII
						// access or when its own key is the current short action through
						// FeatureLevelVariableUsed.
						if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || this.shortAction.Text == "SetLastLevel")
							editorList.ChangeEnable("SetLastLevel", true);
						else
							editorList.ChangeEnable("SetLastLevel", false);

						if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || FeatureLevelVariableUsed())
						{
							editorList.ChangeEnable("goToLevelVariable", true);
							editorList.ChangeEnable("toggleLevelVariable", true);
							editorList.ChangeEnable("StoreLightLevel", true);
							editorList.ChangeEnable("StoreLightLevelAndUpdate", true);
						}
						else
						{
							editorList.ChangeEnable("goToLevelVariable", false);
							editorList.ChangeEnable("toggleLevelVariable", false);
							editorList.ChangeEnable("StoreLightLevel", false);
							editorList.ChangeEnable("StoreLightLevelAndUpdate", false);
						}
					}
					// level is listed for the short actions for which UseParameterLevel returns
					// true.
					if (this.UseParameterLevel())
						list.AddItem(this.dataItemList.GetDataItemByName("level"));

					// For the three colour actions, the RGB editor is switched to RGBW mode when
					// the outputs support it, and only then is the rgb descriptor listed.
					if (this.shortAction.Text == "goToColour" || this.shortAction.Text == "goToColourAndLevel" || this.shortAction.Text == "toggleColourAndLevel")
					{
						item = this.dataItemList.GetDataItemByName("rgb");
						if (item != null)
						{
							editorRGB = item.DataItemEditor as DataItemEditor_RGB;
							if (editorRGB != null)
							{
								if (this.CheckRgbwSupported())
								{
									editorRGB.RgbwMode = true;
								}
								else
								{
									editorRGB.RgbwMode = false;
								}
							}
						}
						list.AddItem(this.dataItemList.GetDataItemByName("rgb"));
					}

					// For goToScene and toggleScene, the scene editor's list is refreshed before
					// listing, so it offers the scenes that exist now.
					if (this.UseParameterScene())
					{
						item = this.dataItemList.GetDataItemByName("scene");
						if (item != null)
						{
							if (item.DataItemEditor != null)
								item.DataItemEditor.ListUpdate();
						}
						list.AddItem(item);
					}

					// NextScene always lists sceneCount, scene_1 and scene_2, and adds scene_3 to
					// scene_5 cumulatively. Example: count_4 adds scene_3 and scene_4 but not
					// scene_5, and each listed editor is refreshed first.
					if (this.shortAction.Text == "NextScene")
					{
						list.AddItem(this.dataItemList.GetDataItemByName("sceneCount"));

						item = this.dataItemList.GetDataItemByName("scene_1");
						if (item != null)
						{
							if (item.DataItemEditor != null)
								item.DataItemEditor.ListUpdate();
						}
						list.AddItem(item);
						item = this.dataItemList.GetDataItemByName("scene_2");
						if (item != null)
						{
							if (item.DataItemEditor != null)
								item.DataItemEditor.ListUpdate();
						}
						list.AddItem(item);

						if (this.sceneCount.Text == "count_3" || this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
						{
							item = this.dataItemList.GetDataItemByName("scene_3");
							if (item != null)
							{
								if (item.DataItemEditor != null)
									item.DataItemEditor.ListUpdate();
							}
							list.AddItem(item);
						}
						if (this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
						{
							item = this.dataItemList.GetDataItemByName("scene_4");
							if (item != null)
							{
								if (item.DataItemEditor != null)
									item.DataItemEditor.ListUpdate();
							}
							list.AddItem(item);
						}
						if (this.sceneCount.Text == "count_5")
						{
							item = this.dataItemList.GetDataItemByName("scene_5");
							if (item != null)
							{
								if (item.DataItemEditor != null)
									item.DataItemEditor.ListUpdate();
							}
							list.AddItem(item);
						}
					}

					// colourTemperature, scale, alternativeLightValue and regulationValue are
					// listed only for the short actions that read them in GenerateAddEventList.
					if (this.shortAction.Text == "goToColourTemperature" || this.shortAction.Text == "goToColourTemperatureAndLevel" || this.shortAction.Text == "toggleColourTemperatureAndLevel")
					{
						list.AddItem(this.dataItemList.GetDataItemByName("colourTemperature"));
					}

					if (this.shortAction.Text == "scale" || this.shortAction.Text == "startRegulationScaled" || this.shortAction.Text == "toggleRegulationScaled")
					{
						list.AddItem(this.dataItemList.GetDataItemByName("scale"));
					}

					if (this.shortAction.Text == "ToggleEffect" && IsEffectConnectedThatChangeLightLevel)
					{
						list.AddItem(this.dataItemList.GetDataItemByName("alternativeLightValue"));
						// For ToggleEffect, level is listed only while the alternative value is
						// on, because only then does the generated call carry a level.
						if (this.alternativeLightValue.Wert)
						{
							list.AddItem(this.dataItemList.GetDataItemByName("level"));
						}
					}
					
					if (this.shortAction.Text == "setRegulationValue")
					{
						list.AddItem(this.dataItemList.GetDataItemByName("regulationValue"));
					}
					#endregion

					#region longAction

					// Mired dimming follows CheckMiredSupported and each colour dimming key
					// follows CheckRgbSupported. longAction is listed in every case.
					item = this.dataItemList.GetDataItemByName("longAction");

					editorList = item.DataItemEditor as DataItemEditor_ListToString;
					if (editorList != null)
					{
						if (this.CheckMiredSupported())
						{
							editorList.ChangeEnable("dimmingMired", true);
							editorList.ChangeEnable("dimmingMiredUp", true);
							editorList.ChangeEnable("dimmingMiredDown", true);
						}
						else
						{
							editorList.ChangeEnable("dimmingMired", false);
							editorList.ChangeEnable("dimmingMiredUp", false);
							editorList.ChangeEnable("dimmingMiredDown", false);
						}

						if (this.CheckRgbSupported())
						{
							editorList.ChangeEnable("dimmingRgbCircle", true);
							editorList.ChangeEnable("dimmingRgbCircleWhite", true);
							editorList.ChangeEnable("dimmingRed", true);
							editorList.ChangeEnable("dimmingRedUp", true);
							editorList.ChangeEnable("dimmingRedDown", true);
							editorList.ChangeEnable("dimmingGreen", true);
							editorList.ChangeEnable("dimmingGreenUp", true);
							editorList.ChangeEnable("dimmingGreenDown", true);
							editorList.ChangeEnable("dimmingBlue", true);
							editorList.ChangeEnable("dimmingBlueUp", true);
							editorList.ChangeEnable("dimmingBlueDown", true);
						}
						else
						{
							editorList.ChangeEnable("dimmingRgbCircle", false);
							editorList.ChangeEnable("dimmingRgbCircleWhite", false);
							editorList.ChangeEnable("dimmingRed", false);
							editorList.ChangeEnable("dimmingRedUp", false);
							editorList.ChangeEnable("dimmingRedDown", false);
							editorList.ChangeEnable("dimmingGreen", false);
							editorList.ChangeEnable("dimmingGreenUp", false);
							editorList.ChangeEnable("dimmingGreenDown", false);
							editorList.ChangeEnable("dimmingBlue", false);
							editorList.ChangeEnable("dimmingBlueUp", false);
							editorList.ChangeEnable("dimmingBlueDown", false);
						}
						editorList.ChangeEnable("storeScene", false);
					}

					list.AddItem(item);
					#endregion

					#region pirTimer

					// pirTimerEnabled is offered with a PIR when some path switches the light on:
					// the short action, or a delayed step with goToLevel. pirLightIgnore follows
					// only when the timer is not used.
					if (this.IsPirConnected)
					{
						if (this.UseParameterLightOn() || ((this.UseDelayedAction(1) && this.actionStep1.Text == "goToLevel") || (this.UseDelayedAction(2) && this.actionStep2.Text == "goToLevel")))
						{
							list.AddItem(this.dataItemList.GetDataItemByName("pirTimerEnabled"));
							if (!this.pirTimerEnabled.Wert)
								list.AddItem(this.dataItemList.GetDataItemByName("pirLightIgnore"));
						}
					}
					#endregion

					#region pirConnection

					// pirConnection is offered when a PIR that switches the light on is connected
					// and something can switch the light off: the short action, or a delayed step
					// with off.
					if (this.IsPirConnectedWithLightOn)
					{
						if (this.UseParameterLightOff() || (this.UseDelayedAction(1) && this.actionStep1.Text == "off") || (this.UseDelayedAction(2) && this.actionStep2.Text == "off"))
							list.AddItem(this.dataItemList.GetDataItemByName("pirConnection"));
					}
					#endregion

					#region supportLock

					if (UseParameterStore())
						list.AddItem(this.dataItemList.GetDataItemByName("supportLock"));
					#endregion

					#region effectEnable

					// effectEnable is offered for actions that switch the light on or off while an
					// effect is connected. The three excluded keys write a fixed effect value in
					// GenerateAddEventList instead of lcEffect.
					if (this.UseParameterLightOn() || this.UseParameterLightOff())
					{
						if (this.IsEffectConnected && this.shortAction.Text != "goToColourTemperatureAndLevel" && this.shortAction.Text != "goToColourAndLevel" && this.shortAction.Text != "toggleLevelEffect" )
							list.AddItem(this.dataItemList.GetDataItemByName("effectEnable"));
					}
					#endregion

					#region effectMood

					// effectMood is listed only when the effect offers more than one mood and the
					// short action starts or toggles an effect. mood_C to mood_F are enabled by
					// count; with 4 moods, mood_C and mood_D are on and mood_E and mood_F are off.
					// mood_A and mood_B are not changed here.
					int effectMoodCount = this.GetEffectMoodSize;
					if (effectMoodCount > 1)
					{
						if (this.shortAction.Text == "StartEffect" || this.shortAction.Text == "ToggleEffect" || this.shortAction.Text == "toggleLevelEffect" )
						{
							list.AddItem(this.dataItemList.GetDataItemByName("effectMood"));

							item = this.dataItemList.GetDataItemByName("effectMood");
							editorList = item.DataItemEditor as DataItemEditor_ListToString;
							if (effectMoodCount >= 3)
								editorList.ChangeEnable("mood_C", true);
							else
								editorList.ChangeEnable("mood_C", false);

							if (effectMoodCount >= 4)
								editorList.ChangeEnable("mood_D", true);
							else
								editorList.ChangeEnable("mood_D", false);


							if (effectMoodCount >= 5)
								editorList.ChangeEnable("mood_E", true);
							else
								editorList.ChangeEnable("mood_E", false);

							if (effectMoodCount >= 6)
								editorList.ChangeEnable("mood_F", true);
							else
								editorList.ChangeEnable("mood_F", false);
						}
					}
					#endregion

					#region onlyInCondition

					// onlyInCondition appears only while a condition is connected.
					if (this.IsConditionConnected)
						list.AddItem(this.dataItemList.GetDataItemByName("onlyInCondition"));
					#endregion

					#region Feedback
					if (UseUdpFeedback() && this.shortAction.Text != "goToColour")
						list.AddItem(this.dataItemList.GetDataItemByName("supportUdpFeedback"));
					#endregion

					#region DelayedAction

					// delayedAction is listed in every case. Step 1 parameters follow for count_1
					// and count_2, and step 2 parameters only for count_2.
					list.AddItem(this.dataItemList.GetDataItemByName("delayedAction"));

					if (this.delayedAction.Text == "count_1"  || this.delayedAction.Text == "count_2" )
					{
						list.AddItem(this.dataItemList.GetDataItemByName("timeDelayStep1"));
						// A fade time is listed only for off and goToLevel, the two step actions
						// whose generated calls take one. levelStep1 is listed only for goToLevel.
						if (this.actionStep1.Text == "off" || this.actionStep1.Text == "goToLevel" )
							list.AddItem(this.dataItemList.GetDataItemByName("fadeTimeStep1"));

						item = this.dataItemList.GetDataItemByName("actionStep1");
						editorList = item.DataItemEditor as DataItemEditor_ListToString;
						if (editorList != null)
						{
							// The presence choices of each step editor follow IsPirConnected, in
							// the same way as for the short action.
							if (this.IsPirConnected)
							{
								editorList.ChangeEnable("suppressPresenceDetection", true);
								editorList.ChangeEnable("enablePresenceDetection", true);
							}
							else
							{
								editorList.ChangeEnable("suppressPresenceDetection", false);
								editorList.ChangeEnable("enablePresenceDetection", false);
							}
						}
						list.AddItem(item);

						if (this.actionStep1.Text == "goToLevel")
						{
							list.AddItem(this.dataItemList.GetDataItemByName("levelStep1"));
						}
					}

					if (this.delayedAction.Text == "count_2")
					{
						list.AddItem(this.dataItemList.GetDataItemByName("timeDelayStep2"));
						if (this.actionStep2.Text == "off" || this.actionStep2.Text == "goToLevel")
							list.AddItem(this.dataItemList.GetDataItemByName("fadeTimeStep2"));

						item = this.dataItemList.GetDataItemByName("actionStep2");
						editorList = item.DataItemEditor as DataItemEditor_ListToString;
						if (editorList != null)
						{
							if (this.IsPirConnected)
							{
								editorList.ChangeEnable("suppressPresenceDetection", true);
								editorList.ChangeEnable("enablePresenceDetection", true);
							}
							else
							{
								editorList.ChangeEnable("suppressPresenceDetection", false);
								editorList.ChangeEnable("enablePresenceDetection", false);
							}
						}
						list.AddItem(item);

						if (this.actionStep2.Text == "goToLevel")
						{
							list.AddItem(this.dataItemList.GetDataItemByName("levelStep2"));
						}
					}
					#endregion
				}
				else
					list.AddList(this.dataItemList);
			}

			// The base class adds its own parameters in every case, also when deep is out of
			// range.
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		/// <summary>
		/// Liefert zu dem übergebenen DataItemDiscriptor die zugehörige StringObject-Instanz.
		/// </summary>
		/// <param name="discriptor">Der gewünschte DataItemDiscriptor.</param>
		/// <returns>Die gesuchte StringObject-Instanz oder null.</returns>
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			// A null descriptor returns null before any name is read.
			if (discriptor == null)
				return null;

			switch (discriptor.Name)
			{
			// The delays are stored as numbers and shown as time text through
			// StringUtil.NumberToTimeString. All other names use the base conversion.
			case "timeDelayStep1":
				return new StringObject(StringUtil.NumberToTimeString(this.timeDelayStep1.Wert));
			case "timeDelayStep2":
				return new StringObject(StringUtil.NumberToTimeString(this.timeDelayStep2.Wert));
			}
			return base.GetDataItemStringObject(discriptor);
		}

		/// <summary>
		/// Liefert die Ausgabe der Information des Objektes für die View.
		/// </summary>
		/// <param name="formatText">Methodendefinition.</param>
		/// <returns>Displaytext.</returns>
		public override string GetTextInfo(string formatText)
		{
			DataItemDiscriptor dataItem = null;
			DataItemEditor_ListToString editorList = null;

			if (formatText != null )
			{
				// Only the ViewBoxCategory format is built here. The result has the form Name
				// (label), with the label being the translated resource key of the current action
				// taken from the editor's list.
				if (formatText == "ViewBoxCategory")
				{
					StringBuilder builder = new StringBuilder();
					builder.Append(this.Name);
					builder.Append(" (");
					switch (this.shortAction.Text)
					{
					// With no short action, the long action's label is shown instead, or the
					// Nothing label when both actions are nothing.
					case "nothing":
						if (this.longAction.Text != "nothing")
						{
							dataItem = this.dataItemList.GetDataItemByName("longAction");
							if (dataItem != null)
							{
								editorList = dataItem.DataItemEditor as DataItemEditor_ListToString;
								if (editorList != null)
								{
									string translation = editorList.GetItem(this.longAction.Text);
									builder.Append(Resource.GetString(translation));
								}
							}
						}
						else
						{
							builder.Append(Resource.GetString("IDS_V_Nothing"));
						}
						break;
					// These toggle keys share one Toggle label. Other toggle keys, such as
					// toggleLevelVariable or toggleColourAndLevel, fall through to default and
					// show their own label.
					case "toggleLevel":
					case "toggleLastLevel":
					case "toggleMasterLevel":
					case "toggleMasterLevelRegulation":
					case "toggleRegulation":
					case "toggleRegulationScaled":
					case "toggleScene":
						builder.Append(Resource.GetString("IDS_SwitchToggle"));
						break;
					default:
						dataItem = this.dataItemList.GetDataItemByName("shortAction");
						if (dataItem != null)
						{
							editorList = dataItem.DataItemEditor as DataItemEditor_ListToString;
							if (editorList != null)
							{
								string translation = editorList.GetItem(this.shortAction.Text);
								builder.Append(Resource.GetString(translation));
							}
						}
						break;
					}
					builder.Append(")");
					return builder.ToString();
				}
			}
			// Any other format, and a null format, is left to the base class.
			return base.GetTextInfo(formatText);
		}

		/// <summary>
		/// Bereitet das DataItem auf die anschließende Zuweisung vor (falls nötig).
		/// </summary>
		/// <param name="name">Der Name des DataItems.</param>
		/// <param name="discriptor">Der zugehörige DataItemDiscriptor.</param>
		/// <param name="valueString">Der als String vorliegende Wert der Zuweisung.</param>
		/// <param name="parError">Im Fehlerfall kommt hier der Fehlergrund zugewiesen.</param>
		/// <returns>True wenn die Zuweisung erfolgreich war.</returns>
		public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			// The delay text has to parse as a time. On success, valueString is replaced by its
			// normalized form from NumberToTimeString and true is returned. On failure, false is
			// returned and parError is left unchanged.
			if (name == "timeDelayStep1" || name == "timeDelayStep2" )
			{
				UInt32 valueInt = 0;
				if (StringUtil.TimeStringToNumber(valueString, ref valueInt))
				{
					valueString = StringUtil.NumberToTimeString(valueInt);
					return true;
				}
				return false;
			}
			return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
		}

		/// <summary>
		/// Weist dem DataItem eine neue Wert zu.
		/// </summary>
		/// <param name="name">Der Name des DataItems.</param>
		/// <param name="discriptor">Der zugehörige DataItemDiscriptor.</param>
		/// <param name="valueString">Der als String vorliegende Wert der Zuweisung.</param>
		/// <param name="parError">Im Fehlerfall kommt hier der Fehlergrund zugewiesen.</param>
		/// <returns>True wenn die Zuweisung erfolgreich war.</returns>
		public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			switch (name)
			{
			// The text is parsed again and the number is stored. Unparseable text returns false
			// and leaves the field unchanged.
			case "timeDelayStep1":
				{
					UInt32 valueInt = 0;
					if (StringUtil.TimeStringToNumber(valueString, ref valueInt))
					{
						this.timeDelayStep1.ValidWert = valueInt;
						return true;
					}
				}
				return false;

			case "timeDelayStep2":
				{
					UInt32 valueInt = 0;
					if (StringUtil.TimeStringToNumber(valueString, ref valueInt))
					{
						this.timeDelayStep2.ValidWert = valueInt;
						return true;
					}
				}
				return false;

			case "rgb":
				{
					// rgb is set through the RGB editor, which receives both the rgb and level
					// fields. Without that editor the assignment returns false.
					DataItemEditor_RGB editorRGB = discriptor.DataItemEditor as DataItemEditor_RGB;
					if (editorRGB != null)
					{
						return editorRGB.SetDataItem(ref valueString, ref parError, this.rgb, this.level);
					}
				}
				return false;
			}

			return base.SetDataItem(name, discriptor, ref valueString, ref parError);
		}

		/// <summary>
		/// Generiert ein Kopie des Objektes.
		/// </summary>
		/// <param name="parCopyExtension">Namenserweiterung.</param>
		/// <param name="parSystem">Übergeordnetes Objekt.</param>
		/// <returns>Das erzeugte Objekt.</returns>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			// The clone starts from the constructor defaults, gets a fresh Guid, and then takes
			// every parameter value from this action through the SetValid setters.
			AppAction_KnxButton_LightList action = new AppAction_KnxButton_LightList();
			Guid guid = Guid.NewGuid();

			action.guid.ValidText = guid.ToString();
			action.fadeTime.SetValidString = this.fadeTime;
			action.shortAction.SetValidString = this.shortAction;
			action.longAction.SetValidString = this.longAction;

			action.level.SetValidDouble = this.level;
			action.scene.SetValidElement = this.scene;
			action.colourTemperature.SetValidDouble = this.colourTemperature;
			action.effectEnable.SetValidString = this.effectEnable;

			action.scale.SetValidDouble = this.scale;
            action.alternativeLightValue.SetValidBool = this.alternativeLightValue;
			action.regulationValue.SetValidDouble = this.regulationValue;
			action.rgb.SetValidUInt32 = this.rgb;

			action.sceneCount.SetValidString = this.sceneCount;
			action.scene_1.SetValidElement = this.scene_1;
			action.scene_2.SetValidElement = this.scene_2;
			action.scene_3.SetValidElement = this.scene_3;
			action.scene_4.SetValidElement = this.scene_4;
			action.scene_5.SetValidElement = this.scene_5;

			action.pirConnection.SetValidString = this.pirConnection;
			action.pirTimerDisabled.SetValidBool = this.pirTimerDisabled;
			action.effectMood.SetValidString = this.effectMood;
			action.pirTimerEnabled.SetValidBool = this.pirTimerEnabled;
			action.pirLightIgnore.SetValidBool = this.pirLightIgnore;

			action.onlyInCondition.SetValidBool = this.onlyInCondition;

			action.delayedAction.SetValidString = this.delayedAction;
			action.timeDelayStep1.SetValidUInt32 = this.timeDelayStep1;
			action.fadeTimeStep1.SetValidString = this.fadeTimeStep1;
			action.actionStep1.SetValidString = this.actionStep1;
			action.levelStep1.SetValidDouble = this.levelStep1;
			
			action.timeDelayStep2.SetValidUInt32 = this.timeDelayStep2;
			action.fadeTimeStep2.SetValidString = this.fadeTimeStep2;
			action.actionStep2.SetValidString = this.actionStep2;
			action.levelStep2.SetValidDouble = this.levelStep2;			

			// The title is renamed only when a copy extension is given. With null, the clone keeps
			// its default title.
			if (parCopyExtension != null)
			{
				AppActionContainer container = null;
				// The container used for renaming comes from the target application when parSystem
				// is one, and otherwise from this action's own container. If neither exists, no
				// rename takes place.
				AppApplication systemApp = parSystem as AppApplication;

				if (systemApp != null)
				{
					container = systemApp.actionContainer;
				}
				else
				{
					container = this.ActionContainer;
				}

				if (container != null)
					container.ChangeTitel(action, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
			}

			return action;
		}

		public override bool IsSceneUsed(DeviceTitel parSzeneDeviceTitel, ElementContainer parOutputList)
		{
			// Returns true at the first scene link that equals parSzeneDeviceTitel, after putting
			// the scene outputs into parOutputList. Only scenes in use for the current choices
			// count: scene for goToScene or toggleScene, and scene_1 onward for NextScene.
			if (this.UseParameterScene())
			{
				if (this.scene.LinkElement == parSzeneDeviceTitel)
				{
					this.HelperPutAllSceneOutputIntoList(parOutputList);
					return true;
				}
			}

			if (this.shortAction.Text == "NextScene")
			{
				if (this.scene_1.LinkElement == parSzeneDeviceTitel)
				{
					this.HelperPutAllSceneOutputIntoList(parOutputList);
					return true;
				}
				if (this.scene_2.LinkElement == parSzeneDeviceTitel)
				{
					this.HelperPutAllSceneOutputIntoList(parOutputList);
					return true;
				}
				// The same cumulative rule as elsewhere applies: scene_3 counts for count_3 to
				// count_5, scene_4 for count_4 and count_5, and scene_5 only for count_5.
				if (this.sceneCount.Text == "count_3" || this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
				{
					if (this.scene_3.LinkElement == parSzeneDeviceTitel)
					{
						this.HelperPutAllSceneOutputIntoList(parOutputList);
						return true;
					}
				}

				if (this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
				{
					if (this.scene_4.LinkElement == parSzeneDeviceTitel)
					{
						this.HelperPutAllSceneOutputIntoList(parOutputList);
						return true;
					}
				}

				if (this.sceneCount.Text == "count_5")
				{
					if (this.scene_5.LinkElement == parSzeneDeviceTitel)
					{
						this.HelperPutAllSceneOutputIntoList(parOutputList);
						return true;
					}
				}
			}
			// No matching scene leaves parOutputList untouched.
			return false;
		}

		/// <summary>
		/// True when the short action is one of the four light-variable keys.
		/// FillDataItemDiscriptorList uses this to keep that group enabled without ExpertII access.
		/// </summary>
		private bool FeatureLevelVariableUsed()
		{
			if (this.shortAction.Text == "goToLevelVariable" || 
				this.shortAction.Text == "toggleLevelVariable" || 
				this.shortAction.Text == "StoreLightLevel" ||
				this.shortAction.Text == "StoreLightLevelAndUpdate")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Drops the reference. GenerateAddInitBralatix_Declaration then reports no light output
		/// until SetLightControlList is called again.
		/// </summary>
		public override void ClearLightControlList()
        {
            lightControlList = null;
        }		

		public override bool SetLightControlList( AppLightControlList parLightControlList, ErrorContainer parError)
		{
			// Stores the list that the later generation steps use and marks each selected scene on
			// it through SceneSetUse. It returns true in every case, and parError is not used.
			this.lightControlList = parLightControlList;

			if (this.shortAction.Text == "goToScene" || this.shortAction.Text == "toggleScene")
			{
				// The single scene is marked only when it is valid. The NextScene scenes below are
				// passed by title without that test.
				if (this.scene.Valid)
					this.lightControlList.SceneSetUse(this.scene.TitelText, false);
			}

			if (this.shortAction.Text == "NextScene")
			{
				this.lightControlList.SceneSetUse(this.scene_1.TitelText, false);
				this.lightControlList.SceneSetUse(this.scene_2.TitelText, false);
				if (this.sceneCount.Text == "count_3" || this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
				{
					this.lightControlList.SceneSetUse(this.scene_3.TitelText, false);
				}
				if (this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
				{
					this.lightControlList.SceneSetUse(this.scene_4.TitelText, false);
				}
				if (this.sceneCount.Text == "count_5")
				{
					this.lightControlList.SceneSetUse(this.scene_5.TitelText, false);
				}
			}

            // Any light-variable action sets enableFeatureLightVariable on the light control list.
            // This method only ever sets the flag to true.
            if (this.shortAction.Text == "StoreLightLevel" || this.shortAction.Text == "StoreLightLevelAndUpdate" || this.shortAction.Text == "goToLevelVariable" || this.shortAction.Text == "toggleLevelVariable")
			{
				this.lightControlList.enableFeatureLightVariable = true;
			}
			return true;
		}

		/// <summary>
		/// Prüft den Input auf Konsistenz.
		/// </summary>
		/// <param name="parIncludeDevices">Flag ob Devices in der Property-View verwendet werden.</param>
		/// <param name="parError">Fehlercontainer.</param>
		/// <returns>True wenn der Input zulässig ist.</returns>
		public override bool Check(bool parIncludeDevices, ErrorContainer parError)
		{
			bool ok = true;

			// A regulation action without a connected regulation makes the check fail and adds an
			// error that names the connected regions and outputs.
			if (this.shortAction.Text == "startRegulation" || this.shortAction.Text == "startRegulationScaled" || this.shortAction.Text == "toggleRegulation" || this.shortAction.Text == "toggleRegulationScaled" || this.shortAction.Text == "setRegulationValue")
			{
				if (!this.IsRegulationConnected)
				{
					ok = false;
					if (parError != null)
					{
						parError.AddError(Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
					}
				}
			}
			// For the colour-temperature actions, a value outside the output limits adds an error
			// entry whose text ends with the value, for example (3000 K).
			if (this.shortAction.Text == "goToColourTemperature" || this.shortAction.Text == "goToColourTemperatureAndLevel" || this.shortAction.Text == "toggleColourTemperatureAndLevel")
			{
				if (!this.CheckColourTemperatureInsideLimits(this.colourTemperature.Wert))
				{
					if (parError != null)
					{
						parError.AddError(Resource.GetString("IDS_E_ColourTempOutsideLimits") + " (" + this.colourTemperature.Wert.ToString() + " K)", "Colour temperature outside of Limits (" + this.colourTemperature.Wert.ToString() + " K)", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
					}
				}
			}

			// base.Check runs in every case so that its errors are collected too. If it fails, ok
			// becomes false.
			if (!base.Check(parIncludeDevices, parError))
				ok = false;

			// Invalid scenes are only collected in tempError, so one No scene error is reported no
			// matter how many scenes are invalid.
			bool tempError = false;
			if (this.shortAction.Text == "goToScene" || this.shortAction.Text == "toggleScene")
			{
				if (!this.scene.Valid)
					tempError = true;
			}
			if (this.shortAction.Text == "NextScene")
			{
				// scene_1 and scene_2 are checked for any count; the higher scenes only up to the
				// chosen count.
				if (!this.scene_1.Valid)
					tempError = true;
				if (!this.scene_2.Valid)
					tempError = true;
				if (this.sceneCount.Text == "count_3" || this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
				{
					if (!this.scene_3.Valid)
						tempError = true;
				}
				if (this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
				{
					if (!this.scene_4.Valid)
						tempError = true;
				}
				if (this.sceneCount.Text == "count_5")
				{
					if (!this.scene_5.Valid)
						tempError = true;
				}
			}

			if (tempError)
			{
				string errorMessage = Resource.GetString("IDS_E_NoSceneDefined");
				if (parError != null)
				{
					parError.AddError(errorMessage, "No valid scene selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
				}
				ok = false;
			}

			return ok;
		}

		/// <summary>
		/// goToScene and toggleScene are the only actions that use the single scene parameter.
		/// FillDataItemDiscriptorList and IsSceneUsed rely on this test.
		/// </summary>
		public bool UseParameterScene()
		{
			if (this.shortAction.Text == "goToScene" || this.shortAction.Text == "toggleScene")
				return true;

			return false;
		}

		/// <summary>
		/// Lists the short actions that read the level field. toggleLevelEffect counts only when an
		/// effect is connected that does not change the light level itself.
		/// </summary>
		private bool UseParameterLevel()
		{
			if (this.shortAction.Text == "goToLevel" || this.shortAction.Text == "goToLevelDimToWarm" || this.shortAction.Text == "toggleLevel" || this.shortAction.Text == "toggleColourAndLevel" || this.shortAction.Text == "toggleColourTemperatureAndLevel" || this.shortAction.Text == "goToColourTemperatureAndLevel" || this.shortAction.Text == "goToColourAndLevel" || this.shortAction.Text == "goToColourDoubleLight" || this.shortAction.Text == "SetLastLevel" || this.shortAction.Text == "StoreLightLevel" || this.shortAction.Text == "StoreLightLevelAndUpdate")
				return true;
			if (this.shortAction.Text == "toggleLevelEffect" && this.IsEffectConnected && !this.IsEffectConnectedThatChangeLightLevel)
				return true;

			return false;
		}
		private bool UseParameterRegulation()
		{
			if (this.shortAction.Text == "startRegulation" || this.shortAction.Text == "startRegulationScaled" || this.shortAction.Text == "toggleRegulation" || this.shortAction.Text == "toggleRegulationScaled" || this.shortAction.Text == "setRegulationValue")
				return true;

			return false;
		}

		/// <summary>
		/// Ermitteln ob die Aktion das Licht ausschalten kann.
		/// </summary>
		/// <returns>True wenn das so ist.</returns>
		public bool UseParameterLightOff()
		{
			// Keys whose generated code can switch the light off. They decide whether
			// pirConnection and effectEnable are offered and take part in the UDP feedback
			// decision.
			if (this.shortAction.Text == "off" || this.shortAction.Text == "toggleLastLevel" || this.shortAction.Text == "toggleLevel" || this.shortAction.Text == "toggleLevelEffect" || this.shortAction.Text == "toggleRegulation" || this.shortAction.Text == "toggleRegulationScaled" || this.shortAction.Text == "toggleColourAndLevel" || this.shortAction.Text == "toggleColourTemperatureAndLevel" || this.shortAction.Text == "toggleScene")
				return true;

			return false;
		}
		/// <summary>
		/// Keys whose generated code can switch the light on. They are used for pirTimerEnabled,
		/// effectEnable and the UDP feedback decision.
		/// </summary>
		public bool UseParameterLightOn()
		{
			if (this.shortAction.Text == "goToLevel" || this.shortAction.Text == "goToLevelDimToWarm" || this.shortAction.Text == "goToScene" || this.shortAction.Text == "goToLastLevel" || this.shortAction.Text == "startRegulation" || this.shortAction.Text == "startRegulationScaled" || this.shortAction.Text == "goToColourTemperatureAndLevel" || this.shortAction.Text == "goToColourDoubleLight" || this.shortAction.Text == "goToColourAndLevel" || this.shortAction.Text == "NextScene" || this.shortAction.Text == "toggleLastLevel" || this.shortAction.Text == "toggleLevel" || this.shortAction.Text == "toggleLevelEffect" || this.shortAction.Text == "toggleColourAndLevel" || this.shortAction.Text == "goToColourTemperatureAndLevel" || this.shortAction.Text == "toggleRegulation" || this.shortAction.Text == "toggleRegulationScaled" || this.shortAction.Text == "toggleScene")
				return true;

			return false;
		}

		/// <summary>
		/// The same keys as UseParameterLightOn, except goToColourDoubleLight, goToColourAndLevel
		/// and NextScene.
		/// </summary>
		public bool UseParameterLightOnFeedback()
		{
			if (this.shortAction.Text == "goToLevel" || this.shortAction.Text == "goToLevelDimToWarm" || this.shortAction.Text == "goToScene" || this.shortAction.Text == "goToLastLevel" || this.shortAction.Text == "startRegulation" || this.shortAction.Text == "startRegulationScaled" || this.shortAction.Text == "toggleLastLevel" || this.shortAction.Text == "toggleLevel" || this.shortAction.Text == "toggleLevelEffect" || this.shortAction.Text == "toggleColourAndLevel" || this.shortAction.Text == "goToColourTemperatureAndLevel" || this.shortAction.Text == "toggleRegulation" || this.shortAction.Text == "toggleRegulationScaled" || this.shortAction.Text == "toggleScene")
				return true;

			return false;
		}

		private bool UseParameterStore()
		{
			if (this.longAction.Text == "storeScene" || this.longAction.Text == "storeSetpoint")
				return true;

			return false;
		}

		/// <summary>
		/// Effect control keys, one of the four groups that allow UDP feedback.
		/// </summary>
		public bool UseParameterEffectState()
		{
			if (this.shortAction.Text == "StartEffect" || this.shortAction.Text == "StopEffect" || this.shortAction.Text == "toggleLevelEffect" || this.shortAction.Text == "ToggleEffect")
				return true;

			return false;
		}

		/// <summary>
		/// Presence control keys, also part of the UDP feedback decision.
		/// </summary>
		public bool UseParameterPirState()
		{
			if (this.shortAction.Text == "suppressPresenceDetection" || this.shortAction.Text == "enablePresenceDetection")
				return true;

			return false;
		}

		/// <summary>
		/// UDP feedback applies when the short action changes the light, effect or presence state
		/// and some user of this action is an AppInput_Udp whose XmlName is AppInput_UdpButton. The
		/// scan stops at the first match and returns false otherwise.
		/// </summary>
		public bool UseUdpFeedback()
		{
			if (this.UseParameterLightOff() || this.UseParameterLightOn() || this.UseParameterEffectState() || this.UseParameterPirState())
			{
				for (int index = 0; index < this.UserCount; index++)
				{
					AppInput_Udp input = this.UserGetElement(index) as AppInput_Udp;
					if (input != null)
					{
						if (input.XmlName == "AppInput_UdpButton")
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Ermitteln ob die Aktion verwendet wird.
		/// </summary>
		/// <param name="parNumber">Die Aktionsnummer 1 oder 2.</param>
		/// <returns>True wenn das so ist.</returns>
		private bool UseDelayedAction(byte parNumber)
		{
			// Step 1 is active for count_1 and count_2, and step 2 only for count_2. Any other
			// number returns false.
			switch (parNumber)
			{
			case 1:
				if (this.delayedAction.Text == "count_1" || this.delayedAction.Text == "count_2")
				{
					return true;
				}
				break;
			case 2:
				if (this.delayedAction.Text == "count_2")
				{
					return true;
				}
				break;
			}
			return false;
		}
		#endregion

		#region BRALATIXMethoden
		/// <summary>
		/// Methode zum Erzeugen des Array-Namen.
		/// </summary>
		/// <returns>Der Name.</returns>
		public override string GenerateGetArrayName()
		{
			// The array name is $global_ followed by the cleaned title. Two actions whose titles
			// clean to the same text therefore get the same array name.
			return "$global_" + StringUtil.Cleanup(this.titel.Text);
		}

		/// <summary>
		/// Methode zum Erzeugen des Variablennamen.
		/// </summary>
		/// <param name="parActionName">Parameter um zu bestimmen um welches Array es sich handelt.</param>
		/// <returns>Der Name.</returns>
		public override string GenerateGetVariableName(string parActionName)
		{
			// NextScene and Condition clean only the title before adding the prefix. The KNX and
			// ButtonArray names pass the prefix and title through Cleanup together. Unknown names
			// fall back to the array name.
			switch (parActionName)
			{
			case "NextScene":
				return "$global_NS_" + StringUtil.Cleanup(this.titel.Text);
			case "Condition":
				return "$global_Cond_" + StringUtil.Cleanup(this.titel.Text);
			case "Knx1bit":
				return StringUtil.Cleanup("$global_1bit_" + this.titel.Text);
			case "Knx4bit":
				return StringUtil.Cleanup("$global_4bit_" + this.titel.Text);
			case "Knx1byte":
				return StringUtil.Cleanup("$global_1byte_" + this.titel.Text);
			case "ButtonArray":
				return StringUtil.Cleanup("$global_4bit_" + this.titel.Text + "_ba");
			default:
				return this.GenerateGetArrayName();
			}

		}

		/// <summary>
		/// Methode um eine Abfrage an eine Zeile in der Column mit den User-Interactions in der Aktion zu schreiben.
		/// </summary>
		/// <param name="queryId">Identifier für die Aktion.</param>
		/// <returns>True wenn die Abfrage gefunden wurde.</returns>
		public override bool GenerateInteractionQuery(string queryId)
		{
			switch (queryId)
			{
			// disablePir is true for pir_Disabled and storeSetPoint for the long action
			// storeSetpoint. Every other id returns false.
			case "disablePir":
				if (this.pirConnection.Text == "pir_Disabled")
					return true;
				break;
			case "storeSetPoint":
				if (this.longAction.Text == "storeSetpoint")
					return true;
				break;
			}

			return false;
		}

		/// <summary>
		/// Hinzufügen aller Bralatix-Codelines für den Init.
		/// </summary>
		/// <param name="bralatixData">Datacontainer in dem der Code eingetragen wird.</param>
		/// <param name="tab">Aktuell benötigte Tabulierung.</param>
		/// <param name="error">Fehlercontainer.</param>
		/// <returns>True wenn die Methode erfolgreich war.</returns>
		public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			// Generation needs SetLightControlList to have run. Without a light control list, an
			// error names the connected outputs, or the inputs when the output text is empty, and
			// false is returned.
			if (this.lightControlList == null)
			{
				string outputString = this.GetConnectedOutputString();
				if (string.IsNullOrEmpty(outputString))
				{
					outputString = this.GetConnectedInputString(-1);
				}
				error.AddError("No light output", "No light output", this, this.GetConnectedRegionsString(), outputString);
				return false;
			}

			string parameterArrayName = this.GenerateGetArrayName();


			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, "//Button-Liste: " + this.titel.Text);

			// The light control list's own array name is the target of the address link written
			// next.
			string lightVariableName = this.lightControlList.GenerateGetArrayName();

			// Writes a SetVariableAddress line that points entry [2] of this action's parameter
			// array at entry [0] of the light control list's array.
			bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + parameterArrayName + "[2], " + lightVariableName + "[0] )");

			int toggleCount = 0;
			while (this.GetStateVariableForMultiToggleOnInput(toggleCount) != null)
			{
				++toggleCount;
			}

			return true;
		}

		/// <summary>
		/// Liefert den Namen der Eventliste für das übergebene KNX-Signal.
		/// </summary>
		/// <param name="parAction">Das KNX-Signal.</param>
		/// <returns>Der Name oder null, wenn keine Eventliste benötigt wird.</returns>
		public override string GenerateGetSignalEventListName(string parAction)
		{
			switch (parAction)
			{
			case "Knx1bit":
				// The 1-bit list is needed when a short or delayed-step action is set, or when an
				// effect is connected with effectEnable set to enable. GenerateAddEventList writes
				// the list only when this returns a name, so both have to agree.
				if (this.shortAction.Text != "nothing" || this.actionStep1.Text != "nothing" || this.actionStep2.Text != "nothing" || (this.IsEffectConnected && this.effectEnable.Text == "enable"))
					return StringUtil.Cleanup("ev_1bit_" + this.titel.Text);
				return null;
			case "Knx4bit":
				// The 4-bit list exists only with a long action. A 1-byte list name is returned
				// for any action, and unknown signals give null.
				if (this.longAction.Text != "nothing")
					return StringUtil.Cleanup("ev_4bit_" + this.titel.Text);
				return null;
			case "Knx1byte":
				return StringUtil.Cleanup("ev_1byte_" + this.titel.Text);
			default:
				return null;
			}
		}

		/// <summary>
		/// Hinzufügen der Bralatix-Codelines für die Eventlisten.
		/// </summary>
		/// <param name="bralatixData">Datacontainer in dem der Code eingetragen wird.</param>
		/// <param name="error">Fehlercontainer.</param>
		/// <returns>True wenn die Methode erfolgreich war.</returns>
		public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
		{
			// The same text as GenerateGetArrayName, built directly.
			string parameterArrayName = "$global_" + StringUtil.Cleanup(this.titel.Text);

			string eventListName;
			string valueVariableName;

			// lcTab starts at 2 and is passed by reference to GenerateHelper_CheckCase, so the
			// helper can change the indentation of the lines that follow.
			byte lcTab = 2;
			byte lcCommand = 0;
			byte lcLightCommand = 0;
			short lcLightLevelInt = 0;
			byte lcColourCommand = 0;
			bool lcStateVariableUsed = false;
			byte lcParameterMask = 0;

			#region Param für alle Event-Listen
			// The generation reads this.lightControlList without a null test, so
			// SetLightControlList must have been called with a list first.
			string lightParameterArrayName = this.lightControlList.GenerateGetArrayName();

			// The main fade time is converted once and reused by every short-press call. The
			// delayed steps reassign it later.
			int lcFadeTime = GetDaliFadeTime(fadeTime);

			// The effect code starts at 0 for noChange and unknown text. toggleLevelEffect later
			// forces it to 1.
			byte lcEffect = 0;
			switch (this.effectEnable.Text)
			{
			case "enable":
				lcEffect = 1;
				break;
			case "disable":
				lcEffect = 2;
				break;
			}

			// Flags passed to the script as 0 or 1: lcPirIgnore is 1 when the PIR timer is not
			// used, and lcPirLightIgnore is 1 when the PIR light check is suppressed.
			byte lcPirIgnore = 0;
			if (!this.pirTimerEnabled.Wert)
				lcPirIgnore = 1;

			byte lcPirLightIgnore = 0;
			if (this.pirLightIgnore.Wert)
				lcPirLightIgnore = 1;

			byte lcPirConectionOption = 0;
			switch (this.pirConnection.Text)
			{
			case "pir_Disabled":
				lcPirConectionOption = 0;
				break;
			case "pir_Enabled":
				lcPirConectionOption = 2;
				break;
			case "pir_Enabled_30s":
			default:
				lcPirConectionOption = 1;
				break;
			}

			// Mood keys mood_A to mood_F map to 0 to 5, and unknown text stays 0.
			int lcEffectMood = 0;
			switch (this.effectMood.Text)
			{
			case "mood_A":
				lcEffectMood = 0;
				break;
			case "mood_B":
				lcEffectMood = 1;
				break;
			case "mood_C":
				lcEffectMood = 2;
				break;
			case "mood_D":
				lcEffectMood = 3;
				break;
			case "mood_E":
				lcEffectMood = 4;
				break;
			case "mood_F":
				lcEffectMood = 5;
				break;
			}

			#endregion

			#region Kurzer Tastendruck--------------------------------------------
			// The short action selects one of five command groups. nothing and unknown keys leave
			// lcCommand at 0, so no short command is written, while the event list itself can
			// still be emitted for delayed steps or an effect.
			if (this.shortAction.Text != "nothing")
			{
				switch (this.shortAction.Text)
				{
				case "off":
				case "goToLevel":
				case "goToLevelDimToWarm":
				case "goToLastLevel":
				case "goToScene":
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
					lcCommand = 1;
					break;
				case "goToColourTemperature":
				case "goToColourTemperatureAndLevel":
				case "goToColourDoubleLight":
				case "toggleColourTemperatureAndLevel":
					lcCommand = 2;
					break;
				case "suppressPresenceDetection":
				case "enablePresenceDetection":
				case "StartEffect":
				case "StopEffect":
				case "ToggleEffect":
					lcCommand = 3;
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
					lcCommand = 4;
					break;
				case "setRegulationValue":
					lcCommand = 5;
					break;
				}
			}

			// The 1-bit list is written only when GenerateGetSignalEventListName returns a name.
			// Every line down to the EndList belongs to that list.
			eventListName = this.GenerateGetSignalEventListName("Knx1bit");
			if (eventListName != null)
			{
				valueVariableName = this.GenerateGetVariableName("Knx1bit");

				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "//Knx 1 bit: " + this.titel.Text);
				bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);

				// GenerateHelper_CheckCase writes the opening checks and can adjust lcTab. If it
				// fails, generation stops with false.
				if (!this.GenerateHelper_CheckCase(bralatixData, ref lcTab, error))
					return false;

				// Sets entry [1] of the parameter array to 1 as the short-push marker and clears
				// entry [0]. The If( [1] == 1 ) blocks below test this marker.
				bralatixData.AddBralatixSourceLine(lcTab, parameterArrayName + "[1] = 1  //short push ");
				bralatixData.AddBralatixSourceLine(lcTab, parameterArrayName + "[0] = 0");

				#region OnlyInCondition
				// With onlyInCondition, each connected switch-condition action writes an exit
				// check, in index order until the helper returns null. A failing action aborts the
				// whole generation with false.
				if (this.onlyInCondition.Wert)
				{
					int actionInConditionCount = 0;
					while (true)
					{
						AppAction actionInCondition = this.GenerateHelper_GetNextConnectedActionSwitchCondition(actionInConditionCount);
						if (actionInCondition == null)
							break;

						if (!actionInCondition.GenerateConditionCheckForExit(bralatixData, lcTab, error))
							return false;
						actionInConditionCount++;
					}
				}
				#endregion

                int redValue = 0;
                int greenValue = 0;
                int blueValue = 0;
                int whiteValue = 0;

				// A per-action parameter array that carries fade time, level, colour and
				// toggle-state values into the generated LightControlList calls.
				string paramVariableName = "$global_Param_" + StringUtil.Cleanup(this.titel.Text);
                    
                // Group 1 writes level actions as one LightControlListButtonShortLevel call, group
                // 2 writes colour temperature as LightControlListButtonShortMired, group 3 handles
                // presence and effect calls, group 4 wraps its actions in a short-push check, and
                // group 5 writes regulation setpoints.
                switch (lcCommand)
                {
                    case 1:
                        switch (this.shortAction.Text)
                        {
                            case "off":
                                lcLightCommand = 0;
                                break;
                            case "goToLevel":
                            case "goToLevelDimToWarm":
                                lcLightCommand = 1;
                                // The level percent is converted to a DALI value. goToLevel and
                                // goToLevelDimToWarm produce the same command.
                                lcLightLevelInt = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                                break;
                            case "goToLastLevel":
                                lcLightCommand = 1;
                                lcLightLevelInt = 255;
                                break;
                            case "goToScene":
                                lcLightCommand = 4;
                                // GetSceneNumber gives the scene's number on the light control
                                // list. DALI scenes run from 0 to 15, so any number above 15 is
                                // reported as no valid scene and stops generation.
                                lcLightLevelInt = this.lightControlList.GetSceneNumber(this.scene.TitelText);
                                if (lcLightLevelInt > 15)
                                {
                                    string errorMessage = Resource.GetString("IDS_E_NoSceneDefined");
                                    error.AddError(errorMessage, "No valid scene selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
                                    return false;
                                }
                                break;
                            case "goToMasterLevel":
                                lcLightCommand = 5;
                                lcLightLevelInt = 255;
                                break;
                            case "startRegulation":
                            case "goToMasterLevelRegulation":
                                lcLightCommand = 2;
                                lcLightLevelInt = 0;
                                break;
                            case "startRegulationScaled":
                                lcLightCommand = 2;
                                // Casting the double scale to byte drops any fraction, so 50.7
                                // becomes 50.
                                lcLightLevelInt = (byte)this.scale.Wert;
                                break;
                            case "toggleLevel":
                                lcLightCommand = 9;
                                lcLightLevelInt = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                                // Toggle commands set lcStateVariableUsed, so the state variables
                                // of all toggle inputs are collected below.
                                lcStateVariableUsed = true;
                                break;
                            case "toggleLastLevel":
                                lcLightCommand = 9;
                                lcLightLevelInt = 255;
                                lcStateVariableUsed = true;
                                break;
                            case "toggleRegulation":
                            case "toggleMasterLevelRegulation":
                                lcLightCommand = 10;
                                lcLightLevelInt = 0;
                                lcStateVariableUsed = true;
                                break;
                            case "toggleRegulationScaled":
                                lcLightCommand = 10;
                                lcLightLevelInt = (byte)this.scale.Wert;
                                lcStateVariableUsed = true;
                                break;
                            case "toggleScene":
                                lcLightCommand = 12;
                                lcLightLevelInt = this.lightControlList.GetSceneNumber(this.scene.TitelText);
                                if (lcLightLevelInt > 15)
                                {
                                    string errorMessage = Resource.GetString("IDS_E_NoSceneDefined");
                                    error.AddError(errorMessage, "No valid scene selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
                                    return false;
                                }
                                lcStateVariableUsed = true;
                                break;
                            case "toggleMasterLevel":
                                lcLightCommand = 13;
                                lcLightLevelInt = 254;
                                lcStateVariableUsed = true;
                                break;
                            case "scale":
                                lcLightCommand = 3;
                                lcLightLevelInt = (byte)this.scale.Wert;
                                break;
                            case "goToLevelVariable":
                                lcLightCommand = 6;
                                lcLightLevelInt = 0;
                                break;
                            case "toggleLevelVariable":
                                lcLightCommand = 14;
                                lcLightLevelInt = 0;
                                lcStateVariableUsed = true;
                                break;
                            case "toggleLevelEffect":
                                lcLightCommand = 15;
                                lcLightLevelInt = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                                // The mood goes into the high byte above the level. Example: level
                                // value 200 and mood_C (2) give 200 | 2 << 8 = 712. For this
                                // command lcEffect is forced to 1.
                                lcLightLevelInt = (short)(lcLightLevelInt | lcEffectMood << 8);
                                lcEffect = 1;
                                lcStateVariableUsed = true;
                                break;
                        }
                        // Entry [0] carries the fade time, and entry [1] carries the level, scene
                        // number or scale for the chosen light command.
                        bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[0] = " + lcFadeTime.ToString());
                        bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[1] = " + lcLightLevelInt.ToString());
                        lcParameterMask = 0;
                        // The first state variable is assigned to entry [2] and each further one
                        // is added with +=, and lcParameterMask becomes 3 once any exists.
                        // Example: variables A and B give [2] = A, then [2] += B, with mask 3;
                        // with none, nothing is written and the mask stays 0.
                        if (lcStateVariableUsed)
                        {
                            int toggleCount = 0;
                            while (true)
                            {
                                string variableName = this.GetStateVariableForMultiToggleOnInput(toggleCount);
                                if (variableName == null)
                                    break;
                                if (toggleCount == 0)
                                {
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[2] = " + variableName);
                                    lcParameterMask = 3;
                                }
                                else
                                {
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[2] += " + variableName);
                                }
                                ++toggleCount;
                            }
                        }
                        // The arguments are, in order: parameter array, param array, light
                        // command, effect, PIR connection, PIR ignore, PIR light ignore and mask.
                        bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonShortLevel( " + parameterArrayName + "[], " + paramVariableName + "[], " + lcLightCommand.ToString() + ", " + lcEffect.ToString() + ", " + lcPirConectionOption.ToString() + ", " + lcPirIgnore.ToString() + ", " + lcPirLightIgnore.ToString() + ", " + lcParameterMask.ToString() + ")");
                        break;

                    case 2:
                        // The kelvin value is converted by DaliUtil.ColourTemperatureToMired
                        // before it is written to entry [1]. Entry [2] carries the level for every
                        // colour-temperature command, goToColourTemperature included.
                        int colourTemp2 = Common.DaliUtil.ColourTemperatureToMired(this.colourTemperature.Wert);
                        switch (this.shortAction.Text)
                        {
                            case "goToColourTemperature":
                                lcColourCommand = 0;
                                break;
                            case "goToColourTemperatureAndLevel":
                                lcColourCommand = 1;
                                break;
                            case "goToColourDoubleLight":
                                lcColourCommand = 2;
                                break;
                            case "toggleColourTemperatureAndLevel":
                                lcColourCommand = 9;
                                lcStateVariableUsed = true;
                                break;
                        }
                        bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[0] = " + lcFadeTime.ToString());
                        bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[1] = " + colourTemp2.ToString());
                        bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[2] = " + Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert));
                        lcParameterMask = 0;
                        if (lcStateVariableUsed)
                        {
                            int toggleCount = 0;
                            while (true)
                            {
                                string variableName = this.GetStateVariableForMultiToggleOnInput(toggleCount);
                                if (variableName == null)
                                    break;
                                if (toggleCount == 0)
                                {
                                    // For the colour-temperature toggle, the state variables go to
                                    // entry [3], because entries [0] to [2] already hold fade,
                                    // mired and level.
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[3] = " + variableName);
                                    lcParameterMask = 3;
                                }
                                else
                                {
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[3] += " + variableName);
                                }
                                ++toggleCount;
                            }
                        }

                        // For every colour-temperature command the effect argument is fixed at 2
                        // and the PIR light ignore at 0, whatever effectEnable and pirLightIgnore
                        // say.
                        bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonShortMired( " + parameterArrayName + "[], " + paramVariableName + "[], " + lcColourCommand.ToString() + ", 2, " + lcPirConectionOption.ToString() + ", " + lcPirIgnore.ToString() + ", 0, " + lcParameterMask.ToString() + " )");
                        break;

                    case 3:
                        switch (this.shortAction.Text)
                        {
                            case "suppressPresenceDetection":
                                // Presence commands pass 1 to suppress and 0 to enable.
                                bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonShortPir( " + parameterArrayName + "[], 1 )");
                                break;
                            case "enablePresenceDetection":
                                bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonShortPir( " + parameterArrayName + "[], 0 )");
                                break;
                            case "ToggleEffect":
                                // ToggleEffect carries level, fade time and mood only when the
                                // alternative light value is on and the effect changes the light
                                // level. Otherwise only the toggle code 2 is passed.
                                if (this.alternativeLightValue.Wert && this.IsEffectConnectedThatChangeLightLevel)
                                {
                                    lcLightLevelInt = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                                    bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonShortEffect( " + parameterArrayName + "[], 2, 1, " + lcLightLevelInt.ToString() + "," + lcFadeTime.ToString() + ", " + lcEffectMood.ToString() + " )");
                                }
                                else
                                    bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonShortEffect( " + parameterArrayName + "[], 2 )");
                                break;
                            case "StartEffect":
                                // StartEffect passes code 1 with a fixed level of 254, the current
                                // fade time and the mood. StopEffect passes only code 0.
                                bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonShortEffect( " + parameterArrayName + "[], 1, 0, 254, " + lcFadeTime.ToString() + ", " + lcEffectMood.ToString() + " )");
                                break;
                            case "StopEffect":
                                bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonShortEffect( " + parameterArrayName + "[], 0 )");
                                break;
                        }
                        break;

                    case 4:
                        // Group 4 actions are wrapped in a test of the short-push marker and
                        // indented by two more.
                        bralatixData.AddBralatixSourceLine(lcTab, "If( " + parameterArrayName + "[1] == 1 )   //short");
                        lcTab += 2;

                        switch (this.shortAction.Text)
                        {
                            case "sensorCalibration":
                                // The helpers receive lcTab + 2, so their Start lines sit one
                                // level deeper than the other lines of this block.
                                this.GenerationHelperStartSensorCalibration(bralatixData, (byte)(lcTab + 2), error);
                                break;
                            case "storeSetpoint":
                                this.GenerationHelperStartStoreSetpoint(bralatixData, (byte)(lcTab + 2), error);
                                break;
                            case "goToColour":
                                if (this.CheckRgbwSupported())
                                {
                                    // With RGBW outputs, the colour is split into four channels
                                    // and corrected for the white part, then written to entries
                                    // [0] to [3] and passed through the param array.
                                    Common.ColorUtil.LongColorNumberToRgbw(this.rgb.Wert, ref redValue, ref greenValue, ref blueValue, ref whiteValue);
                                    Common.ColorUtil.CorrectRgbwForWhite(ref redValue, ref greenValue, ref blueValue, ref whiteValue);
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[0] = " + redValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[1] = " + greenValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[2] = " + blueValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[3] = " + whiteValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, "LightControlListSetRgbw( " + lightParameterArrayName + "[], " + paramVariableName + "[], " + lcFadeTime.ToString() + ", 0 )");
                                }
                                else
                                {
                                    // With RGB only, the three channel values are written straight
                                    // into the call instead of the param array.
                                    Common.ColorUtil.LongColorNumberToRgb(this.rgb.Wert, ref redValue, ref greenValue, ref blueValue);
                                    bralatixData.AddBralatixSourceLine(lcTab, "LightControlListSetRgb( " + lightParameterArrayName + "[], " + redValue.ToString() + ", " + greenValue.ToString() + ", " + blueValue.ToString() + ", " + lcFadeTime.ToString() + " )");
                                }
                                break;

                            case "goToColourAndLevel":
                                if (this.CheckRgbwSupported())
                                {
                                    Common.ColorUtil.LongColorNumberToRgbw(this.rgb.Wert, ref redValue, ref greenValue, ref blueValue, ref whiteValue);
                                    Common.ColorUtil.CorrectRgbwForWhite(ref redValue, ref greenValue, ref blueValue, ref whiteValue);
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[0] = " + redValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[1] = " + greenValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[2] = " + blueValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[3] = " + whiteValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, "LightControlListSetRgbw( " + lightParameterArrayName + "[], " + paramVariableName + "[], " + lcFadeTime.ToString() + ", 1 )");
                                }
                                else
                                {
                                    // For goToColourAndLevel on RGB, the channels still go through
                                    // entries [0] to [2], unlike goToColour.
                                    Common.ColorUtil.LongColorNumberToRgb(this.rgb.Wert, ref redValue, ref greenValue, ref blueValue);
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[0] = " + redValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[1] = " + greenValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[2] = " + blueValue.ToString());
                                    bralatixData.AddBralatixSourceLine(lcTab, "LightControlListSetRgb( " + lightParameterArrayName + "[], " + paramVariableName + "[], " + lcFadeTime.ToString() + ", 1 )");
                                }
                                // After the colour is set, the light is switched on at the level
                                // with light command 1 and a fixed effect value of 2.
                                lcLightLevelInt = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListLightOn( " + lightParameterArrayName + "[], 1, " + lcFadeTime.ToString() + ", " + lcLightLevelInt.ToString() + ", 2, " + lcPirIgnore.ToString() + ", " + lcPirLightIgnore.ToString() + " )");
                                break;

                            case "toggleColourAndLevel":
                                // toggleColourAndLevel uses the RGB split even on RGBW outputs. It
                                // fills fade, level and the three channels into entries [0] to
                                // [4], and the toggle state variables go to entry [5].
                                Common.ColorUtil.LongColorNumberToRgb(this.rgb.Wert, ref redValue, ref greenValue, ref blueValue);
                                lcLightLevelInt = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                                bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[0] = " + lcFadeTime.ToString());
                                bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[1] = " + lcLightLevelInt.ToString());
                                bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[2] = " + redValue.ToString());
                                bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[3] = " + greenValue.ToString());
                                bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[4] = " + blueValue.ToString());
                                lcParameterMask = 0;
                                int colourToggleCount = 0;
                                while (true)
                                {
                                    string variableName = this.GetStateVariableForMultiToggleOnInput(colourToggleCount);
                                    if (variableName == null)
                                        break;
                                    if (colourToggleCount == 0)
                                    {
                                        bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[5] = " + variableName);
                                        lcParameterMask = 3;
                                    }
                                    else
                                    {
                                        bralatixData.AddBralatixSourceLine(lcTab, paramVariableName + "[5] += " + variableName);
                                    }
                                    ++colourToggleCount;
                                }
                                bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonShortColour( " + parameterArrayName + "[], " + paramVariableName + "[], 0x0C, " + lcPirConectionOption.ToString() + ", " + lcPirIgnore.ToString() + ", " + lcPirLightIgnore.ToString() + ", " + lcParameterMask.ToString() + ")");
                                break;

                            case "NextScene":
                                // NextScene writes one If per scene, keyed on the counter value,
                                // then increments the counter and wraps it at switchCount.
                                // Example: count_3 gives switchCount 3, so the counter runs 0, 1,
                                // 2 and the increment to 3 resets it to 0, calling scene_1,
                                // scene_2 and scene_3 in turn.
                                string switchVariableName = this.GenerateGetVariableName("NextScene");
                                int switchCount = 2;

                                bralatixData.AddBralatixSourceLine(lcTab + 2, "If( " + switchVariableName + " == 0 )");
                                // Each scene number is tested against 15, as for goToScene. The
                                // error text names which of the five scenes failed.
                                lcLightLevelInt = this.lightControlList.GetSceneNumber(this.scene_1.TitelText);
                                if (lcLightLevelInt > 15)
                                {
                                    error.AddError("No valid scene 1 selected.", "No valid scene 1 selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
                                    return false;
                                }
                                bralatixData.AddBralatixSourceLine(lcTab + 4, "LightControlListLightOn( " + lightParameterArrayName + "[], 4, " + lcFadeTime.ToString() + ", " + lcLightLevelInt.ToString() + ", " + lcEffect.ToString() + ", " + lcPirConectionOption.ToString() + ", " + lcPirIgnore.ToString() + " )");
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "EndIf");
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "If( " + switchVariableName + " == 1 )");
                                lcLightLevelInt = this.lightControlList.GetSceneNumber(this.scene_2.TitelText);
                                if (lcLightLevelInt > 15)
                                {
                                    error.AddError("No valid scene 2 selected.", "No valid scene 2 selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
                                    return false;
                                }
                                bralatixData.AddBralatixSourceLine(lcTab + 4, "LightControlListLightOn( " + lightParameterArrayName + "[], 4, " + lcFadeTime.ToString() + ", " + lcLightLevelInt.ToString() + ", " + lcEffect.ToString() + ", " + lcPirConectionOption.ToString() + ", " + lcPirIgnore.ToString() + ")");
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "EndIf");

                                if (this.sceneCount.Text == "count_3" || this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
                                {
                                    switchCount = 3;
                                    bralatixData.AddBralatixSourceLine(lcTab + 2, "If( " + switchVariableName + " == 2 )");
                                    lcLightLevelInt = this.lightControlList.GetSceneNumber(this.scene_3.TitelText);
                                    if (lcLightLevelInt > 15)
                                    {
                                        error.AddError("No valid scene 3 selected.", "No valid scene 3 selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
                                        return false;
                                    }
                                    bralatixData.AddBralatixSourceLine(lcTab + 4, "LightControlListLightOn( " + lightParameterArrayName + "[], 4, " + lcFadeTime.ToString() + ", " + lcLightLevelInt.ToString() + ", " + lcEffect.ToString() + ", " + lcPirConectionOption.ToString() + ", " + lcPirIgnore.ToString() + ")");
                                    bralatixData.AddBralatixSourceLine(lcTab + 2, "EndIf");
                                }
                                if (this.sceneCount.Text == "count_4" || this.sceneCount.Text == "count_5")
                                {
                                    switchCount = 4;
                                    bralatixData.AddBralatixSourceLine(lcTab + 2, "If( " + switchVariableName + " == 3 )");
                                    lcLightLevelInt = this.lightControlList.GetSceneNumber(this.scene_4.TitelText);
                                    if (lcLightLevelInt > 15)
                                    {
                                        error.AddError("No valid scene 4 selected.", "No valid scene 4 selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
                                        return false;
                                    }
                                    bralatixData.AddBralatixSourceLine(lcTab + 4, "LightControlListLightOn( " + lightParameterArrayName + "[], 4, " + lcFadeTime.ToString() + ", " + lcLightLevelInt.ToString() + ", " + lcEffect.ToString() + ", " + lcPirConectionOption.ToString() + ", " + lcPirIgnore.ToString() + ")");
                                    bralatixData.AddBralatixSourceLine(lcTab + 2, "EndIf");
                                }
                                if (this.sceneCount.Text == "count_5")
                                {
                                    switchCount = 5;
                                    bralatixData.AddBralatixSourceLine(lcTab + 2, "If( " + switchVariableName + " == 4 )");
                                    lcLightLevelInt = this.lightControlList.GetSceneNumber(this.scene_5.TitelText);
                                    if (lcLightLevelInt > 15)
                                    {
                                        error.AddError("No valid scene 5 selected.", "No valid scene 5 selected.", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
                                        return false;
                                    }
                                    bralatixData.AddBralatixSourceLine(lcTab + 4, "LightControlListLightOn( " + lightParameterArrayName + "[], 4, " + lcFadeTime.ToString() + ", " + lcLightLevelInt.ToString() + ", " + lcEffect.ToString() + ", " + lcPirConectionOption.ToString() + ", " + lcPirIgnore.ToString() + ")");
                                    bralatixData.AddBralatixSourceLine(lcTab + 2, "EndIf");
                                }
                                // The wrap test uses >=, so a counter above the current scene
                                // count, for example after sceneCount was lowered, also returns to
                                // 0 on the next press.
                                bralatixData.AddBralatixSourceLine(lcTab + 2, switchVariableName + " += 1");
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "If( " + switchVariableName + " >= " + switchCount.ToString() + " )");
                                bralatixData.AddBralatixSourceLine(lcTab + 4, switchVariableName + " = 0");
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "EndIf");
                                break;
                            case "StartSunFollow":
                                // Sun-follow start passes the fade time, and stop passes only the
                                // light array.
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListSunFollowStart( " + lightParameterArrayName + "[], " + lcFadeTime.ToString() + " )");
                                break;
                            case "StopSunFollow":
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListSunFollowStop( " + lightParameterArrayName + "[] )");
                                break;
                            case "SetLastLevel":
                                // SetLastLevel, StoreLightLevel and StoreLightLevelAndUpdate
                                // convert the level percent in the same way as goToLevel. Only
                                // StoreLightLevel leaves out the fade time.
                                lcLightLevelInt = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListSetLastLevel( " + lightParameterArrayName + "[]," + lcFadeTime.ToString() + ", " + lcLightLevelInt.ToString() + " )");
                                break;
                            case "StoreLightLevel":
                                lcLightLevelInt = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListSetLightVariable( " + lightParameterArrayName + "[]," + lcLightLevelInt.ToString() + " )");
                                break;
                            case "StoreLightLevelAndUpdate":
                                lcLightLevelInt = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                                bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListSetLightVariableAndUpdate( " + lightParameterArrayName + "[]," + lcFadeTime.ToString() + ", " + lcLightLevelInt.ToString() + " )");
                                break;
                        }

                        bralatixData.AddBralatixSourceLine(lcTab, "EndIf");
                        break;

                    case 5:
                        // For each direct output with an AppAction_Regulation_LightList user, the
                        // rounded regulationValue is written to entry [1] of that regulation's
                        // SetpointArray.
                        bralatixData.AddBralatixSourceLine(lcTab, "If( " + parameterArrayName + "[1] == 1 )   //short");
                        for (int index = 0; index < this.Count; index++)
                        {
                            AppOutput app = this.GetElement(index) as AppOutput;
                            if (app != null)
                            {
                                AppAction_Regulation_LightList regulation = app.UserGetElementByXmlName("AppAction_Regulation_LightList") as AppAction_Regulation_LightList;
                                if (regulation != null)
                                {
                                    string dimmkurve = regulation.GenerateGetVariableName("SetpointArray");
                                    // Math.Round with zero decimals rounds halves to even, so 80.5
                                    // becomes 80 and 81.5 becomes 82.
                                    byte regulationByte = (byte)Math.Round(this.regulationValue.Wert, 0);
                                    bralatixData.AddBralatixSourceLine(lcTab + 2, dimmkurve + "[1] = " + regulationByte.ToString());
                                    AppInput_UdpRegulationParameter regulationInput = regulation.UserGetElementByXmlName("AppInput_RegulationParameter") as AppInput_UdpRegulationParameter;
                                    // A UDP feedback line with code 7 and the input's idName
                                    // follows only when the regulation has an
                                    // AppInput_RegulationParameter user of type
                                    // AppInput_UdpRegulationParameter.
                                    if (regulationInput != null)
                                    {
                                        bralatixData.AddBralatixSourceLine(lcTab + 2, "UdpSendFeedbackLightControlList( " + lightParameterArrayName + "[], " + regulationInput.idName.Wert.ToString() + ", 7 )");
                                    }
                                }
                            }
                        }
                        lcTab -= 2;
                        bralatixData.AddBralatixSourceLine(lcTab, "EndIf");
                        break;
                }

                #region DelayedFunction
				// Delayed steps are written after the immediate command, inside their own
				// short-push test. Each step writes a Delay line and then its action, and step 2's
				// Delay line follows step 1's action.
				if (this.delayedAction.Text == "count_1" || this.delayedAction.Text == "count_2")
				{
					bralatixData.AddBralatixSourceLine(lcTab, "If( " + parameterArrayName + "[1] == 1 )    //short press");

					// The cast applies before the multiplication, so the stored delay becomes an
					// int and is then scaled by 1000.
					int time1 = (int)this.timeDelayStep1.Wert * 1000;
					bralatixData.AddBralatixSourceLine(lcTab + 2, "Delay( " + time1.ToString() + " )");

					// lcFadeTime is overwritten with the step's own fade time. The short command
					// above has already been written with the main fade time.
					lcFadeTime = GetDaliFadeTime(this.fadeTimeStep1);
					switch (this.actionStep1.Text)
					{
					case "off":
						bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListLightOff( " + lightParameterArrayName + "[], " + lcFadeTime.ToString() + ", " + lcPirConectionOption.ToString() + ", " + lcEffect.ToString() + ", 1 )");
						break;
					case "goToLevel":
						// 254 is the fallback when levelStep1 has no valid value. A warning is
						// added, but generation continues.
						byte level = 254;

						if (this.levelStep1.Valid)
							level = DaliUtil.InverseDimmkurvePercentToDali(this.levelStep1.Wert);
						else
							error.AddWarning("Missing light level", this);

						// A step's goToLevel uses light command 1 with the current lcEffect and
						// both PIR flags.
						bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListLightOn( " + lightParameterArrayName + "[], 1, " + lcFadeTime.ToString() + ", " + level.ToString() + ", " + lcEffect.ToString() + ", " + lcPirIgnore.ToString() + ", " + lcPirLightIgnore.ToString() + " )");
						break;
					case "suppressPresenceDetection":
						bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListPirSetFlagLock( " + lightParameterArrayName + "[], 1 )");
						break;
					case "enablePresenceDetection":
						bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListPirSetFlagLock( " + lightParameterArrayName + "[], 0 )");
						break;
					}

					if (this.delayedAction.Text == "count_2")
					{
						// Step 2 is written only for count_2, using its own delay and fade time in
						// the same way as step 1.
						int time2 = (int)this.timeDelayStep2.Wert * 1000;
						bralatixData.AddBralatixSourceLine(lcTab + 2, "Delay( " + time2.ToString() + " )");

						lcFadeTime = GetDaliFadeTime(this.fadeTimeStep2);
						switch (this.actionStep2.Text)
						{
						case "off":
							bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListLightOff( " + lightParameterArrayName + "[], " + lcFadeTime.ToString() + ", " + lcPirConectionOption.ToString() + ", " + lcEffect.ToString() + ", 1 )");
							break;
						case "goToLevel":
							byte level2 = 254;
							if (this.levelStep2.Valid)
								level2 = DaliUtil.InverseDimmkurvePercentToDali(this.levelStep2.Wert);
							else
								error.AddWarning("Missing light level", this);

							bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListLightOn( " + lightParameterArrayName + "[], 1, " + lcFadeTime.ToString() + ", " + level2.ToString() + ", " + lcEffect.ToString() + ", " + lcPirIgnore.ToString() + ", " + lcPirLightIgnore.ToString() + " )");
							break;
						case "suppressPresenceDetection":
							bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListPirSetFlagLock( " + lightParameterArrayName + "[], 1 )");
							break;
						case "enablePresenceDetection":
							bralatixData.AddBralatixSourceLine(lcTab + 2, "LightControlListPirSetFlagLock( " + lightParameterArrayName + "[], 0 )");
							break;
						}
					}

					bralatixData.AddBralatixSourceLine(lcTab, "EndIf");
				}
                #endregion

				// Closes the 1-bit event list at the indentation left by the blocks above.
				bralatixData.AddBralatixSourceLine(lcTab, "EndList");
			}
			#endregion

			#region Langer Tastendruck --------------------------------------------------------

			// Long presses get their own 4-bit list. KnxTranslateDimmEvent receives the KNX value
			// variable and entry [1] of the parameter array, and then one
			// LightControlListButtonLong call is written for the chosen long action.
			if (this.longAction.Text != "nothing")
			{
				eventListName = this.GenerateGetSignalEventListName("Knx4bit");
				if (eventListName != null)
				{
					valueVariableName = this.GenerateGetVariableName("Knx4bit");

					bralatixData.AddBralatixSourceLine(0, "");
					bralatixData.AddBralatixSourceLine(0, "//Knx 4 bit: " + this.titel.Text);

					bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);

					if (!this.GenerateHelper_CheckCase(bralatixData, ref lcTab, error))
						return false;

					// This line is written at a fixed indentation of 2 instead of lcTab.
					bralatixData.AddBralatixSourceLine(2, "KnxTranslateDimmEvent( " + valueVariableName + ", " + parameterArrayName + "[1], 1 )");

					switch (this.longAction.Text)
					{
					case "dimming":
						// The first argument selects plain, down or up dimming as 0, 1 or 2. The
						// two PIR flags are passed only for level dimming.
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongLevel( " + parameterArrayName + "[], 0, 1, " + lcPirIgnore.ToString() + ", " + lcPirLightIgnore.ToString() + " )");
						break;
					case "dimmingDown":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongLevel( " + parameterArrayName + "[], 1, 1, " + lcPirIgnore.ToString() + ", " + lcPirLightIgnore.ToString() + " )");
						break;
					case "dimmingUp":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongLevel( " + parameterArrayName + "[], 2, 1, " + lcPirIgnore.ToString() + ", " + lcPirLightIgnore.ToString() + " )");
						break;

					case "dimmingMired":
						// Mired dimming passes only direction and 1, with no PIR flags.
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongMired( " + parameterArrayName + "[], 0, 1 )");
						break;
					case "dimmingMiredDown":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongMired( " + parameterArrayName + "[], 1, 1 )");
						break;
					case "dimmingMiredUp":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongMired( " + parameterArrayName + "[], 2, 1 )");
						break;

					case "dimmingRgbCircle":
						// The colour-circle variants differ only in the first argument: 0 for the
						// plain circle and 1 for the circle with white.
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgbCircle( " + parameterArrayName + "[], 0, 1, 0 )");
						break;
					case "dimmingRgbCircleWhite":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgbCircle( " + parameterArrayName + "[], 1, 1, 0 )");
						break;
					case "dimmingRed":
						// Colour channel dimming uses the first argument 0, 1 or 2 for plain, down
						// or up, and the second argument 0, 1 or 2 for red, green or blue.
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgb( " + parameterArrayName + "[], 0, 0, 1 )");
						break;
					case "dimmingRedDown":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgb( " + parameterArrayName + "[], 1, 0, 1 )");
						break;
					case "dimmingRedUp":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgb( " + parameterArrayName + "[], 2, 0, 1 )");
						break;
					case "dimmingGreen":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgb( " + parameterArrayName + "[], 0, 1, 1 )");
						break;
					case "dimmingGreenDown":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgb( " + parameterArrayName + "[], 1, 1, 1 )");
						break;
					case "dimmingGreenUp":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgb( " + parameterArrayName + "[], 2, 1, 1 )");
						break;
					case "dimmingBlue":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgb( " + parameterArrayName + "[], 0, 2, 1 )");
						break;
					case "dimmingBlueDown":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgb( " + parameterArrayName + "[], 1, 2, 1 )");
						break;
					case "dimmingBlueUp":
						bralatixData.AddBralatixSourceLine(lcTab, "LightControlListButtonLongRgb( " + parameterArrayName + "[], 2, 2, 1 )");
						break;
					}

					// A long action key without a case here still produces the list header and
					// EndList, with no call in between.
					bralatixData.AddBralatixSourceLine(0, "EndList");
				}
			}
			#endregion

			// Reached once all needed lists are written. The earlier returns report scene,
			// condition or check-case failures as false.
			return true;
		}

		/// <summary>
		/// Collects each AppAction_Regulation_LightList that uses a direct output of this action
		/// and writes one Start line for each regulation's calibration event list. It returns true
		/// in every case and does not use error.
		/// </summary>
		private bool GenerationHelperStartSensorCalibration(BralatixData bralatixData, byte tab, ErrorContainer error)
		{
			ElementContainer regulationList = new ElementContainer();

			for (int index = 0; index < this.Count; index++)
			{
				AppOutput app = this.GetElement(index) as AppOutput;
				if (app != null)
				{
					for (int index2 = 0; index2 < app.UserCount; index2++)
					{
						AppAction_Regulation_LightList regulation = app.UserGetElement(index2) as AppAction_Regulation_LightList;
						if (regulation != null)
						{
							regulationList.Add(regulation);
						}
					}
				}
			}

			// The second pass writes the Start lines in the order the regulations were collected:
			// by output index, then by user index.
			for (int index = 0; index < regulationList.Count; index++)
			{
				AppAction_Regulation_LightList lc = regulationList[index] as AppAction_Regulation_LightList;
				if (lc != null)
				{
					string eventListName = lc.GenerateGetSignalEventListName("calibration");

					bralatixData.AddBralatixSourceLine(tab, "Start( " + eventListName + " )");
				}
			}

			return true;
		}

		/// <summary>
		/// Collects regulations in the same way as the calibration helper, but starts each
		/// regulation's takeSetPoint event list.
		/// </summary>
		private bool GenerationHelperStartStoreSetpoint(BralatixData bralatixData, byte tab, ErrorContainer error)
		{
			ElementContainer regulationList = new ElementContainer();

			for (int index = 0; index < this.Count; index++)
			{
				AppOutput app = this.GetElement(index) as AppOutput;
				if (app != null)
				{
					for (int index2 = 0; index2 < app.UserCount; index2++)
					{
						AppAction_Regulation_LightList regulation = app.UserGetElement(index2) as AppAction_Regulation_LightList;
						if (regulation != null)
						{
							regulationList.Add(regulation);
						}
					}
				}
			}

			for (int index = 0; index < regulationList.Count; index++)
			{
				AppAction_Regulation_LightList lc = regulationList[index] as AppAction_Regulation_LightList;
				if (lc != null)
				{
					string eventListName = lc.GenerateGetSignalEventListName("takeSetPoint");

					bralatixData.AddBralatixSourceLine(tab, "Start( " + eventListName + " )");
				}
			}

			return true;
		}
		/// <summary>
		/// With onlyInCondition, the condition variable is reset to 0, each connected condition
		/// action captures its state into it and raises compareValue, and the base toggle check is
		/// wrapped in If( condition == compareValue ). tab is raised by 2 for the base check and
		/// lowered again before EndIf, so it returns to its input value.
		/// </summary>
		public override bool AddToggleCheckStateVariableBralatix(string parVariableName, BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			bool tabIncreased = false;
			if (this.onlyInCondition.Wert )
			{
				string conditionVariable = this.GenerateGetVariableName("Condition");
				int compareValue = 0;
				bralatixData.AddBralatixSourceLine(tab, conditionVariable + " = 0");

				int index = 0;
				while (true)
				{
					AppAction conditionAction = this.GenerateHelper_GetNextConnectedActionSwitchCondition(index);
					if (conditionAction == null)
						break;

					// A failing capture returns false at once, before the If line is written.
					if (!conditionAction.GenerateConditionCaptureState(conditionVariable, bralatixData, tab, error, ref compareValue))
						return false;

					index++;
				}

				bralatixData.AddBralatixSourceLine(tab, "If( " + conditionVariable + " == " + compareValue.ToString() + " )");
				tab = (byte)(tab + 2);
				tabIncreased = true;
			}
			// The base check is written inside the condition block, at the raised indentation when
			// onlyInCondition is set.
			if (!base.AddToggleCheckStateVariableBralatix(parVariableName, bralatixData, ref tab, error))
				return false;

			if (tabIncreased)
			{
				tab = (byte)(tab - 2);
				bralatixData.AddBralatixSourceLine(tab, "EndIf");
			}

			return true;
		}
		#endregion
	}
}
