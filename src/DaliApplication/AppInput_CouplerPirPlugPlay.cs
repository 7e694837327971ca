/*
 * Models a PIR plug-and-play input on a numbered port that holds child actions and turns them into
 * Bralatix source. InitClass builds the descriptor list by hand, and the constructor creates a
 * matching value in dataItems for each used descriptor. Add admits only children whose XmlName
 * passes the static connect filter. Both generation methods first ask HelperGetEventListName which
 * event list the port should trigger. The declaration step binds that list to a handle derived
 * from the port, and GenerateAddEventList writes a combined list when no single child list can be
 * reused.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Bralatix;

namespace DaliApplication
{
    public class AppInput_CouplerPirPlugPlay : AppInput
    {
        static DataItemDiscriptorList dataItemList;

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get { return connectXmlNameFilter; }
        }

        /// <summary>
        /// Runs its work once per process for each static. The activated descriptor gets a bool
        /// editor. The three filter names decide which child types Add accepts.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("port", "IDS_Port", "IDS_C_Default", true));
                discriptor = new DataItemDiscriptor("activated", "IDS_P_Activated", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);

            }

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("DeviceTitel");
                connectXmlNameFilter.Add("AppAction_Pir_Udp");
                connectXmlNameFilter.Add("AppAction_Pir_LightList");
            }
        }

        public static XmlNameFilter connectXmlNameFilter;
        /// <summary>
        /// Port number stored on the instance. It feeds both PortToString for display and the
        /// handle value computed in GenerateAddInitBralatix_Declaration.
        /// </summary>
        public ValidByte port;

        /// <summary>
        /// Initializes the shared descriptors lazily, then creates the values in the order guid,
        /// titel, activated, port. Activated starts true, so a new input takes part in generation
        /// until it is switched off.
        /// </summary>
        public AppInput_CouplerPirPlugPlay()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppInput_CouplerPirPlugPlay";
            name = "Pir Plug&Play";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            activated = new ValidBool(dataItemList.GetDataItemByName("activated"), this);
            activated.ValidWert = true;
            dataItems.Add(activated);

            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            dataItems.Add(port);
        }

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_Pirsensor"); }
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("port"));
                    list.AddItem(dataItemList.GetDataItemByName("activated"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Only titel and port are formatted here; activated and all other names go to the base.
        /// When Titel is null or port is not valid, the switch breaks and the method returns null,
        /// meaning no display value.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "titel":
                    if (Titel != null)
                    {
                        return Titel.ToStringObject();
                    }
                    break;
                case "port":
                    if (port.Valid)
                    {
                        return new StringObject(DaliHelper.PortToString(port.Wert), true);
                    }
                    break;
                default:
                    return base.GetDataItemStringObject(discriptor);
            }

            return null;
        }


        public override string ToString()
        {
            return titel.Text;
        }

        /// <summary>
        /// Returns -1 for a null item or for one whose XmlName the connect filter rejects, so other
        /// element types never become children. Accepted items go to the base Add, and its return
        /// value is passed through.
        /// </summary>
        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            if (item == null)
            {
                return -1;
            }

            if (!connectXmlNameFilter.Filter(item.XmlName))
            {
                return -1;
            }

            return base.Add(item, messageFilter, changeMessageFilter);
        }

        /// <summary>
        /// Decides whether this input needs an event list and what it is called. It returns false
        /// when activated is off, leaving the ref arguments untouched. It also returns false when
        /// no child AppAction reports a signal event for usedSignalEventAction. Among the reporting
        /// children, those with their own signal event list name are counted and the last one is
        /// remembered. Of the rest, any with an inline event sets flagInlineEvent.
        /// </summary>
        bool HelperGetEventListName(ref bool flagInlineEvent, ref int count, ref string eventListTitel)
        {
            bool flagEvent = false;
            AppAction signalEventAction = null;

            if (activated.Wert == false)
            {
                return false;
            }

            flagInlineEvent = false;
            count = 0;

            for (int i = 0; i < Count; i++)
            {
                AppAction pirListAction = GetElement(i) as AppAction;

                if (pirListAction == null)
                    continue;

                if (pirListAction.GenerateHelper_ExistSignalEventBralatix(usedSignalEventAction) == true)
                {
                    flagEvent = true;

                    if (pirListAction.GenerateGetSignalEventListName() != null)
                    {
                        count++;
                        signalEventAction = pirListAction;
                    }
                    else if (pirListAction.GenerateExistInlineEventBralatix() == true)
                    {
                        flagInlineEvent = true;
                    }
                }
            }

            // With exactly one named child list and no inline events, that child's list name is
            // reused directly. Otherwise a new name is built: a Titel.Text of "Hall" gives
            // "ev_Hall" before StringUtil.Cleanup. A count of zero also takes the new-name branch.
            if (flagEvent == true)
            {
                if (flagInlineEvent == false && count == 1)
                {
                    eventListTitel = signalEventAction.GenerateGetSignalEventListName();
                }
                else
                {
                    eventListTitel = "ev_" + Titel.Text;
                    eventListTitel = StringUtil.Cleanup(eventListTitel);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string eventListName = "";
            bool flagInlineEvent = false;
            int counter = 0;

            // No event list means nothing to bind. Returning true marks this as a normal skip, not
            // an error.
            if (HelperGetEventListName(ref flagInlineEvent, ref counter, ref eventListName) == false)
            {
                return true;
            }

            // The handle is 80 plus the port value, written in hex after "0x". For example, port 3
            // gives 83, which is emitted as "0x53".
            int temp = 80 + port.Wert;
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Pir Plug & Play - Port A");
            bralatixData.AddBralatixSourceLine(tab, "SetEventListId( $global_temp, " + eventListName + " )");
            bralatixData.AddBralatixSourceLine(tab, "SetHandleEventList( 0x" + temp.ToString("X") + ", $global_temp )");

            return true;
        }
        //Event
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            // Writes this input's own EventList only when HelperGetEventListName built a new name.
            // When one child's list is reused, nothing is emitted here, because the declaration
            // already points the port at that list. Both methods call the same helper, so the name
            // bound in the declaration matches the one written here.
            bool flagInlineEvent = false;
            string eventListName = "";
            byte tab = 2;
            int counter = 0;

            if (HelperGetEventListName(ref flagInlineEvent, ref counter, ref eventListName) == false)
            {
                return true;
            }

            if (flagInlineEvent == true || counter != 1)
            {
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Input: " + Titel.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
                // In the first pass, each child AppAction that reports a signal event list name
                // gets a ReStart line, so triggering this list restarts each of those lists.
                for (int i = 0; i < Count; i++)
                {
                    AppAction pirListAction = GetElement(i) as AppAction;
                    if (pirListAction != null)
                    {
                        String signalEventListName = pirListAction.GenerateGetSignalEventListName();
                        if (signalEventListName != null)
                        {
                            bralatixData.AddBralatixSourceLine(tab, "ReStart( " + signalEventListName + " )");
                        }
                    }
                }

                // The second pass appends the children's inline events after the ReStart lines.
                // Because tab is passed by ref, one child can change the indentation used for the
                // next. A failure returns false at once, before EndList is written.
                for (int i = 0; i < Count; i++)
                {
                    AppAction pirListAction = GetElement(i) as AppAction;
                    if (pirListAction != null)
                    {
                        if (pirListAction.GenerateExistInlineEventBralatix() == true)
                        {
                            if (pirListAction.GenerateAddInlineEventBralatix(bralatixData, ref tab, this, error, false) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            return true;
        }
    }
}
