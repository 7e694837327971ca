/*
 * Defines the action element that serves as one colour channel of a colour-temperature mix output.
 * AppOutput_MiredMix looks these actions up by the xml name "AppAction_MiredMix", and each one
 * holds an AppOutput_BLGroupMiredMix group. The action is excluded from action mapping. It numbers
 * itself only in ballast connection and output passes, and it forwards only a fixed set of change
 * messages.
 */
using System.Windows.Forms;
using Common;
using Bralatix;


namespace DaliApplication
{
	public class AppAction_MiredMix : AppAction
	{
		/// <summary>
		/// Descriptor list shared by every instance and built once by InitClass; the constructor
		/// takes its guid and titel items from it.
		/// </summary>
		static private DataItemDiscriptorList dataItemList = null;

        public override bool UsableForActionMapping
        {
            get { return false; }
        }

        static public void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
				dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
				dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
			}
		}

        public AppAction_MiredMix()
        {
            // Builds the shared descriptor list lazily, so creating an instance does not depend on
            // InitClass having been called first.
            if (dataItemList == null)
                InitClass();
            this.xmlName = "AppAction_MiredMix";

            this.name = "Mix Colour Temperature";
            this.guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);
		}

        public override string TitelBase
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Takes the current value of the shared counter and advances it only for output-ballast
        /// connections in this action's own case; in any other pass the stored connectionUserIndex
        /// is left as it was.
        /// </summary>
        public override void UpdateConnectionIndex(ref int index, TypeActionConnectionClass actionConnectionClass, AppAction_Case actionCase)
        {
            if ((actionConnectionClass == TypeActionConnectionClass.OutputBallast) && (this.PropActionCase == actionCase))
            {
                connectionUserIndex = index;
                index++;
            }
        }


        /// <summary>
        /// Unlike UpdateConnectionIndex, any class other than Ballast resets outputUserIndex to -1
        /// instead of keeping the old value.
        /// </summary>
        public override void UpdateOutputUserIndex(ref int index, TypeActionOutputClass actionOutputClass)
        {
            if (actionOutputClass == TypeActionOutputClass.Ballast)
            {
                outputUserIndex = index;
                index++;
            }
            else
                outputUserIndex = -1;
        }

        public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv;
        }

        /// <summary>
        /// Names of the change messages that pass the positive filter chosen by
        /// GetDefaultAddMessageFilter.
        /// </summary>
        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            StringContainer s = new StringContainer();
            s.Add("toString");
            s.Add("titel");
            s.Add("titleTemplate");
            s.Add("makeUpdate");
            return s;
        }
    }
}
