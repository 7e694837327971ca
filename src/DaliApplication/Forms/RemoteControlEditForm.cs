/*
 * Lets the user reorder the panel-enabled UDP inputs and senders listed for a chosen profile and
 * region. SetData must run before the form is shown: it builds the profile list from the
 * application's LAN access entries, and Load puts that list into the first combo box. Choosing a
 * profile rebuilds the region choices from the regions connected to UDP items flagged for that
 * profile. Choosing a region loads the matching items through the remote-control helper into the
 * list. Up and Down swap the order values of the selected item and its neighbour, then let the
 * helper apply the new order.
 */
using System;
using System.Windows.Forms;
using Common;
using System.Drawing;
using CytaVik.Professional;
using DaliApplication.Forms;
using ViewBoxes;

namespace DaliApplication.Forms
{
    public partial class RemoteControlEditForm : System.Windows.Forms.Form
    {
        private Button btn_Ok;
        private Label label_User;
        private Label label1;

        AppApplication application = null;
        AppRemoteControlHelper remoteControlHelper = null;

        private Common.Controls.BaseListControl baseListControl;
        private Button btn_Up;
        private Button btn_Down;
        private ComboBox comboBox_User;
        private ComboBox comboBox_Region;

        /// <summary>
        /// regionList is refilled by UpdateRegionList on every profile change; userList is filled
        /// once by SetData.
        /// </summary>
        StringContainer regionList = new StringContainer();
        StringContainer userList = new StringContainer();

        public RemoteControlEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On a DropDownList combo box, setting Text to an existing item selects that item.
        /// Choosing the first profile this way fires SelectedIndexChanged, which fills the region
        /// box and, through it, the item list. The columns show type name, title and label.
        /// </summary>
        private void DeviceSearchForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < userList.Count; i++)
            {
                comboBox_User.Items.Add(userList[i]);
            }

            if (userList.Count > 0)
            {
                comboBox_User.Text = userList[0];
            }

            baseListControl.FixTextColor = true;
            baseListControl.TextColor = Color.Black;

            DataItemDiscriptorList DataItemList = new DataItemDiscriptorList();
            DataItemList.AddItem(new DataItemDiscriptor("typeName", "IDS_P_Type", 150));
            DataItemList.AddItem(new DataItemDiscriptor("titel", "IDS_Title", 120));
            DataItemList.AddItem(new DataItemDiscriptor("label", "IDS_P_Label", 100));
            
            baseListControl.DataItemList = DataItemList;
        }

        private void RemoteControlEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Expects a non-null application. Profile titles are appended in container order, and
        /// entries that are not AppLanAccessData are skipped.
        /// </summary>
        public void SetData(AppApplication parApplication)
        {
            application = parApplication;

            // Init RemoteControlHelper 
            remoteControlHelper = new AppRemoteControlHelper(application);

            // Init userList
            for (int i = 0; i < application.lanAccessContainer.Count; i++)
            {
                AppLanAccessData appLanAccessData = application.lanAccessContainer.GetElement(i) as AppLanAccessData;
                if (appLanAccessData != null)
                {
                    userList.Add(appLanAccessData.titel.Text);
                }
            }
        }

        private void comboBox_User_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateRegionList();
        }

        private void comboBox_Region_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Collects region names from UDP inputs and UDP senders that have usePanel set and whose
        /// access flags include the profile's bit; for example, profile index 3 tests the mask 1
        /// &lt;&lt; 3 = 8. Only view box regions that occur in that collection are offered, in the
        /// container's order. The first one is selected, which loads the item list. Without a
        /// matching profile that has a valid index, the region box stays empty.
        /// </summary>
        private void UpdateRegionList()
        {
            StringContainer regionSubList = null;

            regionList.Clear();

            AppLanAccessData appLanAccessData = application.lanAccessContainer.GetAppLanAccessDataByTitle(comboBox_User.Text);
            if (appLanAccessData != null && appLanAccessData.index.Valid)
            {
                for (int i = 0; i < application.inputContainer.Count; i++)
                {
                    AppInput_Udp appInput_Udp = application.inputContainer.GetElement(i) as AppInput_Udp;
                    if (appInput_Udp != null)
                    {
                        if ((appInput_Udp.usePanel.Wert) && ((appInput_Udp.lanAccessDataLanAccessFlags.Wert & (1 << appLanAccessData.index.Wert)) != 0))
                        {
                            regionSubList = appInput_Udp.GetConnectedRegions(true);
                            regionList.Add(regionSubList);
                        }
                    }
                }
                for (int i = 0; i < application.outputContainer.Count; i++)
                {
                    AppOutput_UdpSender appOutput_UdpSender = application.outputContainer.GetElement(i) as AppOutput_UdpSender;
                    if (appOutput_UdpSender != null)
                    {
                        if ((appOutput_UdpSender.usePanel.Wert) && ((appOutput_UdpSender.lanAccessDataLanAccessFlags.Wert & (1 << appLanAccessData.index.Wert)) != 0))
                        {
                            regionSubList = appOutput_UdpSender.GetConnectedRegions(false, true);
                            regionList.Add(regionSubList);
                        }
                    }
                }
            }

            comboBox_Region.Items.Clear();
            // Clearing Text before the loop lets the first matching region become the selection.
            comboBox_Region.Text = string.Empty;
            if (application != null)
            {
                for (int i = 0; i < application.viewBoxRegionContainer.Count; i++)
                {
                    ViewBoxRegion viewBoxRegion = application.viewBoxRegionContainer.GetElement(i) as ViewBoxRegion;
                    if (viewBoxRegion != null && regionList.Exist(viewBoxRegion.Titel.Text))
                    {
                        comboBox_Region.Items.Add(viewBoxRegion.Titel.Text);
                        if (string.IsNullOrEmpty(comboBox_Region.Text))
                        {
                            comboBox_Region.Text = viewBoxRegion.Titel.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the list first so it never shows stale items. When no region is selected, the
        /// list stays empty.
        /// </summary>
        private void UpdateList()
        {
            if (remoteControlHelper != null)
            {
                baseListControl.SetContainer(null);
                if (!string.IsNullOrEmpty(comboBox_Region.Text))
                {
                    remoteControlHelper.Update(comboBox_User.Text, comboBox_Region.Text);
                    baseListControl.SetContainer(remoteControlHelper);
                }
            }
        }

        /// <summary>
        /// Up is enabled for any item except the first, and Down for any item except the last when
        /// there are at least two. For example, with 3 items, index 0 enables only Down and index 2
        /// enables only Up.
        /// </summary>
        private void baseListControl_OnSelectionChange(Element element)
        {
            bool selectUp = false;
            bool selectDown = false;

            if (element != null)
            {

                int index = remoteControlHelper.GetIndexOfElement(element);
                if (index > 0)
                {
                    selectUp = true;
                }
                if ((remoteControlHelper.Count >= 2) && (index < remoteControlHelper.Count - 1))
                {
                    selectDown = true;
                }
            }

            btn_Up.Enabled = selectUp;
            btn_Down.Enabled = selectDown;
        }

        /// <summary>
        /// Swaps the order values with the previous element, so orders 4 and 2 become 2 and 4. If
        /// either element has no order field, GetItemOrder returns -1 and nothing is swapped.
        /// </summary>
        private void btn_Up_Click(object sender, EventArgs e)
        {
            Element element = baseListControl.SelectElement;

            if (element != null)
            {
                // Get Index of selected Element
                int index = remoteControlHelper.GetIndexOfElement(element);
                if (index > 0)
                {
                    // Get previous Element
                    Element elemNext = remoteControlHelper.GetElement(index - 1);

                    if (elemNext != null)
                    {
                        // Get ItemOrder from both items
                        short orderActuel = GetItemOrder(element);
                        short orderNext = GetItemOrder(elemNext);

                        if ((orderActuel >= 0) && (orderNext >= 0))
                        {

                            SetItemOrder(elemNext, orderActuel);
                            SetItemOrder(element, orderNext);

                            remoteControlHelper.UpdateOrder();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of btn_Up_Click that uses the following element instead of the previous one.
        /// </summary>
        private void btn_Down_Click(object sender, EventArgs e)
        {
            Element element = baseListControl.SelectElement;

            if (element != null)
            {
                // Get Index of selected Element
                int index = remoteControlHelper.GetIndexOfElement(element);
                if (index >= 0)
                {
                    // Get next Element
                    Element elemNext = remoteControlHelper.GetElement(index + 1);

                    if (elemNext != null)
                    {
                        // Get ItemOrder from both items
                        short orderActuel = GetItemOrder(element);
                        short orderNext = GetItemOrder(elemNext);

                        if ((orderActuel >= 0) && (orderNext >= 0))
                        {

                            SetItemOrder(elemNext, orderActuel);
                            SetItemOrder(element, orderNext);

                            remoteControlHelper.UpdateOrder();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects the element passed as the first tag; the other two tags are ignored.
        /// </summary>
        private void DlgSelectItem(object tag1, object tag2, object tag3)
        {
            baseListControl.SelectElement = tag1 as Element;
        }

        /// <summary>
        /// Reads the order from the two item types that carry one. Any other element gives -1,
        /// which the Up and Down handlers treat as not orderable.
        /// </summary>
        private short GetItemOrder(Element parItem)
        {
            AppInput_Udp appInput_Udp = parItem as AppInput_Udp;
            if (appInput_Udp != null)
            {
                return appInput_Udp.order.Wert;
            }
            AppOutput_UdpSender appOutput_UdpSender = parItem as AppOutput_UdpSender;
            if (appOutput_UdpSender != null)
            {
                return appOutput_UdpSender.order.Wert;
            }
            return -1; ;
        }

        /// <summary>
        /// Elements of any other type are left unchanged.
        /// </summary>
        private void SetItemOrder(Element parItem, short parOrder)
        {
            AppInput_Udp appInput_Udp = parItem as AppInput_Udp;

            if (appInput_Udp != null)
            {
                appInput_Udp.order.Wert = parOrder;
            }
            else
            {
                AppOutput_UdpSender appOutput_UdpSender = parItem as AppOutput_UdpSender;
                if (appOutput_UdpSender != null)
                {
                    appOutput_UdpSender.order.Wert = parOrder;
                }
            }
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Enables OK on the UI thread; when called from another thread, it runs the enabling
        /// delegate through Invoke and waits for it to finish.
        /// </summary>
        private void EnableOkButtonAndGoOn()
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableOkButtonAndGoOn mydelegate = new TypeDlgEnableOkButtonAndGoOn(DlgEnableOkButtonAndGoOn);
                this.Invoke(mydelegate);
                return;
            }
            else
            {
                btn_Ok.Enabled = true;
            }
        }

        private delegate void TypeDlgEnableOkButtonAndGoOn();

        private void DlgEnableOkButtonAndGoOn()
        {
            btn_Ok.Enabled = true;
        }
    }
}
