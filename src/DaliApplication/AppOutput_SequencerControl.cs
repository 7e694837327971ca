/*
 * Defines the output that an AppAction_SequencerControl_Node connects to in order to reach a
 * sequencer. Its connect filter holds only that node type. The node's code generation finds the
 * sequencer among this output's users. The displayed title is prefixed with that sequencer's
 * title.
 */
using System.Text;

using System.Windows.Forms;

using Common;
using Bralatix;

namespace DaliApplication
{
    public class AppOutput_SequencerControl : AppOutput
    {
        private static DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// Static filter shared by all instances and filled by InitClass.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// Returns a new ValidString that joins the sequencer and own titles with a dot. For
        /// example, Seq1 and Control give Seq1.Control. Without a sequencer user, the own titel
        /// object itself is returned.
        /// </summary>
        public override ValidString TitelFull
        {
            get
            {
                AppAction_Sequencer sequencer = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                if (sequencer != null)
                {
                    ValidString titelFull = new ValidString();
                    titelFull.ValidText = sequencer.Titel.Text + "." + Titel.Text;
                    return titelFull;
                }
                else
                {
                    return Titel;
                }
            }
        }

        public override XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }

        /// <summary>
        /// Each static part is built only while still null, so later calls keep the first objects.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_P_Title", "IDS_C_Default", true));
            }

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_SequencerControl_Node");
            }
        }

        public AppOutput_SequencerControl()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppOutput_SequencerControl";
            name = "Sequencer Control";
            propertyGridColorStyleId = 1;

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            // The default title Control matches TitelBase.
            titel.ValidText = "Control";
        }

        public override string TitelBase
        {
            get
            {
                return "Control";
            }
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Uses TitelFull, so the text includes the sequencer title whenever a sequencer is a user.
        /// </summary>
        public override string ToString()
        {
            return TitelFull.Text;
        }

        public override string GetTextInfo(string formatText)
        {
            if (formatText != null)
            {
                switch (formatText)
                {
                    // Returns the same sequencer category label that
                    // AppAction_SequencerControl_Node uses for ViewBoxCategory.
                    case "Category":
                        return Resource.GetString("IDS_N_ActionSequenzer");
                    default:
                        break;
                }
            }
            return base.GetTextInfo(formatText);
        }
    }
}
