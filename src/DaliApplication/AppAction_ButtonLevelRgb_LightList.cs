/*
 * Describes one configurable button action that acts on a light control list and generates script
 * source for it. InitClass builds a static descriptor list once, and each constructor copies it,
 * adds a scene descriptor tied to the instance, and wraps every descriptor in a Valid* holder with
 * a default value. The text of shortAction controls almost everything after that: which parameters
 * the editor offers, which Check rules apply, and which script calls are emitted.
 * SetLightControlList has to store a list before GenerateAddInitBralatix_Declaration or
 * GenerateAddEventList runs, because both report an error and return false without one.
 * GenerateAddEventList writes three event lists in a fixed order: button, level, rgb.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DaliApplication
{
	/// <summary>
	/// Parameters are held in Valid* wrappers that are registered in the inherited dataItems
	/// collection. Editing, cloning and generation all read values through their Text or Wert
	/// members.
	/// </summary>
	public class AppAction_ButtonLevelRgb_LightList : AppAction
	{
		/// <summary>
		/// Holds a key from the list built by FillListForFadeTime and defaults to "default".
		/// GetDaliFadeTime converts it to the numeric fade value written into the generated script.
		/// </summary>
		public Common.ValidString				fadeTime;
		/// <summary>
		/// Holds one of the keys registered in InitClass and defaults to "toggleLastLevel". All
		/// comparisons against it are exact, case-sensitive string equality, so an unknown key
		/// reaches the default branches in generation.
		/// </summary>
		public Common.ValidString				shortAction;
		/// <summary>
		/// Percentage limited to 1..100 by its editor and defaulting to 100. Generation converts it
		/// with InverseDimmkurvePercentToDali before writing it as a parameter.
		/// </summary>
		public Common.ValidDouble				level;
		/// <summary>
		/// Refers to a scene element whose title is looked up in the light control list when the
		/// scene actions are generated.
		/// </summary>
		public Common.ValidElement				scene;
		/// <summary>
		/// Percentage limited to 10..99 by its editor and defaulting to 50. Generation casts it to
		/// byte, which truncates, so 50.7 becomes 50.
		/// </summary>
		public Common.ValidDouble				scale;
		/// <summary>
		/// Packed colour number that LongColorNumberToRgb splits into red, green and blue for the
		/// colour actions. SetDataItem writes it together with level.
		/// </summary>
		public Common.ValidUInt32				rgb;
		/// <summary>
		/// Key that generation maps to effectCode: "noChange" to 0, "enable" to 1, "disable" to 2.
		/// Any other text also gives 0.
		/// </summary>
		public Common.ValidString				effectEnable;
		/// <summary>
		/// Key that generation maps to pirConnectionCode. "pir_Disabled" gives 0 and "pir_Enabled"
		/// gives 2, while every other value, including "pir_Enabled_30s", gives 1.
		/// </summary>
		public Common.ValidString				pirConnection;
		/// <summary>
		/// Written inverted into the script: true produces pirTimerDisable 0 and false produces 1.
		/// When it is false the editor also offers pirLightIgnore.
		/// </summary>
		public	Common.ValidBool				pirTimerEnabled;
		public Common.ValidBool					pirLightIgnore;
		public Common.ValidBool					supportUdpFeedback;

		/// <summary>
		/// Shared by every instance and built only on the first InitClass call. It holds every
		/// descriptor except scene, because the scene editor needs a specific instance.
		/// </summary>
		private static Common.DataItemDiscriptorList	dataItemListClass = null;
		/// <summary>
		/// Per-instance copy of the class list plus the scene descriptor. Every name lookup in this
		/// class goes through it.
		/// </summary>
		private Common.DataItemDiscriptorList	dataItemList = null;

		#region static functions
		/// <summary>
		/// Runs only while the static list is null, so repeated calls leave the existing list
		/// unchanged. The descriptor names added here must match the names the constructor and
		/// FillDataItemDiscriptorList pass to GetDataItemByName.
		/// </summary>
		public static void		InitClass()
								{
		if (dataItemListClass == null)
			{
			Common.DataItemDiscriptor dataItemDiscriptor = null;
			Common.DataItemEditor_ListToString dataItemEditor_String = null;
			
			dataItemListClass = new Common.DataItemDiscriptorList();

			dataItemListClass.list.Add(new Common.DataItemDiscriptor("guid", 150));
			dataItemListClass.list.Add(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
			dataItemListClass.list.Add(new Common.DataItemDiscriptor("toString", 150));
			
			// The fade time editor gets its choices from FillListForFadeTime instead of explicit
			// AddItem calls.
			dataItemDiscriptor = new Common.DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
			dataItemEditor_String = new Common.DataItemEditor_ListToString(true);
			dataItemEditor_String.FillListForFadeTime();
			dataItemDiscriptor.DataItemEditor = dataItemEditor_String;
			dataItemListClass.list.Add(dataItemDiscriptor);
			

			// Each entry pairs the stored key with a resource id for display.
			// FillDataItemDiscriptorList later switches individual entries on and off with
			// ChangeEnable.
			dataItemDiscriptor = new Common.DataItemDiscriptor("shortAction", "IDS_P_ShortAction", "IDS_C_Default", false);
			dataItemEditor_String = new Common.DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_String;
			dataItemEditor_String.AddItem("nothing",							"IDS_V_Nothing");
			dataItemEditor_String.AddItem("off",								"IDS_Off");
			dataItemEditor_String.AddItem("goToLevel",							"IDS_V_GoToLevel");
			dataItemEditor_String.AddItem("goToColourAndLevel",					"IDS_V_GoToColourAndLevel");
			dataItemEditor_String.AddItem("goToLastLevel",						"IDS_V_GoToLastLevelColour");
			dataItemEditor_String.AddItem("goToMasterLevel",					"IDS_V_GoToMasterLevel");
			dataItemEditor_String.AddItem("goToScene",							"IDS_V_GoToScene");
			dataItemEditor_String.AddItem("startRegulation",					"IDS_V_StartRegulation");
			dataItemEditor_String.AddItem("startRegulationScaled",				"IDS_V_StartRegulationScaled");
			dataItemEditor_String.AddItem("goToColour",							"IDS_V_GoToColour");
			dataItemEditor_String.AddItem("toggleColourAndLevel",				"IDS_V_ToggleColourAndLevel");
			dataItemEditor_String.AddItem("toggleColourAndLastLevel",			"IDS_V_ToggleColourAndLastLevel");
			dataItemEditor_String.AddItem("toggleLevel",						"IDS_V_ToggleLevel");
			dataItemEditor_String.AddItem("toggleLastLevel",					"IDS_V_ToggleLastLevelColour");
			dataItemEditor_String.AddItem("toggleMasterLevel",					"IDS_V_ToggleMasterLevel");
			dataItemEditor_String.AddItem("toggleRegulation",					"IDS_V_ToggleRegulation");
			dataItemEditor_String.AddItem("toggleRegulationScaled",				"IDS_V_ToggleRegulationScaled");
			dataItemEditor_String.AddItem("toggleScene",						"IDS_V_ToggleScene");
			dataItemListClass.list.Add(dataItemDiscriptor);
			

			dataItemDiscriptor = new Common.DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_Default", 75);
			dataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(1.0, 100.0, Common.DataItemEditor_Number.TypeResolution.Level, "%");
			dataItemListClass.list.Add(dataItemDiscriptor);
			

			dataItemDiscriptor = new Common.DataItemDiscriptor("scale", "IDS_P_Scale", "IDS_C_Default", 75);
			dataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(10.0, 99.0, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "%");
			dataItemListClass.list.Add(dataItemDiscriptor);
			

			dataItemDiscriptor = new Common.DataItemDiscriptor("rgb", "IDS_P_Rgb", "IDS_C_Default", 75);
			dataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_RGB();
			dataItemListClass.list.Add(dataItemDiscriptor);
			

			// The effect, PIR and UDP descriptors use category "IDS_C_Extended", except
			// pirLightIgnore, which uses a movement-detection category.
			dataItemDiscriptor = new Common.DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
			dataItemEditor_String = new Common.DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_String;
			dataItemEditor_String.AddItem("noChange",							"IDS_V_NoChange");
			dataItemEditor_String.AddItem("enable",								"IDS_V_Enable");
			dataItemEditor_String.AddItem("disable",							"IDS_V_Disable");
			dataItemListClass.list.Add(dataItemDiscriptor);
			
			
			dataItemDiscriptor = new Common.DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", Common.TypeTranslation.ByList);
			dataItemEditor_String = new Common.DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_String;
			dataItemEditor_String.AddItem("pir_Disabled",						"IDS_V_PirDisabled");
			dataItemEditor_String.AddItem("pir_Enabled_30s",					"IDS_V_PirEnabled30s");
			dataItemEditor_String.AddItem("pir_Enabled",						"IDS_V_PirEnabled");
			dataItemListClass.list.Add(dataItemDiscriptor);

			dataItemDiscriptor = new Common.DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75);
			dataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool();
			dataItemListClass.list.Add(dataItemDiscriptor);
			
			dataItemDiscriptor = new Common.DataItemDiscriptor("pirLightIgnore", "IDS_P_PirLightIgnore", "IDS_C_MovementDetection", 75);
			dataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool();
			dataItemListClass.list.Add(dataItemDiscriptor);

			dataItemDiscriptor = new Common.DataItemDiscriptor("supportUdpFeedback", "IDS_P_SupportUdpFedback", "IDS_C_Extended", 75);
			dataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool();
			dataItemListClass.list.Add(dataItemDiscriptor);
			}
		}
		#endregion
		#region construction, initialization
		/// <summary>
		/// The class list must exist before it is copied, which is why InitClass is called first
		/// when needed. The scene descriptor is added per instance because DataItemEditor_AppSzene
		/// receives this object.
		/// </summary>
		public											AppAction_ButtonLevelRgb_LightList()
								{
				Common.DataItemDiscriptor		dataItemDiscriptor = null;

			if (dataItemListClass == null)
				{
				InitClass();
				}
			if (dataItemList == null)
				{
				dataItemList = new Common.DataItemDiscriptorList(dataItemListClass);
				dataItemDiscriptor = new Common.DataItemDiscriptor("scene", "IDS_P_Scene", "IDS_C_Default", 150);
				dataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_AppSzene(this, true);
				dataItemList.list.Add(dataItemDiscriptor);
				}

			xmlName = "AppAction_ButtonLevelRgb_LightList";
			name = "IDS_N_ActionButtonSliderRgbLightList";

			// Each holder is built from the descriptor found by name and then added to dataItems.
			// Where a default is set, it is assigned right after the holder is created.
			guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);

			titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);

			fadeTime = new Common.ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
			fadeTime.ValidText = "default";
			dataItems.Add(fadeTime);

			shortAction = new Common.ValidString(dataItemList.GetDataItemByName("shortAction"), this);
			shortAction.ValidText = "toggleLastLevel";
			dataItems.Add(shortAction);

			level = new Common.ValidDouble(dataItemList.GetDataItemByName("level"), this);
			level.ValidWert = 100.0;
			dataItems.Add(level);

			scene = new Common.ValidElement(dataItemList.GetDataItemByName("scene"), this);
			dataItems.Add(scene);

			scale = new Common.ValidDouble(dataItemList.GetDataItemByName("scale"), this);
			scale.ValidWert = 50.0;
			dataItems.Add(scale);

			rgb = new Common.ValidUInt32(dataItemList.GetDataItemByName("rgb"), this);
			rgb.ValidWert = 0x00FF0000;
			dataItems.Add(rgb);

			effectEnable = new Common.ValidString(dataItemList.GetDataItemByName("effectEnable"), this);
			effectEnable.ValidText = "disable";
			dataItems.Add(effectEnable);
			
			pirConnection = new Common.ValidString(dataItemList.GetDataItemByName("pirConnection"), this);
			pirConnection.ValidText = "pir_Enabled";
			dataItems.Add(pirConnection);

			pirTimerEnabled = new Common.ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
			pirTimerEnabled.ValidWert = true;
			dataItems.Add(pirTimerEnabled);
			
			pirLightIgnore = new Common.ValidBool(dataItemList.GetDataItemByName("pirLightIgnore"), this);
			pirLightIgnore.ValidWert = false;
			dataItems.Add(pirLightIgnore);
			
			supportUdpFeedback = new Common.ValidBool(dataItemList.GetDataItemByName("supportUdpFeedback"), this);
			supportUdpFeedback.ValidWert = true;
			dataItems.Add(supportUdpFeedback);
			}
		#endregion

		#region properties
		/// <summary>
		/// Fixed base title text returned for this action type.
		/// </summary>
		public override string							TitelBase { get { return "ActButtonLevelRgbGear"; } }
		#endregion
		#region basic interface
			/*
			 * return:	true --> Die Funktion steht zur Auswahl (Button) sonst False 
			 * */
		public override bool							IsFunctionSet(string parFunctionName)
								{
		if (this.shortAction.Text == parFunctionName)
			{
			return true;
			}
		return false;
								}

		/// <summary>
		/// Does nothing of its own unless 0 &lt; deep &lt;= deepMax. With onlyDefault set, it
		/// offers only the parameters the current shortAction and connections need, and otherwise
		/// it adds the whole per-instance list. The base implementation is called in every case.
		/// </summary>
		public override void							FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
								{
				Common.DataItemDiscriptor		dataItemDiscriptor = null;
				Common.DataItemEditor_ListToString	dataItemEditor_String = null;

		if (deep <= deepMax && deep > 0)
			{
			if (onlyDefault)
				{
				list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
				list.AddItem(dataItemList.GetDataItemByName("shortAction"));
				// ChangeEnable changes the editor's state each time this runs, so the enabled
				// entries reflect the access rights, shortAction and connections at the moment of
				// the call.
				dataItemDiscriptor = dataItemList.GetDataItemByName("shortAction");
				dataItemEditor_String = dataItemDiscriptor.DataItemEditor as Common.DataItemEditor_ListToString;
				if (dataItemEditor_String != null)
					{
					// These four actions are offered only with ExpertII access, or when that
					// action is already selected so an existing choice stays available.
					if (Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertII) || this.shortAction.Text == "goToLevel")
						{
						dataItemEditor_String.ChangeEnable("goToLevel", true);
						}
					else
						{
						dataItemEditor_String.ChangeEnable("goToLevel", false);
						}
					if (Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertII) || this.shortAction.Text == "goToColour")
						{
						dataItemEditor_String.ChangeEnable("goToColour", true);
						}
					else
						{
						dataItemEditor_String.ChangeEnable("goToColour", false);
						}
					if (Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertII) || this.shortAction.Text == "toggleLevel")
						{
						dataItemEditor_String.ChangeEnable("toggleLevel", true);
						}
					else
						{
						dataItemEditor_String.ChangeEnable("toggleLevel", false);
						}
					if (Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertII) || this.shortAction.Text == "toggleColourAndLastLevel")
						{
						dataItemEditor_String.ChangeEnable("toggleColourAndLastLevel", true);
						}
					else
						{
						dataItemEditor_String.ChangeEnable("toggleColourAndLastLevel", false);
						}
					// The regulation actions need a connected regulation. The scaled variants are
					// additionally withheld from slave lights.
					if (IsRegulationConnected)
						{
						dataItemEditor_String.ChangeEnable("startRegulation", true);
						if (IsSlaveLight == false)
							{
							dataItemEditor_String.ChangeEnable("startRegulationScaled", true);
							}
						else
							{
							dataItemEditor_String.ChangeEnable("startRegulationScaled", false);
							}
						dataItemEditor_String.ChangeEnable("toggleRegulation", true);
						if (IsSlaveLight == false)
							{
							dataItemEditor_String.ChangeEnable("toggleRegulationScaled", true);
							}
						else
							{
							dataItemEditor_String.ChangeEnable("toggleRegulationScaled", false);
							}
						}
					else
						{
						dataItemEditor_String.ChangeEnable("startRegulation", false);
						dataItemEditor_String.ChangeEnable("startRegulationScaled", false);
						dataItemEditor_String.ChangeEnable("toggleRegulation", false);
						dataItemEditor_String.ChangeEnable("toggleRegulationScaled", false);
						}
					// The master-level actions are offered only when the light is a slave light.
					if (IsSlaveLight)
						{
						dataItemEditor_String.ChangeEnable("goToMasterLevel", true);
						dataItemEditor_String.ChangeEnable("toggleMasterLevel", true);
						}
					else
						{
						dataItemEditor_String.ChangeEnable("goToMasterLevel", false);
						dataItemEditor_String.ChangeEnable("toggleMasterLevel", false);
						}
					}
				// For "toggleColourAndLevel", the predicates below add level and rgb but not
				// scene, because UseParameterLevel and UseParameterRgb both match it.
				if (this.UseParameterLevel())
					{
					list.AddItem(dataItemList.GetDataItemByName("level"));
					}
				if (this.UseParameterScene())
					{
					// The scene editor's choices are refreshed before the descriptor is offered,
					// so the scene list is current.
					dataItemDiscriptor = dataItemList.GetDataItemByName("scene");
					if (dataItemDiscriptor != null)
						{
						if (dataItemDiscriptor.DataItemEditor != null)
							{
							dataItemDiscriptor.DataItemEditor.ListUpdate();
							}
						}
					list.AddItem(dataItemDiscriptor);
					}
				if (this.UseParameterRgb())
					{
					list.AddItem(dataItemList.GetDataItemByName("rgb"));
					}
				// PIR options appear only with a PIR connected. Actions that switch on add
				// pirTimerEnabled, plus pirLightIgnore when the timer is off, and actions that can
				// switch off add pirConnection. "toggleLastLevel" matches both groups.
				if (IsPirConnected)
					{
					if (this.UseParameterLightOn())
						{
						list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabled"));
						if (pirTimerEnabled.Wert == false)
							{
							list.AddItem(dataItemList.GetDataItemByName("pirLightIgnore"));
							}
						}
					if (this.UseParameterLightOff())
						{
						list.AddItem(dataItemList.GetDataItemByName("pirConnection"));
						}
					}
				if (this.UseParameterLightOn() || this.UseParameterLightOff())
					{
					// effectEnable is offered only with an effect connected and only for actions
					// that are not colour actions.
					if (IsEffectConnected && !this.UseParameterRgb())
						{
						list.AddItem(dataItemList.GetDataItemByName("effectEnable"));
						}
					}
				// The UDP feedback option is hidden only for "goToColour".
				if (shortAction.Text != "goToColour")
					{
					list.AddItem(dataItemList.GetDataItemByName("supportUdpFeedback"));
					}
				}
			else
				{
				list.AddList(dataItemList);
				}
			}

		base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
								}

		/// <summary>
		/// Returns null for a null descriptor and otherwise passes the request to the base
		/// implementation unchanged.
		/// </summary>
		public override Common.StringObject				GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
								{
		if (discriptor == null)
			{
			return null;
			}
		string name = discriptor.Name;
		return base.GetDataItemStringObject(discriptor);
								}
		
		/// <summary>
		/// Shows the action by its title text.
		/// </summary>
		public override string							ToString()
								{
		return titel.Text;
								}
		
		/// <summary>
		/// An rgb value is handled by the RGB editor, which receives both the rgb and level
		/// holders. If the descriptor has no RGB editor the call returns false. Every other name
		/// goes to the base implementation.
		/// </summary>
		public override bool							SetDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
								{
		
		if (name == "rgb")
			{
			Common.DataItemEditor_RGB				dataItemEditor_Color = discriptor.DataItemEditor as Common.DataItemEditor_RGB;

			if (dataItemEditor_Color == null)
				{
				return false;
				}
			return dataItemEditor_Color.SetDataItem(ref valueString, ref parError, rgb, level);
			}
		else
			{
			return base.SetDataItem(name, discriptor, ref valueString, ref parError);
			}
								}

		/// <summary>
		/// Builds a new instance with a fresh guid and copies each parameter through its SetValid*
		/// setter. The light control list is not carried over, so the clone needs
		/// SetLightControlList before generation.
		/// </summary>
		public override Common.Element					MakeClone(string parCopyExtension, Common.Element parSystem)
								{
				AppAction_ButtonLevelRgb_LightList	neu = new AppAction_ButtonLevelRgb_LightList();
				System.Guid						newGuid = Guid.NewGuid();
				AppActionContainer				actionContainer = null;
				AppApplication					application = parSystem as AppApplication;

		neu.guid.ValidText = newGuid.ToString();
		neu.fadeTime.SetValidString = this.fadeTime;
		neu.shortAction.SetValidString = this.shortAction;
		neu.level.SetValidDouble = this.level;
		neu.scene.SetValidElement = this.scene;
		neu.scale.SetValidDouble = this.scale;
		neu.rgb.SetValidUInt32 = this.rgb;
		neu.effectEnable.SetValidString = this.effectEnable;

		neu.pirConnection.SetValidString = this.pirConnection;
		neu.pirTimerEnabled.SetValidBool = this.pirTimerEnabled;
		neu.pirLightIgnore.SetValidBool = this.pirLightIgnore;
		neu.supportUdpFeedback.SetValidBool = this.supportUdpFeedback;

		// The action container is taken from parSystem when it is an AppApplication, and otherwise
		// from this action. Without either, the clone keeps the title its constructor gave it.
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
			// With an extension, the new title is built by MakeCopyString from this title and the
			// extension. Without one, the clone is given this title unchanged.
			if (parCopyExtension != null)
				{
				actionContainer.ChangeTitel(neu, Common.StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
				}
			else
				{
				actionContainer.ChangeTitel(neu, this.Titel.Text);
				}
			}

		return neu;
								}

		public override void							ClearLightControlList()
								{
		this.lightControlList = null;
								}

	/// <summary>
	/// Stores the reference without checking it and always reports success. Both generation methods
	/// rely on this list being set.
	/// </summary>
	public override bool							SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
								{
		this.lightControlList = parLightControlList;
		return true;
								}

	/// <summary>
	/// Regulation actions fail when no regulation is connected. The base check still runs after
	/// such a failure so that all errors reach parError, and the result is false if either check
	/// fails.
	/// </summary>
	public override bool							Check(bool parIncludeDevices, Common.ErrorContainer parError)
								{
				bool							retWert = true;

		if (	this.shortAction.Text == "startRegulation"
			||	this.shortAction.Text == "startRegulationScaled"
			||	this.shortAction.Text == "toggleRegulation"
			||	this.shortAction.Text == "toggleRegulationScaled"
			)
			{
			if (this.IsRegulationConnected == false)
				{
				retWert = false;
				if (parError != null)
					{
					parError.AddError(Common.Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this);
					}
				}
			}
		if (base.Check(parIncludeDevices, parError) == false)
			{
			retWert = false;
			}
		return retWert;
								}

		/// <summary>
		/// True for the two scene actions, which need the scene parameter.
		/// </summary>
		public bool										UseParameterScene()
								{
	if (this.shortAction.Text == "goToScene" || this.shortAction.Text == "toggleScene")
		{
		return true;
		}
	return false;
								}

		/// <summary>
		/// True for the four actions that take their target from the level percentage.
		/// </summary>
		private bool									UseParameterLevel()
								{
	if (	this.shortAction.Text == "goToLevel"
		||	this.shortAction.Text == "toggleLevel"
		||	this.shortAction.Text == "toggleColourAndLevel"
		||	this.shortAction.Text == "goToColourAndLevel"
		)
		{
		return true;
		}
	return false;
								}

		/// <summary>
		/// True for the four colour actions, which need rgb and which hide effectEnable in the
		/// editor.
		/// </summary>
		private bool									UseParameterRgb()
								{
	if (		this.shortAction.Text == "goToColour" 
		||		this.shortAction.Text == "toggleColourAndLevel"
		||		this.shortAction.Text == "toggleColourAndLastLevel"
		||		this.shortAction.Text == "goToColourAndLevel"
		)
		{
		return true;
		}
	return false;
								}

		private bool									UseParameterRegulation()
								{
	if (		this.shortAction.Text == "startRegulation" 
		||		this.shortAction.Text == "startRegulationScaled"
		||		this.shortAction.Text == "toggleRegulation"
		||		this.shortAction.Text == "toggleRegulationScaled"
		)
		{
		return true;
		}
	return false;
								}

		/// <summary>
		/// True for the actions that can switch light off: "off" and every toggle except
		/// "toggleScene" and "toggleMasterLevel".
		/// </summary>
		public bool										UseParameterLightOff()
								{
	if (		this.shortAction.Text == "off" 
		||		this.shortAction.Text == "toggleLastLevel"
		||		this.shortAction.Text == "toggleLevel"
		||		this.shortAction.Text == "toggleColourAndLevel"
		||		this.shortAction.Text == "toggleColourAndLastLevel"
		||		this.shortAction.Text == "toggleRegulation"
		||		this.shortAction.Text == "toggleRegulationScaled"
		)
		{
		return true;
		}
	return false;
								}

		/// <summary>
		/// True for the actions that can switch light on, which covers every go-to, start and
		/// toggle action except "goToColour", "goToMasterLevel" and "toggleMasterLevel".
		/// </summary>
		public bool										UseParameterLightOn()
								{
	if (		this.shortAction.Text == "goToLevel" 
		||		this.shortAction.Text == "goToScene" 
		||		this.shortAction.Text == "goToLastLevel" 
		||		this.shortAction.Text == "goToColourAndLevel" 
		||		this.shortAction.Text == "startRegulation" 
		||		this.shortAction.Text == "startRegulationScaled"
		||		this.shortAction.Text == "toggleLastLevel"
		||		this.shortAction.Text == "toggleLevel"
		||		this.shortAction.Text == "toggleColourAndLevel"
		||		this.shortAction.Text == "toggleColourAndLastLevel"
		||		this.shortAction.Text == "toggleRegulation"
		||		this.shortAction.Text == "toggleRegulationScaled"
		||		this.shortAction.Text == "toggleScene"
		)
		{
		return true;
		}
	return false;
								}

		/// <summary>
		/// Same set as UseParameterLightOn except "goToColourAndLevel".
		/// </summary>
		public bool										UseParameterLightOnFeedback()
								{
	if (		this.shortAction.Text == "goToLevel" 
		||		this.shortAction.Text == "goToScene" 
		||		this.shortAction.Text == "goToLastLevel" 
		||		this.shortAction.Text == "startRegulation" 
		||		this.shortAction.Text == "startRegulationScaled"
		||		this.shortAction.Text == "toggleLastLevel"
		||		this.shortAction.Text == "toggleLevel"
		||		this.shortAction.Text == "toggleColourAndLevel"
		||		this.shortAction.Text == "toggleColourAndLastLevel"
		||		this.shortAction.Text == "toggleRegulation"
		||		this.shortAction.Text == "toggleRegulationScaled"
		||		this.shortAction.Text == "toggleScene"
		)
		{
		return true;
		}
	return false;
								}
		
		#endregion
		#region generation of query and action functions
		// general
	public override string							GenerateGetArrayName()
							{
			string									entryName = "$global_" + Common.StringUtil.Cleanup(this.titel.Text);

		return entryName;
							}

	/// <summary>
	/// Answers true only for the query "disablePir" when the PIR connection is set to
	/// "pir_Disabled".
	/// </summary>
	public override bool							GenerateInteractionQuery(string queryId)
							{
		if (queryId == "disablePir")
			{
			if (pirConnection.Text == "pir_Disabled")
				{
				return true;
				}
			}
		return false;
							}
 
	/// <summary>
	/// Fails with a "No light output" error when no light control list is set. The error names the
	/// connected output, or the connected input when no output string exists.
	/// </summary>
	public override bool							GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
							{
			string									buttonListName = null;
			string									lightControlListName = null;
			Int32									stateVariableNr = 0;

		// check
		if (this.lightControlList == null)
			{
			string									connector = GetConnectedOutputString();

			if (String.IsNullOrEmpty(connector))
				{
				connector = GetConnectedInputString(-1);
				}
			error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), connector);
			return false;
			}

		// Schaltvariable und Rueckfuehrorgan zusammenlegen
		buttonListName = GenerateGetVariableName("button");
		bralatixData.AddBralatixSourceLine(tab, "");
		bralatixData.AddBralatixSourceLine(tab, "//Button-Liste: " + this.titel.Text);
		lightControlListName = lightControlList.GenerateGetArrayName();
		// Makes button list element 2 refer to element 0 of the light control list array.
		bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + buttonListName + "[2], " + lightControlListName + "[0] )");	// [0] = fadeTime ist in der ActionDimmmodul
		// Steps through the state variables from index 0 until
		// GetStateVariableForMultiToggleOnInput returns null, which ends the loop.
		while (true)
			{
			string								stateVariableName = GetStateVariableForMultiToggleOnInput(stateVariableNr);

			if (stateVariableName == null)
				{
				break;
				}
			stateVariableNr++;
			}

		return true;
							}

	/// <summary>
	/// For a title that Cleanup leaves as "Hall", "level" gives "$global_Hall_Level", "rgb" gives
	/// "$global_Hall_Rgb", and "button" or any other action gives "$global_Hall_Button".
	/// </summary>
	public override string							GenerateGetVariableName(string parAction)
							{
			string									entryName = null; 

		switch (parAction)
			{
		case "level":
			entryName = "$global_" + Common.StringUtil.Cleanup(this.titel.Text) + "_Level";
			break;
		case "rgb":
			entryName = "$global_" + Common.StringUtil.Cleanup(this.titel.Text) + "_Rgb";
			break;
		case "button":
		default:
			entryName = "$global_" + Common.StringUtil.Cleanup(this.titel.Text) + "_Button";
			break;
			}
		
		return entryName;
							}

	public override string							GenerateGetSignalEventListName()
							{
		return GenerateGetSignalEventListName("button");
							}
		
	/// <summary>
	/// Uses the same suffixes as GenerateGetVariableName with the prefix "ev_A_", so "level" gives
	/// "ev_A_Hall_Level". Unknown actions map to the button list.
	/// </summary>
	public override string							GenerateGetSignalEventListName(string action)
							{
			string									retWert = null;
		/*
			Ein Functionsknopf wird gedrueckt
			*/
		switch (action)
			{
		case "level":
			retWert = "ev_A_" + Common.StringUtil.Cleanup(this.titel.Text) + "_Level";
			break;
		case "rgb":
			retWert = "ev_A_" + Common.StringUtil.Cleanup(this.titel.Text) + "_Rgb";
			break;
		case "button":
		default:
			retWert = "ev_A_" + Common.StringUtil.Cleanup(this.titel.Text) + "_Button";
			break;
			}
		return retWert;
							}
		
	public override bool							GenerateExistInlineEventBralatix()
							{
		return true;
							}
												
	/// <summary>
	/// Writes the button, level and rgb event lists in that order. tab starts at 2 and is passed by
	/// reference to GenerateHelper_CheckCase, so any indentation change it makes carries into the
	/// later lists. A failed scene lookup or case check returns false partway through.
	/// </summary>
	public override bool							GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
							{
			string									eventName = null;
			byte									tab = 2;
			string									ballParameterName = null;
			Int16									fadeTime = 0;
			Int32									colourMaximumByte = 0; 
			Int32									red = 0;
			Int32									green = 0;
			Int32									blue = 0;
			byte									effectCode = 0;
			byte									pirConnectionCode = 0;
			byte									pirTimerDisable = 0; // 0 -> Timer enabled
			byte									pirLightIgnore = 0; // 0 -> Do not ignore light action
			byte									inverseLevel = 0;
			bool									isStateVariable = false;
			bool									isColourAction = false;
			Int32									stateVariableNr = 0;

		string									lightControlListName = lightControlList?.GenerateGetArrayName();
		// A missing list or array name stops generation with an error before any script is written.
		if (lightControlListName == null)
			{
			error.AddError("No LightControlList", this);
			return false;
			}

		// button
		eventName =  GenerateGetSignalEventListName("button");
		if (eventName != null)
			{
			string										buttonListName = GenerateGetVariableName("button");
			Int16										targetLevel = 0;
			string										stateVariableName;

			// Per-action parameter array that the generated script fills before each
			// LightControlList call.
			ballParameterName = "$global_Param_" + Common.StringUtil.Cleanup(this.titel.Text);
			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//button: " + this.titel.Text);
			bralatixData.AddBralatixSourceLine(0, "EventList " + eventName);
			if (GenerateHelper_CheckCase(bralatixData, ref tab, error) != true)
				{
				return false;
				}
			//
			// clear the function type, to overread events on other devices!
			//
			bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + buttonListName + "[1] )");
			bralatixData.AddBralatixSourceLine(tab, buttonListName + "[0] = 0");

				byte								swParam0 = 0;
	
			// Only non-colour actions pass effectCode to the script. The colour calls omit it.
			switch (this.effectEnable.Text)
				{
				case "noChange":
					break;
				case "enable":
					effectCode = 1;
					break;
				case "disable":
					effectCode = 2;
					break;
				default:
					break;
				}

						
						// The two PIR flags are inverted differently: an enabled timer becomes 0,
						// while an ignore flag of true becomes 1.
						if (this.pirTimerEnabled.Wert == true)
							{
							pirTimerDisable = 0;
							}
						else
							{
							pirTimerDisable = 1;
							}
						if (this.pirLightIgnore.Wert == true)
							{
							pirLightIgnore = 1;
							}
						else
							{
							pirLightIgnore = 0;
							}

						
			switch (pirConnection.Text)
				{
				case "pir_Disabled":
					pirConnectionCode = 0;
					break;
				case "pir_Enabled":
					pirConnectionCode = 2;
					break;
				default:
					pirConnectionCode = 1;
					break;
				}

				// level
			inverseLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
			fadeTime = GetDaliFadeTime(this.fadeTime);

			// red
			red = 0;

			// green
			green = 0;

			// blue
			blue = 0;

			// Colour actions fill parameters 0..4 and call the colour function directly, setting
			// isColourAction so the level call below is skipped. All other actions only choose
			// swParam0 and targetLevel here.
			switch (this.shortAction.Text)
				{
				case "goToColour":
						// The colour is split before the parameter lines are written so that slots
						// 2..4 hold the three channel values.
						Common.ColorUtil.LongColorNumberToRgb(this.rgb.Wert, ref red, ref green, ref blue);

					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[0] = " + fadeTime.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[1] = " + inverseLevel.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[2] = " + red.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[3] = " + green.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[4] = " + blue.ToString());

					// Mode 2 is used for "goToColour" and mode 4 for "goToColourAndLevel". Both
					// calls carry the three PIR codes but no colourMaximumByte.
					bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortColour( " + buttonListName + "[]"
														+ ", " + ballParameterName + "[], 2, " + pirConnectionCode.ToString() + ", " + pirTimerDisable.ToString() + ", " + pirLightIgnore.ToString() + ")");
					isColourAction = true;
					break;
				case "goToColourAndLevel":
						Common.ColorUtil.LongColorNumberToRgb(this.rgb.Wert, ref red, ref green, ref blue);

					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[0] = " + fadeTime.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[1] = " + inverseLevel.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[2] = " + red.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[3] = " + green.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[4] = " + blue.ToString());

					bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortColour( " + buttonListName + "[]"
														+ ", " + ballParameterName + "[], 4, " + pirConnectionCode.ToString() + ", " + pirTimerDisable.ToString() + ", " + pirLightIgnore.ToString() + ")");
					isColourAction = true;
					break;
				case "toggleColourAndLevel":
				case "toggleColourAndLastLevel":
						Common.ColorUtil.LongColorNumberToRgb(this.rgb.Wert, ref red, ref green, ref blue);

					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[0] = " + fadeTime.ToString());
					// "toggleColourAndLevel" uses the converted level. "toggleColourAndLastLevel"
					// writes the fixed value 255 instead.
					if (this.shortAction.Text == "toggleColourAndLevel")
						{
						bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[1] = " + inverseLevel.ToString());
						}
					else
						{
						bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[1] = " + 255.ToString());		// DALI-level bei ConsantStrom-Treiber einhalten
						}
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[2] = " + red.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[3] = " + green.ToString());
					bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[4] = " + blue.ToString());

					/*
						funktionCode	toggle mit Licht an + Farbe an

					 */
					colourMaximumByte = 0;
					// The first state variable is assigned to slot 5 and later ones are added to
					// it. With two variables A and B this gives "[5] = A" and "[5] += B", and
					// colourMaximumByte becomes 3. With no variables the slot is never written and
					// the byte stays 0.
					for (stateVariableNr = 0; ; stateVariableNr++)
						{
						stateVariableName = GetStateVariableForMultiToggleOnInput(stateVariableNr);
						if (stateVariableName == null)
							{
							break;
							}
						if (stateVariableNr == 0)
							{
							bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[5] = " + stateVariableName);
							colourMaximumByte = 0x03;
							}
						else
							{
							bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[5] += " + stateVariableName);
							}
						}

					// The toggle colour call uses mode 0x0C and, unlike the other colour calls,
					// passes colourMaximumByte as a seventh argument.
					bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortColour( " + buttonListName + "[]"
														+ ", " + ballParameterName + "[], 0x0C, " + pirConnectionCode.ToString() + ", " + pirTimerDisable.ToString() + ", " + pirLightIgnore.ToString() + ", " + colourMaximumByte.ToString() + ")");
					isColourAction = true;
					break;
				// "off" and any key without its own case, such as "nothing", end up with swParam0
				// 0 and targetLevel 0.
				case "off":
					swParam0 = 0;
					break;
				case "goToLevel":		// Level in Prozent ; Ueberfuerung mit FadeTime
					swParam0 = 1;
					// Uses the same conversion as inverseLevel, so the target equals the value
					// computed above.
					targetLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
					break;
				case "goToLastLevel":	// letzter Level (falls 0, dann 255); Ueberfuerung mit FadeTime
					swParam0 = 1;
					targetLevel = 255;
					break;
				case "goToScene":
					swParam0 = 4;
					//sceme
					targetLevel = lightControlList.GetSceneNumber(scene.TitelText);
					if (targetLevel > 15)
						{
						string errorText = Common.Resource.GetString("IDS_E_NoSceneDefined");

						error.AddError(errorText, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString() );
						return false;
						}
					break;
				// The master-level actions use different fixed targets: 255 for going to the level
				// and 254 for toggling.
				case "goToMasterLevel":
					swParam0 = 5;
					targetLevel = 255;
					break;
				case "startRegulation":
					swParam0 = 2;
					targetLevel = 0;
					break;
				case "startRegulationScaled":
					swParam0 = 2;
					// The byte cast truncates the scale percentage, and the editor range of 10..99
					// keeps the value within a byte.
					targetLevel = (byte)this.scale.Wert;
					break;
				case "toggleLevel":	// prueft Level (auf augusblendet) ; wenn nicht augeblendet, dann goToLevel ; falst letzter Level = 0 ( Schaltfunktion wie goToLevel)
					// The toggle actions set isStateVariable so that the shared state variables
					// are summed into parameter 2 below.
					swParam0 = 9;
					targetLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
					// and
					isStateVariable = true;
					break;
				case "toggleLastLevel": // prueft Level (auf augusblendet) ; wenn nicht augeblendet, dann goToLevel ; falst letzter Level = 0 ( Schaltfunktion wie goToLevel)
					swParam0 = 9;
					targetLevel = 255;
					// and
					isStateVariable = true;
					break;
				case "toggleRegulation":
					swParam0 = 10;
					targetLevel = 0;
					isStateVariable = true;
					break;
				case "toggleRegulationScaled":
					swParam0 = 10;
					targetLevel = (byte)this.scale.Wert;
					isStateVariable = true;
					break;
				case "toggleScene":
					swParam0 = 12;
					targetLevel = lightControlList.GetSceneNumber(scene.TitelText);
					if (targetLevel > 15)
						{
						string errorText = Common.Resource.GetString("IDS_E_NoSceneDefined");

						error.AddError(errorText, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString() );
						return false;
						}
					isStateVariable = true;
					break;
				case "toggleMasterLevel":
					swParam0 = 13;
					targetLevel = 254;
					isStateVariable = true;
					break;
				case "scale":
						swParam0 = 3;
						targetLevel = (byte)this.scale.Wert;
					break;
				default:
					break;
				}
			// Non-colour actions write fade time and target level, then the state variables in
			// slot 2 for toggles. For "toggleLastLevel" with one state variable S, "pir_Enabled",
			// timer on, no ignore and effect "disable", this emits "[1] = 255", "[2] = S" and a
			// call ending in "9, 2, 2, 0, 0, 3)".
			if (isColourAction == false)
				{
				bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[0] = " + fadeTime.ToString());
				bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[1] = " + targetLevel.ToString());
				colourMaximumByte = 0;
				if (isStateVariable)
					{
					for (stateVariableNr = 0; ; stateVariableNr++)
						{
						stateVariableName = GetStateVariableForMultiToggleOnInput(stateVariableNr);
						if (stateVariableName == null)
							{
							break;
							}
						if (stateVariableNr == 0)
							{
							bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[2] = " + stateVariableName);
							colourMaximumByte = 0x03;
							}
						else
							{
							bralatixData.AddBralatixSourceLine(tab, ballParameterName + "[2] += " + stateVariableName);
							}
						}
					}
				bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortLevel( " + buttonListName + "[]"
															+ ", " + ballParameterName + "[], " + swParam0.ToString()
															+ ", " + effectCode.ToString()
															+ ", " + pirConnectionCode.ToString() + ", " + pirTimerDisable.ToString() + ", " + pirLightIgnore.ToString() + ", " + colourMaximumByte.ToString() + ")");
				}
			}
		// Closes the button event list, which is written even when eventName is null.
		bralatixData.AddBralatixSourceLine(0, "EndList");	// signalEventName

		// level
		eventName =  GenerateGetSignalEventListName("level");
		// The level list forwards the received percentage to the light control list using fixed
		// fade mode 0, selfControl 1 and activeFadingAllowed 1, with the same fade time as the
		// button list.
		if (eventName != null)
			{
			string										levelListName = GenerateGetVariableName("level");
			byte										levelFadeMode = 0;		// fadeMode
			byte										selfControl = 1;		// selfControl
			byte										activeFadingAllowed = 1;	// activeFadingAllowed
				
			fadeTime = GetDaliFadeTime(this.fadeTime);

			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//Level: " + this.titel.Text);
			bralatixData.AddBralatixSourceLine(0, "EventList " + eventName);
			if (GenerateHelper_CheckCase(bralatixData, ref tab, error) != true)
				{
				return false;
				}

			// The level variable is read as a whole, not by index, and then passed to
			// LightControlListLevelProcent100.
			bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + levelListName + " )");
			bralatixData.AddBralatixSourceLine(tab, "LightControlListLevelProcent100( " + lightControlListName + "[], " + levelListName + ", " + fadeTime.ToString() + ", " + levelFadeMode.ToString() + ", " + selfControl.ToString() + ", " + activeFadingAllowed.ToString() + ")");
			bralatixData.AddBralatixSourceLine(0, "EndList");
			}

		// rgb
		eventName =  GenerateGetSignalEventListName("rgb");
		// The rgb list reads the colour into the rgb array and applies it to the light control
		// list with a final argument of 1.
		if (eventName != null)
			{
			string										rgbListName = GenerateGetVariableName("rgb");

			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//Level: " + this.titel.Text);
			bralatixData.AddBralatixSourceLine(0, "EventList " + eventName);
			if (GenerateHelper_CheckCase(bralatixData, ref tab, error) != true)
				{
				return false;
				}
			bralatixData.AddBralatixSourceLine(tab, rgbListName + "[2] = 0");	//fixieren LightBar
			bralatixData.AddBralatixSourceLine(tab, "ReadSignalEventRgb( " + rgbListName + "[] )");
			bralatixData.AddBralatixSourceLine(tab, "LightControlListSetRgb( " + lightControlListName + "[], " + rgbListName + "[], 1 )");		// lassen, falls die Bar spaeter mal mit RGBWAF wird
			bralatixData.AddBralatixSourceLine(0, "EndList");
			}

		return true;
							}

	/// <summary>
	/// Adds the function type "remote" to the container, and does nothing when the container is
	/// null.
	/// </summary>
	public override void							GenerationAddFunctionTypeId(Common.StringContainer parStringContainer)
							{
		if (parStringContainer != null)
			{
			parStringContainer.Add("remote");
			}
							}
		#endregion
	}
}
