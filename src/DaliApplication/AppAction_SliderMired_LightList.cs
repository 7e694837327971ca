using System;
using System.Collections.Generic;
using Common;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Class for a slider action.
    /// </summary>
    public class AppAction_SliderMired_LightList : AppAction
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
                // "changeMired" is the only listed action, and it is the one
                // GenerateAddInlineEventBralatixSub handles.
                editorList.AddItem("changeMired", "IDS_V_ChangeMired");
                dataItemListClass.list.Add(discriptor);
            }
        }

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        public AppAction_SliderMired_LightList()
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

            xmlName = "AppAction_SliderMired_LightList";
            name = "IDS_N_ActionSliderMiredLightList";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            action = new ValidString(dataItemList.GetDataItemByName("action"), this);
            action.ValidText = "changeMired";
            dataItems.Add(action);
        }

        /// <summary>
        /// Titel base of element. Needed for automatical change of titel.
        /// </summary>
        public override string TitelBase
        {
            get { return "SliderMired"; }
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
            AppAction_SliderMired_LightList dest = new AppAction_SliderMired_LightList();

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
        /// Check all elements for warnings and errors.
        /// </summary>
        /// <param name="parIncludeDevices">Flag for check hardware devices.</param>
        /// <param name="parError">Error container for found warnings and errors.</param>
        /// <returns>False if warning or error was found.</returns>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            // The return value is the base result only. A missing tunable-white output adds a
            // warning but does not change it.
            bool ret = base.Check(parIncludeDevices, parError);

            bool foundOutputTunableWhite = false;
            // The first AppOutput_BL element with a colour temperature above 0.0 satisfies the
            // check and ends the loop. Other element types are skipped.
            for (int i = 0; i < Count; i++)
            {
                AppOutput_BL device = GetElement(i) as AppOutput_BL;
                if (device != null)
                {
                    if (device.ParGroupCouldTemperature > 0.0)
                    {
                        foundOutputTunableWhite = true;
                        break;
                    }
                }
            }

            if (foundOutputTunableWhite == false)
            {
                // With a null error container the warning is silently skipped.
                if (parError != null)
                {
                    parError.AddWarning("No output for tunable white existing.", "No output for tunable white existing.", 
                        this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
                }
            }

            return ret;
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
            // The global name comes from the title, so renaming the action renames the script
            // variable.
            string global = "$global_" + StringUtil.Cleanup(titel.Text);

            string lightListName = lightControlList.GenerateGetArrayName();

            // Any action text other than "changeMired" emits no lines but still returns true.
            if (action.Text == "changeMired")
            {
                bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + global + " )");
                // The read, the effect stop and the mired set are emitted in this order. The value
                // is read first, then the effect stops, then the set runs.
                bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectStop( " + lightListArrayname + "[] )");
                bralatixData.AddBralatixSourceLine(tab, "LightControlListSetMired( " + lightListArrayname + "[], " + global + ", 1 )");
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
                parStringContainer.Add("remote");
            }
        }
    }
}
