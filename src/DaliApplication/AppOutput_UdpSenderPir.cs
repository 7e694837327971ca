/*
 * Presence (PIR) flavour of the UDP sender output. All instances share a static descriptor list
 * and a static filter of connectable action xml names, and the first constructor call builds them
 * through InitClass. The constructor then runs InitDefault and turns usePanel off. ComType
 * "Presence" decides which inputs CheckCanLanDeviceConnected accepts. The id is shown raw for Iot2
 * applications and otherwise as "o" plus two hex digits.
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
    public class AppOutput_UdpSenderPir : AppOutput_UdpSender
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
                return "Presence".ToString();
            }
        }

        /// <summary>
        /// Builds the descriptor list and the filter only if each is still null, so calling it
        /// again leaves them unchanged.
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
                // Only the UDP PIR action and the UDP impulse action may be connected.
                connectXmlNameFilter.Add(DefApplicationAction.cUdpPir);
                connectXmlNameFilter.Add(DefApplicationAction.cUdpImpuls);
            }
        }
        public AppOutput_UdpSenderPir()
            : base()
        {
            if (dataItemList == null)
                InitClass();

            this.xmlName = "AppOutput_UdpSenderPir";
            this.name = "IDS_N_UdpSenderPir";
            this.propertyGridColorStyleId = 1;
        
            // usePanel exists only after InitDefault, so disabling it on the next line depends on
            // this order and replaces the base default of true.
            InitDefault(dataItemList);

            usePanel.ValidWert = false;
        }

        public override String TitelBase
        {
            get
            {
                return Resource.GetString(DefLanguage.cIDS_T_OutputUdpPir);
            }
        }
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own items are added only when deep is from 1 to deepMax, either the short default
            // set or the full static list. The base method adds its items in any case.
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
                    // Without an application, or with one that is not Iot2, the id is shown as "o"
                    // plus two uppercase hex digits, e.g. 255 becomes "oFF".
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
        /// A new guid keeps the copy distinct; label, source options and access flags are copied.
        /// The title changes only with a copy extension,
        /// through the application's container or else this output's.
        /// </summary>
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            // The constructor sets usePanel to false, and MakeCloneDefault then replaces that with
            // this output's value.
            AppOutput_UdpSenderPir newItem = new AppOutput_UdpSenderPir();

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
