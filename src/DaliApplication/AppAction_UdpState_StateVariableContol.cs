/*
 * Describes a state variable control action for UDP state that holds only a GUID and a title. Its
 * static descriptor list is built once and shared by all instances. For editing, it offers the
 * base items and, when one is available, a descriptor for the connection to another action, which
 * comes from the shared list. Its declaration, init-function and event-list generators add no
 * Bralatix lines and return true, so code generation for this action contributes only its event
 * list name.
 */
using Common;
using System;

namespace DaliApplication
{
    public class AppAction_UdpState_StateVariableContol : AppAction
    {
        /// <summary>
        /// Shared by every instance; it holds only the guid, titel and toString descriptors.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        public AppAction_UdpState_StateVariableContol() : base()
        {
            // Builds the shared descriptors on first use, so lookups by name below do not run
            // against a null list.
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppAction_UdpState_StateVariableContol";
            name = "IDS_N_ActionUdpStateVariableContol";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            this.dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(titel);
        }

        public override string TitelBase
        {
            get
            {
                return "ActUdpStateVariabl";
            }
        }

        /// <summary>
        /// The connection descriptor is added only when deep lies in 1..deepMax and the lookup
        /// returns a non-null descriptor; the base items are added in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, Boolean onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                DataItemDiscriptor dataItemDescriptorConnection = GetDataItemDescriptorOtherActionConnection(dataItemList);
                if (dataItemDescriptorConnection != null)
                {
                    list.AddItem(dataItemDescriptorConnection);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// There are no own values to copy. The clone gets a fresh GUID, and its title comes from
        /// the parSystem container when that is an AppApplication, or from this action's own
        /// container otherwise.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_UdpState_StateVariableContol clone = new AppAction_UdpState_StateVariableContol();
            clone.guid.ValidText = Guid.NewGuid().ToString();

            AppActionContainer actionContainer = null;
            AppApplication app = parSystem as AppApplication;
            if (app != null)
            {
                actionContainer = app.actionContainer;
            }
            else
            {
                actionContainer = ActionContainer;
            }

            if (actionContainer != null)
            {
                if (parCopyExtension != null)
                {
                    actionContainer.ChangeTitel(clone, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
                else
                {
                    actionContainer.ChangeTitel(clone, this.Titel.Text);
                }
            }
            return clone;
        }

        public override Boolean Check(Boolean parIncludeDevices, ErrorContainer parError)
        {
            Boolean retval = true;

            // Adds no checks of its own, so the result equals base.Check.
            if (!base.Check(parIncludeDevices, parError))
            {
                retval = false;
            }

            return retval;
        }


        /// <summary>
        /// Adds no declaration lines and leaves tab unchanged.
        /// </summary>
        public override Boolean GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            return true;
        }

        public override Boolean GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            return true;
        }



        /// <summary>
        /// Unlike the KNX variant, Cleanup runs once on the whole string. Example: the title "Lamp"
        /// gives Cleanup("ev_Lamp").
        /// </summary>
        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + titel.Text);
        }

        /// <summary>
        /// Writes no event list and always reports success.
        /// </summary>
        public override Boolean GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error)
        {

            return true;
        }
    }
}
