/*
 * Defines an input that starts an action case and names four impulse action types in its connect
 * filter. The descriptor list and the filter are static and built once by InitClass, so every
 * instance shares them. The constructor calls InitClass lazily when the list is still null. The
 * title is fixed: its descriptor is made read-only, and the grid value, TitelBase and ToString all
 * read the same resource string. Event-list generation writes nothing.
 */
using Common;
using System.ComponentModel;

namespace DaliApplication
{
    public class AppInput_ActionCaseStart : AppInput
    {
        static DataItemDiscriptorList dataItemList;

        public override bool IsCrownFunction
        {
            get { return false; }
        }

        [Browsable(false)]
        public override bool CopyWithRegionAllowed { get { return false; } }

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get { return connectXmlNameFilter; }
        }

        /// <summary>
        /// Builds both shared statics on the first call, and each null check makes later calls
        /// no-ops. After InitClassDefault fills the list, the titel descriptor is looked up and, if
        /// present, marked read-only so the fixed title can't be edited.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                InitClassDefault(dataItemList);

                DataItemDiscriptor discriptor = dataItemList.GetDataItemByName("titel");
                if (discriptor != null)
                {
                    discriptor.ReadOnly = true;
                }
            }

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_Impuls_LightList");
                connectXmlNameFilter.Add("AppAction_Impuls_Relay");
                connectXmlNameFilter.Add("AppAction_Impuls_SequencerManager");
                connectXmlNameFilter.Add("AppAction_Impuls_KnxBlind");
            }
        }

        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// InitClass has to run before InitDefault, which takes its descriptors from the shared
        /// list. The title text is then set to the same resource string that TitelBase returns.
        /// </summary>
        public AppInput_ActionCaseStart()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "XML_AppInput_ActionCaseStart";
            name = Resource.GetString("IDS_N_ActionCaseStart");
            InitDefault(dataItemList, true, false);
            titel.ValidText = Resource.GetString("IDS_N_ActionCaseStart");
        }

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_N_ActionCaseStart"); }
        }

        /// <summary>
        /// Adds descriptors only when deep is between 1 and deepMax: titel, comment and useInRegion
        /// for the default view, otherwise the whole shared list. The base call runs in every case.
        /// For example, deep 0, or deep 3 with deepMax 2, adds nothing here but still reaches the
        /// base.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));

                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// For titel and titelFull this returns the resource text rather than the stored title
        /// value, so the displayed name stays fixed. Every other descriptor goes to the base.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            string item = discriptor.Name;

            switch (item)
            {
                case "titel":
                case "titelFull":
                    return new StringObject(Resource.GetString("IDS_N_ActionCaseStart"));
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }

        public override string ToString()
        {
            return Resource.GetString("IDS_N_ActionCaseStart");
        }

        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            // Returning true with no output means this input contributes no event list.
            return true;
        }
    }
}
