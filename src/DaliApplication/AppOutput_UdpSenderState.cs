/*
 * Defines a UDP sender output for a state, which only the AppAction_StateVariable_UdpState action
 * type may connect to. All instances share a static descriptor list and a connection filter, built
 * once by InitClass on first construction. FillDataItemDiscriptorList decides which descriptors
 * the property view shows. It depends on the call depth, the application's visibility options and
 * developer access. GetDataItemStringObject formats viewVisible and idName and passes everything
 * else to the base class. All three Bralatix generator overrides emit nothing and return true.
 */
using Common;
using Bralatix;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DaliCommunication;

namespace DaliApplication
{
    /// <summary>
    ///                                     AppOutput_UdpSenderState
    /// </summary>

    public class AppOutput_UdpSenderState : AppOutput_UdpSender
    {
        /// <summary>
        /// Static and shared by every instance, and null until InitClass first runs.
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
            // Reports the state communication type.
            get { return ComTypeConst.State; }
        }
        protected override int ValueMonitoringType
        {
            // Fixed monitoring type of 0.
            get { return 0; }
        }
        public override String TypeName
        {
            // A literal string, not a resource lookup, so it does not follow the resource
            // language.
            get { return "State Monitor"; }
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

                // No descriptors beyond those InitClassDefault creates.
                InitClassDefault(dataItemList);
            }
            // Xml-Verbindungsliste

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();

                // The single element type allowed to connect to this output.
                connectXmlNameFilter.Add("AppAction_StateVariable_UdpState");
            }
        }
        // ---------------------------------------------------------------------------
        // NET-Elementklasse  : Public    Konstruktoren
        // ---------------------------------------------------------------------------
        public AppOutput_UdpSenderState()
        {
            // Creates the shared lists before InitDefault reads them.
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "AppOutput_UdpSenderState";
            // Here name holds literal text rather than a resource key.
            name = "Use State";
            propertyGridColorStyleId = 1;

            // Applies the shared descriptor list's defaults to this new instance.
            InitDefault(dataItemList);            
        }
        // ---------------------------------------------------------------------------
        // NET-Elementklasse : Property: TitelBase
        // ---------------------------------------------------------------------------
        public override String TitelBase
        {
            get { return Resource.GetString("IDS_T_OutputUdpState"); }
        }

        //******************************************************************************      
        /// <summary>
        /// FillDataItemDiscriptorList
        /// </summary>
        /// <param name="list"></param>
        /// <param name="onlyDefault"></param>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // This class's items are added only for 0 < deep <= deepMax. For example, deep 1 with
            // deepMax 1 adds them, while deep 2 with deepMax 1 skips straight to the base call.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // The reduced view lists these four items in this fixed order, before any
                    // option-dependent ones.
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("label"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName("region"));                    

                    AppApplication application = Application;
                    if (application != null)
                    {
                        // idName is listed only when the valuable-data or LAN-net option is on,
                        // and never when the application is missing.
                        if (application.applicationOptions.visibleValuableData.Wert || application.applicationOptions.visibleLanNet.Wert)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("idName"));
                        }
                    }
                    // index and order are listed only for developer access.
                    if (GlobalAccessValue.CheckAccess(AccessRight.Developer))
                    {
                        list.AddItem(dataItemList.GetDataItemByName("index"));
                        list.AddItem(dataItemList.GetDataItemByName("order"));
                    }
                }
                else
                {
                    // The full view adds every descriptor in the shared list.
                    list.AddList(dataItemList);
                }
            }
            // The base adds its own items after these, whatever the depth.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        //******************************************************************************
        /// <summary>
        /// GetDataItemString
        /// </summary>
        /// <param name="discriptor"></param>
        /// <returns></returns>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "viewVisible":
                    {
                        // Shows the title of the user with XML name LanAppView, or null if there
                        // is none.
                        AppLanAppView lanAppView = UserGetElementByXmlName("LanAppView") as AppLanAppView;
                        if( lanAppView != null )
                        {
                            return lanAppView.titel.ToStringObject();
                        }
                        return null;                      
                    }
                // -------------------------------------------------------------                
                case "idName":
                    {
                        // Returns null when idName is invalid.
                        if (idName.Valid)
                        {
                            AppApplication application = Application;
                            // Without Iot2, or with no application, the id is shown as "o" plus at
                            // least two uppercase hex digits. For example, 5 gives "o05" and 255
                            // gives "oFF".
                            if (application == null || application.DaliProType != TypeFilterDaliPro.Iot2)
                            {
                                return new StringObject("o" + idName.Wert.ToString("X2"));
                            }
                            // On Iot2 the id is shown in its own string form.
                            return idName.ToStringObject();
                        }
                    }
                    return null;
            }
                // Every other descriptor name is handled by the base class.
                return base.GetDataItemStringObject(discriptor);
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
            // and, given an extension, a title.
            AppOutput_UdpSenderState clone = new AppOutput_UdpSenderState();

            // A new guid keeps the clone distinct from this output.
            Guid gui = Guid.NewGuid();
            clone.guid.ValidText = gui.ToString();
            MakeCloneDefault(clone);

            // Without an extension the clone keeps the title set by its constructor and
            // MakeCloneDefault.
            if (parCopyExtension != null)
            {
                AppOutputContainer outputContainer = null;

                // Takes the output container of the given AppApplication, or this output's own
                // container for any other parSystem.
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
                    // and the extension. With no container, no rename happens.
                    outputContainer.ChangeTitel(clone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }
            return clone;
        }

        // Bralatix-Code
        public override bool GenerateExistBallastListBralatix()
        {
            // Always true.
            return true;
        }
        public override bool GenerateValueLanUpdateAddBralatix(BralatixData bralatixData, ref byte parTab, ErrorContainer error)
        {
            // Emits no value-update code and leaves parTab unchanged.
            return true;
        }

        public override bool GenerateValueAddToLightControlList(AppLightControlList parLightControlList, BralatixData bralatixData, byte parTab, string parVariableLevelChanged, string parChangeFilterVariable, ErrorContainer error)
        {
            // Adds nothing to the light control list code, whatever the arguments, and still
            // reports success.
            return true;
        }

    }
}
