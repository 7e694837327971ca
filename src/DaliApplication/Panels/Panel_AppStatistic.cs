/*
 * Shows the statistics of the currently selected application in a docked list. On load it
 * subscribes to the broadcast message center, replays the last stored selection through the same
 * handler that live messages use, and installs a filter on the list. Application selection
 * messages reach SetApplikation, which finds or creates that application's statistic container,
 * builds the column descriptors once, and hands the container to the list control. The filter
 * hides only those statistic items whose access right is non-zero and fails the global access
 * check.
 */
using System;
using Common;
using System.Text;
using System.Windows.Forms;
using Common.Controls;
using WeifenLuo.WinFormsUI.Docking;

namespace DaliApplication.Panels
{
    public partial class Panel_AppStatistic : ToolWindow
    {
        /// <summary>
        /// Application whose statistics are shown; compared by reference in SetApplikation, so
        /// selecting the same application again changes nothing.
        /// </summary>
        private AppApplication actualApplication = null;
        /// <summary>
        /// Column descriptors, built on the first application change and reused afterwards; until
        /// then the list keeps the empty list assigned in the designer.
        /// </summary>
        private DataItemDiscriptorList dataItemList = null;
        #region Konstruktor Destruktor
        public Panel_AppStatistic()
            : base()
        {
            // Any exception from designer initialization is swallowed, leaving a partly built
            // panel instead of failing construction.
            try
            {
                this.InitializeComponent();
            }
            catch { }
        }
        #endregion Konstruktor Destruktor
        #region ClearLayout
        public override void ClearLayout()
        {
        }
        #endregion ClearLayout
        #region Load
        private void PanelProperty_Load(object sender, EventArgs e)
        {
            try
            {
                this.TabText = Resource.GetString("IDS_LP_Statistic");
                this.Text = Resource.GetString("IDS_LP_Statistic");
                // Broadcasts sent before Load are not received here; the stored last selection
                // replayed below makes up for that.
                BroadcastMessageCenter.ReceiveEventHandler += new EventHandler(DlgReceiveBroadcastMessage);
                // Builds a message from the selection the message center stored last, so a panel
                // opened after a selection still shows the right application; only a stored
                // application type leads to SetApplikation.
                BroadcastMessage message = new BroadcastMessage(null
                                                              , BroadcastMessageCenter.StoreLastSelectionType
                                                              , BroadcastMessageCenter.StoreLastSelection
                                                              , null
                                                              , null
                                                              );
                DlgBroadcastMessageInvoke(message, null);
                // From now on the list asks DlgFilterActionHandler about each element.
                baseListControl.SetFilter(new FilterActionHandler(DlgFilterActionHandler));
            }
            catch { }
        }
        #endregion Load
        #region DlgReceiveBroadcastMessage DlgBroadcastMessageInvoke
        /// <summary>
        /// Receives every broadcast, including ones this panel could send; senders that are not a
        /// BroadcastMessage are ignored, and InvokeHelper passes the rest to
        /// DlgBroadcastMessageInvoke.
        /// </summary>
        public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
        {
            BroadcastMessage broadcastMessage = sender as BroadcastMessage;
            if (broadcastMessage != null)
            {
                broadcastMessage.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
            }
        }
        /// <summary>
        /// Unit messages are accepted but change nothing, and unlisted types fall through the
        /// switch untouched.
        /// </summary>
        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            AppApplication application = null;
            switch (message.Type)
            {
                case "actualDaliUnit":
                case "selectDaliUnit":
                    break;
                case "actualAppApplication":
                case "selectAppApplication":
                    // A Data1 that is not an AppApplication becomes null, which empties the list.
                    application = message.Data1 as AppApplication;
                    SetApplikation(application);
                    break;
            }
        }
        #endregion
        #region SetAppApplication
        /// <summary>
        /// Does nothing when the application is the same reference. For a null application the
        /// container stays null and the list is given null; for a real one the statistic container
        /// is looked up by XML name and, if absent, created and added to the application, so
        /// showing an application here gives it a statistic container.
        /// </summary>
        private void SetApplikation( AppApplication parApplication )
        {
            AppStatisticContainer container = null;
            if( actualApplication != parApplication )
            {
                actualApplication = parApplication;
                if( actualApplication != null )
                {
                    container = actualApplication.GetElementByXmlName("AppStatisticContainer") as AppStatisticContainer;
                    if( container == null )
                    {
                        container = new AppStatisticContainer(actualApplication);
                        actualApplication.Add(container);
                    }
                }
                
                if( dataItemList == null )
                {
                    dataItemList = new DataItemDiscriptorList();
                    dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_L_Value", 200));
                    dataItemList.list.Add(new DataItemDiscriptor("valuePortA", "IDS_L_Port_A", 100));
                    dataItemList.list.Add(new DataItemDiscriptor("valuePortB", "IDS_L_Port_B", 100));
                    dataItemList.list.Add(new DataItemDiscriptor("valuePortC", "IDS_L_Port_C", 100));
                    dataItemList.list.Add(new DataItemDiscriptor("valuePortD", "IDS_L_Port_D", 100));
                    dataItemList.list.Add(new DataItemDiscriptor("valueTotal", "IDS_L_Total", 100));
                    this.baseListControl.DataItemList = dataItemList;
                }
                // Runs for a null application as well, clearing the list shown.
                this.baseListControl.SetContainer(container);
            }
        }
        /// <summary>
        /// Returns true for any element that is not an AppStatisticItem, for items with access
        /// right 0, and for items whose right passes GlobalAccessValue.CheckAccess; only a non-zero
        /// right that fails the check gives false.
        /// </summary>
        private bool DlgFilterActionHandler(Element element )
        {
            AppStatisticItem statisticItem = element as AppStatisticItem;
            return (   ( statisticItem == null )
                    || ( statisticItem.accessRight == 0 )
                    || ( GlobalAccessValue.CheckAccess(statisticItem.accessRight) == true )
                   );     
        }

        #endregion SetAppApplication
    }
}
