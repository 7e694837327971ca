/*
 * Button flavour of the UDP sender output. All instances share a static descriptor list and a
 * static filter of connectable action xml names, and the first constructor call builds them
 * through InitClass. The constructor then runs the base InitDefault and switches usePanel off.
 * ComType "Button" drives the type match in CheckCanLanDeviceConnected, and the id is shown either
 * raw or as "o" plus two hex digits, depending on the application's DaliPro type.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Common;
using Bralatix;

using ViewBoxes;

namespace DaliApplication
{
    public class AppOutput_UdpSenderButton : AppOutput_UdpSender
    {
        static DataItemDiscriptorList dataItemList = null;
        public static XmlNameFilter connectXmlNameFilter = null;

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }
        public override String ComType
        {
            get
            {
                return "Button".ToString();
            }
        }
        /// <summary>
        /// Each static is built only while it is still null, so repeated calls do nothing.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                AppOutput_UdpSender.InitClassDefault(dataItemList);
            }

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                // Connections are limited to these action types: the button UDP action and the UDP
                // impulse action.
                connectXmlNameFilter.Add("AppAction_Button_Udp");
                connectXmlNameFilter.Add(DefApplicationAction.cUdpImpuls);
            }
        }
        public AppOutput_UdpSenderButton()
            : base()
        {
            if (dataItemList == null)
                InitClass();

            this.xmlName = "AppOutput_UdpSenderButton";
            this.name = "IDS_N_UdpSenderButton";
            this.propertyGridColorStyleId = 1;
        
            // InitDefault creates the usePanel wrapper, so the next line has to come after it. It
            // overrides the base default of true.
            InitDefault(dataItemList);

            usePanel.ValidWert = false;
        }

        public override String TitelBase
        {
            get
            {
                return Resource.GetString(DefLanguage.cIDS_T_OutputUdpButton);
            }
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own items are added only at a depth from 1 to deepMax. onlyDefault gives the short
            // list, and otherwise the whole static list is added. The base list is added in every
            // case.
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cTitel));
                    list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cComment));
                    list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cRegion));

                    AppApplication app = Application;
                    if (app != null)
                    {
                        if ((app.applicationOptions.visibleValuableData.Wert == true) ||
                            (app.applicationOptions.visibleLanNet.Wert == true))
                        {
                            list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cIdName));
                        }
                    }
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor.Name == DefApplicationOutput.cIdName)
            {
                if (idName.Valid == true)
                {
                    AppApplication app = Application;
                    // An Iot2 application shows the raw id. Any other case, including no
                    // application, shows "o" plus two uppercase hex digits, e.g. 10 becomes "o0A".
                    if (app != null && app.DaliProType == DaliCommunication.TypeFilterDaliPro.Iot2)
                        return idName.ToStringObject();
                    return new StringObject("o" + idName.Wert.ToString("X2"));
                }
                else
                    return null;
            }

            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// The clone gets a fresh guid and the label, source options and access flags of this output.
        /// The title is changed only when a copy extension is given,
        /// using the application's container if parSystem is one, else this output's own.
        /// </summary>
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            // The new instance starts with usePanel off, but MakeCloneDefault then copies this
            // output's usePanel over it.
            AppOutput_UdpSenderButton newItem = new AppOutput_UdpSenderButton();

            Guid myGuid = Guid.NewGuid();
            newItem.guid.ValidText = myGuid.ToString();
            MakeCloneDefault(newItem);

            if (parCopyExtension != null)
            {
                AppOutputContainer outputContainer = null;
                AppApplication app = parSystem as AppApplication;
                if (app != null)
                    outputContainer = app.outputContainer;
                else
                    outputContainer = this.OutputContainer;
                if (outputContainer != null)
                    outputContainer.ChangeTitel(newItem, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
            }
            return newItem;
        }

    }
}
