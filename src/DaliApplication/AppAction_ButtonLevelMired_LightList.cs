/*
 * Models one configurable button action that drives a list of lights by level and colour
 * temperature, and turns that setup into Bralatix script text. A static descriptor list is built
 * once and shared. Each instance copies it and adds its own scene descriptor, and the constructor
 * binds every Valid* field to its descriptor with a default value. The editor-side methods show or
 * hide parameters and list options according to the selected shortAction text. Check validates
 * that choice. The Generate* methods emit the declaration and three event lists (button, level,
 * mired). SetLightControlList must run before generation, because the generators add an error and
 * return false when no light control list is set.
 */
using Common;
using Bralatix;
using System;
namespace DaliApplication
{
    /// <summary>
    /// A button action whose single shortAction key decides which parameters are shown, which check
    /// applies and which Bralatix call is generated.
    /// </summary>
    public class AppAction_ButtonLevelMired_LightList : AppAction
    {
        /// <summary>
        /// Shared by all instances and filled once by InitClass. It holds every descriptor except
        /// scene, which needs an instance for its editor.
        /// </summary>
        static private DataItemDiscriptorList dataItemListClass = null;

        /// <summary>
        /// Per-instance copy of the class list plus the scene descriptor. Every Valid* field below
        /// looks its descriptor up here by name.
        /// </summary>
        private DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Each Valid* field wraps one descriptor. The constructor sets its default value and
        /// registers it in dataItems, and MakeClone copies it field by field.
        /// </summary>
        public ValidString fadeTime;
        /// <summary>
        /// Its Text is one of the keys added to the shortAction list editor in InitClass. Every
        /// behaviour switch in this class compares against those literal keys.
        /// </summary>
        public ValidString shortAction;
        public ValidDouble level;
        public ValidElement scene;
        public ValidDouble colourTemperature;
        public ValidDouble scale;
        public ValidString effectEnable;
        public ValidString pirConnection;
        public ValidBool pirTimerEnabled;
        public ValidBool pirLightIgnore;
        public ValidBool supportUdpFeedback; 

        /// <summary>
        /// Builds the shared descriptor list. The null guard makes later calls do nothing, so the
        /// constructor can call it unconditionally through its own check.
        /// </summary>
        static public void InitClass()
        {
            if (dataItemListClass == null)
            {
                DataItemDiscriptor dataItem = null;
                DataItemEditor_ListToString listEditor = null;

                dataItemListClass = new DataItemDiscriptorList();
                // Identity and display columns get only a name, a resource id and a width, so no
                // editor is attached to them.
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

                // The fade time is picked from a fixed list filled by FillListForFadeTime.
                // GetDaliFadeTime converts the chosen text at generation time.
                dataItem = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                listEditor = new DataItemEditor_ListToString(true);
                listEditor.FillListForFadeTime();
                dataItem.DataItemEditor = listEditor;
                dataItemListClass.list.Add(dataItem);

                // The option keys added below are the exact strings tested in UseParameter*, Check
                // and GenerateAddEventList. A new key needs matching branches there, or it falls
                // through every switch. Some options are disabled per instance later through
                // ChangeEnable.
                dataItem = new DataItemDiscriptor("shortAction", "IDS_P_ShortAction", "IDS_C_Default", false);
                listEditor = new DataItemEditor_ListToString(true);
                // The editor is attached before its items are added. This works because the
                // descriptor holds the same editor object that AddItem fills.
                dataItem.DataItemEditor = listEditor;
                listEditor.AddItem("nothing", "IDS_V_Nothing");
                listEditor.AddItem("off", "IDS_Off");
                listEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
                listEditor.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
                listEditor.AddItem("goToLastLevel", "IDS_V_GoToLastLevelColourTemp");
                listEditor.AddItem("goToMasterLevel", "IDS_V_GoToMasterLevel");
                listEditor.AddItem("goToScene", "IDS_V_GoToScene");
                listEditor.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
                listEditor.AddItem("startRegulation", "IDS_V_StartRegulation");
                listEditor.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                listEditor.AddItem("toggleColourTemperatureAndLevel", "IDS_V_ToggleColourTemperatureAndLevel");
                listEditor.AddItem("toggleColourTemperatureAndLastLevel", "IDS_V_ToggleColourTemperatureAndLastLevel");
                listEditor.AddItem("toggleLevel", "IDS_V_ToggleLevelColourTemp");
                listEditor.AddItem("toggleLastLevel", "IDS_V_ToggleLastLevelColourTemp");
                listEditor.AddItem("toggleMasterLevel", "IDS_V_ToggleMasterLevel");
                listEditor.AddItem("toggleRegulation", "IDS_V_ToggleRegulation");
                listEditor.AddItem("toggleRegulationScaled", "IDS_V_ToggleRegulationScaled");
                listEditor.AddItem("toggleScene", "IDS_V_ToggleScene");
                dataItemListClass.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_Default", 75);
                // Level is edited as a percentage from 1 to 100 and converted to a DALI value with
                // DaliUtil.InverseDimmkurvePercentToDali during generation.
                dataItem.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("colourTemperature", "IDS_P_ColorTemperature", "IDS_C_Default", 75);
                // Colour temperature is entered in kelvin from 2000 to 10000 and converted to
                // mired by DaliUtil.ColourTemperatureToMired when the script is generated.
                dataItem.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemListClass.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("scale", "IDS_P_Scale", "IDS_C_Default", 75);
                // The scale range of 10 to 99 fits a byte. Generation casts the value with (byte),
                // which truncates, so 55.7 becomes 55.
                dataItem.DataItemEditor = new DataItemEditor_Number(10, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(dataItem);

                // During generation noChange becomes effect command 0, enable becomes 1 and
                // disable becomes 2.
                dataItem = new DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
                listEditor = new DataItemEditor_ListToString(true);
                dataItem.DataItemEditor = listEditor;
                listEditor.AddItem("noChange", "IDS_V_NoChange");
                listEditor.AddItem("enable", "IDS_V_Enable");
                listEditor.AddItem("disable", "IDS_V_Disable");
                dataItemListClass.list.Add(dataItem);

                // These keys map to directPir values 0, 1 and 2 during generation. pir_Disabled
                // also makes GenerateInteractionQuery answer true for "disablePir".
                dataItem = new DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", TypeTranslation.ByList);
                listEditor = new DataItemEditor_ListToString(true);
                dataItem.DataItemEditor = listEditor;
                listEditor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
                listEditor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
                listEditor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
                dataItemListClass.list.Add(dataItem);


                // The Bool editor flags share the same shape: a descriptor, a category and a
                // DataItemEditor_Bool.
                dataItem = new DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75);
                dataItem.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("pirLightIgnore", "IDS_P_PirLightIgnore", "IDS_C_MovementDetection", 75);
                dataItem.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("supportUdpFeedback", "IDS_P_SupportUdpFedback", "IDS_C_Extended", 75);
                dataItem.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(dataItem);
            }

        }

        /// <summary>
        /// Builds the per-instance descriptor list, then creates each Valid* field from it with its
        /// default. The GetDataItemByName lookups rely on the names registered in InitClass and
        /// just below.
        /// </summary>
        public AppAction_ButtonLevelMired_LightList()
            : base()
        {
            // Guarantees the shared list exists even if InitClass was never called explicitly.
            if (dataItemListClass == null)
            {
                AppAction_ButtonLevelMired_LightList.InitClass();
            }

            // On a fresh instance this field is still null, so every instance builds its own list
            // here.
            if (dataItemList == null)
            {
                DataItemDiscriptor dataItem = null;

                // Copies the class descriptors, then appends scene. DataItemEditor_AppSzene
                // receives this instance, so the scene descriptor cannot live in the shared list.
                dataItemList = new DataItemDiscriptorList(dataItemListClass);
                dataItem = new DataItemDiscriptor("scene", "IDS_P_Scene", "IDS_C_Default", 150);

                dataItem.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(dataItem);
            }

            xmlName = "AppAction_ButtonLevelMired_LightList";
            name = "IDS_N_ActionButtonSliderMiredLightList";

            // Registration order in dataItems follows the order of these statements: guid and
            // titel first, then the action parameters.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            fadeTime.ValidText = "default";
            dataItems.Add(fadeTime);

            shortAction = new ValidString(dataItemList.GetDataItemByName("shortAction"), this);
            // With the default toggleLastLevel, UseParameterLevel, UseParameterScene and
            // UseParameterColourTemperature are all false. A new action therefore shows neither
            // level, scene nor colour temperature in the default view.
            shortAction.ValidText = "toggleLastLevel";
            dataItems.Add(shortAction);

            level = new ValidDouble(dataItemList.GetDataItemByName("level"), this);
            level.ValidWert = 100;
            dataItems.Add(level);

            // Scene gets no default here, so a scene action needs a selection before generation
            // can find a scene number.
            scene = new ValidElement(dataItemList.GetDataItemByName("scene"), this);
            dataItems.Add(scene);

            colourTemperature = new ValidDouble(dataItemList.GetDataItemByName("colourTemperature"), this);
            colourTemperature.ValidWert = 3000;
            dataItems.Add(colourTemperature);

            scale = new ValidDouble(dataItemList.GetDataItemByName("scale"), this);
            scale.ValidWert = 50;
            dataItems.Add(scale);

            effectEnable = new ValidString(dataItemList.GetDataItemByName("effectEnable"), this);
            effectEnable.ValidText = "disable";
            dataItems.Add(effectEnable);

            pirConnection = new ValidString(dataItemList.GetDataItemByName("pirConnection"), this);
            pirConnection.ValidText = "pir_Enabled";
            dataItems.Add(pirConnection);

            pirTimerEnabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
            // A default of true hides pirLightIgnore in the default view, because
            // FillDataItemDiscriptorList offers it only while pirTimerEnabled is false.
            pirTimerEnabled.ValidWert = true;
            dataItems.Add(pirTimerEnabled);

            pirLightIgnore = new ValidBool(dataItemList.GetDataItemByName("pirLightIgnore"), this);
            pirLightIgnore.ValidWert = false;
            dataItems.Add(pirLightIgnore);

            supportUdpFeedback = new ValidBool(dataItemList.GetDataItemByName("supportUdpFeedback"), this);
            supportUdpFeedback.ValidWert = true;
            dataItems.Add(supportUdpFeedback);
        }

        public override string TitelBase
        {
            get { return "ActButtonLevelMiredGear"; }
        }

        /// <summary>
        /// Exact, case-sensitive match of the shortAction key. Only shortAction is checked, so no
        /// other parameter counts as a set function.
        /// </summary>
        public override bool IsFunctionSet(string parFunctionName)
        {
            if (shortAction.Text == parFunctionName)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds descriptors only when 0 &lt; deep &lt;= deepMax. Outside that range only the base
        /// call runs. With onlyDefault it adds a filtered set and updates the option enable states
        /// on the shared shortAction editor; otherwise it adds the whole instance list.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    DataItemDiscriptor dataItemDiscriptor = null;
                    DataItemEditor_ListToString listEditor = null;

                    list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
                    list.AddItem(dataItemList.GetDataItemByName("shortAction"));

                    // Handling for disabled GearTypesControl functions.
                    dataItemDiscriptor = dataItemList.GetDataItemByName("shortAction");
                    // If the editor is not a DataItemEditor_ListToString, the cast gives null and
                    // the enable states are left as they were.
                    listEditor = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToString;

                    if (listEditor != null)
                    {
                        // Each of these four options is disabled for users without ExpertII unless
                        // it is the current choice. A user without ExpertII whose action is
                        // already goToLevel therefore still sees goToLevel enabled, and the stored
                        // value stays selectable.
                        if (!GlobalAccessValue.CheckAccess(AccessRight.ExpertII) &&
                            shortAction.Text != "goToLevel")
                        {
                            listEditor.ChangeEnable("goToLevel", false);
                        }
                        else
                        {
                            listEditor.ChangeEnable("goToLevel", true);
                        }

                        if (!GlobalAccessValue.CheckAccess(AccessRight.ExpertII) &&
                            shortAction.Text != "goToColourTemperature")
                        {
                            listEditor.ChangeEnable("goToColourTemperature", false);
                        }
                        else
                        {
                            listEditor.ChangeEnable("goToColourTemperature", true);
                        }

                        if (!GlobalAccessValue.CheckAccess(AccessRight.ExpertII) &&
                            shortAction.Text != "toggleLevel")
                        {
                            listEditor.ChangeEnable("toggleLevel", false);
                        }
                        else
                        {
                            listEditor.ChangeEnable("toggleLevel", true);
                        }

                        if (!GlobalAccessValue.CheckAccess(AccessRight.ExpertII) &&
                            shortAction.Text != "toggleColourTemperatureAndLastLevel")
                        {
                            listEditor.ChangeEnable("toggleColourTemperatureAndLastLevel", false);
                        }
                        else
                        {
                            listEditor.ChangeEnable("toggleColourTemperatureAndLastLevel", true);
                        }

                        // Regulation options are offered only when a regulation is connected. The
                        // scaled variants are additionally withheld from slave lights.
                        if (IsRegulationConnected)
                        {
                            listEditor.ChangeEnable("startRegulation", true);

                            if ((IsSlaveLight == true))
                            {
                                listEditor.ChangeEnable("startRegulationScaled", false);
                            }
                            else
                            {
                                listEditor.ChangeEnable("startRegulationScaled", true);
                            }

                            listEditor.ChangeEnable("toggleRegulation", true);

                            if ((IsSlaveLight == true))
                            {
                                listEditor.ChangeEnable("toggleRegulationScaled", false);
                            }
                            else
                            {
                                listEditor.ChangeEnable("toggleRegulationScaled", true);
                            }
                        }
                        else
                        {
                            listEditor.ChangeEnable("startRegulation", false);
                            listEditor.ChangeEnable("startRegulationScaled", false);
                            listEditor.ChangeEnable("toggleRegulation", false);
                            listEditor.ChangeEnable("toggleRegulationScaled", false);
                        }

                        // Master-level options make sense only for a slave light, so they are
                        // enabled exactly when IsSlaveLight is true.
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
                    }

                    // Level is shown for goToLevel, toggleLevel, goToColourTemperatureAndLevel and
                    // toggleColourTemperatureAndLevel.
                    if (UseParameterLevel())
                    {
                        list.AddItem(dataItemList.GetDataItemByName("level"));
                    }

                    if (UseParameterScene())
                    {
                        // The scene editor's list is refreshed before the descriptor is shown, so
                        // its choices reflect the current scenes.
                        dataItemDiscriptor = dataItemList.GetDataItemByName("scene");

                        if (dataItemDiscriptor != null && dataItemDiscriptor.DataItemEditor != null)
                        {
                            dataItemDiscriptor.DataItemEditor.ListUpdate();
                        }
                        list.AddItem(dataItemDiscriptor);
                    }

                    if (UseParameterColourTemperature())
                    {
                        list.AddItem(dataItemList.GetDataItemByName("colourTemperature"));
                    }

                    // PIR options appear only when a PIR is connected. pirTimerEnabled needs a
                    // switch-on action and pirConnection needs a switch-off action.
                    if (IsPirConnected == true)
                    {
                        if (UseParameterLightOn())
                        {
                            list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabled"));
                            // pirLightIgnore is shown when it is already true or the user has
                            // ExpertI, and in both cases only while the PIR timer is disabled.
                            // With the default timer set to true it stays hidden.
                            if ((pirLightIgnore.Wert == true) || (GlobalAccessValue.CheckAccess(AccessRight.ExpertI)))
                            {
                                if (pirTimerEnabled.Wert != true)
                                {
                                    list.AddItem(dataItemList.GetDataItemByName("pirLightIgnore"));
                                }
                            }
                        }

                        if (UseParameterLightOff())
                        {
                            list.AddItem(dataItemList.GetDataItemByName("pirConnection"));
                        }
                    }

                    // effectEnable is offered for actions that switch the light on or off, with an
                    // effect connected, but not for colour-temperature actions. toggleLastLevel
                    // shows it; toggleColourTemperatureAndLastLevel hides it.
                    if ((UseParameterLightOn()) || (UseParameterLightOff()))
                    {
                        if ((IsEffectConnected == true) && (UseParameterColourTemperature() == false))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("effectEnable"));
                        }
                    }

                    // UDP feedback is always part of the default view when the depth check passes.
                    list.AddItem(dataItemList.GetDataItemByName("supportUdpFeedback"));
                }
                else
                {
                    // The non-default view adds every instance descriptor, including ones hidden
                    // above.
                    list.AddList(dataItemList);
                }
            }
            // The base class always gets its turn, even when the depth check skipped this class's
            // own items.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// A null descriptor returns null at once; any other descriptor is passed to the base
        /// implementation unchanged.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
            {
                return null;
            }

            string name = discriptor.Name;

            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// The list display shows the title text.
        /// </summary>
        public override string ToString()
        {
            return titel.Text;
        }

        /// <summary>
        /// Builds a fresh action and copies every parameter. It gives the copy a new guid and a
        /// title derived from this one when an action container can be found.
        /// </summary>
        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            AppAction_ButtonLevelMired_LightList action = new AppAction_ButtonLevelMired_LightList();

            // A new guid keeps the clone from sharing identity with the source action.
            Guid guidNew = System.Guid.NewGuid();
            action.guid.ValidText = guidNew.ToString();
            action.fadeTime.SetValidString = this.fadeTime;
            action.shortAction.SetValidString = this.shortAction;
            action.level.SetValidDouble = this.level;
            action.scene.SetValidElement = this.scene;
            action.colourTemperature.SetValidDouble = this.colourTemperature;
            action.scale.SetValidDouble = this.scale;
            action.effectEnable.SetValidString = effectEnable;
            action.pirConnection.SetValidString = pirConnection;
            action.pirTimerEnabled.SetValidBool = pirTimerEnabled;
            action.pirLightIgnore.SetValidBool = pirLightIgnore;
            action.supportUdpFeedback.SetValidBool = supportUdpFeedback;


            // The target container comes from parSystem when it is an AppApplication; otherwise
            // this action's own container is used. If both are null, the clone keeps the title the
            // constructor gave it.
            AppActionContainer AppActions = null;
            AppApplication AppApp = parSystem as AppApplication;
            if (AppApp != null)
            {
                AppActions = AppApp.actionContainer;
            }
            else
            {
                AppActions = this.ActionContainer;
            }

            if (AppActions != null)
            {
                // A non-null copy extension produces a derived copy title; otherwise the original
                // title is reused. Generated Bralatix names derive from the title.
                if (parCopyExtension != null)
                {
                    AppActions.ChangeTitel(action, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
                else
                {
                    AppActions.ChangeTitel(action, this.Titel.Text);
                }
            }

            return action;
        }

        /// <summary>
        /// Dropping the list makes later generation calls report a missing light output or list.
        /// </summary>
        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        /// <summary>
        /// Stores the reference as given and reports success without checking it.
        /// </summary>
        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            lightControlList = parLightControlList;

            return true;
        }

        /// <summary>
        /// Returns false on a missing regulation or when the base check fails. A missing
        /// tunable-white output only adds a warning and does not change the result.
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            bool returnValue = true;

            // These four regulation actions need a connected regulation. Without one the check
            // fails and an error is added if a container was passed.
            if (shortAction.Text == "startRegulation"    || shortAction.Text == "startRegulationScaled" ||
                shortAction.Text == "toggleRegulation"   || shortAction.Text == "toggleRegulationScaled"
            )
            {
                if (IsRegulationConnected == false)
                {
                    returnValue = false;
                    if (parError != null)
                    {
                        parError.AddError(Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this);
                    }
                }
            }

            // The loop stops at the first AppOutput_BL with ParGroupCouldTemperature above 0.
            // Elements of other types are skipped by the as-cast.
            bool hasTunableWhiteLights = false;
            for (int i = 0; i < this.Count; i++)
            {
                var output = GetElement(i) as AppOutput_BL;

                if (output != null && output.ParGroupCouldTemperature > 0)
                {
                    hasTunableWhiteLights = true;
                    break;
                }
            }

            // With a null error container the warning is simply not recorded; the result is not
            // affected.
            if (!hasTunableWhiteLights && parError != null)
            {
                parError.AddWarning("No output for tunable white existing.", "No output for tunable white existing.", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
            }

            // The base check runs after this class's own checks, so errors from both end up in the
            // same container.
            if (base.Check(parIncludeDevices, parError) == false)
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Checks if this action (respektive its action-shortAction) uses the scene parameter.
        /// </summary>
        /// <returns></returns>
        public bool UseParameterScene()
        {
            // Used by FillDataItemDiscriptorList to decide whether the scene descriptor is shown
            // and its list refreshed.
            if (shortAction.Text == "goToScene" || shortAction.Text == "toggleScene")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if this action (respektive its action-shortAction) uses the level parameter.
        /// </summary>
        /// <returns></returns>
        private bool UseParameterLevel()
        {
            // goToColourTemperatureAndLevel and toggleColourTemperatureAndLevel appear both here
            // and in UseParameterColourTemperature, so both level and colour temperature are shown
            // for them.
            if (shortAction.Text == "goToLevel"
                || shortAction.Text == "toggleLevel"
                || shortAction.Text == "toggleColourTemperatureAndLevel"
                || shortAction.Text == "goToColourTemperatureAndLevel"
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if this action (respektive its action-shortAction) uses the color temperature parameter.
        /// </summary>
        /// <returns></returns>
        private bool UseParameterColourTemperature()
        {
            // A true result here also hides effectEnable in the default view.
            if (shortAction.Text == "goToColourTemperature"
                || shortAction.Text == "toggleColourTemperatureAndLevel"
                || shortAction.Text == "toggleColourTemperatureAndLastLevel"
                || shortAction.Text == "goToColourTemperatureAndLevel"
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if this action (respektive its action-shortAction) uses the regulation parameter.
        /// </summary>
        /// <returns></returns>
        private bool UseParameterRegulation()
        {
            // The same four keys that Check tests against IsRegulationConnected.
            if (shortAction.Text == "startRegulation"
                || shortAction.Text == "startRegulationScaled"
                || shortAction.Text == "toggleRegulation"
                || shortAction.Text == "toggleRegulationScaled"
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if this action (respektive its action-shortAction) can switch off the connected light.
        /// </summary>
        /// <returns></returns>
        public bool UseParameterLightOff()
        {
            // off and the seven toggle keys count as switching off. goTo, start and nothing keys
            // do not.
            if (shortAction.Text == "off"
                || shortAction.Text == "toggleLastLevel"
                || shortAction.Text == "toggleLevel"
                || shortAction.Text == "toggleColourTemperatureAndLevel"
                || shortAction.Text == "toggleColourTemperatureAndLastLevel"
                || shortAction.Text == "toggleRegulation"
                || shortAction.Text == "toggleRegulationScaled"
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if this action (respektive its action-shortAction) can switch on the connected light.
        /// </summary>
        /// <returns></returns>
        public bool UseParameterLightOn()
        {
            // Every key except nothing, off, goToMasterLevel, toggleMasterLevel,
            // goToColourTemperature and goToColourTemperatureAndLevel counts as switching on.
            if (shortAction.Text == "goToLevel"
                || shortAction.Text == "goToScene"
                || shortAction.Text == "goToLastLevel"
                || shortAction.Text == "startRegulation"
                || shortAction.Text == "startRegulationScaled"
                || shortAction.Text == "toggleLastLevel"
                || shortAction.Text == "toggleLevel"
                || shortAction.Text == "toggleColourTemperatureAndLevel"
                || shortAction.Text == "toggleColourTemperatureAndLastLevel"
                || shortAction.Text == "toggleRegulation"
                || shortAction.Text == "toggleRegulationScaled"
                || shortAction.Text == "toggleScene"
            )
            {
                return true;
            }
            return false;
        }

        public bool UseParameterLightOnFeedback()
        {
            // The key set matches UseParameterLightOn entry for entry, but it is kept separately,
            // so editing one list does not change the other.
            if (shortAction.Text == "goToLevel"
                || shortAction.Text == "goToScene"
                || shortAction.Text == "goToLastLevel"
                || shortAction.Text == "startRegulation"
                || shortAction.Text == "startRegulationScaled"
                || shortAction.Text == "toggleLastLevel"
                || shortAction.Text == "toggleLevel"
                || shortAction.Text == "toggleColourTemperatureAndLevel"
                || shortAction.Text == "toggleColourTemperatureAndLastLevel"
                || shortAction.Text == "toggleRegulation"
                || shortAction.Text == "toggleRegulationScaled"
                || shortAction.Text == "toggleScene"
            )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike GenerateGetVariableName, this name has no suffix.
        /// </summary>
        public override string GenerateGetArrayName()
        {
            // All generated names derive from the cleaned title, so two actions whose titles clean
            // to the same text get the same Bralatix names.
            return "$global_" + StringUtil.Cleanup(this.titel.Text);
        }

        /// <summary>
        /// This function checks if a special event is set to invoke a query (means information)
        /// to the generator. This query must be handled at the GenerateXXX operations.
        /// <param name="queryId">the query</param>
        /// <returns>if query was active</returns>
        /// </summary>
        public override bool GenerateInteractionQuery(string queryId)
        {
            // Answers true only for the "disablePir" query while pirConnection is pir_Disabled.
            // Every other query id returns false.
            if ((queryId == "disablePir") &&
               (pirConnection.Text == "pir_Disabled"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Generates the Bralatix code for the $STATE$ variables. These must be initialized in the
        /// init function.
        /// <param name="bralatixData">the Bralatix program data.</param>
        /// <param name="tab">indent level</param>
        /// <param name="error">the error container.</param>
        /// <returns>if the function was successful</returns>
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Generation needs a light control list. Without one it reports an error and stops
            // before writing any script line.
            if (lightControlList == null)
            {
                // The error is attached to the connected outputs, or to the connected inputs when
                // no output string is available.
                string elementString = GetConnectedOutputString();
                if (string.IsNullOrEmpty(elementString))
                {
                    elementString = GetConnectedInputString(-1);
                }

                error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), elementString);
                return false;
            }

            string nameOfButtonVariable = GenerateGetVariableName("button");

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Button-Liste: " + titel.Text);
            string arrayName = lightControlList.GenerateGetArrayName();
            // Links element 2 of this action's button variable to element 0 of the light list
            // array. For a cleaned title T this gives SetVariableAddress( $global_T_Button[2],
            // <array>[0] ).
            bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + nameOfButtonVariable + "[2], " + arrayName + "[0] )");

            // ectract handling of multi toggle input -------------------
            {
                var i = 0;
                while (GetStateVariableForMultiToggleOnInput(i) != null)
                    i++;
            }

            return true;
        }


        /// <summary>
        /// Returns the global variable name for button, level or mired. Any other action string
        /// falls back to the _Button name.
        /// </summary>
        public override string GenerateGetVariableName(string parAction)
        {
            switch (parAction)
            {
                case "button":
                    return "$global_" + StringUtil.Cleanup(this.titel.Text) + "_Button";
                case "level":
                    return "$global_" + StringUtil.Cleanup(this.titel.Text) + "_Level";
                case "mired":
                    return "$global_" + StringUtil.Cleanup(this.titel.Text) + "_Mired";
                default:
                    break;
            }

            return "$global_" + StringUtil.Cleanup(this.titel.Text) + "_Button";
        }

        public override string GenerateGetSignalEventListName()
        {
            return GenerateGetSignalEventListName("button");
        }

        /// <summary>
        /// Function returns the name of the signal event list for 
        /// the name of the connected light control list.
        /// </summary>
        /// <returns>Name of the signal event list.</returns>
        public override string GenerateGetSignalEventListName(string action)
        {
            // Uses the same suffix scheme as GenerateGetVariableName with the ev_A_ prefix.
            // Unknown actions also map to _Button.
            switch (action)
            {
                case "button":
                    return "ev_A_" + StringUtil.Cleanup(this.titel.Text) + "_Button";
                case "level":
                    return "ev_A_" + StringUtil.Cleanup(this.titel.Text) + "_Level";
                case "mired":
                    return "ev_A_" + StringUtil.Cleanup(this.titel.Text) + "_Mired";
                default:
                    break;
            }

            return "ev_A_" + StringUtil.Cleanup(this.titel.Text) + "_Button";
        }

        /// <summary>
        /// Reports that this action writes its own event lists, which GenerateAddEventList emits.
        /// </summary>
        public override bool GenerateExistInlineEventBralatix()
        {
            return true;
        }

        /// <summary>
        /// Emits three event lists (button, level, mired), each opened with EventList and closed
        /// with EndList. All three share the indent variable, which GenerateHelper_CheckCase may
        /// change through ref. Any failing step returns false at once.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            string eventListName = null;
            byte indent = 2;
            bool writeToState = false;
            byte numberToState = 0;

            // The null-conditional gives null when no light list is set, which becomes an error.
            string lightArrayName = lightControlList?.GenerateGetArrayName();
            if (lightArrayName == null)
            {
                error.AddError("No LightControlList", this);
                return false;
            }

            eventListName = GenerateGetSignalEventListName("button");
            // With this class's implementation the name is never null, so all three blocks run.
            if (eventListName != null)
            {
                string nameOfInputStateArray = this.GenerateGetVariableName("button");

                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//button: " + titel.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
                if (GenerateHelper_CheckCase(bralatixData, ref indent, error) == false)
                {
                    return false;
                }

                // The button signal is read into element 1 of the state array.
                bralatixData.AddBralatixSourceLine(indent, "ReadSignalEvent( " + nameOfInputStateArray + "[1] )");

                // execute only if state is 0
                bralatixData.AddBralatixSourceLine(indent, nameOfInputStateArray + "[0] = 0");

                byte shortButtonMode = 0;
                short shortButtonParameter = 0;
                byte effectCommand = 0;
                // Any effectEnable text other than enable or disable, including noChange, leaves
                // effectCommand at 0.
                switch (effectEnable.Text)
                {
                    case "enable":
                        effectCommand = 1;
                        break;
                    case "disable":
                        effectCommand = 2;
                        break;
                }

                // This value is inverted: it is 1 when the PIR timer is disabled and 0 when it is
                // enabled.
                byte pirTimerEnabledValue = 0;
                if (pirTimerEnabled.Wert == false)
                {
                    pirTimerEnabledValue = 1;
                }

                byte pirLightIgnoreValue = 0;
                if (pirLightIgnore.Wert == true)
                {
                    pirLightIgnoreValue = 1;
                }

                byte directPir = 0;
                // Any text other than pir_Disabled or pir_Enabled falls into the default branch
                // and gets 1, the same as pir_Enabled_30s.
                switch (pirConnection.Text)
                {
                    case "pir_Disabled":
                        directPir = 0;
                        break;
                    case "pir_Enabled_30s":
                    default:
                        directPir = 1;
                        break;
                    case "pir_Enabled":
                        directPir = 2;
                        break;
                }

                int daliFadeTime = GetDaliFadeTime(fadeTime);
                // Computed here for every action, but only the colour branch writes dimLevel. The
                // level branch computes its own parameter.
                byte dimLevel = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);

                // These four colour-temperature actions emit LightControlListButtonShortMired with
                // a four-slot parameter array. All other keys take the level branch with a
                // three-slot array.
                if (shortAction.Text == "goToColourTemperature" || shortAction.Text == "goToColourTemperatureAndLevel" ||
                    shortAction.Text == "toggleColourTemperatureAndLevel" || shortAction.Text == "toggleColourTemperatureAndLastLevel")
                {
                    ushort mired = DaliUtil.ColourTemperatureToMired(colourTemperature.Wert);

                    // goToColourTemperature maps to mode 0 and goToColourTemperatureAndLevel to
                    // mode 1. Both toggle keys map to mode 9 and also write toggle state.
                    switch (shortAction.Text)
                    {
                        case "goToColourTemperature":
                            shortButtonMode = 0;
                            break;
                        case "goToColourTemperatureAndLevel":
                            shortButtonMode = 1;
                            break;
                        case "goToColourDoubleLight":
                            shortButtonMode = 2;
                            break;
                        case "toggleColourTemperatureAndLevel":
                            shortButtonMode = 9;
                            writeToState = true;
                            break;
                        case "toggleColourTemperatureAndLastLevel":
                            shortButtonMode = 9;
                            dimLevel = 255; // note: dimlevel = 255 says use an old one
                            writeToState = true;
                            break;
                    }

                    // Parameter array layout for this branch: [0] fade time, [1] mired, [2] dim
                    // level and [3] the sum of toggle state variables.
                    string varName = "$global_Param_" + StringUtil.Cleanup(this.titel.Text);

                    bralatixData.AddBralatixSourceLine(indent, varName + "[0] = " + daliFadeTime.ToString());
                    bralatixData.AddBralatixSourceLine(indent, varName + "[1] = " + mired.ToString());
                    bralatixData.AddBralatixSourceLine(indent, varName + "[2] = " + dimLevel.ToString());

                    // numberToState stays 0 unless at least one state variable exists. For state
                    // variables A and B, the script gets [3] = A, then [3] += B, and numberToState
                    // becomes 3.
                    numberToState = 0;
                    if (writeToState == true)
                    {
                        var i = 0;
                        var currentToggleStateVariable = GetStateVariableForMultiToggleOnInput(0);
                        while (currentToggleStateVariable != null)
                        {
                            if (i == 0)
                            {
                                bralatixData.AddBralatixSourceLine(indent, varName + "[3] = " + currentToggleStateVariable);
                                numberToState = 3;
                            }
                            else
                            {
                                bralatixData.AddBralatixSourceLine(indent, varName + "[3] += " + currentToggleStateVariable);
                            }
                            i++;
                            currentToggleStateVariable = GetStateVariableForMultiToggleOnInput(i);
                        }
                    }

                    // The arguments are the state array, the parameter array, the mode, a constant
                    // 2, directPir, the timer value, a constant 0 and numberToState. effectCommand
                    // and pirLightIgnoreValue are not passed in this branch.
                    bralatixData.AddBralatixSourceLine(indent, "LightControlListButtonShortMired( " + nameOfInputStateArray + "[], " + varName + "[], " + shortButtonMode.ToString()
                            + ", 2" + //logLaw
                            ", " + directPir.ToString() +
                            ", " + pirTimerEnabledValue.ToString() +
                            ", 0" + // member optimization
                            ", " + numberToState.ToString() +
                            " )");
                }
                else
                {
                    // Maps each level-style key to a mode and a single parameter. Toggle keys also
                    // set writeToState. A key with no case keeps mode 0 and parameter 0.
                    switch (shortAction.Text)
                    {
                        case "off":
                            shortButtonMode = 0;
                            break;
                        case "goToLevel":
                            shortButtonMode = 1;
                            shortButtonParameter = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                            break;
                        case "goToLastLevel":
                            shortButtonMode = 1;
                            shortButtonParameter = 255;  // note->  lastLevel effect off = 255 !!
                            break;
                        case "goToScene":
                            shortButtonMode = 4;
                            // A scene number above 15 counts as no scene defined. It adds an error
                            // and returns false before this list's EndList is written.
                            shortButtonParameter = lightControlList.GetSceneNumber(scene.TitelText);
                            if (shortButtonParameter > 15)
                            {
                                // no scene defined at lights
                                string msg = Resource.GetString("IDS_E_NoSceneDefined");

                                error.AddError(msg, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                return false;
                            }
                            break;
                        case "goToMasterLevel":
                            shortButtonMode = 5;
                            shortButtonParameter = 255;  // note->  lastLevel effect off = 255 !!
                            break;
                        case "startRegulation":
                            shortButtonMode = 2;
                            shortButtonParameter = 0;
                            break;
                        case "startRegulationScaled":
                            shortButtonMode = 2;
                            // The scale double is cast to byte, so the fraction is dropped: 50
                            // stays 50 and 55.7 becomes 55.
                            shortButtonParameter = (byte)this.scale.Wert;
                            break;
                        case "toggleLevel":
                            shortButtonMode = 9;
                            shortButtonParameter = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
                            writeToState = true;
                            break;
                        case "toggleLastLevel":
                            shortButtonMode = 9;
                            shortButtonParameter = 255;  // note->  lastLevel effect off = 255 !!
                            writeToState = true;
                            break;
                        case "toggleRegulation":
                            shortButtonMode = 10;
                            shortButtonParameter = 0;
                            writeToState = true;
                            break;
                        case "toggleRegulationScaled":
                            shortButtonMode = 10;
                            shortButtonParameter = (byte)this.scale.Wert;
                            writeToState = true;
                            break;
                        case "toggleScene":
                            shortButtonMode = 12;
                            // Uses the same scene lookup and limit as goToScene, but a valid scene
                            // also enables toggle-state writing.
                            shortButtonParameter = lightControlList.GetSceneNumber(scene.TitelText);
                            if (shortButtonParameter > 15)
                            {
                                // no scene defined at lights
                                string msg = Resource.GetString("IDS_E_NoSceneDefined");

                                error.AddError(msg, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                                return false;
                            }
                            writeToState = true;
                            break;
                        case "toggleMasterLevel":
                            shortButtonMode = 13;
                            shortButtonParameter = 254;
                            writeToState = true;
                            break;
                        case "scale":
                            shortButtonMode = 3;
                            shortButtonParameter = (byte)this.scale.Wert;
                            break;
                    }

                    // Parameter array layout for this branch: [0] fade time, [1] the mode
                    // parameter and [2] the sum of toggle state variables.
                    string varName = "$global_Param_" + StringUtil.Cleanup(this.titel.Text);

                    bralatixData.AddBralatixSourceLine(indent, varName + "[0] = " + daliFadeTime.ToString());
                    bralatixData.AddBralatixSourceLine(indent, varName + "[1] = " + shortButtonParameter.ToString());

                    // numberToState becomes 3 as soon as the first state variable is written, and
                    // stays 0 for non-toggle actions or when none exist.
                    numberToState = 0;
                    if (writeToState == true)
                    {
                        var i = 0;
                        var currentToggleStateVariable = GetStateVariableForMultiToggleOnInput(0);
                        while (currentToggleStateVariable != null)
                        {
                            if (i == 0)
                            {
                                bralatixData.AddBralatixSourceLine(indent, varName + "[2] = " + currentToggleStateVariable);
                                numberToState = 3;
                            }
                            else
                            {
                                bralatixData.AddBralatixSourceLine(indent, varName + "[2] += " + currentToggleStateVariable);
                            }
                            i++;
                            currentToggleStateVariable = GetStateVariableForMultiToggleOnInput(i);
                        }
                    }

                    // Unlike the mired call, this one passes effectCommand and pirLightIgnoreValue
                    // as well as directPir, the timer value and numberToState.
                    bralatixData.AddBralatixSourceLine(indent, "LightControlListButtonShortLevel( " + nameOfInputStateArray + "[], " + varName + "[], " + shortButtonMode.ToString() +
                            ", " + effectCommand.ToString() +
                            ", " + directPir.ToString() +
                            ", " + pirTimerEnabledValue.ToString() +
                            ", " + pirLightIgnoreValue.ToString() +
                            ", " + numberToState.ToString() +
                            ")");
                }

                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            // The level list reads the slider variable and hands it to
            // LightControlListLevelProcent100 on the light array with the fade time, mode 0,
            // logLaw 1 and relative 1.
            eventListName = GenerateGetSignalEventListName("level");
            if (eventListName != null)
            {
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Level: " + titel.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
                if (GenerateHelper_CheckCase(bralatixData, ref indent, error) == false)
                {
                    return false;
                }
                string nameOfSliderVariable = this.GenerateGetVariableName("level");
                byte shortButtonMode = 0;
                byte relative = 1;
                byte logLaw = 1;
                int daliFadeTime = GetDaliFadeTime(fadeTime);

                bralatixData.AddBralatixSourceLine(indent, "ReadSignalEvent( " + nameOfSliderVariable + " )");

                bralatixData.AddBralatixSourceLine(indent, "LightControlListLevelProcent100( " + lightArrayName + "[], " + nameOfSliderVariable + ", " + daliFadeTime.ToString() +
                        ", " + shortButtonMode.ToString() +
                        ", " + logLaw.ToString() +
                        ", " + relative.ToString() +
                        ")");

                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            // The mired list stops any running effect on the light array first, then sets the
            // mired value read from the slider variable.
            eventListName = GenerateGetSignalEventListName("mired");
            if (eventListName != null)
            {
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Level: " + titel.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
                if (GenerateHelper_CheckCase(bralatixData, ref indent, error) == false)
                {
                    return false;
                }

                string nameOfSliderVariable = this.GenerateGetVariableName("mired");

                bralatixData.AddBralatixSourceLine(indent, "ReadSignalEvent( " + nameOfSliderVariable + " )");
                bralatixData.AddBralatixSourceLine(indent, "LightControlListEffectStop( " + lightArrayName + "[] )");
                bralatixData.AddBralatixSourceLine(indent, "LightControlListSetMired( " + lightArrayName + "[], " + nameOfSliderVariable + ", 1 )");
                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            return true;
        }

        /// <summary>
        /// Tags this action with the "remote" function type. A null container is ignored.
        /// </summary>
        public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
        {
            if (parStringContainer != null)
            {
                parStringContainer.Add("remote");
            }
        }
    }
}
