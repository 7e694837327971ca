using System;
using System.Collections.Generic;
using Common;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Class for a slider action.
    /// </summary>
    public class AppAction_SliderRgb_LightList : AppAction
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
        /// Type of action for the input control. 
        /// </summary>
        public ValidString action;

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

                discriptor = new DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", false);
                editorList = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = editorList;
                // "changeRgb" is the only listed action, and it is the one
                // GenerateAddInlineEventBralatixSub handles.
                editorList.AddItem("changeRgb", "IDS_V_ChangeRgb");
                dataItemListClass.list.Add(discriptor);
            }
        }

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        public AppAction_SliderRgb_LightList()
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

            xmlName = "AppAction_SliderRgb_LightList";
            name = "IDS_N_ActionSliderRgbLightList";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            action = new ValidString(dataItemList.GetDataItemByName("action"), this);
            action.ValidText = "changeRgb";
            dataItems.Add(action);
        }

        /// <summary>
        /// Titel base of element. Needed for automatical change of titel.
        /// </summary>
        public override string TitelBase
        {
            get { return "SliderRgb"; }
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
                // The default view adds no own items. Only the full view lists them, and only for
                // depths from 1 to deepMax.
                if (!onlyDefault)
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
            AppAction_SliderRgb_LightList dest = new AppAction_SliderRgb_LightList();

            // The clone gets a fresh GUID. The action setting is not copied, so the clone keeps
            // the constructor default.
            System.Guid guid = System.Guid.NewGuid();
            dest.guid.ValidText = guid.ToString();

            AppActionContainer actionContainer = null;
            // The target application's container is used when parSystem is an AppApplication.
            // Otherwise this element's own container is used. Without either, the title stays as
            // the constructor set it.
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
            string lightListArrayname = (lightControlList != null) ? lightControlList.GenerateGetArrayName() : null;
            if (lightListArrayname == null)
            {
                error.AddError("No LightControlList", this);
                return false;
            }
            // The global name comes from the title, so renaming the action renames the script
            // variable.
            string global = "$global_" + StringUtil.Cleanup(titel.Text);

            // Any action text other than "changeRgb" emits no lines but still returns true.
            if (action.Text == "changeRgb")
            {
                // Element 2 of the global array is set to 0 before every read. Keep the reset
                // ahead of the read.
                bralatixData.AddBralatixSourceLine(tab, global + "[2] = 0");
                bralatixData.AddBralatixSourceLine(tab, "ReadSignalEventRgb( " + global + "[] )");
                // The trailing 1 is always passed.
                bralatixData.AddBralatixSourceLine(tab, "LightControlListSetRgb( " + lightListArrayname + "[], " + global + "[], 1 )");
            }

            return true;
        }

        /// <summary>
        /// Add tye of function for this action element
        /// </summary>
        /// <param name="parStringContainer">Container for adding tye of functions for this action element.</param>
        public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
        {
            if (parStringContainer != null)
            {
                // RGB actions are typed "remote", unlike the level slider, which is typed
                // "manual".
                parStringContainer.Add("remote");
            }
        }
    }
}
