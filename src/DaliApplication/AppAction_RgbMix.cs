/*
 * Describes the action element that sits between an RGB mix output and one of its colour-channel
 * ballast groups: AppOutput_RgbMix creates one of these per channel and adds an
 * AppOutput_BLGroupRgbMix beneath it. All instances share one descriptor list, built once, and
 * each constructor creates its own guid and title values from that list. The action is kept out of
 * action mapping. It claims connection and output indices only for ballast-type slots.
 */
using Common;

namespace DaliApplication
{
    [System.ComponentModel.TypeConverter(typeof(ElementConverterWithRights))]
    public class AppAction_RgbMix : AppAction
    {
        /// <summary>
        /// Shared by all instances and filled once by InitClass with the guid, titel and toString
        /// descriptors.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public override bool UsableForActionMapping
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Lazily fills the shared descriptor list. The null check makes any later call do nothing,
        /// so the list is never rebuilt or duplicated.
        /// </summary>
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

        public AppAction_RgbMix()
            : base()
        {
            // The shared list must exist before the descriptors are looked up by name below.
            if (dataItemList == null)
            {
                AppAction_RgbMix.InitClass();
            }
            xmlName = "AppAction_RgbMix";
            name = "Mix RGB";
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }
        public override string TitelBase
        {
            get { return name; }
        }

        /// <summary>
        /// Claims a number only when asked about ballast outputs for its own action case. It then
        /// takes the current index and advances the shared counter, so actions walked in order get
        /// consecutive numbers; for example, index 4 gives this action 4 and leaves 5 for the next.
        /// Any other combination marks the action -1 and leaves the counter unchanged.
        /// </summary>
        public override void UpdateConnectionIndex(ref int index, TypeActionConnectionClass actionConnectionClass, AppAction_Case actionCase)
        {
            if ((actionConnectionClass == TypeActionConnectionClass.OutputBallast) && (actionCase == PropActionCase))
            {
                connectionUserIndex = index;
                index++;
            }
            else
            {
                connectionUserIndex = -1;
            }
        }

        /// <summary>
        /// Same numbering scheme for output slots: only ballast outputs take and advance the
        /// counter, and every other class gets -1.
        /// </summary>
        public override void UpdateOutputUserIndex(ref int index, TypeActionOutputClass actionOutputClass)
        {
            if (actionOutputClass == TypeActionOutputClass.Ballast)
            {
                outputUserIndex = index;
                index++;
            }
            else
            {
                outputUserIndex = -1;
            }
        }

        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
        }

        /// <summary>
        /// Names the properties whose change messages pass when this element is added with the
        /// positive change-only filter returned above.
        /// </summary>
        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            StringContainer stringContainer = new StringContainer();
            stringContainer.Add("toString");
            stringContainer.Add("titel");
            stringContainer.Add("titleTemplate");
            stringContainer.Add("makeUpdate");
            return stringContainer;
        }
    }
}
