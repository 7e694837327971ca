/*
 * Builds an action with only a guid and title as data, used as an intermediate element between
 * inputs and a case action. Its descriptors are built lazily by the first constructor call and
 * shared by all instances. Cloning gives a fresh GUID and, when a copy extension is given, a copy
 * title. For its event list it reports the name of its first AppAction_Case child, or null if
 * there is none.
 */
using Common;
using Bralatix;
using System;

namespace DaliApplication
{
    public class AppAction_Negate : AppAction
    {
        /// <summary>
        /// Shared by all instances; the first constructed instance fills it, since this class has
        /// no InitClass.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public AppAction_Negate()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }

            xmlName = "AppAction_Negate";
            name = "Negate";
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }

        public override string TitelBase
        {
            get { return "Negate"; }
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                // The default view shows only the title; otherwise guid and toString are listed as
                // well.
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

        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_Negate clone = new AppAction_Negate();

            //SmartGuid
            Guid g = Guid.NewGuid();
            // A new GUID keeps the clone distinct from its source; no other data is copied.
            clone.guid.ValidText = g.ToString();

            // The title is rebuilt only when a copy extension is given, using the target system's
            // container when it is an AppApplication and this action's own container otherwise.
            if (parCopyExtension != null)
            {
                AppActionContainer acContainer = null;
                AppApplication applikation = parSystem as AppApplication;
                if (applikation != null)
                {
                    acContainer = applikation.actionContainer;
                }
                else
                {
                    acContainer = ActionContainer;
                }

                if (acContainer != null)
                {
                    acContainer.ChangeTitel(clone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }

            return clone;
        }

        //Eventlist name generator
        public override string GenerateGetSignalEventListName()
        {
            // Only the first AppAction_Case child counts; the method returns null when no child is
            // a case action.
            for (int i = 0; i < Count; i++)
            {
                AppAction_Case action = GetElement(i) as AppAction_Case;
                if (action != null)
                {
                    return action.GenerateGetSignalEventListName();
                }
            }
            return null;
        }
    }
}
