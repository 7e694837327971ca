/*
 * Configures an occupancy-driven Pir light action for a DALI light list: it defines its editable
 * settings, chooses which of them the property grid shows, checks them against a swarm region and
 * writes script source lines for a Bralatix event list. InitClass builds a static descriptor list
 * once. Each constructor extends that list with per-instance entries and creates its Valid* values
 * from it by name, and FillDataItemDiscriptorList later picks entries from the list according to
 * pirMode and the chosen actions. SetLightControlList has to bind a light control list before
 * generation, because GenerateAddInitBralatix_Declaration and GenerateAddEventList stop with an
 * error while lightControlList is null. During event list generation CheckActivateStep carries
 * elapsed script time in timeCalculate across successive calls, so that the activation line lands
 * once the dead time has passed.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Holds the settings of one Pir action as Valid* data items registered in dataItems, and turns
    /// them into property-grid entries, validation results and generated script lines; the
    /// class-level descriptor list is shared by all instances.
    /// </summary>
    public class AppAction_Pir_LightList : AppAction
    {
        /// <summary>
        /// Descriptors shared by every instance: InitClass builds them once, and the field stays
        /// null until then, which is the condition the constructor tests.
        /// </summary>
        static DataItemDiscriptorList dataItemListClass = null;
        /// <summary>
        /// Per-instance descriptor list: it starts from the shared class list and adds the level,
        /// scene and scale limit entries set up in the constructor. Every lookup by name in this
        /// class goes through this list.
        /// </summary>
        DataItemDiscriptorList dataItemList;

        #region DataItems

        /// <summary>
        /// Dead time in seconds: CheckActivateStep multiplies it by 1000 and writes the activation
        /// line only once this much script delay has built up.
        /// </summary>
        public ValidUInt16 deadTime;
        /// <summary>
        /// Mode text from which GetPirModeLightOn and GetPirModeReductionCount derive whether the
        /// action switches the light on and how many reduction steps (0, 1 or 2) follow.
        /// </summary>
        public ValidString pirMode;
        public ValidString fadeTimeLightOn;
        public ValidString action;
        public ValidDouble level;
        public ValidElement scene;
        public ValidDouble scale;
        public ValidString effectEnable;
        public ValidBool onlyInTwilight;

        public ValidBool lightCanBeOff;

        /// <summary>
        /// Delay before reduction step 1 in seconds; event list generation multiplies it by 1000 to
        /// get milliseconds, as it does for step 2 and the off delay.
        /// </summary>
        public ValidDouble timeDelayStep1;
        public ValidString fadeTimeStep1;
        public ValidString actionStep1;
        public ValidDouble levelStep1;
        public ValidElement sceneStep1;
        public ValidDouble scaleStep1;
        public ValidBool scaleLimitEnableStep1;
        public ValidDouble scaleLimitStep1;

        public ValidDouble timeDelayStep2;
        public ValidString fadeTimeStep2;
        public ValidString actionStep2;
        public ValidDouble levelStep2;
        public ValidElement sceneStep2;
        public ValidDouble scaleStep2;
        public ValidBool scaleLimitEnableStep2;
        public ValidDouble scaleLimitStep2;

        /// <summary>
        /// When valid and false, the off step is left out of the generated event list; when not
        /// valid, the off step is still generated.
        /// </summary>
        public ValidBool lightCanGoOff;
        public ValidDouble timeDelayOff;
        public ValidString fadeTimePirLightOff;

        public ValidBool onlyInCondition;

        /// <summary>
        /// Elapsed script time in milliseconds, summed by CheckActivateStep during one event list
        /// generation; GenerateAddEventList resets it to 0 before the steps and again before the
        /// Else branch.
        /// </summary>
        int timeCalculate;

        /// <summary>
        /// Lower bound of the delay editors, and also the bound for scene numbers during
        /// generation: a scene number above 15 stops generation with an error.
        /// </summary>
        const int conMinDelayTime = 15;
        const int conMaxDelayTime = 24 * 3600 * 1; //max 86400s -> 24h
        /// <summary>
        /// Range of the scale editors in percent; generation casts the scale to byte, so 90.0 is
        /// written as 90.
        /// </summary>
        const double conMinScale = 10.0;
        const double conMaxScale = 99.0;

        #endregion

        
        /// <summary>
        /// Visible in the zone control grid only when the base allows it and at most one dummy
        /// input device feeds this action.
        /// </summary>
        public override bool WebUiVisibleInZoneControlPropertiyGrid
        {
            get
            {
                if (base.WebUiVisibleInZoneControlPropertiyGrid)
                {
                    // one dummy is active -> not swarm 
                    if( this.InputCountDummyDevice > 1 )
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// In group grids the action is hidden only for an input with crown function whose dummy
        /// inputs carry nothing but single-dummy actions; in every other case it is visible.
        /// </summary>
        public override bool WebUiVisibleInGroupPropertiyGrid
        {
            get
            {
                if( this.IsInputWithCrownFunction )
                {
                    // The first flag is set by an action below a dummy input that has exactly one
                    // dummy device, the second by an action with any other count; the result after
                    // the scan depends on both.
                    bool swarmPIRdummyFound = false;
                    bool dalipirFound = false;
                    for( int i = 0; i < UserCount; i++ )
                    {
                        AppInput tempInput = UserGetElement( i ) as AppInput;
                        // Only inputs flagged as dummy devices are scanned; inputs without a
                        // dummyDevice value are skipped.
                        if( ( tempInput != null ) && ( tempInput.dummyDevice != null ) && ( tempInput.dummyDevice.Wert == true ) )
                        {
                            for( int j = 0; j < tempInput.Count; j++ )
                            {
                                AppAction pirAction = tempInput.GetElement( j ) as AppAction;
                                if( pirAction != null )
                                {
                                    if( pirAction.InputCountDummyDevice == 1 )
                                    {
                                        swarmPIRdummyFound = true;
                                    }
                                    else
                                    {
                                        dalipirFound = true;
                                    }
                                }
                            }
                        }
                    }
                    // Example: two dummy inputs, each holding one action whose
                    // InputCountDummyDevice is 1, leave swarmPIRdummyFound true and dalipirFound
                    // false, so the action is hidden; one more action with a count of 2 makes it
                    // visible again.
                    if( swarmPIRdummyFound && !dalipirFound )
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Builds the shared descriptor list on the first call and does nothing afterwards. The
        /// names given here are the keys that the constructor and FillDataItemDiscriptorList look
        /// up.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemListClass == null)
            {
                DataItemDiscriptor did = null;
                DataItemEditor_ListToString diel = null;

                dataItemListClass = new DataItemDiscriptorList();

                // These first three items are plain descriptors with no editor; the number is
                // passed through to the descriptor unchanged.
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("deadTime", 75));

                // The internal texts added here are the values pirMode holds. GetPirModeLightOn,
                // GetPirModeReductionCount and Check compare against exactly these spellings,
                // including the lowercase half automatic ones.
                did = new DataItemDiscriptor("pirMode", "IDS_P_PirMode", "IDS_C_Default", TypeTranslation.ByList);
                diel = new DataItemEditor_ListToString(true);
                did.DataItemEditor = diel;
                diel.AddItem("FullAutomatic", "IDS_V_FullAutomatic");
                diel.AddItem("FullAutomaticOneReduction", "IDS_V_FullAutomaticOneReduction");
                diel.AddItem("FullAutomaticTwoReduction", "IDS_V_FullAutomaticTwoReduction");
                diel.AddItem("halfAutomatic", "IDS_V_HalfAutomatic");
                diel.AddItem("halfAutomaticOneReduction", "IDS_V_HalfAutomaticOneReduction");
                diel.AddItem("halfAutomaticTwoReduction", "IDS_V_HalfAutomaticTwoReduction");
                dataItemListClass.list.Add(did);

                // FillListForFadeTime fills the choices for every fade time entry; GetDaliFadeTime
                // later turns the selected text into the fade value written to the script.
                did = new DataItemDiscriptor("fadeTimeLightOn", "IDS_P_FadeTime", "IDS_C_PirLightOn", TypeTranslation.ByList);
                diel = new DataItemEditor_ListToString(true);
                diel.FillListForFadeTime();
                did.DataItemEditor = diel;
                dataItemListClass.list.Add(did);

                // Choices for the switch-on action. GenerateAddEventList has a case for each of
                // these texts and reports an error for any text without a case.
                did = new DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_PirLightOn", TypeTranslation.ByList);
                diel = new DataItemEditor_ListToString(true);
                did.DataItemEditor = diel;
                diel.AddItem("startRegulation", "IDS_V_StartRegulation");
                diel.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                diel.AddItem("goToLevel", "IDS_V_GoToLevel");
                diel.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
                diel.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                diel.AddItem("goToScene", "IDS_V_GoToScene");
                diel.AddItem("gotoLastScene", "IDS_V_GoToLastScene");
                diel.AddItem("goToMasterLevel", "IDS_V_GoToMasterLevel");
                diel.AddItem("goToMasterLevelRegulation", "IDS_V_GoToMasterLevelRegulation");
                dataItemListClass.list.Add(did);

                // Scale is offered only for the scaled regulation action; its editor keeps the
                // value between conMinScale and conMaxScale.
                did = new DataItemDiscriptor("scale", "IDS_P_Scale", "IDS_C_PirLightOn", false);
                did.DataItemEditor = new DataItemEditor_Number(conMinScale, conMaxScale, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_PirLightOn", false);
                diel = new DataItemEditor_ListToString(true);
                did.DataItemEditor = diel;
                diel.AddItem("noChange", "IDS_V_NoChange");
                diel.AddItem("enable", "IDS_V_Enable");
                diel.AddItem("disable", "IDS_V_Disable");
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("onlyInTwilight", "IDS_P_OnlyInTwilight", "IDS_C_PirLightOn", false);      
                did.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("lightCanBeOff", "IDS_P_LightCanBeOff", "IDS_C_PirLightOn", false);      
                did.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(did);

                // The delay editors for step 1, step 2 and switch-off share the same bounds, from
                // conMinDelayTime to conTimeDelayMax.
                did = new DataItemDiscriptor("timeDelayStep1", "IDS_P_TimeDelayStep", "IDS_C_Step1", false);         
                did.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conTimeDelayMax, DataItemEditor_Number.TypeResolution.Minute);
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("fadeTimeStep1", "IDS_P_FadeTime", "IDS_C_Step1", false);              
                diel = new DataItemEditor_ListToString(true);
                diel.FillListForFadeTime();
                did.DataItemEditor = diel;
                dataItemListClass.list.Add(did);

                // Step actions offer a smaller set than the switch-on action;
                // FillDataItemDiscriptorList adjusts on each call which regulation and variable
                // level choices are enabled.
                did = new DataItemDiscriptor("actionStep1", "IDS_P_Action", "IDS_C_Step1", false);                  
                diel = new DataItemEditor_ListToString( true );
                did.DataItemEditor = diel;
                diel.AddItem("goToLevel", "IDS_V_GoToLevel");
                diel.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
                diel.AddItem("goToScene", "IDS_V_GoToScene");
                diel.AddItem("startRegulation", "IDS_V_StartRegulation");
                diel.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("scaleStep1", "IDS_P_Scale", "IDS_C_Step1", false);
                did.DataItemEditor = new DataItemEditor_Number(conMinScale, conMaxScale, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("scaleLimitEnableStep1", "IDS_P_ScaleLimitEnableStep", "IDS_C_Step1", false);      
                did.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("timeDelayStep2", "IDS_P_TimeDelayStep", "IDS_C_Step2", false);         
                did.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conTimeDelayMax, DataItemEditor_Number.TypeResolution.Minute);
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("fadeTimeStep2", "IDS_P_FadeTime", "IDS_C_Step2", TypeTranslation.ByList);          
                diel = new DataItemEditor_ListToString(true);
                diel.FillListForFadeTime();
                did.DataItemEditor = diel;
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("actionStep2", "IDS_P_Action", "IDS_C_Step2", TypeTranslation.ByList);               
                diel = new DataItemEditor_ListToString(true);
                did.DataItemEditor = diel;
                diel.AddItem("goToLevel", "IDS_V_GoToLevel");
                diel.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
                diel.AddItem("goToScene", "IDS_V_GoToScene");
                diel.AddItem("startRegulation", "IDS_V_StartRegulation");
                diel.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("scaleStep2", "IDS_P_Scale", "IDS_C_Step2", false);
                did.DataItemEditor = new DataItemEditor_Number(conMinScale, conMaxScale, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("scaleLimitEnableStep2", "IDS_P_ScaleLimitEnableStep", "IDS_C_Step2", false);
                did.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(did);


                // Shown only outside swarm mode; its value decides whether the off delay and fade
                // time are shown and whether the off step is generated.
                did = new DataItemDiscriptor( "lightCanGoOff", "IDS_P_LightCanGoOff", "IDS_C_PirLightOff", TypeTranslation.ByList );
                did.DataItemEditor = new DataItemEditor_Bool(  );
                dataItemListClass.list.Add( did );

                did = new DataItemDiscriptor("timeDelayOff", "IDS_P_TimeDelayStep", "IDS_C_PirLightOff", false);         
                did.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conTimeDelayMax, DataItemEditor_Number.TypeResolution.Minute);
                dataItemListClass.list.Add(did);

                did = new DataItemDiscriptor("fadeTimePirLightOff", "IDS_P_FadeTime", "IDS_C_PirLightOff", false);         
                diel = new DataItemEditor_ListToString(true);
                diel.FillListForFadeTime();
                did.DataItemEditor = diel;
                dataItemListClass.list.Add(did);


                // The debug entries have no matching data item in this class; they exist only as
                // descriptors in the shared list.
                did = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
                dataItemListClass.list.Add(did);
                did = new DataItemDiscriptor("debugVariableArray", "IDS_P_DebugVariableArray", "IDS_C_Debug", true);
                dataItemListClass.list.Add(did);

                // Offered only when a reduction step exists and a condition is connected; when
                // set, generation wraps the steps in a condition check.
                did = new DataItemDiscriptor( "onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
                did.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add( did );
            }
        }

        /// <summary>
        /// Makes sure the shared list exists, then builds the instance list and creates every data
        /// item by descriptor name, registering each in dataItems with its default value.
        /// </summary>
        public AppAction_Pir_LightList()
        {
            DataItemDiscriptor did = null;

            if (dataItemListClass == null)
            {
                InitClass();
            }

            // dataItemList has no initializer, so this branch runs for every new instance.
            if( dataItemList == null )
            {
                dataItemList = new DataItemDiscriptorList(dataItemListClass);

                // These entries are per instance: the scene editors receive this action, so they
                // cannot live in the shared list.
                did = new DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_PirLightOn", 75);
                did.DataItemEditor = new DataItemEditor_Number(0.1, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.list.Add(did);

                did = new DataItemDiscriptor("scene", "IDS_P_Scene", "IDS_C_PirLightOn", 150);
                did.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(did);

                did = new DataItemDiscriptor("levelStep1", "IDS_P_Level", "IDS_C_Step1", 75);
                did.DataItemEditor = new DataItemEditor_Number(0.1, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.list.Add(did);

                did = new DataItemDiscriptor("sceneStep1", "IDS_P_Scene", "IDS_C_Step1", 150);
                did.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(did);

                did = new DataItemDiscriptor("scaleLimitStep1", "IDS_P_ScaleLimitStep", "IDS_C_Step1", 75);
                did.DataItemEditor = new DataItemEditor_Number(1.0, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.list.Add(did);

                did = new DataItemDiscriptor("levelStep2", "IDS_P_Level", "IDS_C_Step2", 75);
                did.DataItemEditor = new DataItemEditor_Number(0.1, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.list.Add(did);

                did = new DataItemDiscriptor("sceneStep2", "IDS_P_Scene", "IDS_C_Step2", 150);
                did.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(did);

                did = new DataItemDiscriptor("scaleLimitStep2", "IDS_P_ScaleLimitStep", "IDS_C_Step2", 75);
                did.DataItemEditor = new DataItemEditor_Number(1.0, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.list.Add(did);
            }

            // xmlName is the name under which this action type is stored; name is a resource key.
            this.xmlName = "AppAction_Pir_LightList";
            this.name = "IDS_N_ActionPirGear";

            // Every name passed to GetDataItemByName below must match an entry added in InitClass
            // or in the block above.
            this.guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            this.dataItems.Add(this.guid);

            this.titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(this.titel);

            this.deadTime = new ValidUInt16(dataItemList.GetDataItemByName("deadTime"), this);
            // Defaults: 30 s dead time, full automatic mode, go to a 100 % level, 90 % scale,
            // twilight-only on, light allowed to be off.
            this.deadTime.ValidWert = 30;
            this.dataItems.Add(this.deadTime);

            this.pirMode = new ValidString(dataItemList.GetDataItemByName("pirMode"), this);
            this.pirMode.ValidText = "FullAutomatic";
            this.dataItems.Add(this.pirMode);

            this.fadeTimeLightOn = new ValidString(dataItemList.GetDataItemByName("fadeTimeLightOn"), this);
            this.fadeTimeLightOn.ValidText = "default";
            this.dataItems.Add(this.fadeTimeLightOn);

            this.action = new ValidString(dataItemList.GetDataItemByName("action"), this);
            this.action.ValidText = "goToLevel";
            this.dataItems.Add(this.action);

            this.level = new ValidDouble(dataItemList.GetDataItemByName("level"), this);
            this.level.ValidWert = 100.0;
            this.dataItems.Add(this.level);

            this.scene = new ValidElement(dataItemList.GetDataItemByName("scene"), this);
            this.dataItems.Add(this.scene);

            this.scale = new ValidDouble(dataItemList.GetDataItemByName("scale"), this);
            this.scale.ValidWert = 90.0;
            this.dataItems.Add(this.scale);

            this.effectEnable = new ValidString(dataItemList.GetDataItemByName("effectEnable"), this);
            this.effectEnable.ValidText = "noChange";
            this.dataItems.Add(this.effectEnable);

            this.onlyInTwilight = new ValidBool(dataItemList.GetDataItemByName("onlyInTwilight"), this);
            this.onlyInTwilight.ValidWert = true;
            this.dataItems.Add(this.onlyInTwilight);

            this.lightCanBeOff = new ValidBool(dataItemList.GetDataItemByName("lightCanBeOff"), this);
            this.lightCanBeOff.ValidWert = true;
            this.dataItems.Add(this.lightCanBeOff);



            // Step 1 defaults: after 300 s go to 50 %; the scale limit is off, with a value of 20
            // %.
            this.timeDelayStep1 = new ValidDouble(dataItemList.GetDataItemByName("timeDelayStep1"), this);
            this.timeDelayStep1.ValidWert = 300.0;
            this.dataItems.Add(this.timeDelayStep1);

            this.fadeTimeStep1 = new ValidString(dataItemList.GetDataItemByName("fadeTimeStep1"), this);
            this.fadeTimeStep1.ValidText = "default";
            this.dataItems.Add(this.fadeTimeStep1);

            this.actionStep1 = new ValidString(dataItemList.GetDataItemByName("actionStep1"), this);
            this.actionStep1.ValidText = "goToLevel";
            this.dataItems.Add(this.actionStep1);

            this.levelStep1 = new ValidDouble(dataItemList.GetDataItemByName("levelStep1"), this);
            this.levelStep1.ValidWert = 50.0;
            this.dataItems.Add(this.levelStep1);

            this.sceneStep1 = new ValidElement(dataItemList.GetDataItemByName("sceneStep1"), this);
            this.dataItems.Add(this.sceneStep1);

            this.scaleStep1 = new ValidDouble(dataItemList.GetDataItemByName("scaleStep1"), this);
            this.scaleStep1.ValidWert = 50.0;
            this.dataItems.Add(this.scaleStep1);

            this.scaleLimitEnableStep1 = new ValidBool(dataItemList.GetDataItemByName("scaleLimitEnableStep1"), this);
            this.scaleLimitEnableStep1.ValidWert = false;
            this.dataItems.Add(this.scaleLimitEnableStep1);

            this.scaleLimitStep1 = new ValidDouble(dataItemList.GetDataItemByName("scaleLimitStep1"), this);
            this.scaleLimitStep1.ValidWert = 20.0;
            this.dataItems.Add(this.scaleLimitStep1);




            // Step 2 defaults match step 1 except the level, which drops to 20 %.
            this.timeDelayStep2 = new ValidDouble(dataItemList.GetDataItemByName("timeDelayStep2"), this);
            this.timeDelayStep2.ValidWert = 300.0;
            this.dataItems.Add(this.timeDelayStep2);

            this.fadeTimeStep2 = new ValidString(dataItemList.GetDataItemByName("fadeTimeStep2"), this);
            this.fadeTimeStep2.ValidText = "default";
            this.dataItems.Add(this.fadeTimeStep2);

            this.actionStep2 = new ValidString(dataItemList.GetDataItemByName("actionStep2"), this);
            this.actionStep2.ValidText = "goToLevel";
            this.dataItems.Add(this.actionStep2);

            this.levelStep2 = new ValidDouble(dataItemList.GetDataItemByName("levelStep2"), this);
            this.levelStep2.ValidWert = 20.0;
            this.dataItems.Add(this.levelStep2);

            this.sceneStep2 = new ValidElement(dataItemList.GetDataItemByName("sceneStep2"), this);
            this.dataItems.Add(this.sceneStep2);

            this.scaleStep2 = new ValidDouble(dataItemList.GetDataItemByName("scaleStep2"), this);
            this.scaleStep2.ValidWert = 50.0;
            this.dataItems.Add(this.scaleStep2);

            this.scaleLimitEnableStep2 = new ValidBool(dataItemList.GetDataItemByName("scaleLimitEnableStep2"), this);
            this.scaleLimitEnableStep2.ValidWert = false;
            this.dataItems.Add(this.scaleLimitEnableStep2);

            this.scaleLimitStep2 = new ValidDouble(dataItemList.GetDataItemByName("scaleLimitStep2"), this);
            this.scaleLimitStep2.ValidWert = 20.0;
            this.dataItems.Add(this.scaleLimitStep2);


            // Switch-off defaults: the light may go off 300 s after the last step.
            this.lightCanGoOff = new ValidBool(dataItemList.GetDataItemByName("lightCanGoOff"), this);
            this.lightCanGoOff.ValidWert = true;
            this.dataItems.Add(this.lightCanGoOff);

            this.timeDelayOff = new ValidDouble(dataItemList.GetDataItemByName("timeDelayOff"), this);
            this.timeDelayOff.ValidWert = 300.0;
            this.dataItems.Add(this.timeDelayOff);

            this.fadeTimePirLightOff = new ValidString(dataItemList.GetDataItemByName("fadeTimePirLightOff"), this);
            this.fadeTimePirLightOff.ValidText = "default";
            this.dataItems.Add(this.fadeTimePirLightOff);

            // Off by default, so generation builds no condition check unless the user sets it.
            this.onlyInCondition = new ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
            this.onlyInCondition.ValidWert = false;
            this.dataItems.Add(this.onlyInCondition);
        }

        /// <summary>
        /// Base text for generated titles of this action type.
        /// </summary>
        public override string TitelBase
        {
            get { return "ActPir"; }
        }


        /// <summary>
        /// True when the switch-on action or either step action equals the given name, whether or
        /// not the current mode uses that step.
        /// </summary>
        public override bool IsFunctionSet(string parFunctionName)
        {
            if ((action.Text == parFunctionName) || (actionStep1.Text == parFunctionName) || (actionStep2.Text == parFunctionName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Adds the descriptors the property grid should show. With onlyDefault it chooses them
        /// from the current mode and actions; otherwise it adds the whole instance list. The depth
        /// guard limits only this class's own entries, because the base call runs in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    DataItemDiscriptor did = null;
                    DataItemEditor_ListToString diel = null;
                    // Swarm mode removes the two-reduction modes, the second step and the
                    // lightCanGoOff switch from the grid.
                    bool swarmMode = IfSwarm();

                    list.AddItem(dataItemList.GetDataItemByName("pirMode"));
                    did = dataItemList.GetDataItemByName("pirMode");
                    diel = did.DataItemEditor as DataItemEditor_ListToString;
                    if (diel != null)
                    {
                        // The editor objects outlive this call, so both branches set each option
                        // explicitly and a setting left by an earlier call does not linger.
                        if (swarmMode)
                        {
                            diel.ChangeEnable("FullAutomaticTwoReduction", false);
                            diel.ChangeEnable("halfAutomaticTwoReduction", false);
                        }
                        else
                        {
                            diel.ChangeEnable("FullAutomaticTwoReduction", true);
                            diel.ChangeEnable("halfAutomaticTwoReduction", true);
                        }
                    }
                    list.AddItem(did);

                    // Switch-on settings appear only when the action switches the light on, which
                    // excludes the half automatic modes.
                    if (GetPirModeLightOn())
                    {
                        list.AddItem(dataItemList.GetDataItemByName("fadeTimeLightOn"));
                        list.AddItem(dataItemList.GetDataItemByName("action"));
                        did = dataItemList.GetDataItemByName("action");
                        diel = did.DataItemEditor as DataItemEditor_ListToString;
                        if (diel != null)
                        {
                            // Regulation actions are enabled only when a regulation is connected;
                            // the scaled variant also requires that this light is not a slave
                            // light.
                            if (IsRegulationConnected)
                            {
                                diel.ChangeEnable("startRegulation", true);
                                if (IsSlaveLight == false)
                                {
                                    diel.ChangeEnable("startRegulationScaled", true);
                                }
                                else
                                {
                                    diel.ChangeEnable("startRegulationScaled", false);
                                }
                            }
                            else
                            {
                                diel.ChangeEnable("startRegulation", false);
                                diel.ChangeEnable("startRegulationScaled", false);
                            }

                            // The variable level choice stays enabled while any of the three
                            // actions uses it, even without ExpertII access, so a saved selection
                            // remains selectable.
                            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || FeatureLevelVariableUsed())
                            {
                                diel.ChangeEnable("goToLevelVariable", true);
                            }
                            else
                            {
                                diel.ChangeEnable("goToLevelVariable", false);
                            }

                            // Master level choices apply only to slave lights; the regulation
                            // variant also requires a slave light with regulation.
                            if (IsSlaveLight)
                            {
                                diel.ChangeEnable("goToMasterLevel", true);
                                if (IsSlaveLightWithRegulation)
                                {
                                    diel.ChangeEnable("goToMasterLevelRegulation", true);
                                }
                                else
                                {
                                    diel.ChangeEnable("goToMasterLevelRegulation", false);
                                }
                            }
                            else
                            {
                                diel.ChangeEnable("goToMasterLevel", false);
                                diel.ChangeEnable("goToMasterLevelRegulation", false);
                            }

                            // The last-scene choice is enabled only when the application's DALI
                            // unit reports RecallLastScene support; a missing application or unit
                            // disables it.
                            AppApplication app = this.Application;
                            bool recallActivated = false;
                            if (app != null)
                            {
                                if (app.daliUnit != null)
                                {
                                    if (app.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.RecallLastScene))
                                    {
                                        recallActivated = true;
                                    }
                                }
                            }
                            diel.ChangeEnable("gotoLastScene", recallActivated);
                        }

                        // Only the value entry that belongs to the chosen action is added. For
                        // both scene actions the scene editor's list is refreshed before it is
                        // shown.
                        if (action.Text == "goToLevel")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("level"));
                        }

                        if (action.Text == "goToScene")
                        {
                            did = dataItemList.GetDataItemByName("scene");
                            if ((did != null) && (did.DataItemEditor != null))
                            {
                                did.DataItemEditor.ListUpdate();
                            }
                            list.AddItem(did);
                        }

                        if (action.Text == "gotoLastScene")
                        {
                            did = dataItemList.GetDataItemByName("scene");
                            if ((did != null) && (did.DataItemEditor != null))
                            {
                                did.DataItemEditor.ListUpdate();
                            }
                            list.AddItem(did);
                        }

                        if (action.Text == "startRegulationScaled")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("scale"));
                        }
                        // lightCanBeOff is offered only for startRegulation, and only when the
                        // DALI unit supports PirLightCanBeOff; its value sets a flag in the
                        // declaration written by GenerateAddInitBralatix_Declaration.
                        if (action.Text == "startRegulation")
                        {
                            AppApplication app = this.Application;
                            if (app != null)
                            {
                                if (app.daliUnit != null)
                                {
                                    if (app.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.PirLightCanBeOff))
                                    {
                                        list.AddItem(dataItemList.GetDataItemByName("lightCanBeOff"));
                                    }
                                }
                            }
                        }

                      
                        // onlyInTwilight is shown only when one of the outputs below carries a
                        // twilight condition action, as found by GetTwilightExist.
                        if (GetTwilightExist())
                        {
                            list.AddItem(dataItemList.GetDataItemByName("onlyInTwilight"));
                        }

                        // effectEnable appears only when an effect is connected; otherwise its
                        // stored value is still used during generation.
                        if (IsEffectConnected)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("effectEnable"));
                        }
                    }

                    // Step 1 settings appear for modes with one or two reductions.
                    if (GetPirModeReductionCount() > 0)
                    {
                        if (IsConditionConnected)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
                        }

                        list.AddItem(dataItemList.GetDataItemByName("timeDelayStep1"));
                        list.AddItem(dataItemList.GetDataItemByName("fadeTimeStep1"));
                        list.AddItem(dataItemList.GetDataItemByName("actionStep1"));
                        did = dataItemList.GetDataItemByName("actionStep1");
                        diel = did.DataItemEditor as DataItemEditor_ListToString;
                        if (diel != null)
                        {
                            if (IsRegulationConnected)
                            {
                                diel.ChangeEnable("startRegulation", true);
                                if (IsSlaveLight == false)
                                {
                                    diel.ChangeEnable("startRegulationScaled", true);
                                }
                                else
                                {
                                    diel.ChangeEnable("startRegulationScaled", false);
                                }
                                
                                // The toggle regulation choices are adjusted here by the same
                                // regulation and slave light rules as the start regulation
                                // choices.
                                diel.ChangeEnable("toggleRegulation", true);

                                if (IsSlaveLight == false)
                                {
                                    diel.ChangeEnable("toggleRegulationScaled", true);
                                }
                                else
                                {
                                    diel.ChangeEnable("toggleRegulationScaled", false);
                                }
                            }
                            else
                            {
                                diel.ChangeEnable("startRegulation", false);
                                diel.ChangeEnable("startRegulationScaled", false);
                                diel.ChangeEnable("toggleRegulation", false);
                                diel.ChangeEnable("toggleRegulationScaled", false);
                            }
                        }
                        // The same variable level rule as for the switch-on action applies to step
                        // 1.
                        if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || FeatureLevelVariableUsed())
                        {
                            diel.ChangeEnable("goToLevelVariable", true);
                        }
                        else
                        {
                            diel.ChangeEnable("goToLevelVariable", false);
                        }
                        // The scale limit value follows its enable switch, so changing the switch
                        // changes which entries the grid shows on the next fill.
                        if (actionStep1.Text == "goToLevel")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("levelStep1"));
                        }
                        if (actionStep1.Text == "goToScene")
                        {
                            did = dataItemList.GetDataItemByName("sceneStep1");
                            if ((did != null) && (did.DataItemEditor != null))
                            {
                                did.DataItemEditor.ListUpdate();
                            }
                            list.AddItem(did);
                        }
                        if (actionStep1.Text == "startRegulationScaled")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("scaleStep1"));
                            list.AddItem(dataItemList.GetDataItemByName("scaleLimitEnableStep1"));
                            if (scaleLimitEnableStep1.Wert == true)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("scaleLimitStep1"));
                            }
                        }
                    }

                    // Step 2 settings need two reductions and are hidden in swarm mode, which
                    // matches Check rejecting two-reduction modes when a swarm region exists.
                    if (this.GetPirModeReductionCount() > 1 && !swarmMode)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("timeDelayStep2"));
                        list.AddItem(dataItemList.GetDataItemByName("fadeTimeStep2"));
                        list.AddItem(dataItemList.GetDataItemByName("actionStep2"));
                        did = dataItemList.GetDataItemByName("actionStep2");
                        diel = did.DataItemEditor as DataItemEditor_ListToString;
                        if (diel != null)
                        {
                            if (IsRegulationConnected)
                            {
                                diel.ChangeEnable("startRegulation", true);
                                if (IsSlaveLight == false)
                                {
                                    diel.ChangeEnable("startRegulationScaled", true);
                                }
                                else
                                {
                                    diel.ChangeEnable("startRegulationScaled", false);
                                }
                                diel.ChangeEnable("toggleRegulation", true);

                                if (IsSlaveLight == false)
                                {
                                    diel.ChangeEnable("toggleRegulationScaled", true);
                                }
                                else
                                {
                                    diel.ChangeEnable("toggleRegulationScaled", false);
                                }
                            }
                            else
                            {
                                diel.ChangeEnable("startRegulation", false);
                                diel.ChangeEnable("startRegulationScaled", false);
                                diel.ChangeEnable("toggleRegulation", false);
                                diel.ChangeEnable("toggleRegulationScaled", false);

                            }

                            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || FeatureLevelVariableUsed())
                            {
                                diel.ChangeEnable("goToLevelVariable", true);
                            }
                            else
                            {
                                diel.ChangeEnable("goToLevelVariable", false);
                            }
                        }
                        if (actionStep2.Text == "goToLevel")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("levelStep2"));
                        }
                        if (actionStep2.Text == "goToScene")
                        {
                            did = dataItemList.GetDataItemByName("sceneStep2");
                            if ((did != null) && (did.DataItemEditor != null))
                            {
                                did.DataItemEditor.ListUpdate();
                            }
                            list.AddItem(did);
                        }
                        if (actionStep2.Text == "startRegulationScaled")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("scaleStep2"));
                            list.AddItem(dataItemList.GetDataItemByName("scaleLimitEnableStep2"));
                            if (scaleLimitEnableStep2.Wert == true)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("scaleLimitStep2"));
                            }
                        }
                    }

                    if (!swarmMode)
                    {
                        list.AddItem( dataItemList.GetDataItemByName( "lightCanGoOff" ) );
                    }

                    // The off delay and fade time follow lightCanGoOff even in swarm mode, where
                    // the switch itself is not shown; its default of true keeps them visible.
                    if( lightCanGoOff.Wert == true )
                    {
                        list.AddItem(dataItemList.GetDataItemByName("timeDelayOff"));
                        list.AddItem(dataItemList.GetDataItemByName("fadeTimePirLightOff"));
                    }
                }
                else
                {
                    // Without onlyDefault every instance descriptor is added, whatever the mode.
                    list.AddList(dataItemList);
                }
            }

            // Runs at any depth, so base entries are added even when this class skipped its own.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Display text built from the current title.
        /// </summary>
        public override string ToString()
        {
            return "Pir/Timer " + this.titel.Text;
        }

        /// <summary>
        /// Creates a new action with a fresh guid and copies each setting value through the
        /// SetValid* setters; the title is not among the copied values.
        /// </summary>
        public override Element MakeClone( string parCopyExtension, Element parSystem )
        {
            AppAction_Pir_LightList newAct;

            newAct = new AppAction_Pir_LightList();

            Guid newGuid = Guid.NewGuid();
            newAct.guid.ValidText = newGuid.ToString();

            newAct.deadTime.SetValidUInt16 = deadTime;
            newAct.pirMode.SetValidString = pirMode;
            newAct.fadeTimeLightOn.SetValidString = fadeTimeLightOn;
            newAct.action.SetValidString = action;
            newAct.level.SetValidDouble = level;
            newAct.scene.SetValidElement = scene;
            newAct.scale.SetValidDouble = scale;
            newAct.effectEnable.SetValidString = effectEnable;
            newAct.onlyInTwilight.SetValidBool = onlyInTwilight;
            newAct.lightCanBeOff.SetValidBool = lightCanBeOff;

            newAct.timeDelayStep1.SetValidDouble = timeDelayStep1;
            newAct.fadeTimeStep1.SetValidString = fadeTimeStep1;
            newAct.actionStep1.SetValidString = actionStep1;
            newAct.levelStep1.SetValidDouble = levelStep1;
            newAct.sceneStep1.SetValidElement = sceneStep1;
            newAct.scaleStep1.SetValidDouble = scaleStep1;
            newAct.scaleLimitEnableStep1.SetValidBool = scaleLimitEnableStep1;
            newAct.scaleLimitStep1.SetValidDouble = scaleLimitStep1;

            newAct.timeDelayStep2.SetValidDouble = timeDelayStep2;
            newAct.fadeTimeStep2.SetValidString = fadeTimeStep2;
            newAct.actionStep2.SetValidString = actionStep2;
            newAct.levelStep2.SetValidDouble = levelStep2;
            newAct.sceneStep2.SetValidElement = sceneStep2;
            newAct.scaleStep2.SetValidDouble = scaleStep2;
            newAct.scaleLimitEnableStep2.SetValidBool = scaleLimitEnableStep2;
            newAct.scaleLimitStep2.SetValidDouble = scaleLimitStep2;

            newAct.lightCanGoOff.SetValidBool = lightCanGoOff;
            newAct.timeDelayOff.SetValidDouble = timeDelayOff;
            newAct.fadeTimePirLightOff.SetValidString = fadeTimePirLightOff;

            newAct.onlyInCondition.SetValidBool = onlyInCondition;

            // The clone gets a title only when a copy extension is given, derived from this title
            // by StringUtil.MakeCopyString. The container comes from parSystem when that is an
            // application and from this action's own container otherwise; when neither exists,
            // nothing is renamed.
            if (parCopyExtension != null)
            {
                AppActionContainer actCon = null;
                AppApplication app = parSystem as AppApplication;
                if (app != null)
                {
                    actCon = app.actionContainer;
                }
                else
                {
                    actCon = ActionContainer;
                }

                if (actCon != null)
                {
                    actCon.ChangeTitel(newAct, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
            }

            return newAct;
        }

        /// <summary>
        /// True when any of the three actions uses a variable level; FillDataItemDiscriptorList
        /// uses it to keep that choice enabled.
        /// </summary>
        bool FeatureLevelVariableUsed()
        {
            if( ( action.Text == "goToLevelVariable" ) || ( actionStep1.Text == "goToLevelVariable" ) || ( actionStep2.Text == "goToLevelVariable" ) )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Drops the binding made by SetLightControlList; the generators then report No light
        /// output until a new list is set.
        /// </summary>
        public override void ClearLightControlList()
        {
            this.lightControlList = null;
        }

        /// <summary>
        /// Binds this action to a light control list, allowing one Pir action per list.
        /// </summary>
        public override bool SetLightControlList( AppLightControlList parLightControlList, ErrorContainer parError )
        {
            // An inactive action succeeds without binding, so lightControlList stays null for it.
            if(ActionActivated == false )
            {
                return true;
            }
            // The list records its Pir action in actionPir. A second action that reaches the same
            // list adds an error and returns false instead of replacing the first.
            if( parLightControlList.actionPir == null )
            {
                this.lightControlList = parLightControlList;
                this.lightControlList.actionPir = this;
                // Scenes named by the actions are marked in use on the list: for the switch-on
                // action both scene actions count, for the steps only goToScene.
                if ((this.action.Text == "goToScene") || (this.action.Text == "gotoLastScene"))
                {
                    this.lightControlList.SceneSetUse(this.scene.TitelText, false);
                }
                if (this.actionStep1.Text == "goToScene")
                {
                    this.lightControlList.SceneSetUse(this.sceneStep1.TitelText, false);
                }
                if (this.actionStep2.Text == "goToScene")
                {
                    this.lightControlList.SceneSetUse(this.sceneStep2.TitelText, false);
                }
                return true;
            }
            else
            {
                parError.AddError("Doppelter Pir!", this);
            }

            return false;
        }

        /// <summary>
        /// Only the three half automatic texts give false; every other text, including one not in
        /// the editor list, gives true.
        /// </summary>
        private bool GetPirModeLightOn()
        {
            bool retVal = true;
            string txt = this.pirMode.Text;

            if( ( txt == "halfAutomatic" )
                || ( txt == "halfAutomaticOneReduction" )
                || ( txt == "halfAutomaticTwoReduction" ) )
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Maps the mode to its number of reduction steps: the One modes give 1, the Two modes give
        /// 2, and any other text, such as FullAutomatic, gives 0.
        /// </summary>
        private int GetPirModeReductionCount()
        {
            int retVal = 0;
            switch (this.pirMode.Text)
            {
                case "halfAutomaticOneReduction":
                case "FullAutomaticOneReduction":
                    retVal = 1;
                    break;
                case "halfAutomaticTwoReduction":
                case "FullAutomaticTwoReduction":
                    retVal = 2;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Searches this action's own child elements for an output that has a user element stored
        /// as AppAction_TwilightCondition_LightList; the first match ends the search.
        /// </summary>
        private bool GetTwilightExist()
        {
            for (int i = 0; i < this.Count; i++)
            {
                AppOutput output = this.GetElement(i) as AppOutput;
                if (output != null)
                {
                    if (output.UserGetElementByXmlName("AppAction_TwilightCondition_LightList") != null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Validates the settings only when a swarm region is found. After a failure it keeps going
        /// so that every problem is added, and it accepts a null error container, in which case it
        /// only returns the result.
        /// </summary>
        public override bool  Check(bool parIncludeDevices, ErrorContainer parError)
        {
            bool ret = true;

            ViewBoxes.ViewBoxRegion swarmRegion = GetSwarmViewBoxRegion();
            if (swarmRegion != null)
            {
                // Two-reduction modes are rejected in a swarm, which matches the grid hiding them
                // there.
                if( ( this.pirMode.Text == "FullAutomaticTwoReduction" ) || ( this.pirMode.Text == "halfAutomaticTwoReduction" ) )
                {
                    if( parError != null )
                    {
                        parError.AddError( "Missing motion detection mode", "Missing motion detection mode", this,  GetConnectedRegionsString(),  GetConnectedOutputString() );
                    }
                    ret = false;
                }

                // The switch-on level must be strictly above the swarm level: for example, a swarm
                // level of 20 rejects a level of 20 but accepts 20.1.
                if (this.action.Text == "goToLevel")
                {
                    if (this.level.Wert <= swarmRegion.swarmLevel.Wert)
                    {
                        if (parError != null)
                        {
                            parError.AddError("Level equal or below swarm level", "Level equal or below swarm level", this, GetConnectedRegionsString(), GetConnectedOutputString());
                        }
                        ret = false;
                    }
                }

                // The step 1 level is checked only for the one-reduction modes, because the
                // two-reduction ones were already rejected above.
                if ((this.pirMode.Text == "FullAutomaticOneReduction") || (this.pirMode.Text == "halfAutomaticOneReduction"))
                {
                    if (this.actionStep1.Text == "goToLevel")
                    {
                        if (this.levelStep1.Wert <= swarmRegion.swarmLevel.Wert)
                        {
                            if (parError != null)
                            {
                                parError.AddError("Reduction level equal or below swarm level", "Reduction level equal or below swarm level", this, GetConnectedRegionsString(), GetConnectedOutputString());
                            }
                            ret = false;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Name of the script array for this action; GenerateAddInitBralatix_Declaration fills its
        /// slots and BralatixStateQuery reads slot 0.
        /// </summary>
        public override string GenerateGetArrayName()
        {
            return "$global_" + StringUtil.Cleanup( titel.Text);
        }

        /// <summary>
        /// The Condition request gets a separate variable with a C_ infix, which
        /// GenerateAddEventList uses to capture condition states; any other name returns the array
        /// name.
        /// </summary>
        public override string GenerateGetVariableName(string parActionName)
        {
            if( parActionName == "Condition" )
            {
                return "$global_C_" + StringUtil.Cleanup(titel.Text);
            }
            return GenerateGetArrayName();
        }

        /// <summary>
        /// Event list name built from the title; the declaration links it to the array, and
        /// GenerateAddEventList opens the list under the same name.
        /// </summary>
        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + titel.Text);
        }

        /// <summary>
        /// Writes the array initialization for this action into the script source; without a bound
        /// light control list it adds an error and writes nothing.
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration( BralatixData bralatixData, ref byte tab, ErrorContainer error )
        {
            if( lightControlList == null )
            {
                error.AddError( "No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString() );
                return false;
            }

            string varName = StringUtil.Cleanup("$global_" + titel.Text);
            string addString;
            string listName;

                        
            bralatixData.AddBralatixSourceLine( tab, "" );
            bralatixData.AddBralatixSourceLine( tab, "//Pir Liste: " + titel?.ToString() );
            // Slot 0 is set to 2, and slot 1 receives the event list id through SetEventListId.
            bralatixData.AddBralatixSourceLine( tab, varName + "[0] = 2" );

            listName = GenerateGetSignalEventListName();
            bralatixData.AddBralatixSourceLine( tab, "SetEventListId( " + varName + "[1], " + listName + " )" );

            // Slot 2 gets 0x04 when the light may not go off and 0 otherwise.
            if (lightCanBeOff.Wert == false)
            {
                addString = varName + "[2] = 0x04";
            }
            else
            {
                addString = varName + "[2] = 0";
            }
            bralatixData.AddBralatixSourceLine( tab, addString );

            return true;
        }

        /// <summary>
        /// Writes the EventList for this action: an optional switch-on block, then reduction steps
        /// 1 and 2, then the off step, each preceded by its delay. CheckActivateStep places the
        /// activation line once the dead time has elapsed. An unknown action text or an invalid
        /// scene stops generation with false, possibly after some lines were already added.
        /// </summary>
        public override bool GenerateAddEventList( BralatixData bralatixData, ErrorContainer error )
        {
            // Indent of the generated lines inside the list: a nested If block adds 2, and its end
            // subtracts 2 again.
            byte tab = 2;
            // Level, scene and scale start at 0, and that 0 is what gets written when a value is
            // missing and only a warning is raised.
            byte lightFadeTime = 0;
            byte lightLevel = 0;
            byte scene = 0;
            byte scaleLevel = 0;
            byte eventEffect = 0;
            byte onlyInCondition;
            bool addElse = false;

            if( lightControlList == null )
            {
                error.AddError( "No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString() );
                return false;
            }

            // Every light command receives this list array as its first argument.
            string lightControlListArrayList = lightControlList.GenerateGetArrayName();

            onlyInCondition = 0;
            // Effect code passed to the switch-on command: disable gives 1, enable gives 2, and
            // noChange or any other text leaves 0.
            switch( this.effectEnable.Text )
            {
                case "disable":
                    eventEffect = 1;
                    break;
                case "enable":
                    eventEffect = 2;
                    break;
            }

            // The local flag written to the script comes from onlyInTwilight, not from the
            // onlyInCondition setting, which controls the condition block further down.
            if( this.onlyInTwilight.Wert == true )
            {
                onlyInCondition = 1;
            }

            bralatixData.AddBralatixSourceLine(0, "" );
            bralatixData.AddBralatixSourceLine(0, "" );
            bralatixData.AddBralatixSourceLine(0, "//Pir Action: " + titel?.ToString() );
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName() );

            // GenerateHelper_CheckCase writes its own lines and may change tab; when it fails,
            // generation returns false at this point.
            if (this.GenerateHelper_CheckCase(bralatixData, ref tab, error) == false)
            {
                return false;
            }

            int addDelay;
            // The switch-on block exists only in full automatic modes; half automatic modes begin
            // directly with the reduction steps.
            if( GetPirModeLightOn() )
            {
                bralatixData.AddBralatixSourceLine( tab, "If( StartBySignal )" );
                tab += 2;

                lightFadeTime = GetDaliFadeTime(this.fadeTimeLightOn);
                // Each action writes LightControlListPirLightOn with a numeric action code as the
                // second argument; startRegulation and goToMasterLevelRegulation both use 2, and
                // the fourth argument carries the level, scale or scene number.
                switch (this.action.Text)
                {
                    case "startRegulation":
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightOn( " + lightControlListArrayList + "[], 2, " + lightFadeTime.ToString() + ", 0, " + eventEffect.ToString() + ", " + onlyInCondition.ToString() + " )" );
                        break;
                    case "startRegulationScaled":
                        // The explicit cast drops the fraction, so a scale of 90.0 is written as
                        // 90.
                        scaleLevel = (byte)this.scale.Wert;
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightOn( " + lightControlListArrayList + "[], 2, " + lightFadeTime.ToString() + ", " + scaleLevel.ToString() + ", " + eventEffect.ToString() + ", " + onlyInCondition.ToString() + " )" );
                        break;
                    case "goToLevel":
                        // An invalid level only raises a warning and writes 0 as the level.
                        if ( this.level.Valid)
                        {
                            lightLevel = DaliUtil.InverseDimmkurvePercentToDali(this.level.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightOn( " + lightControlListArrayList + "[], 1, " + lightFadeTime.ToString() + ", " + lightLevel.ToString() + " ," + eventEffect.ToString() + ", " + onlyInCondition.ToString() + " )" );
                        break;
                    case "goToLevelVariable":
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightOn( " + lightControlListArrayList + "[], 6, " + lightFadeTime.ToString() + ", 0 ," + eventEffect.ToString() + ", " + onlyInCondition.ToString() + " )" );
                        break;
                    case "goToLastLevel":
                        // Last level writes the fixed value 255 as the level argument.
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightOn( " + lightControlListArrayList + "[], 1, " + lightFadeTime.ToString() + ", 255," + eventEffect.ToString() + ", " + onlyInCondition.ToString() + " )" );
                        break;
                    case "goToScene":
                    case "gotoLastScene":
                        // Both scene actions look up, on the bound list, the number of the scene
                        // selected in the scene field; last scene writes code 7 and plain scene
                        // writes code 4.
                        short sceneNr = lightControlList.GetSceneNumber(this.scene.TitelText);
                        // A number above 15 rejects the scene, adds an error and ends generation
                        // with false.
                        if (sceneNr > conMinDelayTime)
                        {
                            String errorText = Resource.GetString("IDS_E_NoSceneDefined");
                            error.AddError(errorText, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                            return false;
                        }
                        if (this.action.Text == "gotoLastScene")
                        {
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListPirLightOn( " + lightControlListArrayList + "[], 7, " + lightFadeTime.ToString() + ", " + sceneNr.ToString() + "," + eventEffect.ToString() + ", " + onlyInCondition.ToString() + " )");
                        }
                        else
                        {
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListPirLightOn( " + lightControlListArrayList + "[], 4, " + lightFadeTime.ToString() + ", " + sceneNr.ToString() + "," + eventEffect.ToString() + ", " + onlyInCondition.ToString() + " )");
                        }
                        break;
                    case "goToMasterLevel":
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightOn( " + lightControlListArrayList + "[], 5, " + lightFadeTime.ToString() + ", 0," + eventEffect.ToString() + ", " + onlyInCondition.ToString() + " )" );
                        break;
                    case "goToMasterLevelRegulation":
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightOn( " + lightControlListArrayList + "[], 2, " + lightFadeTime.ToString() + ", 0, " + eventEffect.ToString() + ", " + onlyInCondition.ToString() + " )" );
                        break;
                    // Any other action text is an error; the nothing case after default writes no
                    // command but still reaches the closing EndIf.
                    default:
                        error.AddError( "Invalid Action", this );
                        return false;
                    case "nothing":
                        break;
                }

                tab -= 2;
                bralatixData.AddBralatixSourceLine( tab, "EndIf" );
            }


            // timeCalculate is cleared here so that each generation counts time from the start of
            // the list; every CheckActivateStep call below shares this count.
            timeCalculate = 0;
            addDelay = 0;
            // Step 1 is written only when there is at least one reduction, a valid action other
            // than nothing, and a valid delay.
            if ( ( this.GetPirModeReductionCount() > 0 ) && ( this.actionStep1.Valid ) && ( this.actionStep1.Text != "nothing" ) && ( this.timeDelayStep1.Valid ) )
            {
                // With onlyInCondition the condition variable is cleared, each connected switch
                // condition writes its capture and updates the mask, and the steps are wrapped in
                // If(variable == mask); addElse later adds the alternative branch.
                if( this.onlyInCondition.Wert == true )
                {
                    string conditionVariableName = GenerateGetVariableName( "Condition" );
                    int conditionVariableMask = 0;

                    bralatixData.AddBralatixSourceLine( tab, conditionVariableName + " = 0" );

                    // The loop has no fixed bound: it ends when the helper returns null for index
                    // i, and a failed capture ends generation.
                    for( int i = 0; ; i++ )
                    {
                        AppAction conditionAction = GenerateHelper_GetNextConnectedActionSwitchCondition( i );
                        if( conditionAction == null )
                        {
                            break;
                        }

                        if( conditionAction.GenerateConditionCaptureState( conditionVariableName, bralatixData, tab, error, ref conditionVariableMask ) == false )
                        {
                            return false;
                        }
                    }

                    bralatixData.AddBralatixSourceLine( tab, "If( " + conditionVariableName + " == " + conditionVariableMask.ToString() + " )" );
                    tab += 2;
                    addElse = true;
                }
                // CheckActivateStep consumes the part of the step 1 delay that falls inside the
                // dead time and returns the rest in milliseconds. For example, a dead time of 30
                // and a step delay of 300 write Delay(30000) and the activation line, and then
                // Delay(270000) here.
                addDelay = CheckActivateStep( bralatixData, tab, lightControlListArrayList, (int)( this.timeDelayStep1.Wert * 1000 ), false );
                if( addDelay > 0 )
                {
                    bralatixData.AddBralatixSourceLine( tab, "Delay( " + addDelay.ToString() + " )" );
                }

                lightFadeTime = GetDaliFadeTime(this.fadeTimeStep1);
                // Step commands use LightControlListPirLightStep with the same numeric codes as
                // the switch-on block and a trailing 0.
                switch (this.actionStep1.Text)
                {
                    case "goToLevel":
                        if ( this.levelStep1.Valid )
                        {
                            lightLevel = DaliUtil.InverseDimmkurvePercentToDali(this.levelStep1.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 1, " + lightFadeTime.ToString() + ", " + lightLevel.ToString() + ", 0 )" );
                        break;
                    case "goToLevelVariable":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 6, " + lightFadeTime.ToString() + ", 0, 0 )");
                        break;
                    case "goToScene":
                        scene = lightControlList.GetSceneNumber(this.sceneStep1.TitelText);
                        // The same scene number bound as in the switch-on block applies here and
                        // ends generation with false.
                        if (scene > conMinDelayTime)
                        {
                            String errorText = Resource.GetString("IDS_E_NoSceneDefined");
                            error.AddError(errorText, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                            return false;
                        }
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 4, " + lightFadeTime.ToString() + ", " + scene.ToString() + ", 0 )" );
                        break;
                    // The scale case writes the same command as startRegulationScaled.
                    case "scale":
                        if (!this.scaleStep1.Valid)
                        {
                            error.AddWarning("Missing scale value", this);
                        }
                        scaleLevel = (byte)this.scaleStep1.Wert;
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 2," + lightFadeTime.ToString() + ", " + scaleLevel.ToString() + ", 0 )" );
                        break;
                    case "startRegulation":
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 2, " + lightFadeTime.ToString() + ", 0, 0 )" );
                        break;
                    case "startRegulationScaled":
                        if (!this.scaleStep1.Valid)
                        {
                            error.AddWarning("Missing scale value", this);
                        }
                        scaleLevel = (byte)this.scaleStep1.Wert;
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 2," + lightFadeTime.ToString() + ", " + scaleLevel.ToString() + ", 0 )" );
                        break;
                    default:
                        error.AddError( "Invalid Action Step 1", this );
                        return false;
                }
            }


            // Step 2 needs two reductions and continues the time count from step 1, so the
            // activation lands in whichever delay the dead time ends in.
            if ((this.GetPirModeReductionCount() > 1) && (this.actionStep2.Valid) && (this.actionStep2.Text != "nothing") && (this.timeDelayStep2.Valid))
            {
                // Example: a dead time of 30 and a step 1 delay of 15 leave timeCalculate at
                // 15000, so a step 2 delay of 300 writes Delay(15000), the activation line, and
                // Delay(285000).
                addDelay = CheckActivateStep( bralatixData, tab, lightControlListArrayList, (int)( this.timeDelayStep2.Wert * 1000 ), false );
                if( addDelay > 0 )
                {
                    bralatixData.AddBralatixSourceLine( tab, "Delay( " + addDelay.ToString() + " )" );
                }

                lightFadeTime = GetDaliFadeTime(this.fadeTimeStep2);
                switch (this.actionStep2.Text)
                {
                    case "goToLevel":
                        if ( this.levelStep2.Valid)
                        {
                            lightLevel = DaliUtil.InverseDimmkurvePercentToDali(this.levelStep2.Wert);
                        }
                        else
                        {
                            error.AddWarning("Missing light level", this);
                        }
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 1, " + lightFadeTime.ToString() + ", " + lightLevel.ToString() + ", 0 )" );
                        break;
                    case "goToLevelVariable":
                        bralatixData.AddBralatixSourceLine(tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 6, " + lightFadeTime.ToString() + ", 0, 0 )");
                        break;
                    case "goToScene":
                        scene = lightControlList.GetSceneNumber(this.sceneStep2.TitelText);
                        if (scene > conMinDelayTime)
                        {
                            String errorText = Resource.GetString("IDS_E_NoSceneDefined");
                            error.AddError(errorText, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                            return false;
                        }
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 4, " + lightFadeTime.ToString() + ", " + scene.ToString() + ", 0 )" );
                        break;
                    case "scale":
                        if (!this.scaleStep2.Valid)
                        {
                            error.AddWarning("Missing scale value", this);
                        }
                        scaleLevel = (byte)this.scaleStep2.Wert;
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 2," + lightFadeTime.ToString() + ", " + scaleLevel.ToString() + ", 0 )" );
                        break;
                    case "startRegulation":
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 2, " + lightFadeTime.ToString() + ", 0, 0 )" );
                        break;
                    case "startRegulationScaled":
                        if (!this.scaleStep2.Valid)
                        {
                            error.AddWarning("Missing scale value", this);
                        }
                        scaleLevel = (byte)this.scaleStep2.Wert;
                        bralatixData.AddBralatixSourceLine( tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 2," + lightFadeTime.ToString() + ", " + scaleLevel.ToString() + ", 0 )" );
                        break;
                    default:
                        error.AddError("Invalid Action Step 2", this);
                        return false;
                }
            }

            // The off step is skipped only when lightCanGoOff is valid and false; an invalid value
            // still generates it.
            if ((this.lightCanGoOff.Valid == false) || ((this.lightCanGoOff.Valid == true) && (this.lightCanGoOff.Wert == true)))
            {
                addDelay = CheckActivateStep( bralatixData, tab, lightControlListArrayList, (int)( this.timeDelayOff.Wert * 1000 ), false );
                if( addDelay > 0 )
                {
                    bralatixData.AddBralatixSourceLine( tab, "Delay( " + addDelay.ToString() + " )" );
                }
                // The off fade passes true as the second GetDaliFadeTime argument, unlike the step
                // fades.
                lightFadeTime = GetDaliFadeTime(this.fadeTimePirLightOff, true);
                
                
                // In a swarm the light is stepped to the swarm level instead of being switched
                // off.
                ViewBoxes.ViewBoxRegion swarmViewBoxRegion = GetSwarmViewBoxRegion();
                if (swarmViewBoxRegion != null)
                {
                    lightLevel = DaliUtil.InverseDimmkurvePercentToDali(swarmViewBoxRegion.swarmLevel.Wert);
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 1, " + lightFadeTime.ToString() + ", " + lightLevel.ToString() + ", 0 )");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListPirLightOff( " + lightControlListArrayList + "[], " + lightFadeTime.ToString() + " )");
                }

            }

            // The Else branch runs when the condition mask does not match. It restarts the time
            // count, waits the step 1 delay and then goes to the off or swarm level without any
            // reduction step.
            if( addElse == true )
            {
                tab -= 2;
                bralatixData.AddBralatixSourceLine( tab, "Else" );

                // The Else branch is a separate path in the script, so the dead time is counted
                // again from 0.
                timeCalculate = 0;
                addDelay = CheckActivateStep(bralatixData, (byte)(tab + 2), lightControlListArrayList, (int)(this.timeDelayStep1.Wert * 1000), false);
                if (addDelay > 0)
                {
                    bralatixData.AddBralatixSourceLine(tab + 2, "Delay( " + addDelay.ToString() + " )");
                }
                lightFadeTime = GetDaliFadeTime(this.fadeTimePirLightOff, true);
                
                ViewBoxes.ViewBoxRegion swarmViewBoxRegion = GetSwarmViewBoxRegion();
                if (swarmViewBoxRegion != null)
                {
                    lightLevel = DaliUtil.InverseDimmkurvePercentToDali(swarmViewBoxRegion.swarmLevel.Wert);
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListPirLightStep( " + lightControlListArrayList + "[], 1, " + lightFadeTime.ToString() + ", " + lightLevel.ToString() + ", 0 )");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListPirLightOff( " + lightControlListArrayList + "[], " + lightFadeTime.ToString() + " )");
                }

                bralatixData.AddBralatixSourceLine( tab, "EndIf" );
            }

            // Activate at end, if the activate time was end and the light are not generated
            CheckActivateStep( bralatixData, tab, lightControlListArrayList, 0, true );

            // The closing line goes at indent 0, after the final CheckActivateStep call, which
            // writes the activation when no earlier delay reached the dead time.
            bralatixData.AddBralatixSourceLine(0, "EndList" );

            return true;
        }


        // Retturns the time variable in ms
        int CheckActivateStep(BralatixData bralatixData, int tab, string lightControlListArrayList, int time, bool inAnyCase)
        {
            // Dead time in milliseconds. With a dead time of 0 the test below never holds, so no
            // activation line is written and the time is only summed.
            int dt = ( this.deadTime.Wert * 1000 );

            // Once the summed time has reached the dead time, the activation has already been
            // written, so later delays are only added and returned unchanged.
            if (this.timeCalculate < dt)
            {

                // The activation goes into this step when the step's delay reaches the dead time,
                // or in any case on the final call. For example, with timeCalculate at 0, a dead
                // time of 30000 and a final call with time 0, dt stays 30000, Delay(30000) and the
                // activation are written, and -30000 is returned, which the final call ignores.
                if ((( this.timeCalculate + time ) >= dt ) || inAnyCase)
                {
                    // The time ends in this timeStep;
                    dt -= this.timeCalculate;
                    // dt now holds the remaining dead time, and time is reduced by it so that the
                    // caller writes only the rest of the step's delay.
                    this.timeCalculate += time;
                    time -= dt;
                    if ((dt > 0))
                    {
                        bralatixData.AddBralatixSourceLine(tab, "Delay( " + dt.ToString() + " )");
                    }
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListPirActivate( " + lightControlListArrayList + "[] )");
                }
                else
                {
                    // Time not expired
                    this.timeCalculate += time;
                }
            }
            else
            {
                this.timeCalculate += time;
            }
            // Returns the delay still to be written; callers write it only when it is above 0.
            return time;
        }

        /// <summary>
        /// Reports the function type of this action as occupancy.
        /// </summary>
        public override void GenerationAddFunctionTypeId( StringContainer parStringContainer )
        {
            if( parStringContainer != null )
            {
                parStringContainer.Add( "occupancy" );
            }
        }

        /// <summary>
        /// Builds a bit mask of the ports of activated Pir inputs attached to this action. Each
        /// coupler Pir input with a real input device sets the bit of that device's port, and each
        /// plug and play input sets the bit of its own port.
        /// </summary>
        public byte GetPirPortMask()
        {
            byte retPortMask = 0;

            for (int i = 0; i < this.UserCount; i++)
            {
                AppInput_CouplerPir tempPir = this.UserGetElement(i) as AppInput_CouplerPir;
                if (tempPir != null)
                {
                    if (tempPir.activated.Wert == true)
                    {
                        DaliInputDevice.InputChannel tempChannel = tempPir.RealInputChannel;
                        if (tempChannel != null)
                        {
                            if (tempChannel.inputDevice != null)
                            {
                                // Example: ports 0 and 3 give 0x01 | 0x08 = 0x09; the byte cast
                                // keeps only the low eight bits of the shifted value.
                                retPortMask |= (byte)(1 << tempChannel.inputDevice.port.Wert);
                            }
                        }
                    }
                }
                else
                {
                    AppInput_CouplerPirPlugPlay plugPlay = this.UserGetElement(i) as AppInput_CouplerPirPlugPlay;
                    if (plugPlay != null)
                    {
                        if (plugPlay.activated.Wert == true)
                        {
                            retPortMask |= (byte)(1 << plugPlay.port.Wert);
                        }
                    }
                }
            }

            return retPortMask;
        }



        /// <summary>
        /// This action supports reading back its runtime state.
        /// </summary>
        public override bool BralatixStateSupported()
        {
            return true;
        }

        /// <summary>
        /// Builds the query whose result BralatixStateResult turns into text.
        /// </summary>
        public override AppCheckBralatixStateHelper BralatixStateQuery()
        {
            AppCheckBralatixStateHelper bralatixStateHelper = new AppCheckBralatixStateHelper();
            // Only slot 0 is queried, and it is the slot BralatixStateResult reads.
            string varName = GenerateGetArrayName();
            bralatixStateHelper.AddVariable(varName, 0);

            return bralatixStateHelper;
        }

        /// <summary>
        /// Turns the value read from slot 0 into a status text; a value without a case gives an
        /// empty string.
        /// </summary>
        public override string BralatixStateResult(AppCheckBralatixStateHelper parBralatixStateHelper)
        {
            string retStr = String.Empty;
            string varName = GenerateGetArrayName();
            int actionStatus = parBralatixStateHelper.GetValue(varName, 0);
            switch (actionStatus)
            {
                case (int)TypeActionStatus.Disable:
                    retStr = "Disable";
                    break;
                case (int)TypeActionStatus.Enable:
                    retStr = "Enable";
                    break;
                case (int)TypeActionStatus.Blocked:
                    retStr = "Blocked";
                    break;
                case (int)TypeActionStatus.ActiveWaitForStart:
                    retStr = "Activated";
                    break;
                case (int)TypeActionStatus.StatusLightOn:
                    retStr = "Light On";
                    break;
                case (int)TypeActionStatus.StatusLightOff:
                    retStr = "Light Off";
                    break;
                case (int)TypeActionStatus.StatusLightWithRegulation:
                    retStr = "Step";
                    break;
                case 7:
                    retStr = "Error(" + actionStatus.ToString() + ")";
                    break;
            }

            return retStr;
        }
    }
}
