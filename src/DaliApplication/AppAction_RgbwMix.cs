/*
 * Defines the action element that an RGBW mix output creates once per colour channel to hold that
 * channel's ballast group. It carries only a guid and a title, is excluded from action mapping,
 * and takes part in connection and output numbering only for ballast classes. Every instance
 * reuses one shared descriptor list, which is built once.
 */
using Common;
using Bralatix;
using DaliCommunication;

namespace DaliApplication
{
    public class AppAction_RgbwMix : AppAction
    {
        private static DataItemDiscriptorList dataItemList;

        public override bool UsableForActionMapping
        {
            get
            {
                return false;
            }
        }

        public static new void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        public AppAction_RgbwMix()
        {
            // The static list is created lazily on first construction, so the guid and titel
            // lookups below always find their descriptors.
            if (dataItemList == null)
                InitClass();

            xmlName = "AppAction_RgbwMix";
            name = "Mix RGBW";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }

        public override string TitelBase
        {
            get
            {
                return name;
            }
        }

        public override void UpdateConnectionIndex(ref int index, TypeActionConnectionClass actionConnectionClass, AppAction_Case actionCase)
        {
            // Numbers this action only when the requested class is OutputBallast and its case
            // matches. For example, index 3 in gives connectionUserIndex 3 and leaves index at 4.
            // Any other request sets -1 and leaves index unchanged.
            if ((actionConnectionClass == TypeActionConnectionClass.OutputBallast) && (PropActionCase == actionCase))
            {
                this.connectionUserIndex = index;
                index++;
            }
            else
            {
                this.connectionUserIndex = -1;
            }
        }

        public override void UpdateOutputUserIndex(ref int index, TypeActionOutputClass actionOutputClass)
        {
            // Uses the same numbering scheme for output user indices, restricted to the Ballast
            // class.
            if (actionOutputClass == TypeActionOutputClass.Ballast)
            {
                this.outputUserIndex = index;
                index++;
            }
            else
            {
                this.outputUserIndex = -1;
            }
        }

        public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Common.Element parElement)
        {
            return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
        }

        public override Common.StringContainer GetDefaultAddChangeMessageFilterList(Common.Element parElement)
        {
            // These are the names used with the positive change-message filter type above when
            // this action is added.
            StringContainer messageFilter = new StringContainer { "toString", "titel", "titleTemplate", "makeUpdate" };

            return messageFilter;
        }
    }
}
