/*
 * Defines a UDP sender output for a sensor value that only the AppAction_LightSensor_Udp action
 * type may connect to. All instances share a static descriptor list and filter, which InitClass
 * builds once and the constructor triggers on first use. The property view shows either a fixed
 * set of four items or the whole list. Monitoring registration does nothing here, and the
 * value-update generator emits no Bralatix code and always reports success. The constructor also
 * switches useDaliUnit off for every new instance.
 */
using Common;
using DaliCommunication;
using Bralatix;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DaliApplication
{
    /// <summary>
    ///                                     AppOutput_UdpSenderSensorValue
    /// </summary>

    public class AppOutput_UdpSenderSensorValue : AppOutput_UdpSender
    {
        /// <summary>
        /// Static and shared by all instances. It stays null until InitClass runs, which the
        /// constructor checks for.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        public static XmlNameFilter connectXmlNameFilter;

        // -----------------------------------------------------------------------------------
        // NET-Elementklasse : Property: ConnectXmlNameFilter
        // -----------------------------------------------------------------------------------
        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get { return connectXmlNameFilter; }
        }
        public override String ComType
        {
            // Reports the presence communication type, even though the class handles a sensor
            // value.
            get { return ComTypeConst.Presence; }
        }
        protected override int ValueMonitoringType
        {
            // Fixed monitoring type of 0.
            get { return 0; }
        }
        // ---------------------------------------------------------------------------
        // NET-Elementklasse  : Public InitClass
        // ---------------------------------------------------------------------------        
        public static void InitClass()
        {
            // Basis-Datenelemente

            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                // Adds no descriptors of its own, so the list holds only what InitClassDefault
                // creates.
                InitClassDefault(dataItemList);
            }
            // Xml-Verbindungsliste

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                // This is the only element type that may connect to this output.
                connectXmlNameFilter.Add("AppAction_LightSensor_Udp");
            }
        }
        // ---------------------------------------------------------------------------
        // NET-Elementklasse  : Public    Konstruktoren
        // ---------------------------------------------------------------------------
        public AppOutput_UdpSenderSensorValue()
        {
            // Builds the shared lists before InitDefault needs them.
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "AppOutput_UdpSenderSensorValue";
            name = "IDS_N_UdpSenderSensorValue";
            propertyGridColorStyleId = 1;

            InitDefault(dataItemList);

            // Set after InitDefault, so this false wins over any default InitDefault may have
            // given useDaliUnit.
            useDaliUnit.ValidWert = false;
        }
        // ---------------------------------------------------------------------------
        // NET-Elementklasse : Property: TitelBase
        // ---------------------------------------------------------------------------
        public override String TitelBase
        {
            get { return Resource.GetString("IDS_T_OutputUdpSensorValue"); }
        }

        //******************************************************************************      
        /// <summary>
        /// FillDataItemDiscriptorList
        /// </summary>
        /// <param name="list"></param>
        /// <param name="onlyDefault"></param>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Adds items only when 0 < deep <= deepMax, but the base is called below in every
            // case.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // The reduced view has only these four items. Unlike the light-level and state
                    // outputs, it never lists idName, index or order.
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("label"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName("region"));
                }
                else
                {
                    // The full view adds the entire shared list.
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        //******************************************************************************
        /// <summary>
        /// MakeClone
        /// </summary>
        /// <param name="parCopyExtension"></param>
        /// <returns></returns>
        public override Common.Element MakeClone(String parCopyExtension, Common.Element parSystem)
        {
            // The clone gets a new guid, this output's label, source options and access flags
            // and, when a copy extension is given, a title.
            AppOutput_UdpSenderSensorValue clone = new AppOutput_UdpSenderSensorValue();

            // A fresh guid gives the clone its own identity.
            Guid gui = Guid.NewGuid();
            clone.guid.ValidText = gui.ToString();
            MakeCloneDefault(clone);

            // Without an extension the title is left as the constructor and MakeCloneDefault set
            // it.
            if (parCopyExtension != null)
            {
                AppOutputContainer outputContainer = null;

                // Uses the target application's output container if parSystem is an
                // AppApplication, otherwise this output's own container.
                if (parSystem is AppApplication)
                {
                    outputContainer = ((AppApplication)parSystem).outputContainer;
                }
                else
                {
                    outputContainer = OutputContainer;
                }
                if (outputContainer != null)
                {
                    // Renames the clone through the container to a copy name built from this title
                    // and the extension.
                    outputContainer.ChangeTitel(clone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }
            return clone;
        }

        public override bool GenerateExistBallastListBralatix()
        {
            // Always true.
            return true;
        }

        /// <summary>
        /// Left empty, so a sensor value output is never added to any light control monitoring
        /// list.
        /// </summary>
        public override void UpdateMonitoringValueConnection()
        {
        }
        /// <summary>
        /// Emits no code and leaves parTab unchanged, while still reporting success.
        /// </summary>
        public override bool GenerateValueLanUpdateAddBralatix(BralatixData bralatixData, ref byte parTab, ErrorContainer error)
        {
            return true;
        }
    }
}
