using System;
using System.Collections.Generic;
using Common;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Class for a slider action.
    /// </summary>
    public class AppAction_SliderLevel_LightList : AppAction
    {
        /// <summary>
        /// List of all initial settings.
        /// </summary>
        private static DataItemDiscriptorList dataItemListClass = null;

        /// <summary>
        /// List of all settings.
        /// </summary>
        private DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Time in which the light changes to the new level.
        /// </summary>
        public ValidString fadeTime;

        /// <summary>
        /// Flag for enabling an extended change of level.
        /// </summary>
        public ValidBool effectEnable;

        /// <summary>
        /// Flag for enabling pir connection
        /// </summary>
        public ValidString pirConnection;

        /// <summary>
        /// Flag for pir timer convention
        /// </summary>
        public ValidBool pirTimerEnabled;

        /// <summary>
        /// Get if only one input channel of each type must connect to this action typ.
        /// </summary>
        public override bool OnlySingleInput
        {
            // Only one input of each type may be connected to this action.
            get { return true; }
        }

        /// <summary>
        /// Init all data in class to use them for all elements of this class.
        /// </summary>
        public static void InitClass()
        {
            // Builds the shared descriptor template once. Later calls do nothing while the
            // template exists.
            if (dataItemListClass == null)
            {

                DataItemDiscriptor discriptor = null;
                DataItemEditor_ListToString editor = null;

                // The names registered here are the keys the constructor and
                // FillDataItemDiscriptorList look up, so renaming one means renaming it in both
                // places.
                dataItemListClass = new DataItemDiscriptorList();
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

                discriptor = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                editor = new DataItemEditor_ListToString(true);
                editor.FillListForFadeTime();
                discriptor.DataItemEditor = editor;
                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);

                // The three PIR keys added below are the texts that pirConnection.ValidText and
                // GenerateInteractionQuery compare against.
                discriptor = new DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", TypeTranslation.ByList);
                editor = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = editor;
                editor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
                editor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
                editor.AddItem("pir_Enabled", "IDS_V_PirEnabled");

                dataItemListClass.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(discriptor);
            }
        }

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        public AppAction_SliderLevel_LightList()
        {
            // The template must exist before the per-instance list is built from it.
            if (dataItemListClass == null)
            {
                InitClass();
            }

            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList(dataItemListClass);
            }

            xmlName = "AppAction_SliderLevel_LightList";
            name = "IDS_N_ActionSliderLightList";

            // Each setting is bound to the descriptor of the same name and registered in
            // dataItems.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            // New sliders start with fade time "fadeTime_1", effect off, PIR enabled and the PIR
            // timer on.
            fadeTime.ValidText = "fadeTime_1";
            dataItems.Add(fadeTime);

            effectEnable = new ValidBool(dataItemList.GetDataItemByName("effectEnable"), this);
            effectEnable.ValidWert = false;
            dataItems.Add(effectEnable);

            pirConnection = new ValidString(dataItemList.GetDataItemByName("pirConnection"), this);
            pirConnection.ValidText = "pir_Enabled";
            dataItems.Add(pirConnection);

            pirTimerEnabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
            pirTimerEnabled.ValidWert = true;
            dataItems.Add(pirTimerEnabled);
        }

        /// <summary>
        /// Titel base of element. Needed for automatical change of titel.
        /// </summary>
        public override string TitelBase
        {
            get { return "SliderGear"; }
        }

        /// <summary>
        /// Fills the list with all informations of this element which can be changed by user.
        /// </summary>
        /// <param name="list">Empty list.</param>
        /// <param name="onlyDefault">Flag does the list need all informations or only the default informations?</param>
        /// <param name="deep">Detail deep of list.</param>
        /// <param name="deepMax">Maximal usable detail deep of list.</param>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own items are added only for depths from 1 to deepMax. The base items are always
            // added.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // The default view shows the PIR settings only when a PIR is connected.
                    // Otherwise it adds nothing of its own.
                    if (IsPirConnected)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("pirConnection"));
                        list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabled"));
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
        /// Get the description of element.
        /// </summary>
        /// <returns>Description of element.</returns>
        public override string ToString()
        {
            return titel.Text;
        }

        /// <summary>
        /// Make a clone of this element.
        /// </summary>
        /// <param name="parCopyExtension">Extension which should be added to the titel.</param>
        /// <param name="parSystem">New system to which this element belong to.</param>
        /// <returns>The cloned element.</returns>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_SliderLevel_LightList dest = new AppAction_SliderLevel_LightList();

            // The clone always gets a fresh GUID, so it never shares identity with the source.
            System.Guid guid = System.Guid.NewGuid();
            dest.guid.ValidText = guid.ToString();

            // The four user settings are copied. The title is set through the container below, not
            // copied.
            dest.fadeTime.SetValidString = fadeTime;
            dest.effectEnable.SetValidBool = effectEnable;
            dest.pirConnection.SetValidString = pirConnection;
            dest.pirTimerEnabled.SetValidBool = pirTimerEnabled;

            AppActionContainer actionContainer = null;
            // The target application's container is used when parSystem is an AppApplication.
            // Otherwise this element's own container is used.
            AppApplication application = parSystem as AppApplication;
            if (application != null) actionContainer = application.actionContainer;
            else actionContainer = ActionContainer;
            // Without a container the clone keeps the title from its constructor.
            if (actionContainer != null)
            {
                if (parCopyExtension != null)
                {
                    actionContainer.ChangeTitel(dest, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
                else
                {
                    actionContainer.ChangeTitel(dest, Titel.Text);
                }
            }

            return dest;
        }

        /// <summary>
        /// Clear link to light control list.
        /// </summary>
        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        /// <summary>
        /// Set the link to the light control list.
        /// </summary>
        /// <param name="parLightControlList">Link to light control list.</param>
        /// <param name="parError">Error container for resulting errors.</param>
        /// <returns>OK for accept the light control list</returns>
        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            lightControlList = parLightControlList;
            return true;
        }

        /// <summary>
        /// Generate all needed call back functions for global variables.
        /// </summary>
        public override void GenerateInit()
        {
        }

        /// <summary>
        /// Generates an query for actions and inputs.
        /// </summary>
        /// <param name="queryId">Id of the query.</param>
        /// <returns>Flag for id currently activ (=true).</returns>
        public override bool GenerateInteractionQuery(string queryId)
        {
            // Only "disablePir" is answered. It is true only while the PIR connection is set to
            // "pir_Disabled". Every other id returns false.
            if (queryId == "disablePir")
            {
                if (pirConnection.Text == "pir_Disabled") return true;
            }

            return false;
        }

        /// <summary>
        /// Returns name for BRALATIX event list.
        /// </summary>
        public override string GenerateGetSignalEventListName()
        {
            // The event list name comes from the title, so renaming the action renames the list.
            // GenerateAddEventList emits this same name.
            return StringUtil.Cleanup("ev_" + titel.Text);
        }

        /// <summary>
        /// Flag for existing of an embeded BRALATIX event list.
        /// </summary>
        /// <returns>True = exists embeded BRALATIX event list; False = no embeded BRALATIX event list</returns>
        public override bool GenerateExistInlineEventBralatix()
        {
            return true;
        }

        /// <summary>
        /// Function for sub BRALATIX event list generating.
        /// </summary>
        /// <param name="bralatixData">Output container for generation data.</param>
        /// <param name="tab">Number of tabs before BRALATIX line.</param>
        /// <param name="parInput">If existing, transmit the input element which has released the signal.</param>
        /// <returns>True = no error has occurred.</returns>
        public override bool GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
        {
            string lightListArrayname = lightControlList?.GenerateGetArrayName();
            if (lightListArrayname == null)
            {
                error.AddError("No LightControlList", this);
                return false;
            }

            // The global variable name is also built from the title, e.g. "$global_" plus the
            // cleaned title.
            string global = "$global_" + StringUtil.Cleanup(titel.Text);

            // The effect flag is written to the script as 0 or 1.
            byte isEffect = 0;
            if (effectEnable.Wert == true)
            {
                isEffect = 1;
            }

            // Both flags are always emitted as 1.
            byte onlyChanges = 1;
            byte excludeDim = 1;
            int fadeTimeDali = GetDaliFadeTime(fadeTime);

            // The signal must be read into the global before the level call uses it.
            bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + global + " )");
            // Argument order: list array, level, fade time, effect, excludeDim, onlyChanges.
            bralatixData.AddBralatixSourceLine(tab, "LightControlListLevelProcent( " + lightListArrayname + "[], " + global + ", " + fadeTimeDali.ToString() + ", " + isEffect.ToString() + ", " + excludeDim.ToString() + ", " + onlyChanges.ToString() + ")");

            return true;
        }

        /// <summary>
        /// Function for event list generating.
        /// </summary>
        /// <param name="bralatixData">Output container for generation data.</param>
        /// <returns>True = no error has occurred.</returns>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            // Without a coupler slider there is no event list to emit, and this is not an error.
            AppInput_CouplerSlider slider = UserGetElementByXmlName("AppInput_CouplerSlider") as AppInput_CouplerSlider;
            if (slider == null) return true;

            // A missing light list is reported with the connected regions and outputs, and
            // generation stops for this action.
            if (lightControlList == null)
            {
                error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
                return false;
            }

            string lightListArrayname = lightControlList.GenerateGetArrayName();

            byte isEffect = 0;
            if (effectEnable.Wert == true)
            {
                isEffect = 1;
            }

            byte onlyChanges = 1;
            byte excludeDim = 1;
            int fadeTimeDali = GetDaliFadeTime(fadeTime);

            // Two blank lines separate this list from the preceding script text.
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Slider action: " + this.titel?.ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + this.GenerateGetSignalEventListName());

            // Here the level comes straight from the slider's variable, not from the title-based
            // global.
            string valueName = slider.GenerateGetVariableName();

            // Same argument order as the inline call, indented two tabs inside the EventList
            // block.
            bralatixData.AddBralatixSourceLine(2, "LightControlListLevelProcent( " + lightListArrayname + "[], " + valueName + ", " + fadeTimeDali.ToString() + ", " + isEffect.ToString() + ", " + excludeDim.ToString() + ", " + onlyChanges.ToString() + ")");

            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
        }

        /// <summary>
        /// Add tye of function for this action element
        /// </summary>
        /// <param name="parStringContainer">Container for adding tye of functions for this action element.</param>
        public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
        {
            // A null container is ignored.
            if (parStringContainer != null)
            {
                parStringContainer.Add("manual");
            }
        }
    }
}
