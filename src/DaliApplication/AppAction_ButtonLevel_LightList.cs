/*
 * Defines a button action that drives a light control list. It exposes its settings as editable
 * parameters: fade time, short action, level, scene, scale, effect, PIR and UDP feedback.
 * InitClass builds one static descriptor table. The constructor adds an instance-bound scene
 * descriptor and wraps each descriptor in a typed value holder with its default.
 * FillDataItemDiscriptorList decides which parameters the editor shows, based on the chosen short
 * action and on the regulation, slave, PIR and effect connection flags. The Generate methods write
 * Bralatix source lines. SetLightControlList has to supply a list first, or the declaration and
 * event-list generation add an error and return false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Bralatix;

// *** Einheit; in der die Aktionen beschrieben sind
namespace DaliApplication
{
    //   *** Klasse für die Aktioneninstaz
    public class AppAction_ButtonLevel_LightList : AppAction
    {
       #region private Membervariablen

        /// <summary>
        /// Class-wide descriptor table, created once by InitClass and passed to every instance's
        /// own list in the constructor.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemListClass = null;
        /// <summary>
        /// Per-instance descriptor list, built in the constructor from the class table plus a scene
        /// descriptor whose editor is bound to this instance.
        /// </summary>
        private        Common.DataItemDiscriptorList dataItemList      = null;
        //  hier alle Elemente als public eintragen die es in der Aktion gibt

        //Action
        public Common.ValidString fadeTime        ;
        /// <summary>
        /// The selected short-action key; nearly every method here switches on its Text. Defaults
        /// to "toggleLastLevel".
        /// </summary>
        public Common.ValidString shortAction     ;
        /// <summary>
        /// Target level in percent (editor range 1 to 100, default 100), converted to a DALI value
        /// during generation.
        /// </summary>
        public Common.ValidDouble level           ;
        /// <summary>
        /// Scene reference; generation looks up its TitelText in the light control list to get a
        /// scene number.
        /// </summary>
        public Common.ValidElement scene          ;
        /// <summary>
        /// Scale in percent (editor range 10 to 99, default 50), cast to byte and sent as the level
        /// for scaled regulation.
        /// </summary>
        public Common.ValidDouble scale           ;

        /// <summary>
        /// Effect key: "enable" becomes 1, "disable" becomes 2, and anything else, including
        /// "noChange", becomes 0 in the generated call.
        /// </summary>
        public Common.ValidString effectEnable    ;

        // Extended
        public Common.ValidString pirConnection   ;
        /// <summary>
        /// When false, generation sets checkPirTimers to 1, and the editor also offers
        /// pirLightIgnore.
        /// </summary>
        public Common.ValidBool pirTimerEnabled   ;
        public Common.ValidBool pirLightIgnore    ;
        /// <summary>
        /// Always added to the restricted parameter list, whatever short action is chosen.
        /// </summary>
        public Common.ValidBool   supportUdpFeedback  ;
        
        

       #endregion // privateDefinitionen

       #region public InitClass()


        // ***  InitClass -> verläuft noch nicht multithreading Konform
        public static void InitClass()
        {
            // After the table exists, later calls change nothing, so the descriptors and their
            // editors are created only once.
            if (dataItemListClass == null)
            {
                //---------------
                Common.DataItemDiscriptor actDataItemDiscriptor = null;
                Common.DataItemEditor_ListToString listToStringDataItemEditor = null;
                //---------------

                dataItemListClass = new Common.DataItemDiscriptorList();

                // These three entries get no editor attached here, unlike the parameters that
                // follow.
                dataItemListClass.list.Add(new Common.DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemListClass.list.Add(new Common.DataItemDiscriptor("toString", 150));

                // Fade time is offered as a list filled by FillListForFadeTime; the stored value
                // is one of its keys, such as the constructor default "fadeTime_1".
                actDataItemDiscriptor = new Common.DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                listToStringDataItemEditor = new Common.DataItemEditor_ListToString(true);
                listToStringDataItemEditor.FillListForFadeTime();
                actDataItemDiscriptor.DataItemEditor = listToStringDataItemEditor;

                dataItemListClass.list.Add(actDataItemDiscriptor);

                // These keys are the exact strings compared in the switches below. The regulation
                // and master-level entries are switched on or off later by
                // FillDataItemDiscriptorList.
                actDataItemDiscriptor = new Common.DataItemDiscriptor("shortAction", "IDS_P_ShortAction", "IDS_C_Default", false);
                listToStringDataItemEditor = new Common.DataItemEditor_ListToString(true);
                actDataItemDiscriptor.DataItemEditor = listToStringDataItemEditor;
                listToStringDataItemEditor.AddItem("nothing", "IDS_V_Nothing");
                listToStringDataItemEditor.AddItem("off", "IDS_Off");
                listToStringDataItemEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
                listToStringDataItemEditor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                listToStringDataItemEditor.AddItem("goToMasterLevel", "IDS_V_GoToMasterLevel");
                listToStringDataItemEditor.AddItem("goToScene", "IDS_V_GoToScene");
                listToStringDataItemEditor.AddItem("startRegulation", "IDS_V_StartRegulation");
                listToStringDataItemEditor.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                listToStringDataItemEditor.AddItem("toggleLevel", "IDS_V_ToggleLevel");
                listToStringDataItemEditor.AddItem("toggleLastLevel", "IDS_V_ToggleLastLevel");
                listToStringDataItemEditor.AddItem("toggleMasterLevel", "IDS_V_ToggleMasterLevel");                
                listToStringDataItemEditor.AddItem("toggleRegulation", "IDS_V_ToggleRegulation");
                listToStringDataItemEditor.AddItem("toggleRegulationScaled", "IDS_V_ToggleRegulationScaled");
                listToStringDataItemEditor.AddItem("toggleScene", "IDS_V_ToggleScene");

                dataItemListClass.list.Add(actDataItemDiscriptor);

                actDataItemDiscriptor = new Common.DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_Default", 75);
                // Level editor accepts 1 to 100 with Level resolution, shown with a percent sign.
                actDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(1, 100, Common.DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(actDataItemDiscriptor);

                actDataItemDiscriptor = new Common.DataItemDiscriptor("scale", "IDS_P_Scale", "IDS_C_Default", 75);
                // Scale editor accepts whole numbers from 10 to 99 percent.
                actDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(10, 99, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(actDataItemDiscriptor);

                // Effect switch offered only in the extended category; the key order matches the
                // 0/1/2 codes used in generation.
                actDataItemDiscriptor = new Common.DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
                listToStringDataItemEditor = new Common.DataItemEditor_ListToString(true);
                actDataItemDiscriptor.DataItemEditor = listToStringDataItemEditor;
                listToStringDataItemEditor.AddItem("noChange", "IDS_V_NoChange");
                listToStringDataItemEditor.AddItem("enable", "IDS_V_Enable");
                listToStringDataItemEditor.AddItem("disable", "IDS_V_Disable");
                dataItemListClass.list.Add(actDataItemDiscriptor);

                // PIR
                actDataItemDiscriptor = new Common.DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", Common.TypeTranslation.ByList);
                // PIR keys map to pirstate 0, 1 and 2 in GenerateAddEventList; an unknown key is
                // treated like "pir_Enabled_30s".
                listToStringDataItemEditor = new Common.DataItemEditor_ListToString(true);
                actDataItemDiscriptor.DataItemEditor = listToStringDataItemEditor;
                listToStringDataItemEditor.AddItem("pir_Disabled",    "IDS_V_PirDisabled");
                listToStringDataItemEditor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
                listToStringDataItemEditor.AddItem("pir_Enabled",     "IDS_V_PirEnabled");
                dataItemListClass.list.Add(actDataItemDiscriptor);

                // The two PIR flags use boolean editors; in the restricted view pirLightIgnore is
                // shown only while pirTimerEnabled is false.
                actDataItemDiscriptor = new Common.DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75);
                actDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemListClass.list.Add(actDataItemDiscriptor);

                actDataItemDiscriptor = new Common.DataItemDiscriptor("pirLightIgnore", "IDS_P_PirLightIgnore", "IDS_C_MovementDetection", 75);
                actDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemListClass.list.Add(actDataItemDiscriptor);

                // Feedback
                actDataItemDiscriptor = new Common.DataItemDiscriptor("supportUdpFeedback", "IDS_P_SupportUdpFedback", "IDS_C_Extended", 75);
                actDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemListClass.list.Add(actDataItemDiscriptor);
            }
        }

       #endregion // public InitClass()

       #region public AppAction_ButtonLevel_LightList()


        // *** AppAction_ButtonLevel_LightList() -> verläuft noch nicht multitreadingkonform
        public AppAction_ButtonLevel_LightList()
        {
            // Builds the shared table if InitClass has not been called yet, so the instance list
            // below always has a source.
            if (dataItemListClass == null) InitClass();

            if (dataItemList == null)
            {
                Common.DataItemDiscriptor actDataItemDiscriptor = null;

                // The scene descriptor is added only to the instance list, because
                // DataItemEditor_AppSzene receives this instance and so cannot be shared by the
                // class table.
                dataItemList = new Common.DataItemDiscriptorList(dataItemListClass);
                actDataItemDiscriptor = new Common.DataItemDiscriptor("scene", "IDS_P_Scene", "IDS_C_Default", 150);
                actDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(actDataItemDiscriptor);

            }

            // xmlName is the fixed type name; name is a resource key for the display name.
            xmlName = "AppAction_ButtonLevel_LightList";
            name = "IDS_N_ActionButtonSliderLightList";
            #region Abarbeitung aller Elemente

            // Each holder looks up its descriptor by name, so every name here must match the one
            // registered in InitClass. Adding a holder to dataItems is what makes it part of the
            // action's data set.
            guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            fadeTime = new Common.ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            // Default values follow. A ValidText or ValidWert set here is what a new action, and a
            // fresh clone before copying, starts with.
            fadeTime.ValidText = "fadeTime_1";
            dataItems.Add(fadeTime);     
            shortAction = new Common.ValidString(dataItemList.GetDataItemByName("shortAction"), this);
            shortAction.ValidText = "toggleLastLevel";
            dataItems.Add(shortAction);
            level = new Common.ValidDouble(dataItemList.GetDataItemByName("level"), this);
            level.ValidWert = 100;
            dataItems.Add(level);
            // Scene gets no default, so a new action has no scene selected until the user picks
            // one.
            scene = new Common.ValidElement(dataItemList.GetDataItemByName("scene"), this);
            dataItems.Add(scene);
            scale = new Common.ValidDouble(dataItemList.GetDataItemByName("scale"), this);
            scale.ValidWert = 50;
            dataItems.Add(scale);

           
            effectEnable = new Common.ValidString(dataItemList.GetDataItemByName("effectEnable"), this);
            effectEnable.ValidText = "noChange";
            dataItems.Add(effectEnable);

            pirConnection   = new Common.ValidString (dataItemList.GetDataItemByName("pirConnection"), this);
            pirConnection.ValidText = "pir_Enabled";
            dataItems.Add(pirConnection);
            pirTimerEnabled = new Common.ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
            pirTimerEnabled.ValidWert = true;
            dataItems.Add(pirTimerEnabled);
            pirLightIgnore   = new Common.ValidBool(dataItemList.GetDataItemByName("pirLightIgnore"), this);
            pirLightIgnore.ValidWert = false;
            dataItems.Add(pirLightIgnore);

            supportUdpFeedback = new Common.ValidBool(dataItemList.GetDataItemByName("supportUdpFeedback"), this);
            supportUdpFeedback.ValidWert = true;
            dataItems.Add(supportUdpFeedback);

            
            #endregion // Abarbeitung aller Elemente
        }

       #endregion // public AppAction_ButtonLevel_LightList()

       #region public TitelBase

        // *** TitelBase
        public override string TitelBase
        {
            get
            {
                // Fixed base string for the title, independent of the chosen short action.
                return "ActButtonLevelGear";
            }
        }

       #endregion // public TitelBase

       #region public IsFunctionSet(string parFunctionName)

        public override bool IsFunctionSet(string parFunctionName)
        {
            // Exact, case-sensitive comparison of the selected short-action key with the requested
            // name.
            if (shortAction.Text == parFunctionName) return true;
            return false;
        }

       #endregion // public IsFunctionSet(string parFunctionName)

       #region public FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)

        // *** FillDataItemDiscriptorList
        //  hier alle Elemente d einen fillDataItem-Liste eintragen 
        //  Bei "onlyDefault == false" müssen alle Elemente eingetragen werden.
        //      sonst nur wenn sie im List geändert werden dürfen ('FillDataItemDiscriptorList(list , true , 0)')
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Adds entries only when deep is in the range 1 to deepMax. For example, with deep 0
            // nothing is added here, but the base call below still runs.
            if ((deep <= deepMax) && (deep > 0))
            {

                if (false == onlyDefault)
                {
                    // Full mode copies every instance descriptor, including ones unused by the
                    // current short action.
                    list.AddList(dataItemList);
                }
                else
                {
                    Common.DataItemDiscriptor actDataItemDiscriptor = null;
                    Common.DataItemEditor_ListToString listToStringDataItemEditor = null;

                    // Restricted mode always starts with fade time and short action, then adds
                    // only the parameters the chosen action uses.
                    list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
                    list.AddItem(dataItemList.GetDataItemByName("shortAction"));

                    actDataItemDiscriptor = dataItemList.GetDataItemByName("shortAction");
                    // Enabling and disabling choices here changes the shortAction editor's list
                    // before the user sees it. If the editor is not a list editor, this step is
                    // skipped.
                    listToStringDataItemEditor = actDataItemDiscriptor.DataItemEditor as Common.DataItemEditor_ListToString;
                    if (listToStringDataItemEditor != null)
                    {
                        // Regulation choices need a connected regulation. The scaled variants also
                        // need a light that is not a slave. For example, a connected regulation on
                        // a slave light offers "startRegulation" but not "startRegulationScaled".
                        if (IsRegulationConnected)
                        {
                            listToStringDataItemEditor.ChangeEnable("startRegulation", true);
                            if (IsSlaveLight == false)
                            {
                                listToStringDataItemEditor.ChangeEnable("startRegulationScaled", true);
                            }
                            else
                            {
                                listToStringDataItemEditor.ChangeEnable("startRegulationScaled" , false);
                            }
                            listToStringDataItemEditor.ChangeEnable("toggleRegulation", true);
                            if (IsSlaveLight == false)
                            {
                                listToStringDataItemEditor.ChangeEnable("toggleRegulationScaled", true);
                            }
                            else
                            {
                                listToStringDataItemEditor.ChangeEnable("toggleRegulationScaled", false);
                            }
                        }
                        else
                        {
                            listToStringDataItemEditor.ChangeEnable("startRegulation", false);
                            listToStringDataItemEditor.ChangeEnable("startRegulationScaled", false);
                            listToStringDataItemEditor.ChangeEnable("toggleRegulation", false);
                            listToStringDataItemEditor.ChangeEnable("toggleRegulationScaled", false);
                        }
                        // Master-level choices are offered only for slave lights and are hidden
                        // otherwise.
                        if (IsSlaveLight == true)
                        {
                            listToStringDataItemEditor.ChangeEnable("goToMasterLevel", true);
                            listToStringDataItemEditor.ChangeEnable("toggleMasterLevel", true);
                        }
                        else
                        {
                            listToStringDataItemEditor.ChangeEnable("goToMasterLevel", false);
                            listToStringDataItemEditor.ChangeEnable("toggleMasterLevel", false);
                        }
                    }

                    // The level is shown only for actions that set an explicit level.
                    if (UseParameterLevel() == true)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("level"));
                    }
                    if (UseParameterScene() == true)
                    {
                        // !!! !!! !!! !!! !!! Scenen-Liste des Lichtreglers updaten
                        actDataItemDiscriptor = dataItemList.GetDataItemByName("scene");
                        if (actDataItemDiscriptor != null)
                        {
                            if (actDataItemDiscriptor.DataItemEditor != null)
                            {
                                // Refreshes the scene editor's choices before the scene descriptor
                                // is offered, so the list reflects the current scenes.
                                actDataItemDiscriptor.DataItemEditor.ListUpdate();
                            }
                        }

                        list.AddItem(actDataItemDiscriptor);
                    }
                   
                    // PIR options need a connected PIR. For example, "toggleLevel" counts as both
                    // light-on and light-off, so it shows pirTimerEnabled, pirLightIgnore if the
                    // timer is off, and pirConnection. "off" shows only pirConnection.
                    if (IsPirConnected == true)
                    {
                        if (UseParameterLightOn() == true)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabled"));
                            if (pirTimerEnabled.Wert == false)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("pirLightIgnore"));
                            }
                        }
                        if (UseParameterLightOff() == true)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("pirConnection"));
                        }
                    }

                    // The effect switch appears for light-on or light-off actions when an effect
                    // is connected, except for "goToColourTemperatureAndLevel".
                    if ((UseParameterLightOn() == true)||(UseParameterLightOff() == true))
                    {
                        if (IsEffectConnected == true)
                        {
                            if (shortAction.Text != "goToColourTemperatureAndLevel")
                            {
                                list.AddItem(dataItemList.GetDataItemByName("effectEnable"));
                            }
                        }
                    }
                    list.AddItem(dataItemList.GetDataItemByName("supportUdpFeedback"));
                }
            }

            // The base class adds its own entries in every case, including when deep is out of
            // range.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

       #endregion // public FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)

       #region public GetDataItemStringObject(Common.DataItemDiscriptor discriptor)

        // *** GetDataItemStringObject
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            // A null descriptor returns null straight away without reaching the base class.
            if (discriptor == null) return null;

            return base.GetDataItemStringObject(discriptor);
        }

       #endregion // public GetDataItemStringObject(Common.DataItemDiscriptor discriptor)

       #region public override string ToString()

        // *** string ToString()
        public override string ToString()
        {
            // The display text is the title text alone.
            return this.titel.Text;
        }

       #endregion // public override string ToString()

       #region public MakeClone(string parCopyExtension, Common.Element parSystem)

        // *** MakeClone -> verläuft noch nicht multitreadingkonform
        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            // The clone runs the full constructor, so it starts with the defaults and its own
            // descriptor list before values are copied over.
            AppAction_ButtonLevel_LightList clone = new AppAction_ButtonLevel_LightList();

            Guid newGuid = Guid.NewGuid();
            // A fresh GUID gives the clone its own identity rather than the source's.
            clone.guid.ValidText = newGuid.ToString();

            // Each parameter is copied through its SetValid setter. The title is not copied here;
            // it is assigned through the container below.
            clone.fadeTime.SetValidString    = fadeTime    ;
            clone.shortAction.SetValidString = shortAction ;
            clone.level.SetValidDouble       = level       ;
            clone.scene.SetValidElement      = scene       ;
            clone.scale.SetValidDouble       = scale       ;

            clone.effectEnable.SetValidString  = effectEnable    ;

            clone.pirConnection.SetValidString   = pirConnection    ;
            clone.pirTimerEnabled.SetValidBool   = pirTimerEnabled  ;
            clone.pirLightIgnore.SetValidBool    = pirLightIgnore   ;

            clone.supportUdpFeedback.SetValidBool = supportUdpFeedback;

            AppActionContainer actionContainer = null;
            // The container comes from parSystem when that is an AppApplication, otherwise from
            // this action's own container.
            AppApplication application = parSystem as AppApplication;
            if ( application != null)
            {
                actionContainer = application.actionContainer;
            }
            else
            {
                actionContainer = this.ActionContainer;
            }
            if (actionContainer != null)
            {   // Titel vergeben
                // With a copy extension the title is built by MakeCopyString; with null the source
                // title is passed unchanged. Without any container the clone keeps its constructor
                // title.
                if (parCopyExtension != null)
                {
                    actionContainer.ChangeTitel(clone, Common.StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
                else
                {
                    actionContainer.ChangeTitel(clone, this.Titel.Text);
                }
            }
            return clone;

        }

       #endregion // public MakeClone(string parCopyExtension, Common.Element parSystem)

       #region public SetDefaultParameter()

        public override void SetDefaultParameter()
        {
            AppApplication application = this.Application;
            if (application != null)
            {
                // Takes the short action from the application's default button action; without an
                // application the current value stays.
                shortAction.ValidText = application.defaultParameter.defaultButtonAction.Text;
            }
        }

       #endregion // public SetDefaultParameter()

       #region public lightControlList

        // *** 'lightControlList'
        public override void ClearLightControlList()
        {
            // After this, GenerateAddInitBralatix_Declaration reports "No light output" until a list is
            // set again.
            lightControlList = null;
        }

        public override bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
        {
            // Stores the reference and reports success in every case.
            lightControlList = parLightControlList;
            return true;
        }

       #endregion // public lightControlList

       #region public check

        // *** 'check'
        public override bool Check(bool parIncludeDevices, Common.ErrorContainer parError)
        {
            // found starts true and drops to false on any failed check, so every check runs and
            // all errors get collected.
            bool found = true;

            switch (shortAction.Text)
            {
                // Any regulation action is invalid without a connected regulation. The error is
                // recorded only if a container was passed, but false is returned either way.
                case "startRegulation": 
                case "startRegulationScaled":
                case "toggleRegulation":
                case "toggleRegulationScaled":
                    if (this.IsRegulationConnected == false)
                    {
                        found = false;
                        if (parError != null)
                        {
                            parError.AddError(Common.Resource.GetString("IDS_E_NoRegulationExist"), "Regulation missing", this);
                        }
                    }
                    break;
            }
            // The base check always runs, even after a failure here, so its errors are added too.
            if (base.Check(parIncludeDevices, parError) == false) found = false;
            return found;
        }

       #endregion // public check

       #region public UseParameterScene()


        // *** UseParameterScene()
        public bool UseParameterScene()
        {
            // True only for the two scene actions; this matches where FillDataItemDiscriptorList
            // shows the scene parameter.
            switch (shortAction.Text)
            {
                case "goToScene":
                case "toggleScene":
                {
                    return true;
                }
            }
            return false;
        }

       #endregion // public UseParameterScene()

       #region private UseParameterLevel()

        // *** 'UseParameterLevel()'
        private bool UseParameterLevel()
        {
            // Actions that carry an explicit level value, including two colour keys that are not
            // among the shortAction choices.
            switch (shortAction.Text)
            {
                case "goToLevel":
                case "toggleLevel":
                case "goToColourTemperatureAndLevel":
                case "goToColourDoubleLight":
                {
                    return true;
                }
            }
            return false;
        }

       #endregion // private UseParameterLevel()

       #region  private UseParameterRegulation()

        // *** 'UseParameterRegulation()'
        private bool UseParameterRegulation()
        {
            // True for the four regulation keys, the same set that Check validates.
            switch (shortAction.Text)
            {
                case "startRegulation":
                case "startRegulationScaled":
                case "toggleRegulation":
                case "toggleRegulationScaled":
                {
                    return true;
                }
            }
            return false;
        }

       #endregion // private UseParameterRegulation()

       #region public UseParameterLightOff()

        // *** 'UseParameterLightOff()'
        public bool UseParameterLightOff()
        {
            // Actions that can switch the light off; these make pirConnection visible when a PIR
            // is connected.
            switch (shortAction.Text)
            {
                case "off":
                case "toggleLastLevel":
                case "toggleLevel":
                case "toggleRegulation":
                case "toggleRegulationScaled":
                {
                    return true;
                }
            }
            return false;
        }

       #endregion // public UseParameterLightOff()

       #region public UseParameterLightOn()

        /// <summary>
        /// Actions that can switch the light on; these make pirTimerEnabled visible when a PIR is
        /// connected.
        /// </summary>
        public bool UseParameterLightOn()
        {
            switch (shortAction.Text)
            {
                case "goToLevel":
                case "goToScene":
                case "goToLastLevel":
                case "startRegulation":
                case "startRegulationScaled":
                case "toggleLastLevel":
                case "toggleLevel":
                case "toggleRegulation":
                case "toggleRegulationScaled":
                case "toggleScene":
                {
                    return true;
                }
            }
            return false;
        }

       #endregion // public UseParameterLightOn()

       #region public UseParameterLightOnFeedback()

        /// <summary>
        /// Same key set as UseParameterLightOn.
        /// </summary>
        public bool UseParameterLightOnFeedback()
        {
            switch (shortAction.Text)
            {
                case "goToLevel":
                case "goToScene":
                case "goToLastLevel":
                case "startRegulation":
                case "startRegulationScaled":
                case "toggleLastLevel":
                case "toggleLevel":
                case "toggleRegulation":
                case "toggleRegulationScaled":
                case "toggleScene":
                {
                    return true;
                }
            }
            return false;
        }

       #endregion // public UseParameterLightOnFeedback()

       #region generate

        // ***  Generierung der BRALATIX-Datei für diese Action

        // *** GenerateGetArrayName()
        // *** GenerateGetArrayName -> verläuft noch nicht multitreadingkonform
        // liefert den Variablenname für das dataArray ohne Index
        public override string GenerateGetArrayName()
        {
            // Array name is "$global_" followed by the cleaned title, so two actions with titles
            // that clean to the same text would share a name.
            return "$global_" + Common.StringUtil.Cleanup(titel.Text);
        }

        public override bool GenerateInteractionQuery(string queryId)
        {
            // Only the "disablePir" query is answered, and it is true only when PIR is set to
            // "pir_Disabled"; every other query returns false.
            if (queryId == "disablePir")
            {
                if (pirConnection.Text == "pir_Disabled")
                {
                    return true;
                }
            }
            return false;
        }

        // *** GenerateAddInitBralatix_Declaration
        public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
        {
            // Without a light control list, generation stops with "No light output". The context
            // string uses the connected outputs, or the connected inputs if there are none.
            if (lightControlList == null)
            {
                string outputString = GetConnectedOutputString();
                if (string.IsNullOrEmpty(outputString) == true)
                {
                    outputString = GetConnectedInputString(-1);
                }
                error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), outputString);
                return false;
            }

            string buttonName = GenerateGetVariableName("button");
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Button-Liste: " + titel.Text);
            string outputListName = lightControlList.GenerateGetArrayName();
            // Writes a line that binds element 2 of the button array to the start of the light
            // list's array.
            bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + buttonName + "[2], " + outputListName + "[0] )");

            int index = 0;
            while (GetStateVariableForMultiToggleOnInput(index) != null)
            {
                ++index;
            }

            return true;
        }

        public override string GenerateGetVariableName(string parAction)
        {
            // "button" and "level" get their own suffixes; any other action falls back to the
            // button name.
            if (parAction == "button" )
            {
                return "$global_" + Common.StringUtil.Cleanup(titel.Text) + "_Button";
            }
            if (parAction == "level")
            {
                return "$global_" + Common.StringUtil.Cleanup(titel.Text) + "_Level";
            }
            return "$global_" + Common.StringUtil.Cleanup(titel.Text) + "_Button";
        }

        public override string GenerateGetSignalEventListName()
        {
            return GenerateGetSignalEventListName("button");
        }

        public override string GenerateGetSignalEventListName(string action)
        {
            // Same scheme as the variable names, with the "ev_A_" prefix; unknown actions fall
            // back to the button event list.
            if (action == "button")
            {
                return "ev_A_" + Common.StringUtil.Cleanup(titel.Text) + "_Button";
            }
            if (action == "level")
            {
                return "ev_A_" + Common.StringUtil.Cleanup(titel.Text) + "_Level";
            }
            return "ev_A_" + Common.StringUtil.Cleanup(titel.Text) + "_Button";
        }

        // *** GenerateExistInlineEventBralatix
        public override bool GenerateExistInlineEventBralatix()
        {
            // Tells the caller that this action always supplies inline event lists.
            return true;
        }

        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
        {
            string signalEventListName = null;
            // Body lines use indent 2, while the EventList and EndList framing lines use indent 0.
            byte tab = 2;
            bool addStatVar = false;

            // Both event lists need the light list's array name, so a missing list stops
            // generation before anything is written.
            string outputListName = (lightControlList != null) ? lightControlList.GenerateGetArrayName() : null;
            if (outputListName == null)
            {
                error.AddError("No LightControlList", this);
                return false;
            }

            //----------------------------------
            signalEventListName = GenerateGetSignalEventListName("button");
            if (signalEventListName != null)
            {
                string buttonName = GenerateGetVariableName("button");
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//button: " + titel.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + signalEventListName);
                // The event is read into element 1 of the button array, then element 0 is cleared
                // before the action call.
                bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + buttonName + "[1] )");

                bralatixData.AddBralatixSourceLine(tab, buttonName + "[0] = 0");
                byte action = 0;
                short level = 0;

                byte enableEffect = 0;
                switch (effectEnable.Text)
                {
                    case "enable":
                        enableEffect = 1;
                        break;
                    case "disable":
                        enableEffect = 2;
                        break;
                }

                byte checkPirTimers = 0;
                // Inverted flag: PIR timers are checked (1) only when pirTimerEnabled is false.
                if (pirTimerEnabled.Wert == false) checkPirTimers = 1;

                byte pirLightIgnore = 0;
                if (this.pirLightIgnore.Wert == true)
                {
                    pirLightIgnore = 1;
                }

                byte pirstate = 0;
                // Any key not listed, including empty text, falls to the default case together
                // with "pir_Enabled_30s" and gives 1.
                switch (pirConnection.Text)
                {
                    case "pir_Disabled":
                        pirstate = 0;
                        break;
                    case "pir_Enabled_30s":
                    default:
                        pirstate = 1;
                        break;
                    case "pir_Enabled":
                        pirstate = 2;
                        break;
                }

                // Maps the short action to an action code and level. Toggle actions also set
                // addStatVar so their input state variables are written. An unmatched key leaves
                // both action and level at 0.
                switch (shortAction.Text)
                {
                    case "goToLevel":
                        action = 1;
                        // The percent value goes through the inverse dimming curve to get the DALI
                        // arc level.
                        level = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                        break;
                    case "goToLastLevel":
                        action = 1;
                        // 255 is the level passed for the last-level variants and for
                        // goToMasterLevel.
                        level = 255;
                        break;
                    case "goToScene":
                        action = 4;
                        level = lightControlList.GetSceneNumber(scene.TitelText);
                        // DALI scenes are numbered 0 to 15, so any larger number means no valid
                        // scene; the error is recorded and generation stops.
                        if (level > 15)
                        {
                            string noSceneString = Common.Resource.GetString("IDS_E_NoSceneDefined");
                            error.AddError(noSceneString, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                            return false;
                        }
                        break;
                    case "goToMasterLevel":
                        action = 5;
                        level = 255;
                        break;
                    case "startRegulation":
                        action = 2;
                        level = 0;
                        break;
                    case "startRegulationScaled":
                        action = 2;
                        // The scale percent is cast straight to byte, truncating fractions; for
                        // example 50.7 becomes 50.
                        level = (byte)this.scale.Wert;
                        break;
                    case "toggleLevel":
                        action = 9;
                        level = Common.DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                        addStatVar = true;
                        break;
                    case "toggleLastLevel":
                        action = 9;
                        level = 255;
                        addStatVar = true;
                        break;
                    case "toggleRegulation":
                        action = 10;
                        level = 0;
                        addStatVar = true;
                        break;
                    case "toggleRegulationScaled":
                        action = 10;
                        level = (byte)this.scale.Wert;
                        addStatVar = true;
                        break;
                    case "toggleScene":
                        action = 12;
                        level = lightControlList.GetSceneNumber(scene.TitelText);
                        // Same scene check as for goToScene; toggleScene also needs the state
                        // variables.
                        if (level > 15)
                        {
                            string noSceneString = Common.Resource.GetString("IDS_E_NoSceneDefined");
                            error.AddError(noSceneString, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                            return false;
                        }
                        addStatVar = true;
                        break;
                    case "toggleMasterLevel":
                        action = 13;
                        level = 254;
                        addStatVar = true;
                        break;
                    case "scale":
                        action = 3;
                        level = (byte)this.scale.Wert;
                        break;
                }

                // Parameter array layout: [0] fade time, [1] level, and for toggles [2] the sum of
                // the input state variables.
                string paramName = "$global_Param_" + Common.StringUtil.Cleanup(titel.Text);
                // The selected fade-time key is converted to a DALI fade value through
                // GetDaliFadeTime.
                int fadeTiming = GetDaliFadeTime(fadeTime);
                bralatixData.AddBralatixSourceLine(tab, paramName + "[0] = " + fadeTiming.ToString());
                bralatixData.AddBralatixSourceLine(tab, paramName + "[1] = " + level.ToString());

                byte toggleByte = 0;
                if (addStatVar == true)
                {
                    // The first state variable is assigned and every later one is added. For
                    // example, with two inputs the lines are "[2] = a" and "[2] += b", and
                    // toggleByte becomes 3. With none, [2] is not written and toggleByte stays 0.
                    int index = 0;
                    while (true)
                    {
                        string stateVariableString = GetStateVariableForMultiToggleOnInput(index);
                        if (stateVariableString == null) break;
                        if (index == 0)
                        {
                            bralatixData.AddBralatixSourceLine(tab, paramName + "[2] = " + stateVariableString);    // linker Teil
                            toggleByte = 3;
                        }
                        else
                        {
                            bralatixData.AddBralatixSourceLine(tab, paramName + "[2] += " + stateVariableString);   // für jeden weitern Eingang zusätzlich (rechter Teil)
                        }
                        ++index;
                    }
                }
                // Argument order: button array, parameter array, action code, effect code, PIR
                // state, PIR timer check, light ignore, toggle byte.
                bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonShortLevel( " + buttonName + "[], " + paramName + "[], " + action.ToString() + ", " + enableEffect.ToString()
                                            + ", "  + pirstate.ToString() + ", " + checkPirTimers.ToString() + ", " + pirLightIgnore.ToString() + ", " + toggleByte.ToString() + ")");

                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            //----------------------------------
            signalEventListName = GenerateGetSignalEventListName("level");
            // This override never returns null, so the level event list is always written after
            // the button list.
            if (signalEventListName != null)
            {
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Level: " + titel.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + signalEventListName);
                string levelVar = GenerateGetVariableName("level");

                // Fixed values passed as the nw, z and waitFrame arguments of the level call.
                byte nw = 0;
                byte waitFrame = 1;
                byte z = 1;
                int fadeTiming;
                fadeTiming = GetDaliFadeTime(fadeTime);
                string outputVar = lightControlList.GenerateGetArrayName();
                bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + levelVar + " )");
                // The raw level variable and the fade time go to the level call together with the
                // light list array.
                bralatixData.AddBralatixSourceLine(tab, "LightControlListLevelProcent100( " + outputVar + "[], " + levelVar + ", " + fadeTiming.ToString() + ", " + nw.ToString() + ", " + z.ToString() + ", " + waitFrame.ToString() + ")");
                bralatixData.AddBralatixSourceLine(0, "EndList");
            }
            return true;
        }

        public override void GenerationAddFunctionTypeId(Common.StringContainer parStringContainer)
        {
            if (parStringContainer != null)
            {
                // Reports "remote" as this action's function type when a container is supplied.
                parStringContainer.Add("remote");
            }
        }

       #endregion // generate
    }
}
