/*
 * Represents a swarm zone state input with a fixed, read-only title whose connect filter names
 * AppAction_SwarmCorridor_LightList. InitClass builds the static descriptor list and filter once,
 * and the constructor calls it lazily before InitDefault reads from the list. Display name,
 * TitelBase and ToString come from one resource key. No event list is generated.
 */
using Common;
using System.ComponentModel;

namespace DaliApplication
{
    public class AppInput_SwarmZoneState : AppInput
    {
        static DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Returns Titel itself rather than a composed full title.
        /// </summary>
        public override ValidString TitelFull
        {
            get { return Titel; }
        }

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
        /// The null checks make later calls no-ops. The titel descriptor from InitClassDefault is
        /// marked read-only if present, so the fixed title can't be edited.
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
                connectXmlNameFilter.Add("AppAction_SwarmCorridor_LightList");
            }
        }

        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// InitClass has to run before InitDefault, which takes its descriptors from the shared
        /// list. The title gets the same resource text as TitelBase.
        /// </summary>
        public AppInput_SwarmZoneState()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "XML_AppInput_SwarmZoneState";
            name = "IDS_N_SwarmZoneState";
            InitDefault(dataItemList, true, false);
            titel.ValidText = Resource.GetString("IDS_N_SwarmZoneState");
        }

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_N_SwarmZoneState"); }
        }

        /// <summary>
        /// Adds descriptors only for deep between 1 and deepMax: titel, comment and useInRegion by
        /// default, otherwise the whole list. The base call runs regardless of depth.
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
        /// A null descriptor returns null before its Name is read. Titel and titelFull report the
        /// resource text instead of the stored value, and other names go to the base.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
            {
                return null;
            }

            string item = discriptor.Name;

            switch (item)
            {
                case "titel":
                case "titelFull":
                    return new StringObject(Resource.GetString("IDS_N_SwarmZoneState"));
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }

        public override string ToString()
        {
            return Resource.GetString("IDS_N_SwarmZoneState");
        }

        //Event
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            // Returns true with no output, so this input adds no event list.
            return true;
        }
    }
}
