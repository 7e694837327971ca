/*
 * Represents one named app view whose only editable data item is its title. The descriptor list is
 * static and built by the first constructor call, so every instance shares the same descriptor
 * objects. Title edits are validated in CheckDataItem and applied through the owning
 * AppLanAppViewContainer in SetDataItem. Each SetDataItem call then notifies the AppApplication
 * found through that container, when there is one.
 */
using System.Text;
using Common;

namespace DaliApplication
{
    public class AppLanAppView : Common.ElementDataItems
    {
        /// <summary>
        /// Shared by all instances; it is created once on first construction and read by the
        /// descriptor lookups below.
        /// </summary>
        static Common.DataItemDiscriptorList dataItemList;
        public const string cXmlName = "LanAppView";

        public AppLanAppViewContainer LanAppViewContainer
        {
            get
            {
                // Resolved through UserGetElementByXmlName on each read rather than stored, so it
                // is null when no LanAppViewContainer is found.
                return UserGetElementByXmlName("LanAppViewContainer") as AppLanAppViewContainer;
            }
        }
        public AppApplication Application
        {
            get		// The application => Hierarchy item --> LanAppViewContainer --> View
            {
                AppApplication it = null;

                AppLanAppViewContainer lanAppViewContainer = LanAppViewContainer;
                if (lanAppViewContainer != null)
                {
                    it = lanAppViewContainer.UserGetElementByXmlName("AppApplication") as AppApplication;
                }
                return it;
            }
        }
        public override string TitelBase
        {
            get
            {
                return Resource.GetString("IDS_N_View");
            }
        }

        public AppLanAppView()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                DataItemDiscriptor dataItemDiscriptor = null;

                dataItemDiscriptor = new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(dataItemDiscriptor);                
            }

            xmlName = "LanAppView";
            name = "App view";
            generateToStringMessageWithCountChange = true;

            // The title item is bound to the shared descriptor and registered in dataItems so the
            // generic data item methods can reach it.
            titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);

            dataItems.Add(titel);
        }
        public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
        {
            // Own descriptors are looked up first; names not found here fall back to the base
            // class.
            DataItemDiscriptor dataItemDiscriptor = dataItemList.GetDataItemByName(parName);
            if (dataItemDiscriptor != null)
            {
                return dataItemDiscriptor;
            }
            
            return base.GetDataItemDiscriptorByName(parName);
        }
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Items are added only for depths 1 through deepMax, and onlyDefault limits them to
            // the title; the base class is called at every depth.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        public override string ToString()
        {
            return titel.Text;
        }
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (name == "titel")
            {
                // A null or empty title is rejected; a non-empty one is cleaned up in place and
                // accepted.
                if (valueString != null && valueString.Length > 0)
                {
                    valueString = Common.StringUtil.Cleanup(valueString, true, true, true);
                    return true;
                }
                return false;
            }

            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);

        }
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            bool ret = false;

            if (name == "titel")
            {
                // The title is changed through the container's ChangeTitel, and on success
                // valueString is overwritten with the resulting Titel.Text so the caller sees the
                // stored value.
                AppLanAppViewContainer lanAppViewContainer = LanAppViewContainer;
                if (lanAppViewContainer != null)
                {
                    if (lanAppViewContainer.ChangeTitel(this, valueString))
                    {
                        valueString = Titel.Text;
                        ret = true;
                    }
                }
            }
            else
            {
                ret = base.SetDataItem(name, discriptor, ref valueString, ref parError);

            }

            // Runs whether or not the set succeeded.
            AppApplication application = Application;
            if (application != null)
            {
                application.ChangedParameter();
            }

            return ret;
        }


    }

}
