/*
 * Defines a UDP sender output that reports a light level. InitClass builds a descriptor list and a
 * connection-name filter once, and every instance shares them. The constructor runs InitClass if
 * the list is still missing. FillDataItemDiscriptorList picks which of those descriptors the
 * property view lists, and GetDataItemStringObject formats the ones that are derived rather than
 * stored. When an AppOutput_BLGear uses this output, the output offers a button that removes that
 * link. It also adds itself to the monitoring list of the gear's AppLightControlList and writes
 * UdpSendValueLightControlList calls into generated Bralatix source.
 */
using Common;
using DaliCommunication;
using Bralatix;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DaliApplication
{
    /// <summary>
    ///                                     AppOutput_UdpSenderLightLevel
    /// </summary>

    public class AppOutput_UdpSenderLightLevel : AppOutput_UdpSender
    {
        /// <summary>
        /// Static, so all instances share one list. It stays null until InitClass first runs, and
        /// the constructor uses that null to decide whether to call InitClass.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Holds the XML names of the element types that may connect to this output.
        /// ConnectXmlNameFilter hands out this shared object.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter;

        // -----------------------------------------------------------------------------------
        // NET-Elementklasse : Property: ConnectXmlNameFilter
        // -----------------------------------------------------------------------------------
        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            // Returns the class-wide filter, so every instance reports the same set of connectable
            // names.
            get { return connectXmlNameFilter; }
        }
        public override String ComType
        {
            get { return ComTypeConst.Level; }
        }
        protected override int ValueMonitoringType
        {
            // This 0 is passed as the monitoring-type argument in the generated
            // UdpSendValueLightControlList calls. It also passes the >= 0 guards in both generator
            // methods.
            get { return 0; }
        }

        public override String TypeName
        {
            // Looked up in resources on each read, so it follows the current resource language.
            get { return Resource.GetString("IDS_P_LevelMonitor"); }
        }
        // ---------------------------------------------------------------------------
        // NET-Elementklasse  : Public InitClass
        // ---------------------------------------------------------------------------
        public static void InitClass()
        {
            // Basis-Datenelemente

            if (dataItemList == null)
            {
                // Each block checks for null before building, so calling InitClass again leaves
                // both lists as they are.
                dataItemList = new DataItemDiscriptorList();

                // masterGear is the only descriptor this class adds itself. Every other name
                // looked up in FillDataItemDiscriptorList has to exist after InitClassDefault, or
                // that lookup finds nothing.
                InitClassDefault(dataItemList);

                DataItemDiscriptor discriptor = null;

                // Default
                discriptor = new DataItemDiscriptor("masterGear", "IDS_P_MasterGear", "IDS_C_Default", false);
                // Read-only because GetDataItemStringObject derives its text from the connected
                // gear's title instead of a stored value.
                discriptor.ReadOnly = true;
                dataItemList.list.Add(discriptor);
            }
            // Xml-Verbindungsliste fuer BallastList

            if (connectXmlNameFilter == null)
            {
                // Lists the light-list action types that may connect to this light-level output.
                connectXmlNameFilter = new XmlNameFilter();

                connectXmlNameFilter.Add("AppAction_Button_LightList");
                connectXmlNameFilter.Add("AppAction_Pir_LightList");
                connectXmlNameFilter.Add("AppAction_Switch_LightList");
                connectXmlNameFilter.Add("AppAction_MultiSwitch_LightList");
                connectXmlNameFilter.Add("AppAction_Regulation_LightList");
                connectXmlNameFilter.Add("AppAction_TwilightCondition_LightList");
                connectXmlNameFilter.Add("AppAction_Impuls_LightList");
                connectXmlNameFilter.Add("AppAction_Knx_LightList");
                connectXmlNameFilter.Add("AppAction_KnxButton_LightList");
                connectXmlNameFilter.Add("AppAction_KnxPercent_LightList");
                connectXmlNameFilter.Add("AppAction_KnxScene_LightList");
                connectXmlNameFilter.Add("AppAction_KnxRegulation_LightList");
                connectXmlNameFilter.Add("AppAction_SliderLevel_LightList");
                connectXmlNameFilter.Add("AppAction_LeadingLevel_LightList");
                connectXmlNameFilter.Add("AppAction_LeadingLevelIntern_LightList");
            }
        }
        // ---------------------------------------------------------------------------
        // NET-Elementklasse  : Public    Konstruktoren
        // ---------------------------------------------------------------------------
        public AppOutput_UdpSenderLightLevel()
        {
            // Makes sure the shared list exists before InitDefault reads it at the end of the
            // constructor.
            if (dataItemList == null)
            {
                InitClass();
            }
            // name holds a resource key, not display text.
            xmlName = "AppOutput_UdpSenderLightLevel";
            name = "IDS_N_UdpSenderLightLevel";
            propertyGridColorStyleId = 1;

            // Runs after the field setup and depends on the static list that InitClass created.
            InitDefault(dataItemList);
        }
        // ---------------------------------------------------------------------------
        // NET-Elementklasse : Property: TitelBase
        // ---------------------------------------------------------------------------
        public override String TitelBase
        {
            get { return Resource.GetString("IDS_T_OutputUdpLevel"); }
        }

        //******************************************************************************      
        /// <summary>
        /// FillDataItemDiscriptorList
        /// </summary>
        /// <param name="list"></param>
        /// <param name="onlyDefault"></param>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // This class adds its own items only when 0 < deep <= deepMax. For example, deep 0, or
            // deep 3 with deepMax 2, adds nothing here, but the base call below still runs.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // The reduced view adds a fixed set in this order; masterGear comes between
                    // comment and region.
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("label"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName("masterGear"));
                    list.AddItem(dataItemList.GetDataItemByName("region"));

                    AppApplication application = Application;
                    if (application != null)
                    {
                        // idName is listed only when the application has either the valuable-data
                        // option or the LAN-net option turned on. With no application it is left
                        // out.
                        if (application.applicationOptions.visibleValuableData.Wert || application.applicationOptions.visibleLanNet.Wert)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("idName"));
                        }
                    }
                    // index and order are listed only with developer access.
                    if (GlobalAccessValue.CheckAccess(AccessRight.Developer))
                    {
                        list.AddItem(dataItemList.GetDataItemByName("index"));
                        list.AddItem(dataItemList.GetDataItemByName("order"));
                    }
                }
                else
                {
                    // The full view adds every descriptor from the shared list.
                    list.AddList(dataItemList);
                }
            }
            // Called in every case and after this class's items, so any base items follow them.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "masterGear":
                    {
                        // Shows the title of the user element whose XML name is AppOutput_BLGear.
                        // Without one, the value is null.
                        AppOutput_BLGear mGear = UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
                        if (mGear != null)
                        {
                            return mGear.Titel.ToStringObject();
                        }
                    }
                    return null;
                // -------------------------------------------------------------
                case "viewVisible":
                    {
                        // Shows the title of the user whose XML name is LanAppView, or null if
                        // there is none.
                        AppLanAppView lanAppView = UserGetElementByXmlName("LanAppView") as AppLanAppView;
                        if (lanAppView != null)
                        {
                            return lanAppView.titel.ToStringObject();
                        }
                        return null;
                    }
                // -------------------------------------------------------------
                case "idName":
                    {
                        // An invalid idName yields null.
                        if (idName.Valid)
                        {
                            AppApplication application = Application;
                            // Outside Iot2, or with no application, the id is shown as "o" plus
                            // uppercase hex padded to at least two digits. For example, 10 gives
                            // "o0A" and 300 gives "o12C".
                            if (application == null || application.DaliProType != TypeFilterDaliPro.Iot2)
                            {
                                return new StringObject("o" + idName.Wert.ToString("X2"));
                            }
                            // On Iot2 the id's own string form is used.
                            return idName.ToStringObject();
                        }
                    }
                    return null;
            }

            // All other descriptor names go to the base class.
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
            // and, when a copy extension is given, a title.
            AppOutput_UdpSenderLightLevel clone = new AppOutput_UdpSenderLightLevel();

            // A fresh guid keeps the clone from sharing an identity with the original.
            Guid gui = Guid.NewGuid();
            clone.guid.ValidText = gui.ToString();
            MakeCloneDefault(clone);

            // With a null extension no title is assigned here, so the clone keeps whatever its
            // constructor and MakeCloneDefault gave it.
            if (parCopyExtension != null)
            {
                AppOutputContainer outputContainer = null;

                // Uses the output container of the given AppApplication when parSystem is one.
                // Otherwise it falls back to this output's own container.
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
                    // The new title is built from this output's title and the extension, and the
                    // rename goes through the container. If no container is found, the clone's
                    // title stays unchanged.
                    outputContainer.ChangeTitel(clone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }
            return clone;
        }

        //******************************************************************************        
        /// <summary>
        /// GetButtonParameterContainer
        /// </summary>
        /// <returns></returns>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            // The base may return null, so a container is created only when there is a button to
            // add.
            ButtonParameterContainer bpc = base.GetButtonParameterContainer();

            // The remove-connection button appears only while a gear is among the users.
            if (IsWithGearConnected())
            {
                if (bpc == null)
                {
                    bpc = new ButtonParameterContainer();
                }
                String txt = Resource.GetString("IDS_Tt_RemovedConnection");
                Image img = Resource.GetBitmap("DeletConnection", "LibrarySyrovio");
                // Clicking the button runs DlgButtonRemovedConnection.
                bpc.Add(txt, img, new EventHandler(DlgButtonRemovedConnection));
            }
            return bpc;
        }
        //******************************************************************************        
        /// <summary>
        /// DlgButtonRemovedConnection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DlgButtonRemovedConnection(object sender, EventArgs e)
        {
            // Acts on the first user found with the XML name AppOutput_BLGear. If there is none,
            // the click does nothing.
            AppOutput_BLGear blGear = UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
            if (blGear != null)
            {
                // The gear drops this output first, and the change messages follow. That order
                // lets the masterGear and toString refreshes see the connection already gone,
                // after which the gear is told to update.
                blGear.Delete(this);
                SendChangeMessage("masterGear");
                SendChangeMessage("toString");
                blGear.SendChangeMessage("makeUpdate");
            }
        }

        //******************************************************************************        
        /// <summary>
        /// IsWithGearConnected
        /// </summary>
        /// <returns></returns>
        public bool IsWithGearConnected()
        {
            // Tests every user by type, so an AppOutput_BLGear or any subclass of it counts.
            for (int i = 0; i < UserCount; i++)
            {
                if (UserGetElement(i) is AppOutput_BLGear)
                {
                    return true;
                }
            }
            return false;
        }

        //Bralatix-Code

        public override bool GenerateExistBallastListBralatix()
        {
            // Always reports true.
            return true;
        }

        public override void UpdateMonitoringValueConnection()
        {
            AppOutput_BLGear blGear = UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
            // Registers only when a gear is a user and that gear has an AppLightControlList user.
            // Otherwise nothing happens.
            if (blGear != null) // BallastManagement is used
            {
                AppLightControlList appLightControlList = blGear.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
                if (appLightControlList != null)
                {
                    appLightControlList.AddDeviceToMonitoringList(this);
                }
            }
        }

        public override bool GenerateValueLanUpdateAddBralatix(BralatixData bralatixData, ref byte parTab, ErrorContainer error)
        {
            // With ValueMonitoringType fixed at 0, this guard always passes in this class.
            if (ValueMonitoringType >= 0)                   
            {
                AppOutput_BLGear blGear = UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
                if (blGear != null) // BallastManagement is used
                {
                    AppLightControlList appLightControlList = blGear.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
                    if (appLightControlList != null)
                    {
                        String sBallastListName = appLightControlList.GenerateGetArrayName();
                        // Writes one line at indent parTab, in the form
                        // UdpSendValueLightControlList( name[], id, 0, index ). parTab is passed
                        // by ref but not changed here. The method returns true even when no gear
                        // or list was found.
                        bralatixData.AddBralatixSourceLine(parTab, "UdpSendValueLightControlList( " + sBallastListName + "[], " + idName.ToString() + ", " + ValueMonitoringType.ToString() + ", " + generationSendListIndex.ToString() + " )");
                    }
                }
            }
            return true;
        }

        public override bool GenerateValueAddToLightControlList(AppLightControlList parLightControlList, BralatixData bralatixData, byte parTab, string parVariableLevelChanged, string parChangeFilterVariable, ErrorContainer error)
        {
            // A null list means nothing is emitted, but the method still reports true.
            if (ValueMonitoringType >= 0 && parLightControlList != null)
            {
                String sBallastListName = parLightControlList.GenerateGetArrayName();
                if (!String.IsNullOrEmpty(parVariableLevelChanged))
                {
                    // When a level-changed variable is named, the call is wrapped in If/EndIf with
                    // the body indented two more. For example, with parTab 4 and variable lc, you
                    // get "If( lc != 0 )" at 4, the call at 6, and "EndIf" at 4.
                    bralatixData.AddBralatixSourceLine(parTab, "If( " + parVariableLevelChanged + " != 0 )");
                    parTab += 2;
                }
                bralatixData.AddBralatixSourceLine(parTab, "UdpSendValueLightControlList( " + sBallastListName + "[], " + idName.ToString() + ", " + ValueMonitoringType.ToString() + ", " + generationSendListIndex.ToString() + " )");
                if (!String.IsNullOrEmpty(parVariableLevelChanged))
                {
                    // Restores the indent for EndIf. parTab is a value parameter, so the caller's
                    // indent never changes.
                    parTab -= 2;
                    bralatixData.AddBralatixSourceLine(parTab, "EndIf");
                }
            }
            // Reports success whether or not a line was written.
            return true;
        }

    }
}
