/*
 * Defines two actions, one for emergency lights and one for auto configuration, each carrying only
 * a guid and a title. Each class builds a static descriptor list once, either on first
 * construction or through an explicit InitClass call. Every instance then binds its guid and title
 * value objects to the descriptors in that list. MakeClone creates a fresh instance with a new
 * Guid and asks an action container to title it. A light control list is held only as a reference
 * between SetLightControlList and ClearLightControlList.
 */
using Common;
using System;
using System.Text;

using DaliApplication;

namespace DaliApplication
{
    public class AppAction_EmergencyLight_LightList : AppAction
    {
        /// <summary>
        /// Shared by every instance of this class and built once; it lists guid, titel and
        /// toString, but instances create value objects only for guid and titel.
        /// </summary>
        static private Common.DataItemDiscriptorList dataItemList = null;
        //--------------------------------------------------

        static public void InitClass()
        {
            // The null check means only the first call builds the list; later calls, including the
            // ones from the constructor, leave the existing list in place.
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.AddItem(new Common.DataItemDiscriptor("guid", 150));
                dataItemList.AddItem(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemList.AddItem(new Common.DataItemDiscriptor("toString", 150));

            }
        }

        /// <summary>
        /// The shared list must exist before GetDataItemByName runs, which is why InitClass is
        /// called first while it is still null; guid and titel are then bound to their descriptors
        /// and registered in dataItems.
        /// </summary>
        public AppAction_EmergencyLight_LightList()
        {
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "AppAction_EmergencyLight_LightList";
            name = "Emergency Light";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }

        //------------------------------------------------

        public override string TitelBase
        {
            get { return "ActEmergencyLight"; }
        }

        /// <summary>
        /// Own descriptors are added only for the full list (onlyDefault false) and only while deep
        /// lies in 1..deepMax; for example, deep 0, or deep 3 with deepMax 2, adds nothing here.
        /// The base call is made in every case, so base descriptors always follow.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
             if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == false)
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        //------------------------------------------------

        public override string GetTextInfo(string formatText)
        {
            // Only the "PropertyControl" format is answered here, with the IDS_Function resource
            // text; null and every other format fall through to the base implementation.
            if (formatText != null)
            {
                switch (formatText)
                {
                    case "PropertyControl":
                        return (Common.Resource.GetString("IDS_Function"));
                    default:
                        break;
                }
            }
            return (base.GetTextInfo(formatText));
        }

        //------------------------------------------------

        public override Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            // The clone starts from default values and gets a fresh Guid, so it never takes the
            // source's guid; only the title is derived from the source, through the container.
            AppAction_EmergencyLight_LightList tmp = new AppAction_EmergencyLight_LightList();
            Guid guid;

            guid = Guid.NewGuid();
            tmp.guid.ValidText = guid.ToString();

            AppActionContainer actionContainer = null;

            // When parSystem is an AppApplication its container is used, otherwise this action's
            // own ActionContainer; if neither yields one, the clone is returned with no title call
            // made.
            AppApplication application = parSystem as AppApplication;
            if (application != null)
            {
                actionContainer = application.actionContainer;
            }
            else
            {
                actionContainer = ActionContainer;
            }

            if (actionContainer != null)
            {
                // With a copy extension, ChangeTitel gets MakeCopyString of the source title and
                // extension; without one, the source title is passed through
                // RemoveIndexWithUnderscore and handed to AutoTitel.
                if (parCopyExtension != null)
                {
                    actionContainer.ChangeTitel(tmp, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
                else
                {
                    string newTitel = Common.StringUtil.RemoveIndexWithUnderscore(this.Titel.Text);
                    actionContainer.AutoTitel(tmp, newTitel, true, true);
                }
            }
            return (tmp);
        }

        //---------------------------------------------

        public override void ClearLightControlList()
        {
            // Drops the reference stored by SetLightControlList; nothing else is reset.
            lightControlList = null;
        }

        //---------------------------------------------

        public override bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
        {
            // Keeps only the reference and reports success without any check; parError is never
            // written.
            lightControlList = parLightControlList;

            return (true);
        }

        //--------------------------------------------------

        public override void GenerateInit()
        {
            //----- nichts zu tun ----
        }

        /// <summary>
        /// Reports an inline event although the add method below writes nothing to bralatixData.
        /// </summary>
        public override Boolean GenerateExistInlineEventBralatix()
        {
            return (true);
        }

        /// <summary>
        /// Returns true without touching any argument, so the ref tab comes back with its incoming
        /// value.
        /// </summary>
        public override Boolean GenerateAddInlineEventBralatixSub(Bralatix.BralatixData bralatixData, ref byte tab, AppInput parInput, Common.ErrorContainer error)
        {
            return (true);
        }

        //------------------------------------------------
    }

    //------------------------------------------------
    //------------------------------------------------

    public class AppAction_AutoConfiguration_LightList : AppAction
    {
        /// <summary>
        /// Separate from the emergency-light class's list, since a static field belongs to its own
        /// class; it holds the same three descriptors.
        /// </summary>
        static private Common.DataItemDiscriptorList dataItemList = null;
        //--------------------------------------------------

        static public void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.AddItem(new Common.DataItemDiscriptor("guid", 150));
                dataItemList.AddItem(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemList.AddItem(new Common.DataItemDiscriptor("toString", 150));

            }
        }

        /// <summary>
        /// Same construction order as the emergency-light action: shared list first, then guid and
        /// titel are bound and registered.
        /// </summary>
        public AppAction_AutoConfiguration_LightList()
        {
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "AppAction_AutoConfiguration_LightList";
            name = "Auto Configuration";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }

        //------------------------------------------------

        public override string TitelBase
        {
            get { return "ActAutoConfiguration"; }
        }

        /// <summary>
        /// As in the emergency-light action, own descriptors are added only for the full list with
        /// deep in 1..deepMax, and the base call always follows.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == false)
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
 
        //------------------------------------------------

        public override string GetTextInfo(string formatText)
        {
            if (formatText != null)
            {
                switch (formatText)
                {
                    case "PropertyControl":
                        return (Common.Resource.GetString("IDS_Function"));
                    default:
                        break;
                }
            }
            return (base.GetTextInfo(formatText));
        }

        //------------------------------------------------

        public override Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            // The clone gets a fresh Guid; its title comes from the chosen container as in the
            // emergency-light action, and it is left untitled when no container is found.
            AppAction_AutoConfiguration_LightList tmp = new AppAction_AutoConfiguration_LightList();
            Guid guid;

            guid = Guid.NewGuid();
            tmp.guid.ValidText = guid.ToString();

            AppActionContainer actionContainer = null;

            AppApplication application = parSystem as AppApplication;
            if (application != null)
            {
                actionContainer = application.actionContainer;
            }
            else
            {
                actionContainer = ActionContainer;
            }

            if (actionContainer != null)
            {
                if (parCopyExtension != null)
                {
                    actionContainer.ChangeTitel(tmp, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
                else
                {
                    string newTitel = Common.StringUtil.RemoveIndexWithUnderscore(this.Titel.Text);
                    actionContainer.AutoTitel(tmp, newTitel, true, true);
                }
            }
            return (tmp);
        }

        //---------------------------------------------

        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        //---------------------------------------------

        public override bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
        {
            // Stores the reference only and returns true; parError is not written.
            lightControlList = parLightControlList;

            return (true);
        }

        //--------------------------------------------------

        public override void GenerateInit()
        {
            //----- nichts zu tun ----
        }

        /// <summary>
        /// Reports an inline event although the add method below writes nothing to bralatixData.
        /// </summary>
        public override Boolean GenerateExistInlineEventBralatix()
        {
            return (true);
        }

        /// <summary>
        /// Leaves every argument, including the ref tab, unchanged and reports success.
        /// </summary>
        public override Boolean GenerateAddInlineEventBralatixSub(Bralatix.BralatixData bralatixData, ref byte tab, AppInput parInput, Common.ErrorContainer error)
        {
            return (true);
        }

        //------------------------------------------------
    }

    //------------------------------------------------
    //------------------------------------------------
}
