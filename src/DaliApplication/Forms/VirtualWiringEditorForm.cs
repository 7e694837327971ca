/*
 * Provides a matrix editor that links output control items of one controller to input control
 * items of another, keeping the links in an in-memory list. On load it fills the filter combos,
 * starts a UDP device search whose content-changed events refresh the view on the UI thread, adds
 * demo devices and builds the grid. UpdateListView makes one column per input item and one row per
 * output item that passes the filters, and renders each cell from connectionList and the type
 * rules. A mouse click on a cell toggles a link and rebuilds the grid. OK packs each row's "X"
 * cells into a bitmask for rows whose Tag is one of two accepted types. The self flag is shared
 * state that mutes the filter handler while code changes the combos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Controls;
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Syrovio.DaliProControl.RemoteLibrary.Model;
using DaliCommunication;
using Common;

namespace DaliApplication.Forms
{
    public partial class VirtualWiringEditorForm : Form
    {
        #region class ConnectionItem

        /// <summary>
        /// Holds one link as two device/item pairs. The first pair is the output side, the same
        /// parameter order AddConnection uses. The lookups below compare all four fields with ==.
        /// </summary>
        public class ConnectionItem
        {
            public ControlDeviceData controlDeviceData_Output;
            public ControlItem controlItem_Output;
            public ControlDeviceData controlDeviceData_Input;
            public ControlItem controlItem_Input;

            public ConnectionItem(ControlDeviceData parControlDeviceData_Output, ControlItem parControlItem_Output,
                ControlDeviceData parControlDeviceData_Input, ControlItem parControlItem_Input)
            {
                controlDeviceData_Output = parControlDeviceData_Output;
                controlItem_Output = parControlItem_Output;
                controlDeviceData_Input = parControlDeviceData_Input;
                controlItem_Input = parControlItem_Input;
            }
        }

        #endregion class ConnectionItem

        #region members

        /// <summary>
        /// Created by StartSearchDevices or DemoDaten, whichever runs first. It is passed to
        /// controlDeviceUdp, so search results land in the same object the grid reads.
        /// </summary>
        private ControlDeviceDataContainer controlDeviceDataContainer;
        /// <summary>
        /// Static, so every instance of the form shares these. Each Load replaces controlDeviceUdp,
        /// and FormClosed unsubscribes from whichever object the field holds at that moment.
        /// </summary>
        private static UdpServer udpServer;
        private static ControlDeviceUdp controlDeviceUdp;

        /// <summary>
        /// The only record of links made in this dialog. It starts empty for each new form, and the
        /// grid's "X" cells are rendered from it.
        /// </summary>
        private List<ConnectionItem> connectionList = new List<ConnectionItem>();

        /// <summary>
        /// Sentinel for "no filter". It is the first entry of both controller combos and the
        /// display text of the Nothing entry in the type combo, and UpdateDeviceFilterList never
        /// removes it.
        /// </summary>
        private string filterControllerAll = "--- Alle ---";

        /// <summary>
        /// While true, comboBox_Filter_SelectedIndexChanged returns at once. Filling or pruning the
        /// combos from code therefore does not rebuild the grid once per change.
        /// </summary>
        private bool self;

        #endregion

        #region create

        public VirtualWiringEditorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The type combo must hold a selected ItemDataType before
        /// UpdateListView runs, because the filter methods unbox SelectedValue to ItemDataType and
        /// that cast throws on null.
        /// </summary>
        private void VirtualWiringEditorForm_Load(object sender, EventArgs e)
        {
            Text = "Interconnection";
            btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            btn_Ok.Text = Common.Resource.GetString("IDS_OK");

            // Mutes the handler for the programmatic changes below, since setting DataSource and
            // SelectedValue can raise SelectedIndexChanged.
            self = true;

            // Controller Filter

            comboBox_FilterControllerInput.Items.Add(filterControllerAll);
            comboBox_FilterControllerOutput.Items.Add(filterControllerAll);
            comboBox_FilterControllerInput.Text = filterControllerAll;
            comboBox_FilterControllerOutput.Text = filterControllerAll;

            // Type Filter

            BoxDataList lBoxDataList = new BoxDataList();

            // The Nothing entry means no type filter. Every other entry carries an output type,
            // which FilterTypeInput maps to its input counterpart.
            lBoxDataList.Add(filterControllerAll, ItemDataType.Nothing);
            lBoxDataList.Add("Button", ItemDataType.OutButton);
            lBoxDataList.Add("Switch", ItemDataType.OutSwitch);
            lBoxDataList.Add("Presence", ItemDataType.OutPresence);
            lBoxDataList.Add("Level", ItemDataType.OutLevel);

            comboBox_FilterType.ValueMember = BoxData.ValueMember;
            comboBox_FilterType.DisplayMember = BoxData.DisplayMember;
            comboBox_FilterType.DataSource = lBoxDataList.lst;
            // Selects the sentinel entry so the grid starts unfiltered by type.
            comboBox_FilterType.SelectedValue = ItemDataType.Nothing;

            self = false;

            // The search runs first so that the container exists before DemoDaten adds the test
            // devices to that same container.
            StartSearchDevices();

            DemoDaten();
            UpdateDeviceFilterList();
            UpdateListView();
        }

        private void VirtualWiringEditorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches this form's handler so later content-changed events no longer reach it.
            controlDeviceUdp.OnContentChangedEventHandler -= DlgContentChanged;
        }
        #endregion

        #region cyclical
        #region updflnet & cyclic read

        private void StartSearchDevices()
        {
            // The server is started only when it is not open. Nothing in this form stops it, so it
            // keeps running after the dialog closes.
            udpServer = DaliUnitCenter.GetUdp().GetUdpServer();
            if (!udpServer.IsOpen)
            {
                udpServer.Start();
            }

            if (controlDeviceDataContainer == null)
            {
                controlDeviceDataContainer = new ControlDeviceDataContainer();
            }
            // Each load creates a fresh ControlDeviceUdp that fills controlDeviceDataContainer and
            // raises OnContentChangedEventHandler, which DlgContentChanged handles.
            controlDeviceUdp = new ControlDeviceUdp(controlDeviceDataContainer, udpServer, false, false);
            controlDeviceUdp.OnContentChangedEventHandler += DlgContentChanged;

            controlDeviceUdp.StartSearch(0);
        }

        private delegate void TypeDlgContentChangedUpdate();

        /// <summary>
        /// The event may arrive on a thread other than the UI thread. When InvokeRequired is true,
        /// Invoke runs DlgContentChangedUpdate on the UI thread and blocks the caller until it
        /// finishes, since controls must not be touched from other threads.
        /// </summary>
        private void DlgContentChanged()
        {
            if (InvokeRequired)
            {
                TypeDlgContentChangedUpdate lDelegate = new TypeDlgContentChangedUpdate(DlgContentChangedUpdate);
                Invoke(lDelegate);
            }
            else
            {
                DlgContentChangedUpdate();
            }
        }

        /// <summary>
        /// Refreshes in the same order as Load. DemoDaten does nothing once both test devices
        /// exist, the combos are synced to the container, and the grid is rebuilt. Links survive
        /// the rebuild because they live in connectionList.
        /// </summary>
        private void DlgContentChangedUpdate()
        {
            DemoDaten();
            UpdateDeviceFilterList();
            UpdateListView();
        }

        #endregion updflnet & cyclic read
        #endregion cyclical

        #region button OK / Cancel

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Packs each row into a bitmask: bit n is set when column n holds "X". Note
        /// that "-", "- - -" and an empty cell all leave their bit clear. Bit 0 is
        /// never set by the loop and is copied from bit 0 of the existing Wert. Example: cells "X",
        /// "", "-" in columns 1 to 3 give 0b0010, which is 2, before bit 0 is added.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            #region build virtual connections

            for (int idx = 0; idx < listView.Items.Count; idx++)
            {
                uint valid = 0;

                ListViewItem lListViewItem = listView.Items[idx];
                for (int idy = 1; idy < lListViewItem.SubItems.Count;idy++)
                {
                    if (lListViewItem.SubItems[idy].Text == "X")
                    {
                        // A uint shift uses only the low five bits of its count. Column 32 would
                        // therefore set bit 0, and column 33 bit 1 again, so only columns 1 to 31
                        // get distinct bits.
                        valid = valid | ((uint)1 << idy);
                    }
                }

                // Only rows whose Tag is an AppInput_Udp or an AppOutput_UdpSender receive the
                // mask. For any other Tag the computed value is dropped.
                AppInput_Udp appInput_Udp = lListViewItem.Tag as AppInput_Udp;
                if (appInput_Udp != null)
                {
                    valid |= (appInput_Udp.lanAccessDataLanAccessFlags.Wert & 0x01);
                    appInput_Udp.lanAccessDataLanAccessFlags.ValidWert = valid;
                }
                else
                {
                    AppOutput_UdpSender appOutput_UdpSender = lListViewItem.Tag as AppOutput_UdpSender;
                    if (appOutput_UdpSender != null)
                    {
                        valid |= (appOutput_UdpSender.lanAccessDataLanAccessFlags.Wert & 0x01);
                        appOutput_UdpSender.lanAccessDataLanAccessFlags.ValidWert = valid;
                    }
                }
            }
            #endregion

            // DialogResult is set before Close so that a ShowDialog caller sees OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region filter
        /// <summary>
        /// Shared by all three filter combos. Any selection change rebuilds the whole grid unless
        /// self is set.
        /// </summary>
        private void comboBox_Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (self)
            {
                return;
            }

            UpdateListView();
        }

        /// <summary>
        /// Rebuilds columns and rows from scratch on every call. Cell text comes only from
        /// connectionList and the compatibility checks, so nothing else about the grid carries over
        /// between calls.
        /// </summary>
        private void UpdateListView()
        {
            #region clear

            // Columns are cleared too so the column set can follow the input filters. Without a
            // container the grid is left with no columns at all.
            listView.Items.Clear();
            listView.Columns.Clear();
            #endregion clear

            if (controlDeviceDataContainer == null)
            {
                return;
            }

            #region columns

            string lColumnName = "Output \\ Input";
            int columnWidth = 120;
            // Column 0 holds the row labels and has no Tag, which is why the cell loops below
            // start at index 1.
            listView.Columns.Add(lColumnName, columnWidth, HorizontalAlignment.Left);

            // Columns: one per input-type item (InButton, InSwitch, InPresence, InLevel, or only
            // the one matching the chosen type) on each device that passes the input controller
            // filter.
            for (int idx = 0; idx < controlDeviceDataContainer.Count; idx++)
            {
                ControlDeviceData lControlDeviceData = controlDeviceDataContainer.GetControlDeviceData(idx);

                if (!FilterControllerInput(lControlDeviceData))
                {
                    continue;
                }

                for (int idy = 0; idy < lControlDeviceData.ControlItemCount; idy++)
                {
                    ControlItem lControlItem = lControlDeviceData.GetControlItem(idy);

                    if (!FilterTypeInput(lControlItem))
                    {
                        continue;
                    }

                    lColumnName = lControlDeviceData.Name + "." + lControlItem.Title;
                    // The Tag stores the device at index 0 and the item at index 1. Cell rendering
                    // and listView_MouseDown read them back by those indexes.
                    listView.Columns.Add(lColumnName, columnWidth, HorizontalAlignment.Center).Tag = new TagDataExpander(lControlDeviceData, lControlItem);
                }
            }
            #endregion columns
            #region rows

            // Rows: one per output-type item on each device that passes the output controller
            // filter. The In and Out type sets are disjoint, so an item appears as a row or as a
            // column, never both.
            for (int idx = 0; idx < controlDeviceDataContainer.Count; idx++)
            {
                ControlDeviceData lControlDeviceData = controlDeviceDataContainer.GetControlDeviceData(idx);
                if (!FilterControllerOutput(lControlDeviceData))
                {
                    continue;
                }
                for (int idy = 0; idy < lControlDeviceData.ControlItemCount; idy++)
                {
                    ControlItem lControlItem = lControlDeviceData.GetControlItem(idy);

                    if (!FilterTypeOutput(lControlItem))
                    {
                        continue;
                    }

                    lColumnName = lControlDeviceData.Name + "." + lControlItem.Title;
                    ListViewItem lListViewItem = new ListViewItem(lColumnName);
                    lListViewItem.UseItemStyleForSubItems = false;
                    // Uses the same device/item layout as the column Tags, so listView_MouseDown
                    // can read the row's pair the same way.
                    lListViewItem.Tag = new TagDataExpander(lControlDeviceData, lControlItem);

                    #region colonnes

                    // SubItems[idz] lines up with Columns[idz] because sub-item 0 is the row's own
                    // label.
                    for (int idz = 1; idz < listView.Columns.Count; idz++)
                    {
                        lColumnName = "-";

                        ControlDeviceData lControlDeviceData_Output = null;
                        ControlItem lControlItem_Output = null;

                        TagDataExpander lTagDataExpander = listView.Columns[idz].Tag as TagDataExpander;
                        if (lTagDataExpander != null)
                        {
                            lControlDeviceData_Output = lTagDataExpander.Get(0) as ControlDeviceData;
                            lControlItem_Output = lTagDataExpander.Get(1) as ControlItem;
                        }

                        ListViewItem.ListViewSubItem lListViewSubItem = new ListViewItem.ListViewSubItem();

                        // The row item fills the output parameters and the column item the input
                        // parameters, the same order listView_MouseDown uses when it calls
                        // AddConnection.
                        if (CheckIfConnected(lControlDeviceData, lControlItem, lControlDeviceData_Output, lControlItem_Output))
                        {
                            lColumnName = "X";
                        }
                        else
                        {
                            // Cell states: "X" means linked. Empty means a link is allowed. "-"
                            // means the types match but the row item already links to another item
                            // on the column's device. "- - -" means the types differ or both items
                            // sit on one device. Example with the demo data: row Test_A.Zentral_On
                            // is empty under column Test_B.Light_OnB and "- - -" under
                            // Test_A.Light_On.
                            if (CheckCanBeConnected(lControlDeviceData_Output, lControlItem_Output, lControlDeviceData, lControlItem))
                            {
                                if (CheckIfConnectedToDevice(lControlDeviceData, lControlItem, lControlDeviceData_Output))
                                {
                                    lColumnName = "-";
                                }
                                else
                                {
                                    lColumnName = string.Empty;
                                }
                            }
                            else
                            {
                                lColumnName = "- - -";
                            }
                        }

                        lListViewSubItem.Text = lColumnName;
                        lListViewItem.SubItems.Add(lListViewSubItem);
                    }
                    #endregion colonnes

                    listView.Items.Add(lListViewItem);
                }
            }
            #endregion rows
        }

        /// <summary>
        /// A click on a cell toggles its link. Clicks on column 0, outside any item, or on "-" and
        /// "- - -" cells change nothing. After a change the whole grid is rebuilt so the "-" marks
        /// elsewhere in the row follow the new link; the text set directly below is replaced by
        /// that rebuild.
        /// </summary>
        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            int lColumn = -1;
            bool lChanged = false;

            ListViewHitTestInfo lListViewHitTestInfo = listView.HitTest(e.X, e.Y);
            if ((lListViewHitTestInfo != null) && (lListViewHitTestInfo.Item != null))
            {
                int lRow = lListViewHitTestInfo.Item.Index;

                if (lListViewHitTestInfo.Item.SubItems != null)
                {
                    // IndexOf gives -1 when the hit has no sub-item in this row and 0 for the row
                    // label. The test below skips both.
                    lColumn = lListViewHitTestInfo.Item.SubItems.IndexOf(lListViewHitTestInfo.SubItem);

                    if (lColumn > 0)
                    {
                        ControlDeviceData controlDeviceData_Output = null;
                        ControlItem controlItem_Output = null;
                        ControlDeviceData lControlDeviceData_Input = null;
                        ControlItem lControlItem_Input = null;

                        #region line define
                        TagDataExpander lTagDataExpander = null;
                        // The row Tag's pair lands in the _Input locals and the column Tag's pair
                        // in the _Output locals. The calls below are ordered so the row item still
                        // fills the output parameters of AddConnection and DeleteConnection.
                        lTagDataExpander = lListViewHitTestInfo.Item.Tag as TagDataExpander;
                        if (lTagDataExpander != null)
                        {
                            lControlDeviceData_Input = lTagDataExpander.Get(0) as ControlDeviceData;
                            lControlItem_Input = lTagDataExpander.Get(1) as ControlItem;
                        }
                        #endregion line define

                        #region column define 
                        lTagDataExpander = listView.Columns[lColumn].Tag as TagDataExpander;
                        if (lTagDataExpander != null)
                        {
                            controlDeviceData_Output = lTagDataExpander.Get(0) as ControlDeviceData;
                            controlItem_Output = lTagDataExpander.Get(1) as ControlItem;
                        }
                        #endregion column define

                        #region handling

                        // Reads the visible cell text, which UpdateListView derives from
                        // connectionList, so "X" here means a stored link exists.
                        if (lListViewHitTestInfo.Item.SubItems[lColumn].Text != "X")
                        {
                            if (CheckCanBeConnected(controlDeviceData_Output, controlItem_Output, lControlDeviceData_Input, lControlItem_Input))
                            {
                                // Keeps at most one link from an output item to each other device.
                                // A second column on the same device is refused until the first
                                // link is removed.
                                if (!CheckIfConnectedToDevice(lControlDeviceData_Input, lControlItem_Input, controlDeviceData_Output))
                                {
                                    AddConnection(lControlDeviceData_Input, lControlItem_Input, controlDeviceData_Output, controlItem_Output);
                                    lListViewHitTestInfo.Item.SubItems[lColumn].Text = "X";
                                    lChanged = true;
                                }
                            }
                        }
                        else
                        {
                            // Removal needs no compatibility check. DeleteConnection does nothing
                            // when no matching entry exists.
                            DeleteConnection(lControlDeviceData_Input, lControlItem_Input, controlDeviceData_Output, controlItem_Output);
                            lListViewHitTestInfo.Item.SubItems[lColumn].Text = string.Empty;
                            lChanged = true;
                        }

                        #endregion handling
                    }
                }
            }

            if (lChanged)
            {
                UpdateListView();
            }
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {

        }

        /// <summary>
        /// Adds the names of devices now in the container to both controller combos, skipping names
        /// already present, then removes names the container no longer knows. Devices that share a
        /// name share one entry, and the sentinel entry is always kept.
        /// </summary>
        private void UpdateDeviceFilterList()
        {
            self = true;

            if (controlDeviceDataContainer != null)
            {
                for (int idx = 0; idx < controlDeviceDataContainer.Count; idx++)
                {
                    ControlDeviceData lControlDeviceData = controlDeviceDataContainer.GetControlDeviceData(idx);

                    if (lControlDeviceData != null)
                    {
                        if (!comboBox_FilterControllerInput.Items.Contains(lControlDeviceData.Name))
                        {
                            comboBox_FilterControllerInput.Items.Add(lControlDeviceData.Name);
                        }
                        if (!comboBox_FilterControllerOutput.Items.Contains(lControlDeviceData.Name))
                        {
                            comboBox_FilterControllerOutput.Items.Add(lControlDeviceData.Name);
                        }
                    }
                }
            }

            // Walks backwards so that RemoveAt does not shift entries not yet checked. The empty
            // catch skips any entry that throws, for example one that is not a string, and leaves
            // it in place.
            for (int idx = comboBox_FilterControllerInput.Items.Count - 1; idx >= 0; idx--)
            {
                try
                {
                    string lName = (string)comboBox_FilterControllerInput.Items[idx];
                    if (lName != filterControllerAll)
                    {
                        if ((controlDeviceDataContainer == null) ||
                            (controlDeviceDataContainer.GetControlDeviceData(lName) == null))
                        {
                            comboBox_FilterControllerInput.Items.RemoveAt(idx);
                        }
                    }
                }
                catch
                {
                }
            }

            for (int idx = comboBox_FilterControllerOutput.Items.Count - 1; idx >= 0; idx--)
            {
                try
                {
                    string lName = (string)comboBox_FilterControllerOutput.Items[idx];
                    if (lName != filterControllerAll)
                    {
                        if ((controlDeviceDataContainer == null) ||
                            (controlDeviceDataContainer.GetControlDeviceData(lName) == null))
                        {
                            comboBox_FilterControllerOutput.Items.RemoveAt(idx);

                        }
                    }
                }
                catch
                {
                }
            }

            self = false;
        }

        /// <summary>
        /// Matches on the combo's Text. The sentinel lets every non-null device through; otherwise
        /// only a device whose Name equals the text passes. Null devices are always excluded.
        /// </summary>
        private bool FilterControllerInput(ControlDeviceData parControlDeviceData)
        {
            if (parControlDeviceData != null)
            {
                if (comboBox_FilterControllerInput.Text == filterControllerAll)
                {
                    return true;
                }
                if (comboBox_FilterControllerInput.Text == parControlDeviceData.Name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same rule as FilterControllerInput but reads the output controller combo, so rows and
        /// columns can be limited to different devices.
        /// </summary>
        private bool FilterControllerOutput(ControlDeviceData parControlDeviceData)
        {
            if (parControlDeviceData != null)
            {
                if (comboBox_FilterControllerOutput.Text == filterControllerAll)
                {
                    return true;
                }
                if (comboBox_FilterControllerOutput.Text == parControlDeviceData.Name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With no type filter it accepts the four input types. With an output type selected it
        /// accepts only the input type GetInputTypeToOutput returns for it. Example: choosing
        /// "Switch" selects OutSwitch, so the columns show only InSwitch items.
        /// </summary>
        private bool FilterTypeInput(ControlItem parControlItem)
        {
            if (parControlItem != null)
            {
                if ((ItemDataType)comboBox_FilterType.SelectedValue == ItemDataType.Nothing)
                {
                    if ((parControlItem.Type == ItemDataType.InButton) ||
                       (parControlItem.Type == ItemDataType.InSwitch) ||
                       (parControlItem.Type == ItemDataType.InPresence) ||
                       (parControlItem.Type == ItemDataType.InLevel)) 
                       { return true; }

                    return false;
                }
                if (parControlItem.Type == GetInputTypeToOutput((ItemDataType)comboBox_FilterType.SelectedValue))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counterpart for rows. With no filter it accepts the four output types; otherwise it
        /// accepts only items whose type equals the selected value itself, such as OutSwitch for
        /// "Switch".
        /// </summary>
        private bool FilterTypeOutput(ControlItem parControlItem)
        {
            if (parControlItem != null)
            {
                if ((ItemDataType)comboBox_FilterType.SelectedValue == ItemDataType.Nothing)
                {
                    if ((parControlItem.Type == ItemDataType.OutButton) ||
                       (parControlItem.Type == ItemDataType.OutSwitch) ||
                       (parControlItem.Type == ItemDataType.OutPresence) ||
                       (parControlItem.Type == ItemDataType.OutLevel)) 
                       { return true; }

                    return false;
                }
                if (parControlItem.Type == (ItemDataType)comboBox_FilterType.SelectedValue)
                {
                    return true;
                }
            }
            return false;
        }

        private bool FilterControlItem(bool parInputOutput, ControlItem parControlItem)
        {
            if (parControlItem != null)
            {
                if (parInputOutput)
                {
                    if (parControlItem.Type == ItemDataType.InButton)
                    {
                        return true;
                    }
                }
                else
                {
                    if (parControlItem.Type == ItemDataType.OutButton)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when all four arguments are non-null, the two devices differ by ==,
        /// and the types form one of the four matching In/Out pairs. An item can therefore never be
        /// linked to another item on its own controller.
        /// </summary>
        private bool CheckCanBeConnected(ControlDeviceData controlDeviceData_Input, ControlItem controlItem_Input,
                                         ControlDeviceData controlDeviceData_Output, ControlItem controlItem_Output)
        {
            if ((controlDeviceData_Input == null) || (controlItem_Input == null)
                || (controlDeviceData_Output == null) || (controlItem_Output == null))
            {
                return false;
            }

            if (controlDeviceData_Input == controlDeviceData_Output)
            {
                return false;
            }

            if ((controlItem_Input.Type == ItemDataType.InButton) &&
                (controlItem_Output.Type == ItemDataType.OutButton)) { return true; }

            if ((controlItem_Input.Type == ItemDataType.InSwitch) &&
                (controlItem_Output.Type == ItemDataType.OutSwitch)) { return true; }

            if ((controlItem_Input.Type == ItemDataType.InPresence) &&
                (controlItem_Output.Type == ItemDataType.OutPresence)) { return true; }

            if ((controlItem_Input.Type == ItemDataType.InLevel) &&
                (controlItem_Output.Type == ItemDataType.OutLevel)) { return true; }

            return false;
        }

        /// <summary>
        /// Any value other than the four output types, Nothing included, maps to Nothing.
        /// FilterTypeInput does not call this when the filter is Nothing.
        /// </summary>
        private ItemDataType GetInputTypeToOutput(ItemDataType parOutputType)
        {
            switch (parOutputType)
            {
                case ItemDataType.OutButton: return ItemDataType.InButton;
                case ItemDataType.OutSwitch: return ItemDataType.InSwitch;
                case ItemDataType.OutPresence: return ItemDataType.InPresence;
                case ItemDataType.OutLevel: return ItemDataType.InLevel;
            }
            return ItemDataType.Nothing;
        }

        /// <summary>
        /// Linear scan of connectionList matching all four fields with ==. It runs once for every
        /// grid cell drawn.
        /// </summary>
        public bool CheckIfConnected(ControlDeviceData parControlDeviceData_Output, ControlItem parControlItem_Output,
            ControlDeviceData parControlDeviceData_Input, ControlItem parControlItem_Input)
        {
            for (int idx = 0; idx < connectionList.Count; idx++)
            {
                if ((connectionList[idx].controlDeviceData_Output == parControlDeviceData_Output) &&
                    (connectionList[idx].controlItem_Output == parControlItem_Output) &&
                    (connectionList[idx].controlDeviceData_Input == parControlDeviceData_Input) &&
                    (connectionList[idx].controlItem_Input == parControlItem_Input))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Like CheckIfConnected but ignores the input item. It answers whether the output item
        /// links to any item on the given input device.
        /// </summary>
        public bool CheckIfConnectedToDevice(ControlDeviceData parControlDeviceData_Output, ControlItem parControlItem_Output,
            ControlDeviceData parControlDeviceData_Input)
        {
            for (int idx = 0; idx < connectionList.Count; idx++)
            {
                if ((connectionList[idx].controlDeviceData_Output == parControlDeviceData_Output) &&
                    (connectionList[idx].controlItem_Output == parControlItem_Output) &&
                    (connectionList[idx].controlDeviceData_Input == parControlDeviceData_Input))
                {
                    return true;
                }
            }
            return false;
        }

        public void AddConnection(ControlDeviceData parControlDeviceData_Output, ControlItem parControlItem_Output,
            ControlDeviceData parControlDeviceData_Input, ControlItem parControlItem_Input)
        {
            // Repeated requests are ignored, so there is at most one entry per four-field
            // combination. DeleteConnection, which removes only the first match, therefore clears
            // a link completely.
            if (CheckIfConnected(parControlDeviceData_Output, parControlItem_Output, parControlDeviceData_Input, parControlItem_Input))
            {
                return;
            }

            connectionList.Add(new ConnectionItem(parControlDeviceData_Output, parControlItem_Output, parControlDeviceData_Input, parControlItem_Input));
        }

        public void DeleteConnection(ControlDeviceData parControlDeviceData_Output, ControlItem parControlItem_Output,
            ControlDeviceData parControlDeviceData_Input, ControlItem parControlItem_Input)
        {
            for (int idx = 0; idx < connectionList.Count; idx++)
            {
                if ((connectionList[idx].controlDeviceData_Output == parControlDeviceData_Output) &&
                    (connectionList[idx].controlItem_Output == parControlItem_Output) &&
                    (connectionList[idx].controlDeviceData_Input == parControlDeviceData_Input) &&
                    (connectionList[idx].controlItem_Input == parControlItem_Input))
                {
                    connectionList.RemoveAt(idx);
                    return;
                }
            }
        }

        #endregion filter

        /// <summary>
        /// Adds two fixed test devices, Test_A and Test_B, only when no device of that name exists,
        /// so repeated calls from Load and DlgContentChangedUpdate add nothing after the first. It
        /// also creates the container if no search has set it. Their mix of In and Out items yields
        /// both rows and columns; for example, Test_B's InPresence item pairs with Test_A's
        /// OutPresence item.
        /// </summary>
        public void DemoDaten()
        {
            ControlItem lControlItem = null;

            if (controlDeviceDataContainer == null)
            {
                controlDeviceDataContainer = new ControlDeviceDataContainer();
            }

            // -----------------------------

            if (controlDeviceDataContainer.GetControlDeviceData("Test_A") == null)
            {
                ControlDeviceData cdd_a = controlDeviceDataContainer.MakeDevice("Test_A");

                lControlItem = new ControlItem(ItemDataType.InButton, "i00", "Light_On", "Light_On", string.Empty, 1);
                cdd_a.AddControlItem(lControlItem);

                lControlItem = new ControlItem(ItemDataType.InButton, "i01", "Light_Off", "Light_Off", string.Empty, 1);
                cdd_a.AddControlItem(lControlItem);

                lControlItem = new ControlItem(ItemDataType.OutButton, "o00", "Zentral_On", "Zentral_On", string.Empty, 1);
                cdd_a.AddControlItem(lControlItem);

                lControlItem = new ControlItem(ItemDataType.OutButton, "o01", "Zentral_Off", "Zentral_Off", string.Empty, 1);
                cdd_a.AddControlItem(lControlItem);

                lControlItem = new ControlItem(ItemDataType.OutPresence, "o02", "Flur1", "Flur1", string.Empty, 1);
                cdd_a.AddControlItem(lControlItem);
            }

            // -----------------------------

            if (controlDeviceDataContainer.GetControlDeviceData("Test_B") == null)
            {
                ControlDeviceData cdd_b = controlDeviceDataContainer.MakeDevice("Test_B");

                lControlItem = new ControlItem(ItemDataType.InButton, "i00", "Light_OnB", "Light_OnB", string.Empty, 1);
                cdd_b.AddControlItem(lControlItem);

                lControlItem = new ControlItem(ItemDataType.InButton, "i01", "Light_OffB", "Light_OffB", string.Empty, 1);
                cdd_b.AddControlItem(lControlItem);

                lControlItem = new ControlItem(ItemDataType.InPresence, "i02", "Bewegung", "Bewegung", string.Empty, 1);
                cdd_b.AddControlItem(lControlItem);

                lControlItem = new ControlItem(ItemDataType.OutButton, "o00", "Zentral_OnB", "Zentral_OnB", string.Empty, 1);
                cdd_b.AddControlItem(lControlItem);

                lControlItem = new ControlItem(ItemDataType.OutButton, "o01", "Zentral_OffB", "Zentral_OffB", string.Empty, 1);
                cdd_b.AddControlItem(lControlItem);
            }
        }
    }
}
