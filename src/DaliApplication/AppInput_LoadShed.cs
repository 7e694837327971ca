/*
 * Represents a load shed input with an activation flag and a level byte, whose connect filter
 * names AppAction_CaseLoadShed. InitClass builds the descriptor list by hand, and the constructor
 * creates the matching values in dataItems. For Bralatix output, the declaration step writes
 * nothing. The function step starts an event list named from the title. GenerateAddEventList adds
 * no list.
 */
using Common;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaliApplication
{
    public class AppInput_LoadShed : AppInput
    {
        static DataItemDiscriptorList dataItemList;

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get { return connectXmlNameFilter; }
        }
        /// <summary>
        /// Builds the shared list once. Titel gets a string editor and activated gets a bool
        /// editor, while loadShedLevel uses the short constructor, like guid and toString. The
        /// filter is created once as well.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                discriptor = new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("activated", "IDS_P_Activated", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                dataItemList.list.Add(new DataItemDiscriptor("loadShedLevel", 50));

            }

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_CaseLoadShed");
            }
        }
        public static XmlNameFilter connectXmlNameFilter;
        /// <summary>
        /// The level value appears only in the full descriptor list, because the default view shows
        /// just titel and activated.
        /// </summary>
        public ValidByte loadShedLevel;

        /// <summary>
        /// After the lazy InitClass, creates guid, titel, activated and loadShedLevel in that
        /// order. Activated starts true.
        /// </summary>
        public AppInput_LoadShed()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppInput_LoadShed";
            name = "AppInput_LoadShed";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            activated = new ValidBool(dataItemList.GetDataItemByName("activated"), this);
            activated.ValidWert = true;
            dataItems.Add(activated);

            loadShedLevel = new ValidByte(dataItemList.GetDataItemByName("loadShedLevel"), this);
            dataItems.Add(loadShedLevel);
        }

        public override string TitelBase
        {
            get { return "LoadShedLevel"; }
        }

        /// <summary>
        /// Adds descriptors only when deep is between 1 and deepMax: titel and activated in the
        /// default view, otherwise the whole list. The base call runs at every depth.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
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
        /// Shows the resource text rather than the stored title. The Start line written in
        /// GenerateAddInitBralatix_Function still uses titel.Text for the list name.
        /// </summary>
        public override string ToString()
        {
            return Resource.GetString("IDS_LoadShed");
        }

        public override void GenerateInit()
        {
            base.GenerateInit();
        }

        //Device Declaration
        public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Writes nothing. The event list is started in GenerateAddInitBralatix_Function instead.
            return true;
        }

        /// <summary>
        /// Writes a blank line, then a Start call for "ev_" followed by the raw title text, with
        /// ToString as a trailing comment. For example, the title "Zone1" gives "Start( ev_Zone1
        /// )", then spaces, "//" and the resource text.
        /// </summary>
        public override bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string eventListName = "ev_" + titel.Text;

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "Start( " + eventListName + " )         //" + this.ToString());

            return true;
        }

        //Event
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            bool active = activated.Wert;

            // Returns true with nothing written, so this input emits no EventList of its own.
            return true;
        }
    }
}
