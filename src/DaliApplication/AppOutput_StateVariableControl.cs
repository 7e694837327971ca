/*
 * Models the control output of a state variable: its title is prefixed with the owning state
 * variable's title, and it may only be connected to the state variable control action types listed
 * in its filter. Class-wide descriptor and filter data are built once by InitClass, which the
 * constructor calls on first use; instances then create their guid and titel items from those
 * descriptors.
 */
using System.Text;
using Bralatix;
using System.Windows.Forms;
using Common;


namespace DaliApplication
{
    public class AppOutput_StateVariableControl : AppOutput
    {
        #region Class
        /// <summary>
        /// Shared by all instances and filled once in InitClass.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Lists the action XML names this output accepts as connections; returned by
        /// ConnectXmlNameFilter.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// With an owning AppInput_StateVariable the title becomes "&lt;owner&gt;.Control", e.g.
        /// "Pump.Control"; otherwise the plain title item is returned.
        /// </summary>
        public override ValidString TitelFull
        {
            get
            {
                AppInput_StateVariable app = this.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
                if (app != null)
                {
                    ValidString titel = new ValidString();
                    titel.ValidText = app.Titel.Text + "." + this.Titel.Text;
                    return titel;
                }
                return this.Titel;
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
        /// Each static part is built only when still null, so repeated calls leave existing data
        /// untouched.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_P_Title", "IDS_C_Default", true));
            }


            if(connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_Button_StateVariableContol");
                connectXmlNameFilter.Add("AppAction_Switch_StateVariableContol");
                connectXmlNameFilter.Add("AppAction_LightSensor_StateVariableContol");
                connectXmlNameFilter.Add("AppAction_Impuls_StateVariableContol");
                connectXmlNameFilter.Add("AppAction_UdpState_StateVariableContol");
                connectXmlNameFilter.Add("AppAction_Knx_StateVariableContol");
            }
        }

        #endregion
        #region Base

        /// <summary>
        /// Ensures the class data exists before looking up descriptors, then binds guid and titel
        /// with "Control" as the starting title.
        /// </summary>
        public AppOutput_StateVariableControl()
            : base()
        {
            if (dataItemList == null) InitClass();
            this.xmlName = "AppOutput_StateVariableControl";
            this.name = "StateVariable Control";
            this.propertyGridColorStyleId = 1;

            this.guid = new ValidString(dataItemList.GetDataItemByName("guid"), this); this.dataItems.Add(this.guid);
            this.titel = new ValidString(dataItemList.GetDataItemByName("titel"), this); this.dataItems.Add(this.titel);
            this.titel.ValidText = "Control";
        }

        public override string TitelBase
        {
            get
            {
                return "Control";
            }
        }

        /// <summary>
        /// Adds this class's items only for depths from 1 to deepMax: only titel and comment in
        /// default mode, the full list otherwise; the base always adds its own items after.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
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

        public override string ToString()
        {
            return this.TitelFull.Text;
        }

        /// <summary>
        /// The "Category" query returns the state variable category text; other queries go to the
        /// base.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            if ((formatText != null) && (formatText == "Category"))
            {
                return Resource.GetString("IDS_L_StateVariable");
            }
            return base.GetTextInfo(formatText);
        }
        #endregion
    }
}
