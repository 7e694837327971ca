/*
 * Represents an effect light input whose connect filter names AppAction_Effect_Light. InitClass
 * builds the static descriptor list and filter once, and the constructor calls it lazily before
 * InitDefault reads from the list. InitClass here does not mark titel read-only. Names and title
 * are literal strings rather than resource lookups. No event list is generated.
 */
using Common;
using System.ComponentModel;

namespace DaliApplication
{
    public class AppInput_EffectLight : AppInput
    {
        static DataItemDiscriptorList dataItemList;
        public override ValidString TitelFull
        {
            get { return Titel; }
        }

        [Browsable(false)]
        public override bool CopyWithRegionAllowed { get { return false; } }

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get { return connectXmlNameFilter; }
        }

        /// <summary>
        /// The null checks make repeat calls no-ops. The list is filled by InitClassDefault alone,
        /// with no descriptor changed afterwards.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                InitClassDefault(dataItemList);
            }

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_Effect_Light");
            }
        }

        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// InitClass has to run first, because InitDefault takes its descriptors from the shared
        /// list.
        /// </summary>
        public AppInput_EffectLight()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppInput_EffectLight";
            name = "EffectLight";
            InitDefault(dataItemList, true, false);
            titel.ValidText = "Effect Light";
        }

        public override string TitelBase
        {
            get { return "Effect Light"; }
        }

        /// <summary>
        /// Adds descriptors only when deep is between 1 and deepMax: titel, comment and useInRegion
        /// by default, otherwise the whole list. The base call runs in every case.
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

        public override string ToString()
        {
            return Titel.Text;
        }

        //Event
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            // Returns true with no output, so this input adds no event list.
            return true;
        }
    }
}
