using System;
using System.Collections.Generic;
using Common;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Class for a "leading light" action.
    /// </summary>
    public class AppAction_LeadingLevel_LightList : AppAction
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
        /// Special adaptation of light level to handled sensor offset value.
        /// </summary>
        public ValidDouble offsetValue;

        /// <summary>
        /// Minimum constant for validation offset value for out of range.
        /// </summary>
        public const double conOffsetLimitMin = -70;

        /// <summary>
        /// Maximum constant for validation offset value for out of range.
        /// </summary>
        public const double conOffsetLimitMax = 70;

        /// <summary>
        /// Init all data in class to use them for all elements of this class.
        /// </summary>
        public static void InitClass()
        {
            // Builds the shared descriptor template once. Later calls do nothing while it exists.
            if (dataItemListClass == null)
            {
                DataItemDiscriptor discriptor = null;
                DataItemEditor_ListToString editorList = null;

                dataItemListClass = new DataItemDiscriptorList();
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));
                discriptor = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                editorList = new DataItemEditor_ListToString(true);
                editorList.FillListForFadeTime();
                discriptor.DataItemEditor = editorList;
                dataItemListClass.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("offsetValue", "IDS_P_OffsetValue", "IDS_C_Default", false);
                // The offset is limited to -70 through 70 and edited in percent with one decimal.
                discriptor.DataItemEditor = new DataItemEditor_Number(conOffsetLimitMin, conOffsetLimitMax, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemListClass.AddItem(discriptor);
            }
        }

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        public AppAction_LeadingLevel_LightList()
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

            xmlName = "AppAction_LeadingLevel_LightList";
            name = "IDS_N_ActionLeadingLevelLightList";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            // The fade time starts as "default" and the offset as 0.0.
            fadeTime.ValidText = "default";
            dataItems.Add(fadeTime);

            offsetValue = new ValidDouble(dataItemList.GetDataItemByName("offsetValue"), this);
            offsetValue.ValidWert = 0.0;
            dataItems.Add(offsetValue);
        }

        /// <summary>
        /// Titel base of element. Needed for automatical change of titel.
        /// </summary>
        public override string TitelBase
        {
            get { return "LeadingLevel"; }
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
            if (deep <= deepMax && deep > 0)
            {
                // The default view shows the fade time and the offset. The full view shows every
                // setting. Both apply only for depths from 1 to deepMax.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
                    list.AddItem(dataItemList.GetDataItemByName("offsetValue"));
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
            AppAction_LeadingLevel_LightList dest = new AppAction_LeadingLevel_LightList();

            // The clone gets a fresh GUID and copies the fade time and offset. The title is set
            // through the container.
            System.Guid guid = System.Guid.NewGuid();
            dest.guid.ValidText = guid.ToString();
            dest.fadeTime.SetValidString = fadeTime;
            dest.offsetValue.SetValidDouble = offsetValue;

            AppActionContainer actionContainer = null;
            // The target application's container is used when parSystem is an AppApplication.
            // Otherwise this element's own container is used.
            AppApplication application = parSystem as AppApplication;
            if (application != null) actionContainer = application.actionContainer;
            else actionContainer = ActionContainer;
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
        /// Generate and resolve a new light control list for leading light if needed.
        /// </summary>
        /// <returns>False if errors exists and generation interrupt.</returns>
        public override bool GenerateResolveLeadingLight(AppLightControlListContainer parLightControlListContainer, ErrorContainer error)
        {
            if (lightControlList != null)
            {
                // A list not used exclusively by this action is wrapped in a new list of type
                // LeadingLevel. This action then drives the new list.
                if (lightControlList.CheckUsingExclusive(this) == false)
                {
                    AppLightControlList newLightControlList = parLightControlListContainer.MakeNewLightControlList();
                    // The old list must be added, and marked slave, before the field is pointed at
                    // the new list. After the reassignment the old reference is gone.
                    newLightControlList.Add(lightControlList);
                    newLightControlList.typeLightList = AppLightControlList.TypeLightList.LeadingLevel;
                    // Set the existing list as slave.
                    lightControlList.slaveLight = true;
                    lightControlList = newLightControlList;
                }
            }

            // This always returns true. A null list is left as it is.
            return true;
        }

        /// <summary>
        /// Generate all needed call back functions for global variables.
        /// </summary>
        public override void GenerateInit()
        {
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
            string lightListArrayname = lightControlList != null ? lightControlList.GenerateGetArrayName() : null;
            if (lightListArrayname == null)
            {
                error.AddError("No LightControlList", this);
                return false;
            }

            // Get the overall number of inputs.
            int numberInputIndex = 0;
            // Only AppInput users are counted and numbered. If parInput is not among them, the
            // index stays 0.
            int inputIndex = 0;
            for (int i = 0; i < UserCount; i++)
            {
                AppInput user = UserGetElement(i) as AppInput;
                if (user != null)
                {
                    if (user == parInput) inputIndex = numberInputIndex;
                    numberInputIndex++;
                }
            }

            string global = "$global_" + StringUtil.Cleanup(titel.Text);
            int fadeTimeDali = GetDaliFadeTime(fadeTime);

            string lightListName = lightControlList.GenerateGetArrayName();

            // Each input owns two array slots. For example, the third input (index 2) reads its
            // signal into slot 4 and sets slot 5.
            inputIndex = 2 * inputIndex;
            bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + global + "[" + inputIndex.ToString() + "])");
            inputIndex++;
            // The odd slot of this input's pair is set to 10 after the read.
            bralatixData.AddBralatixSourceLine(tab, global + "[" + inputIndex.ToString() + "] = 10");
            // The number of inputs is passed, so the script knows the array holds twice that many
            // slots. With 3 inputs that is 6 slots.
            bralatixData.AddBralatixSourceLine(tab, "LightControlListLevelProcentArray( " + lightListArrayname + "[], " + global + "[], " + numberInputIndex.ToString() + ", " + fadeTimeDali.ToString() + " )");

            return true;
        }
    }
}
