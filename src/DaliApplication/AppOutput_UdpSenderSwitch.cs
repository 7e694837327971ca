/*
 * Switch flavour of the UDP sender output. All instances share a static descriptor list and a
 * static filter of connectable action xml names, built by InitClass on the first construction.
 * Each constructor then runs InitDefault and disables usePanel. ComType "Switch" is matched
 * against input comTypes by CheckCanLanDeviceConnected. The id is shown raw for Iot2 applications
 * and otherwise as "o" plus two hex digits.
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
    public class AppOutput_UdpSenderSwitch : AppOutput_UdpSender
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
                return "Switch".ToString();
            }
        }
        /// <summary>
        /// Each static is created once, only while it is still null, so later calls leave both
        /// untouched.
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
                // Limits connections to the UDP switch action and the UDP impulse action.
                connectXmlNameFilter.Add(DefApplicationAction.cUdpSwitch);
                connectXmlNameFilter.Add(DefApplicationAction.cUdpImpuls);
            }
        }
        public AppOutput_UdpSenderSwitch()
            : base()
        {
            if (dataItemList == null)
                InitClass();

            this.xmlName = "AppOutput_UdpSenderSwitch";
            this.name = "IDS_N_UdpSenderSwitch";
            this.propertyGridColorStyleId = 1;
        
            // usePanel is created here, so the following line must come after this call; it
            // replaces the base default of true with false.
            InitDefault(dataItemList);

            usePanel.ValidWert = false;
        }

        public override String TitelBase
        {
            get
            {
                return Resource.GetString(DefLanguage.cIDS_T_OutputUdpSwitch);
            }
        }
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own items are added only at a depth from 1 to deepMax, either title, comment, region
            // and possibly the id, or the full list. The base list is always added afterwards.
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
                    // An Iot2 application gets the raw id. Otherwise the id is shown as "o" plus
                    // two uppercase hex digits, e.g. 5 becomes "o05". An invalid id yields null.
                    if (app != null && app.DaliProType == DaliCommunication.TypeFilterDaliPro.Iot2)
                        return idName.ToStringObject();
                    return new StringObject("o" + idName.Wert.ToString("X2"));
                }
                else
                    return null;
            }
            else
                return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// The copy gets a new guid and the label, source options and access flags of this output.
        /// Its title is renamed through the output container only when
        /// parCopyExtension is not null.
        /// </summary>
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            // The constructor leaves usePanel false until MakeCloneDefault copies this output's
            // value over it.
            AppOutput_UdpSenderSwitch newItem = new AppOutput_UdpSenderSwitch();

            Guid myGuid = Guid.NewGuid();
            newItem.guid.ValidText = myGuid.ToString();
            MakeCloneDefault(newItem);

            if (parCopyExtension != null)
            {
                AppOutputContainer outputContainer = null;
                AppApplication app = parSystem as AppApplication;
                // A parSystem that is an AppApplication supplies the container; otherwise this
                // output's own container is used. If neither is available, the clone keeps its
                // default title.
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
