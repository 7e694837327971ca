/*
 * Defines a button action that drives a light control list with level, RGBW colour, scene,
 * regulation, master-level, PIR and effect settings, and generates Bralatix script for it. A
 * shared descriptor list is built once by InitClass. Each constructor builds its own list from it
 * plus a scene descriptor, then binds every Valid* field to its descriptor by name and sets its
 * default. FillDataItemDiscriptorList picks the descriptors to show from shortAction, access
 * rights and what is connected. Check validates the settings. Generation needs SetLightControlList
 * to have been called first, because both GenerateAddInitBralatix_Declaration and
 * GenerateAddEventList stop with an error when no list is stored. All generated variable, array
 * and event-list names are built from the cleaned title.
 */
using Common;
using Bralatix;
using System;

namespace DaliApplication
{
	public class AppAction_ButtonLevelRgbw_LightList : AppAction
	{
		/// <summary>
		/// Shared by every instance and built once by InitClass; the constructor calls InitClass
		/// when this is still null, so the class can be used without calling it first.
		/// </summary>
		private static DataItemDiscriptorList dataItemListClass = null;
		/// <summary>
		/// Per-instance descriptor list: the shared descriptors plus a scene descriptor whose
		/// editor is built with this instance.
		/// </summary>
		private DataItemDiscriptorList dataItemList;

		/// <summary>
		/// Key from the fade-time list filled by FillListForFadeTime, "default" on construction;
		/// GetDaliFadeTime turns it into the number written to the generated parameter element 0.
		/// </summary>
		public ValidString fadeTime;
		/// <summary>
		/// Key of the short-press action chosen from the items added in InitClass,
		/// "toggleLastLevel" on construction. It decides which descriptors are offered, what Check
		/// validates and which script call is generated, so the string comparisons throughout must
		/// match those keys exactly.
		/// </summary>
		public ValidString shortAction;

		/// <summary>
		/// Percent from 1 to 100, 100 on construction; converted with InverseDimmkurvePercentToDali
		/// before it is written into the generated script.
		/// </summary>
		public ValidDouble level;
		public ValidElement scene;
		/// <summary>
		/// Percent from 10 to 99, 50 on construction; cast to byte for the scaled regulation
		/// actions, which drops any fraction (37.8 gives 37).
		/// </summary>
		public ValidDouble scale;

		/// <summary>
		/// Packed colour, 0xFF0000 on construction; ColorUtil.LongColorNumberToRgb splits it into
		/// the rgb, w and x values written to parameter elements 2 to 4.
		/// </summary>
		public ValidUInt32 rgb;
		/// <summary>
		/// Generated as 0 for "noChange", 1 for "enable" and 2 for "disable"; only the non-colour
		/// level call passes it on.
		/// </summary>
		public ValidString effectEnable;

		/// <summary>
		/// Generated as 0 for "pir_Disabled", 2 for "pir_Enabled" and 1 for any other text,
		/// including "pir_Enabled_30s".
		/// </summary>
		public ValidString pirConnection;
		/// <summary>
		/// Written inverted into the script: true gives 0 and false gives 1.
		/// </summary>
		public ValidBool pirTimerEnabled;
		public ValidBool pirLightIgnore;

		/// <summary>
		/// Offered for editing for every shortAction except "goToColour", and copied by MakeClone.
		/// </summary>
		public ValidBool supportUdpFeedback;

		public override string TitelBase{
			get{ return "ActButtonLevelRgbwGear"; }
		}

		/// <summary>
		/// Fills the shared list once; later calls do nothing because of the null guard. The order
		/// of the Add calls sets the order of the full list that FillDataItemDiscriptorList hands
		/// over when onlyDefault is false. The scene descriptor is left out because its editor
		/// needs an instance.
		/// </summary>
		public static void InitClass()
		{
			if (dataItemListClass == null) {
				DataItemDiscriptor discriptor = null;
				DataItemEditor_ListToString editor = null;
				dataItemListClass = new DataItemDiscriptorList ();
				dataItemListClass.list.Add (new DataItemDiscriptor ("guid", 150));
				dataItemListClass.list.Add (new DataItemDiscriptor ("titel", "IDS_Title", 150));
				dataItemListClass.list.Add (new DataItemDiscriptor ("toString", 150));
				discriptor = new DataItemDiscriptor ("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
				editor = new DataItemEditor_ListToString (true);
				editor.FillListForFadeTime ();
				discriptor.DataItemEditor = editor;
				dataItemListClass.list.Add (discriptor);
				// FillDataItemDiscriptorList enables and disables some of these items by key, so
				// renaming a key here needs the same change there, in the UseParameter helpers and
				// in GenerateAddEventList.
				discriptor = new DataItemDiscriptor ("shortAction", "IDS_P_ShortAction", "IDS_C_Default", false);
				editor = new DataItemEditor_ListToString (true);
				discriptor.DataItemEditor = editor;
				editor.AddItem ("nothing", "IDS_V_Nothing");
				editor.AddItem ("off", "IDS_Off");
					editor.AddItem ("goToLevel", "IDS_V_GoToLevel");
					editor.AddItem ("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
					editor.AddItem ("goToLastLevel", "IDS_V_GoToLastLevelColour");
					editor.AddItem ("goToMasterLevel", "IDS_V_GoToMasterLevel");
					editor.AddItem ("goToScene", "IDS_V_GoToScene");
					editor.AddItem ("startRegulation", "IDS_V_StartRegulation");
					editor.AddItem ("startRegulationScaled", "IDS_V_StartRegulationScaled");
					editor.AddItem ("goToColour", "IDS_V_GoToColour");
					editor.AddItem ("toggleColourAndLevel", "IDS_V_ToggleColourAndLevel");
				editor.AddItem ("toggleColourAndLastLevel", "IDS_V_ToggleColourAndLastLevel");
					editor.AddItem ("toggleLevel", "IDS_V_ToggleLevel");
					editor.AddItem ("toggleLastLevel", "IDS_V_ToggleLastLevelColour");
					editor.AddItem ("toggleMasterLevel", "IDS_V_ToggleMasterLevel");
					editor.AddItem ("toggleRegulation", "IDS_V_ToggleRegulation");
					editor.AddItem ("toggleRegulationScaled", "IDS_V_ToggleRegulationScaled");
					editor.AddItem ("toggleScene", "IDS_V_ToggleScene");
				dataItemListClass.list.Add (discriptor);
				discriptor = new DataItemDiscriptor ("level", "IDS_P_Level", "IDS_C_Default", 75);
				// Level is edited from 1 to 100 percent.
				discriptor.DataItemEditor = new DataItemEditor_Number (1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemListClass.list.Add (discriptor);
				discriptor = new DataItemDiscriptor ("scale", "IDS_P_Scale", "IDS_C_Default", 75);
				// Scale is edited from 10 to 99 percent.
				discriptor.DataItemEditor = new DataItemEditor_Number (10, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
				dataItemListClass.list.Add (discriptor);
				discriptor = new DataItemDiscriptor ("rgb", "IDS_P_Rgb", "IDS_C_Default", 75);
				DataItemEditor_RGB rgbEditor = new DataItemEditor_RGB ();
				// SetDataItem sends every edit of "rgb" through this editor, together with the
				// level field.
				rgbEditor.RgbwMode = true;
				discriptor.DataItemEditor = rgbEditor;
				dataItemListClass.list.Add (discriptor);
				discriptor = new DataItemDiscriptor ("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
				editor = new DataItemEditor_ListToString (true);
				discriptor.DataItemEditor = editor;
				editor.AddItem ("noChange", "IDS_V_NoChange");
				editor.AddItem ("enable", "IDS_V_Enable");
				editor.AddItem ("disable", "IDS_V_Disable");
				dataItemListClass.list.Add (discriptor);
				// Its three keys are the texts that GenerateAddEventList maps to the numbers 0, 1
				// and 2.
				discriptor = new DataItemDiscriptor ("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", TypeTranslation.ByList);
				editor = new DataItemEditor_ListToString (true);
				discriptor.DataItemEditor = editor;
				editor.AddItem ("pir_Disabled", "IDS_V_PirDisabled");
				editor.AddItem ("pir_Enabled_30s", "IDS_V_PirEnabled30s");
				editor.AddItem ("pir_Enabled", "IDS_V_PirEnabled");
				dataItemListClass.list.Add (discriptor);
				discriptor = new DataItemDiscriptor ("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75);
				discriptor.DataItemEditor = new DataItemEditor_Bool ();
				dataItemListClass.list.Add (discriptor);

                // Unlike the other PIR settings, this one sits in the IDS_C_MovementDetection
                // category.
                discriptor = new DataItemDiscriptor("pirLightIgnore", "IDS_P_PirLightIgnore", "IDS_C_MovementDetection", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor ("supportUdpFeedback", "IDS_P_SupportUdpFedback", "IDS_C_Extended", 75);
				discriptor.DataItemEditor = new DataItemEditor_Bool ();
				dataItemListClass.list.Add (discriptor);
			}
		}

		/// <summary>
		/// Ensures the shared list exists and builds this instance's list. It then creates each
		/// Valid* field from the descriptor of the same name, sets its default and registers it in
		/// dataItems. The names passed to GetDataItemByName must match those added in InitClass or
		/// in the scene block.
		/// </summary>
		public AppAction_ButtonLevelRgbw_LightList ()
		{
			DataItemDiscriptor discriptor = null;

			if (dataItemListClass == null) {
				InitClass ();
			}
			// The field has no initializer, so in a new instance it is still null here and this
			// block always runs.
			if (dataItemList == null) {
				dataItemList = new DataItemDiscriptorList (dataItemListClass);
				// Added to the instance list rather than the shared one because
				// DataItemEditor_AppSzene is built with this instance.
				discriptor = new DataItemDiscriptor ("scene", "IDS_P_Scene", "IDS_C_Default", 150);
				discriptor.DataItemEditor = new DataItemEditor_AppSzene (this, true);
				dataItemList.list.Add (discriptor);
			}

			this.xmlName = "AppAction_ButtonLevelRgbw_LightList";
			this.name = "IDS_N_ActionButtonSliderRgbwLightList";

			this.guid = new ValidString (this.dataItemList.GetDataItemByName ("guid"), this);
			dataItems.Add (this.guid);
			this.titel = new ValidString (this.dataItemList.GetDataItemByName ("titel"), this);
			dataItems.Add (this.titel);
			this.fadeTime = new ValidString (this.dataItemList.GetDataItemByName ("fadeTime"), this);
			this.fadeTime.ValidText = "default";
			dataItems.Add (this.fadeTime);
			this.shortAction = new ValidString (this.dataItemList.GetDataItemByName ("shortAction"), this);
			this.shortAction.ValidText = "toggleLastLevel";
			dataItems.Add (this.shortAction);
			this.level = new ValidDouble (this.dataItemList.GetDataItemByName ("level"), this);
			this.level.ValidWert = 100;
			dataItems.Add (this.level);
			this.scene = new ValidElement (this.dataItemList.GetDataItemByName ("scene"), this);
			dataItems.Add (this.scene);
			this.scale = new ValidDouble (this.dataItemList.GetDataItemByName ("scale"), this);
			this.scale.ValidWert = 50;
			dataItems.Add (this.scale);

			this.rgb = new ValidUInt32 (this.dataItemList.GetDataItemByName ("rgb"), this);
			this.rgb.ValidWert = 0xFF0000;
			dataItems.Add (this.rgb);
			this.effectEnable = new ValidString (this.dataItemList.GetDataItemByName ("effectEnable"), this);
			this.effectEnable.ValidText = "disable";
			dataItems.Add (this.effectEnable);

			this.pirConnection = new ValidString (this.dataItemList.GetDataItemByName ("pirConnection"), this);
			this.pirConnection.ValidText = "pir_Enabled";
			dataItems.Add (this.pirConnection);
			this.pirTimerEnabled = new ValidBool (this.dataItemList.GetDataItemByName ("pirTimerEnabled"), this);
			this.pirTimerEnabled.ValidWert = true;
			dataItems.Add (this.pirTimerEnabled);
			this.pirLightIgnore = new ValidBool (this.dataItemList.GetDataItemByName ("pirLightIgnore"), this);
			this.pirLightIgnore.ValidWert = false;
			dataItems.Add (this.pirLightIgnore);

			this.supportUdpFeedback = new ValidBool (this.dataItemList.GetDataItemByName ("supportUdpFeedback"), this);
			this.supportUdpFeedback.ValidWert = true;
			dataItems.Add (this.supportUdpFeedback);
		}

		/// <summary>
		/// True only for an exact match with the current shortAction text; for example,
		/// "toggleLevel" matches only when that action is selected.
		/// </summary>
		public override bool IsFunctionSet(string parFunctionName){
			if (this.shortAction.Text == parFunctionName) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs only when 0 &lt; deep &lt;= deepMax. With onlyDefault it adds a subset chosen from
		/// the current settings; otherwise it adds this instance's whole list. The base class is
		/// called at every depth.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			DataItemDiscriptor discriptor = null;

			if (deep <= deepMax && deep > 0) {
				if (onlyDefault) {
					list.AddItem (this.dataItemList.GetDataItemByName ("fadeTime"));
					list.AddItem (this.dataItemList.GetDataItemByName ("shortAction"));
					// Enable states on the shortAction list are set again on every call from the
					// current state, so they match the action being filled.
					discriptor = this.dataItemList.GetDataItemByName ("shortAction");
					DataItemEditor_ListToString listEditor = discriptor.DataItemEditor as DataItemEditor_ListToString;
					if (listEditor != null) {
						// Each of these four actions is enabled for ExpertII users, and for any
						// user when it is already the selected value, so a stored choice stays
						// selectable. For example, a user without ExpertII editing a "goToColour"
						// action sees goToColour enabled but goToLevel disabled.
						if (GlobalAccessValue.CheckAccess (AccessRight.ExpertII) || this.shortAction.Text == "goToLevel") {
							listEditor.ChangeEnable ("goToLevel", true);
						} else {
							listEditor.ChangeEnable ("goToLevel", false);
						}
						if (GlobalAccessValue.CheckAccess (AccessRight.ExpertII) || this.shortAction.Text == "goToColour") {
							listEditor.ChangeEnable ("goToColour", true);
						} else {
							listEditor.ChangeEnable ("goToColour", false);
						}
						if (GlobalAccessValue.CheckAccess (AccessRight.ExpertII) || this.shortAction.Text == "toggleLevel") {
							listEditor.ChangeEnable ("toggleLevel", true);
						} else {
							listEditor.ChangeEnable ("toggleLevel", false);
						}
						if (GlobalAccessValue.CheckAccess (AccessRight.ExpertII) || this.shortAction.Text == "toggleColourAndLastLevel") {
							listEditor.ChangeEnable ("toggleColourAndLastLevel", true);
						} else {
							listEditor.ChangeEnable ("toggleColourAndLastLevel", false);
						}
						// Regulation actions need a connected regulation, and the scaled variants
						// also need the light not to be a slave; with no regulation all four are
						// disabled.
						if (this.IsRegulationConnected) {
							listEditor.ChangeEnable ("startRegulation", true);
							if (!IsSlaveLight) {
								listEditor.ChangeEnable ("startRegulationScaled", true);
							} else {
								listEditor.ChangeEnable ("startRegulationScaled", false);
							}
							listEditor.ChangeEnable ("toggleRegulation", true);
							if (!IsSlaveLight) {
								listEditor.ChangeEnable ("toggleRegulationScaled", true);
							} else {
								listEditor.ChangeEnable ("toggleRegulationScaled", false);
							}
						} else {
							listEditor.ChangeEnable ("startRegulation", false);
							listEditor.ChangeEnable ("startRegulationScaled", false);
							listEditor.ChangeEnable ("toggleRegulation", false);
							listEditor.ChangeEnable ("toggleRegulationScaled", false);
						}
						// Master-level actions are offered only for slave lights.
						if (IsSlaveLight) {
							listEditor.ChangeEnable ("goToMasterLevel", true);
							listEditor.ChangeEnable ("toggleMasterLevel", true);
						} else {
							listEditor.ChangeEnable ("goToMasterLevel", false);
							listEditor.ChangeEnable ("toggleMasterLevel", false);
						}
					}

					// Each parameter descriptor is added only when the selected action uses it,
					// for example level for goToLevel or toggleColourAndLevel.
					if (this.UseParameterLevel ()) {
						list.AddItem (this.dataItemList.GetDataItemByName ("level"));
					}
					if (this.UseParameterScene ()) {
						// The scene editor's list is refreshed before the descriptor is added so
						// it shows the current scenes; the descriptor is added even when it or its
						// editor is null.
						discriptor = this.dataItemList.GetDataItemByName ("scene");
						if ((discriptor != null) && (discriptor.DataItemEditor != null)) {
							discriptor.DataItemEditor.ListUpdate ();
						}
						list.AddItem (discriptor);
					}
					if (this.UseParameterRgb ()) {
						list.AddItem (this.dataItemList.GetDataItemByName ("rgb"));
					}
					// With a PIR connected, pirTimerEnabled is shown for actions that switch on.
					// pirLightIgnore is shown only while the timer is off, and only when it is
					// already set or the user has ExpertI. pirConnection is shown for actions that
					// switch off. For example, "toggleLastLevel" with the timer on shows
					// pirTimerEnabled and pirConnection but not pirLightIgnore.
					if (IsPirConnected) {
						if (UseParameterLightOn ()) {
							list.AddItem (this.dataItemList.GetDataItemByName ("pirTimerEnabled"));
							if (pirLightIgnore.Wert || GlobalAccessValue.CheckAccess (AccessRight.ExpertI)) {
                                if (!pirTimerEnabled.Wert) {
                                    list.AddItem(this.dataItemList.GetDataItemByName("pirLightIgnore"));
                                }
							}
						}
						if (UseParameterLightOff()) {
							list.AddItem(this.dataItemList.GetDataItemByName("pirConnection"));
						}
					}
					if ((UseParameterLightOn()) || (UseParameterLightOff())) {
						// effectEnable is left out for colour actions, whose generated calls do
						// not take the effect setting.
						if(IsEffectConnected && (!this.UseParameterRgb())){
							list.AddItem(this.dataItemList.GetDataItemByName("effectEnable"));
						}
					}
					if(shortAction.Text!="goToColour"){
						list.AddItem(this.dataItemList.GetDataItemByName("supportUdpFeedback"));
					}
				} else {
					list.AddList (this.dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		/// <summary>
		/// Returns null for a null descriptor and otherwise defers to the base class.
		/// </summary>
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			if (discriptor == null) return null;
			string name = discriptor.Name;
			return base.GetDataItemStringObject(discriptor);
		}

		public override string ToString()
		{
			return this.titel.Text;
		}

		/// <summary>
		/// "rgb" is set through the RGB editor, which gets both the rgb and level fields; if the
		/// descriptor's editor is not a DataItemEditor_RGB, the call returns false. All other names
		/// go to the base class.
		/// </summary>
		public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			if (name == "rgb") {
				DataItemEditor_RGB editor = discriptor.DataItemEditor as DataItemEditor_RGB;
				return editor != null && editor.SetDataItem (ref valueString, ref parError, this.rgb, this.level);
			} else {
				return base.SetDataItem (name, discriptor, ref valueString, ref parError);
			}
		}

		/// <summary>
		/// Builds a new instance with a fresh GUID and copies every setting. The title is set
		/// through the action container, from parSystem when it is an AppApplication and otherwise
		/// from this action. parCopyExtension, when given, is applied with MakeCopyString. The
		/// light control list is not copied, so the clone needs SetLightControlList before
		/// generation.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppAction_ButtonLevelRgbw_LightList action = new AppAction_ButtonLevelRgbw_LightList ();
			Guid newGuid = Guid.NewGuid ();
			action.guid.ValidText = newGuid.ToString ();
			action.fadeTime.SetValidString=this.fadeTime;
			action.shortAction.SetValidString=this.shortAction;
			action.level.SetValidDouble=this.level;
			action.scene.SetValidElement=this.scene;
			action.scale.SetValidDouble=this.scale;
			action.rgb.SetValidUInt32=this.rgb;
			action.effectEnable.SetValidString=this.effectEnable;
			action.pirConnection.SetValidString=this.pirConnection;
			action.pirTimerEnabled.SetValidBool=this.pirTimerEnabled;
			action.pirLightIgnore.SetValidBool=this.pirLightIgnore;

			action.supportUdpFeedback.SetValidBool=this.supportUdpFeedback;
			AppActionContainer actionContainer = null;
			AppApplication app = parSystem as AppApplication;
			if (app != null) {
				actionContainer = app.actionContainer;
			} else {
				actionContainer = this.ActionContainer;
			}
			if (actionContainer != null) {
				if (parCopyExtension != null) {
					actionContainer.ChangeTitel (action, StringUtil.MakeCopyString (this.Titel.Text, parCopyExtension));
				} else {
					actionContainer.ChangeTitel (action, this.Titel.Text);
				}
			}
			return action;
		}


		public override void ClearLightControlList ()
		{
			this.lightControlList = null;
		}

		/// <summary>
		/// Stores the list without checks and always returns true; generation uses the stored list
		/// for the array name, scene numbers and the declaration.
		/// </summary>
		public override bool SetLightControlList (AppLightControlList parLightControlList, ErrorContainer parError)
		{
				this.lightControlList = parLightControlList;
				return true;
		}

		/// <summary>
		/// Regulation actions fail when no regulation is connected, with the error added only if
		/// parError is given. The base Check runs either way, so its errors are also collected, and
		/// any failure makes the result false.
		/// </summary>
		public override bool Check(bool parIncludeDevices, ErrorContainer parError)
		{
			bool returnValue=true;
			if ((this.shortAction.Text == "startRegulation") || (this.shortAction.Text == "startRegulationScaled") || (this.shortAction.Text == "toggleRegulation") || (this.shortAction.Text == "toggleRegulationScaled")) {
				if (!this.IsRegulationConnected) {
					returnValue = false;
					if (parError != null) {
						parError.AddError (Resource.GetString ("IDS_E_NoRegulationExist"), "Regulation missing", this);
					}
				}
			}
			if (!base.Check (parIncludeDevices, parError)) {
				returnValue = false;
			}
			return returnValue;
		}

		/// <summary>
		/// True for the two scene actions; FillDataItemDiscriptorList then offers the scene
		/// descriptor.
		/// </summary>
		public bool UseParameterScene()
		{
			if (this.shortAction.Text == "goToScene" || this.shortAction.Text == "toggleScene") {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// True for the actions whose generated value comes from the level percentage, including
		/// the two colour-and-level actions.
		/// </summary>
		private bool UseParameterLevel()
		{
			if (this.shortAction.Text == "goToLevel" || this.shortAction.Text == "toggleLevel" ||
				this.shortAction.Text == "toggleColourAndLevel" || this.shortAction.Text == "goToColourAndLevel") {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// True for the four colour actions, which generate LightControlListButtonShortColour and
		/// carry rgb, w and x in parameter elements 2 to 4.
		/// </summary>
		private bool UseParameterRgb()
		{
			if (this.shortAction.Text == "goToColour" || this.shortAction.Text == "toggleColourAndLevel" || this.shortAction.Text == "toggleColourAndLastLevel"
				|| this.shortAction.Text == "goToColourAndLevel") {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// True for the same four regulation actions that Check requires a regulation for.
		/// </summary>
		private bool UseParameterRegulation()
		{
			if (this.shortAction.Text == "startRegulation" || this.shortAction.Text == "startRegulationScaled" || this.shortAction.Text == "toggleRegulation" || this.shortAction.Text == "toggleRegulationScaled") {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// True for "off" and for every toggle action except toggleScene and toggleMasterLevel; it
		/// gates the pirConnection descriptor.
		/// </summary>
		public bool UseParameterLightOff()
		{
			if (this.shortAction.Text == "off" || this.shortAction.Text == "toggleLastLevel" || this.shortAction.Text == "toggleLevel"
				|| this.shortAction.Text == "toggleColourAndLevel" || this.shortAction.Text == "toggleColourAndLastLevel" || this.shortAction.Text == "toggleRegulation" || this.shortAction.Text == "toggleRegulationScaled") {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// True for the actions that can switch the light on; it gates the PIR timer descriptors
		/// and, with UseParameterLightOff, effectEnable.
		/// </summary>
		public bool UseParameterLightOn()
		{
			if (this.shortAction.Text == "goToLevel" || this.shortAction.Text == "goToScene" || this.shortAction.Text == "goToLastLevel" 
				|| this.shortAction.Text == "goToColourAndLevel" || this.shortAction.Text == "startRegulation" || this.shortAction.Text == "startRegulationScaled" || this.shortAction.Text == "toggleLastLevel" || this.shortAction.Text == "toggleLevel"
				|| this.shortAction.Text == "toggleColourAndLevel" || this.shortAction.Text == "toggleColourAndLastLevel" || this.shortAction.Text == "toggleRegulation" || this.shortAction.Text == "toggleRegulationScaled" || this.shortAction.Text == "toggleScene") {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Same set as UseParameterLightOn except that goToColourAndLevel is left out.
		/// </summary>
		public bool UseParameterLightOnFeedback()
		{
			if (this.shortAction.Text == "goToLevel" || this.shortAction.Text == "goToScene" || this.shortAction.Text == "goToLastLevel" 
				|| this.shortAction.Text == "startRegulation" || this.shortAction.Text == "startRegulationScaled" || this.shortAction.Text == "toggleLastLevel" || this.shortAction.Text == "toggleLevel"
				|| this.shortAction.Text == "toggleColourAndLevel" || this.shortAction.Text == "toggleColourAndLastLevel" || this.shortAction.Text == "toggleRegulation" || this.shortAction.Text == "toggleRegulationScaled" || this.shortAction.Text == "toggleScene") {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Array name built from the cleaned title; GenerateGetVariableName and
		/// GenerateGetSignalEventListName add suffixes to the same cleaned title.
		/// </summary>
		public override string GenerateGetArrayName()
		{
			return "$global_" + StringUtil.Cleanup(titel.Text);
		}

		/// <summary>
		/// Answers only the "disablePir" query, which is true when the PIR connection is set to
		/// "pir_Disabled".
		/// </summary>
		public override bool GenerateInteractionQuery(string queryId)
		{
			if (queryId == "disablePir") {
				if (this.pirConnection.Text == "pir_Disabled") {
					return true;
				}
			}
			return false;
		}



		/// <summary>
		/// Without a stored light control list, it reports "No light output", described by the
		/// connected output or, if that is empty, the connected input, and returns false. Otherwise
		/// it writes a comment line and a SetVariableAddress call that links button variable
		/// element 2 to element 0 of the list's array.
		/// </summary>
		public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error
		)
		{
			if (this.lightControlList == null) {
				string actionText = this.GetConnectedOutputString ();
				if (string.IsNullOrEmpty (actionText)) {
					actionText = this.GetConnectedInputString ();
				}
				error.AddError ("No light output", "No light output", this, this.GetConnectedRegionsString (), actionText);
				return false;
			}
			string variableName = this.GenerateGetVariableName ("button");
			bralatixData.AddBralatixSourceLine (tab, "");
			bralatixData.AddBralatixSourceLine (tab, "//Button-Liste: " + titel.Text);
			string arrayName = this.lightControlList.GenerateGetArrayName ();
			bralatixData.AddBralatixSourceLine (tab, "SetVariableAddress( " + variableName + "[2], " + arrayName + "[0] )");
			byte index = 0;
			while (GetStateVariableForMultiToggleOnInput(index) != null) {
				++index;
			}
			return true;
		}

		/// <summary>
		/// Any action other than level, rgb or white, including null, falls back to the _Button
		/// name.
		/// </summary>
		public override string GenerateGetVariableName(string parAction)
		{
			switch (parAction) {
			case "level":
				return "$global_" + StringUtil.Cleanup(titel.Text)+"_Level";
			case "rgb":
				return "$global_" + StringUtil.Cleanup(titel.Text)+"_Rgb";
			case "white":
				return "$global_" + StringUtil.Cleanup(titel.Text)+"_White";
			case "button":
			default:
				return "$global_" + StringUtil.Cleanup(titel.Text)+"_Button";
			}
		}

		/// <summary>
		/// Same as asking for the "button" event list.
		/// </summary>
		public override string GenerateGetSignalEventListName()
		{
			return GenerateGetSignalEventListName ("button");
		}

		public override string GenerateGetSignalEventListName(string action)
		{
			switch (action) {
			case "level":
				return "ev_A_" + StringUtil.Cleanup(titel.Text)+"_Level";
			case "rgb":
				return "ev_A_" + StringUtil.Cleanup(titel.Text)+"_Rgb";
			case "white":
				return "ev_A_" + StringUtil.Cleanup(titel.Text)+"_White";
			case "button":
			default:
				return "ev_A_" + StringUtil.Cleanup(titel.Text)+"_Button";
			}
		}

		public override bool GenerateExistInlineEventBralatix()
		{
			return true;
		}

		/// <summary>
		/// Writes up to four EventList blocks: button, level, rgb and white. tab is passed by ref
		/// to GenerateHelper_CheckCase and reused, so a change made for one block carries into the
		/// later ones. Any failing step returns false at once.
		/// </summary>
		public override bool GenerateAddEventList (BralatixData bralatixData, ErrorContainer error)
		{
			string eventName = null;
			byte tab = 2;
			bool scaleEnable = false;
			byte merge = 0;
			int mergeIndex = 0;
			// A missing list or array name stops generation with an error. The declaration step
			// reports a missing list as "No light output".
			string arrayName = this.lightControlList?.GenerateGetArrayName ();
			if (arrayName == null) {
				error.AddError ("No LightControlList", this);
				return false;
			}
			// With this class's naming method, every event name is non-null, so each of the four
			// blocks is generated.
			eventName = this.GenerateGetSignalEventListName ("button");
			if (eventName != null) {
				string variableName = this.GenerateGetVariableName ("button");				
				// Parameter array for the button call: element 0 holds the fade time and element 1
				// the level or action value. Colour actions put rgb, w and x in elements 2 to 4
				// and merged toggle inputs in element 5. Level actions put merged toggle inputs in
				// element 2.
				string paramName = "$global_Param_" + StringUtil.Cleanup(titel.Text);
				bralatixData.AddBralatixSourceLine (0, "");
				bralatixData.AddBralatixSourceLine (0, "//button: " + titel.Text);
				bralatixData.AddBralatixSourceLine (0, "EventList " + eventName);
				if (!this.GenerateHelper_CheckCase (bralatixData, ref tab, error)) {
					return false;
				}
				// The button signal is read into element 1 of the button variable, and element 0
				// is cleared before the action call.
				bralatixData.AddBralatixSourceLine (tab, "ReadSignalEvent( " + variableName + "[1] )");
				bralatixData.AddBralatixSourceLine (tab, variableName + "[0] = 0");
				byte shortAction = 0;
				short shortValue = 0;
				byte effectEnable = 0;
				switch (this.effectEnable.Text) {
				case "enable":
					effectEnable = 1;
					break;
				case "disable":
					effectEnable = 2;
					break;
				}
				byte pirTimerEnable = 0;
				if (!this.pirTimerEnabled.Wert) {
					pirTimerEnable = 1;
				}
				// pirLightIgnore is written as 1 when set and 0 otherwise, without the inversion
				// used for the timer.
				byte pirLightIgnore = 0;
				if (this.pirLightIgnore.Wert) {
					pirLightIgnore = 1;
				}
				byte pirConnection = 0;
				switch (this.pirConnection.Text) {
				case "pir_Disabled":
					pirConnection = 0;
					break;
				case "pir_Enabled":
					pirConnection = 2;
					break;
				default:
					pirConnection = 1;
					break;
				}
				// DALI value of the level percentage, used only by the colour actions; the level
				// actions set shortValue themselves.
				byte levelParameter = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
				int fadeTimeValue = this.GetDaliFadeTime (this.fadeTime);
				int rgb = 0;
				int w = 0;
				int x = 0;
				string inputVariableList = null;
				bool colourAction = false;
				// Colour actions write their parameters and a complete
				// LightControlListButtonShortColour call and set colourAction. The other actions
				// only set shortAction and shortValue for the shared call after the switch. Keys
				// without a case, such as "nothing", keep shortAction and shortValue at 0, the
				// same values that "off" sets.
				switch (this.shortAction.Text) {
				case "goToColour":
					ColorUtil.LongColorNumberToRgb (this.rgb.Wert, ref rgb, ref w, ref x);
					bralatixData.AddBralatixSourceLine (tab, paramName + "[0] = " + fadeTimeValue.ToString ());
					bralatixData.AddBralatixSourceLine (tab, paramName + "[1] = " + levelParameter.ToString ());
					bralatixData.AddBralatixSourceLine (tab, paramName + "[2] = " + rgb.ToString ());
					bralatixData.AddBralatixSourceLine (tab, paramName + "[3] = " + w.ToString ());
					bralatixData.AddBralatixSourceLine (tab, paramName + "[4] = " + x.ToString ());
					//LightControlListButtonShortColour( $global... [], $Global..., action, pirConnection, pirTimerEnable, pirLightIgnore)
					bralatixData.AddBralatixSourceLine (tab, "LightControlListButtonShortColour( " + variableName + "[], " + paramName + "[], 2, " + pirConnection.ToString () + ", " + pirTimerEnable.ToString () + ", " + pirLightIgnore.ToString()+")");
					colourAction = true;
					break;
				case "goToColourAndLevel":
					ColorUtil.LongColorNumberToRgb (this.rgb.Wert, ref rgb, ref w, ref x);
					bralatixData.AddBralatixSourceLine (tab, paramName + "[0] = " + fadeTimeValue.ToString ());
					bralatixData.AddBralatixSourceLine (tab, paramName + "[1] = " + levelParameter.ToString ());
					bralatixData.AddBralatixSourceLine (tab, paramName + "[2] = " + rgb.ToString ());
					bralatixData.AddBralatixSourceLine (tab, paramName + "[3] = " + w.ToString ());
					bralatixData.AddBralatixSourceLine (tab, paramName + "[4] = " + x.ToString ());
					bralatixData.AddBralatixSourceLine (tab, "LightControlListButtonShortColour( " + variableName + "[], " + paramName + "[], 4, " + pirConnection.ToString () + ", " + pirTimerEnable.ToString () + ", " + pirLightIgnore.ToString()+")");
					colourAction = true;
					break;
					case "toggleColourAndLevel":
						ColorUtil.LongColorNumberToRgb (this.rgb.Wert, ref rgb, ref w, ref x);
						bralatixData.AddBralatixSourceLine (tab, paramName + "[0] = " + fadeTimeValue.ToString ());
						bralatixData.AddBralatixSourceLine (tab, paramName + "[1] = " + levelParameter.ToString ());
						bralatixData.AddBralatixSourceLine (tab, paramName + "[2] = " + rgb.ToString ());
						bralatixData.AddBralatixSourceLine (tab, paramName + "[3] = " + w.ToString ());
						bralatixData.AddBralatixSourceLine (tab, paramName + "[4] = " + x.ToString ());
					// Collects the multi-toggle input state variables into parameter element 5:
					// the first is assigned and later ones are added with +=. merge is 3 when at
					// least one exists. For example, two inputs give "[5] = a" and "[5] += b" with
					// merge 3, and none give no element 5 line with merge 0.
					merge = 0;
					mergeIndex = 0;
					while ((inputVariableList = GetStateVariableForMultiToggleOnInput(mergeIndex)) != null) {
						if (mergeIndex == 0) {
							bralatixData.AddBralatixSourceLine (tab, paramName + "[5] = " + inputVariableList);
							merge = 3;
						} else {
							bralatixData.AddBralatixSourceLine (tab, paramName + "[5] += " + inputVariableList);
						}
						++mergeIndex;
					}
					bralatixData.AddBralatixSourceLine (tab, "LightControlListButtonShortColour( " + variableName + "[], " + paramName + "[], 0x0C, " + pirConnection.ToString () + ", " + pirTimerEnable.ToString () + ", " + pirLightIgnore.ToString() + ", "  + merge.ToString() + ")");
					colourAction = true;
					break;
					case "toggleColourAndLastLevel":
						ColorUtil.LongColorNumberToRgb (this.rgb.Wert, ref rgb, ref w, ref x);
						bralatixData.AddBralatixSourceLine (tab, paramName + "[0] = " + fadeTimeValue.ToString ());
						// Element 1 gets 255 instead of the level, the same value the last-level
						// actions use for shortValue.
						bralatixData.AddBralatixSourceLine (tab, paramName + "[1] = 255");
						bralatixData.AddBralatixSourceLine (tab, paramName + "[2] = " + rgb.ToString ());
						bralatixData.AddBralatixSourceLine (tab, paramName + "[3] = " + w.ToString ());
						bralatixData.AddBralatixSourceLine (tab, paramName + "[4] = " + x.ToString ());
					merge = 0;
					mergeIndex = 0;
					while ((inputVariableList = GetStateVariableForMultiToggleOnInput(mergeIndex)) != null) {
						if (mergeIndex == 0) {
							bralatixData.AddBralatixSourceLine (tab, paramName + "[5] = " + inputVariableList);
							merge = 3;
						} else {
							bralatixData.AddBralatixSourceLine (tab, paramName + "[5] += " + inputVariableList);
						}
						++mergeIndex;
					}
					bralatixData.AddBralatixSourceLine (tab, "LightControlListButtonShortColour( " + variableName + "[], " + paramName + "[], 0x0C, " + pirConnection.ToString () + ", " + pirTimerEnable.ToString () + ", " + pirLightIgnore.ToString () + ", "  + merge.ToString() + ")");
					colourAction = true;
						break;
				case "off":
					shortAction = 0;
					break;
				case "goToLevel":
					shortAction = 1;
					shortValue = Common.DaliUtil.InverseDimmkurvePercentToDali (this.level.Wert);
					break;
				case "goToLastLevel":
					shortAction = 1;
					// Same code as goToLevel but with 255 as the value, as with toggleLastLevel.
					shortValue = 255;
					break;
				case "goToScene":
					shortAction = 4;
					// lightControlList is not null here, because a missing list already ended the
					// method at the array name check. A scene number above 15 is reported as no
					// valid scene and stops generation.
					shortValue = this.lightControlList.GetSceneNumber (this.scene.TitelText);
					if (shortValue > 15) {
						string errorText = Resource.GetString ("IDS_E_NoSceneDefined");
						error.AddError (errorText, "No valid scene selected.", this, this.GetConnectedRegionsString (), this.GetConnectedOutputString ());
						return false;
					}
					break;
				case "goToMasterLevel":
					shortAction = 5;
					shortValue = 255;
					break;
				case "startRegulation":
					shortAction = 2;
					shortValue = 0;
					break;
				case "startRegulationScaled":
					shortAction = 2;
					// The byte cast truncates scale, so the default 50 gives 50.
					shortValue = (byte)this.scale.Wert;
					break;
				case "toggleLevel":
						// Toggle actions set scaleEnable, which makes the shared code below merge
						// multi-toggle inputs into parameter element 2.
						shortAction = 9;
						shortValue = Common.DaliUtil.InverseDimmkurvePercentToDali (this.level.Wert);
						scaleEnable = true;
					break;
				case "toggleLastLevel":
						shortAction = 9;
						shortValue = 255;
						scaleEnable = true;
					break;
				case "toggleRegulation":
					shortAction = 10;
					shortValue = 0;
					scaleEnable = true;
					break;
				case "toggleRegulationScaled":
					shortAction = 10;
					shortValue = (byte)this.scale.Wert;
					scaleEnable = true;
					break;
				case "toggleScene":
					shortAction = 12;
					shortValue = this.lightControlList.GetSceneNumber (this.scene.TitelText);
					if (shortValue > 15) {
						string sceneErrorText = Resource.GetString ("IDS_E_NoSceneDefined");
						error.AddError (sceneErrorText, "No valid scene selected.", this, this.GetConnectedRegionsString (), this.GetConnectedOutputString ());
						return false;
					}
					scaleEnable = true;
					break;
				case "toggleMasterLevel":
					shortAction = 13;
					// Uses 254, while goToMasterLevel uses 255.
					shortValue = 254;
					scaleEnable = true;
					break;
				case "scale":
					shortAction = 3;
					shortValue = (byte)this.scale.Wert;
					break;
				}
				// Shared tail for the non-colour actions. It writes fade time and shortValue to
				// elements 0 and 1, adds merged inputs to element 2 only for toggles, and emits
				// LightControlListButtonShortLevel with the action code, effect, PIR settings and
				// merge flag.
				if (!colourAction) {
				bralatixData.AddBralatixSourceLine (tab, paramName + "[0] = " + fadeTimeValue.ToString ());
				bralatixData.AddBralatixSourceLine (tab, paramName + "[1] = " + shortValue.ToString ());
				merge = 0;
				if (scaleEnable) {
					mergeIndex = 0;
					while ((inputVariableList = GetStateVariableForMultiToggleOnInput(mergeIndex)) != null) {
						if (mergeIndex == 0) {
							bralatixData.AddBralatixSourceLine (tab, paramName + "[2] = " + inputVariableList);
							merge = 3;
						} else {
							bralatixData.AddBralatixSourceLine (tab, paramName + "[2] += " + inputVariableList);
						}
						++mergeIndex;
					}
				}
				bralatixData.AddBralatixSourceLine (tab, "LightControlListButtonShortLevel( " + variableName + "[], " + paramName + "[], " + shortAction.ToString () + ", " + effectEnable.ToString () + ", " + pirConnection.ToString () + ", " + pirTimerEnable.ToString () + ", " + pirLightIgnore.ToString () + ", " + merge.ToString() + ")");
				}
				bralatixData.AddBralatixSourceLine (0, "EndList");
			}
			// Level block: reads the signal into a single variable and calls
			// LightControlListLevelProcent100 on the list array with the fade time. The fixed
			// flags follow the order action 0, checkPirOutput 1, checkEffect 1.
			eventName = this.GenerateGetSignalEventListName ("level");
			if (eventName != null) {
				bralatixData.AddBralatixSourceLine (0, "");
				bralatixData.AddBralatixSourceLine (0, "//Level: " + titel.Text);
				bralatixData.AddBralatixSourceLine (0, "EventList " + eventName);
				if (!this.GenerateHelper_CheckCase (bralatixData, ref tab, error)) {
					return false;
				}
				string variableName = this.GenerateGetVariableName ("level");
				byte action = 0;
				byte checkEffect = 1;
				byte checkPirOutput = 1;
				int fadeTimeValue = this.GetDaliFadeTime (this.fadeTime);
				bralatixData.AddBralatixSourceLine (tab, "ReadSignalEvent( " + variableName + " )");
				bralatixData.AddBralatixSourceLine (tab, "LightControlListLevelProcent100( " + arrayName + "[], " + variableName + ", " + fadeTimeValue.ToString () + ", " + action.ToString () + ", " + checkPirOutput.ToString () + ", " +checkEffect.ToString() + ")");
				bralatixData.AddBralatixSourceLine (0, "EndList");
			}
			// RGB block: element 2 of the rgb variable is cleared before ReadSignalEventRgb fills
			// the array, which is then applied to the light control list.
			eventName = this.GenerateGetSignalEventListName ("rgb");
			if (eventName != null) {
				bralatixData.AddBralatixSourceLine (0, "");
				bralatixData.AddBralatixSourceLine (0, "//Level: " + titel.Text);
				bralatixData.AddBralatixSourceLine (0, "EventList " + eventName);
				if (!this.GenerateHelper_CheckCase (bralatixData, ref tab, error)) {
					return false;
				}
				string variableName = this.GenerateGetVariableName ("rgb");
				bralatixData.AddBralatixSourceLine (tab, variableName + "[2] = 0");
				bralatixData.AddBralatixSourceLine (tab, "ReadSignalEventRgb( " + variableName + "[] )");
				bralatixData.AddBralatixSourceLine (tab, "LightControlListSetRgb( " + arrayName + "[], " + variableName + "[], 1 )");
				bralatixData.AddBralatixSourceLine (0, "EndList");
			}
			// White block: reads a single value and passes it to LightControlListSetRgbwPart with
			// the fixed arguments 3, 1 and 0.
			eventName = this.GenerateGetSignalEventListName ("white");
			if (eventName != null) {
				bralatixData.AddBralatixSourceLine (0, "");
				bralatixData.AddBralatixSourceLine (0, "//Level: " + titel.Text);
				bralatixData.AddBralatixSourceLine (0, "EventList " + eventName);
				if (!this.GenerateHelper_CheckCase (bralatixData, ref tab, error)) {
					return false;
				}
				string variableName = this.GenerateGetVariableName ("white");
				bralatixData.AddBralatixSourceLine (tab, "ReadSignalEvent( " + variableName + " )");
				bralatixData.AddBralatixSourceLine (tab, "LightControlListSetRgbwPart( " + arrayName + "[], 3, " + variableName + ", 1, 0 )");
				bralatixData.AddBralatixSourceLine (0, "EndList");
			}
			return true;
		}

		/// <summary>
		/// Registers the function type id "remote" when a container is given; a null container is
		/// ignored.
		/// </summary>
		public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
		{
			if (parStringContainer != null) {
				parStringContainer.Add ("remote");
			}
        }
	}
}
