/*
 * Shows a device unit's server and client connection slots in two list views by querying the unit
 * one slot at a time. SetData must supply the unit before the form loads, because Load builds the
 * columns and calls UpdateData, which clears both lists and requests server slot 0.
 * DlgSetBralatixDebugResult handles each reply: it adds a row and requests the next slot, moves on
 * to client slots when a server slot is Offline or NotCreated, and stops at the first client slot
 * that is NotCreated. Rows go through AddListItem, so replies that arrive on another thread are
 * marshalled to the form's thread.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common;

namespace CytaVik.Professional.Forms
{
    public partial class InterconnectionTestForm : Form
    {
        #region Member
        /// <summary>
        /// Unit being queried. It stays null until SetData is called, and while it is null or
        /// offline UpdateData sends nothing.
        /// </summary>
        private DaliUnit_Professional_2P daliUnitIoT = null;
        /// <summary>
        /// Sequence byte placed in byte 1 of every request and incremented after each use; being a
        /// byte, it wraps from 255 to 0.
        /// </summary>
        private byte bralatixDebugQueryIndex = 0x01;
        /// <summary>
        /// Both counts are reset to -1 on each refresh and set from byte 2 of the reply for slot 0.
        /// </summary>
        private int serverCount = -1;
        private int clientCount = -1;
        #endregion

        #region Constructors

        public InterconnectionTestForm()
        {
            InitializeComponent();
        }
        #endregion


        #region Properties
        #endregion

        #region Eventhandler

        private void InterconnectionTestForm_Load(object sender, EventArgs e)
        {
            // Captions set here from resource strings replace the designer texts.
            Text = Common.Resource.GetString("IDS_L_Lan_Ne");
            btn_Ok.Text = Common.Resource.GetString("IDS_B_Close");
            btn_ConnectionClose.Text = Common.Resource.GetString("IDS_B_Close");

            this.listView_Server.Columns.Add("Nr", 30, HorizontalAlignment.Center);
            this.listView_Server.Columns.Add("IP-address", 100, HorizontalAlignment.Center);
            this.listView_Server.Columns.Add("Device name", 120, HorizontalAlignment.Center);
            this.listView_Server.Columns.Add("State", 70, HorizontalAlignment.Center);

            this.listView_Client.Columns.Add("Nr", 30, HorizontalAlignment.Center);
            this.listView_Client.Columns.Add("IP-address", 100, HorizontalAlignment.Center);
            this.listView_Client.Columns.Add("Device name", 120, HorizontalAlignment.Center);
            this.listView_Client.Columns.Add("State", 70, HorizontalAlignment.Center);
            // Only the client list has an Error ID column, filled from reply bytes 5 and 6.
            this.listView_Client.Columns.Add("Error ID", 70, HorizontalAlignment.Center);

            // Fills the lists at once, so if SetData was not called before the form was shown,
            // both lists stay empty.
            UpdateData();
        }

        /// <summary>
        /// Call this before showing the form, because the Load handler runs the first query.
        /// </summary>
        public void SetData(DaliUnit_Professional_2P parDaliUnitIoT)
        {
            daliUnitIoT = parDaliUnitIoT;
        }

        /// <summary>
        /// Reload the connection states from the device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Update_Click(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Starts a chained walk over server slots from index 0, then over client slots. Each reply
        /// handled in DlgSetBralatixDebugResult sends the next request.
        /// </summary>
        private void UpdateData()
        {
            // The walk only appends rows, so the lists must be emptied before a new walk starts.
            serverCount = -1;
            clientCount = -1;
            this.listView_Server.Items.Clear();
            this.listView_Client.Items.Clear();
            textOutControl.Clear();

            if (daliUnitIoT != null && daliUnitIoT.IsOnline() == true)
            {
                Byte[] sendData = new Byte[3];

                sendData[0] = (byte)E_DaliUnitIot_BralatixCommand.Debug_Read_ServerState;
                sendData[1] = bralatixDebugQueryIndex++;
                // Byte 2 is the slot index, and 0 starts the walk at the first server slot.
                sendData[2] = 0x00;
                daliUnitIoT.adapter.BralatixDebugSend(sendData, DlgSetBralatixDebugResult, null);
            }
        }


        /// <summary>
        /// Reply layout as read here: byte 0 is the result command, byte 2 the slot count, byte 3
        /// the slot index, bytes 7 to 10 the IPv4 octets, byte 11 the name length and the name from
        /// byte 12. Server replies carry the connection id at byte 4 and the state at byte 5.
        /// Client replies carry the state at byte 4 and the error id low and high bytes at 5 and 6.
        /// A reply must hold at least 12 bytes, plus the name length when a name is present.
        /// </summary>
        private void DlgSetBralatixDebugResult(byte[] parData, object parTag)
        {
            Byte[] sendData = null;
            ListViewItem listViewItem = null;
            string ipAddr;
            string deviceName = string.Empty;

            // Replies with any other command byte are ignored and send no further request, which
            // ends the chain.
            switch ((E_DaliUnitIot_BralatixCommand)parData[0])
            {
                case E_DaliUnitIot_BralatixCommand.Debug_Read_ServerState_Result:
                    {
                        if (parData[3] == 0x00)
                        {
                            // The count is taken only from the reply for slot 0.
                            serverCount = parData[2];
                        }

                        // A server slot that is Offline or NotCreated ends the server walk. Any
                        // other state adds a row and asks for the next slot.
                        if (parData[5] != (byte)E_DaliUnitIot_ConnectionState.Offline && parData[5] != (byte)E_DaliUnitIot_ConnectionState.NotCreated)
                        {
                            ipAddr = parData[7].ToString() + "." + parData[8].ToString() + "." + parData[9].ToString() + "." + parData[10].ToString();
                            // Only name lengths from 1 to 63 are decoded. A length of 0, or 64 and
                            // above, leaves the name empty.
                            if ((parData[11] > 0) && (parData[11] < 64))
                            {
                                deviceName = Common.Binary.BinaryToString(parData, 12, parData[11]);
                            }
                            // The shown number is the slot index plus one, so slot 0 appears as 1.
                            listViewItem = new ListViewItem((parData[3] + 1).ToString());
                            listViewItem.SubItems.Add(ipAddr);
                            listViewItem.SubItems.Add(deviceName);
                            // Only Online shows "online"; every other state that passed the filter
                            // above is shown as "offline".
                            if (parData[5] == (byte)E_DaliUnitIot_ConnectionState.Online)
                                listViewItem.SubItems.Add("online");
                            else
                                listViewItem.SubItems.Add("offline");

                            // The Tag keeps the boxed connection id byte, which
                            // btn_ConnectionClose_Click unboxes with a byte cast. Storing any
                            // other type here would make that cast throw.
                            listViewItem.Tag = parData[4];
                            AddListItem(listView_Server, listViewItem);
                            sendData = new Byte[3];

                            sendData[0] = (byte)E_DaliUnitIot_BralatixCommand.Debug_Read_ServerState;
                            sendData[1] = bralatixDebugQueryIndex++;
                            // The next slot is the index plus one, and the byte cast wraps, so
                            // after index 255 slot 0 is requested.
                            sendData[2] = (byte)(parData[3] + 1);
                            daliUnitIoT.adapter.BralatixDebugSend(sendData, DlgSetBralatixDebugResult, null);
                        }
                        else
                        {
                            sendData = new Byte[3];

                            // When the server list ends, the client walk starts at slot 0, and the
                            // return skips the shared break.
                            sendData[0] = (byte)E_DaliUnitIot_BralatixCommand.Debug_Read_ClientState;
                            sendData[1] = bralatixDebugQueryIndex++;
                            sendData[2] = 0x00;
                            daliUnitIoT.adapter.BralatixDebugSend(sendData, DlgSetBralatixDebugResult, null);
                            return;
                        }
                    }
                    break;

                case E_DaliUnitIot_BralatixCommand.Debug_Read_ClientState_Result:
                    {
                        if (parData[3] == 0x00)
                        {
                            clientCount = parData[2];
                        }

                        // The client walk stops only on NotCreated, so client slots that are
                        // Offline or in Error are still listed.
                        if (parData[4] != (byte)E_DaliUnitIot_ConnectionState.NotCreated)
                        {
                            ipAddr = parData[7].ToString() + "." + parData[8].ToString() + "." + parData[9].ToString() + "." + parData[10].ToString();
                            if ((parData[11] > 0) && (parData[11] < 64))
                            {
                                deviceName = Common.Binary.BinaryToString(parData, 12, parData[11]);
                            }
                            listViewItem = new ListViewItem((parData[3] + 1).ToString());
                            listViewItem.SubItems.Add(ipAddr);
                            listViewItem.SubItems.Add(deviceName);
                            switch (parData[4])
                            {
                                case (byte)E_DaliUnitIot_ConnectionState.Offline:
                                    listViewItem.SubItems.Add("offline");
                                    break;
                                case (byte)E_DaliUnitIot_ConnectionState.Connecting:
                                    listViewItem.SubItems.Add("connecting");
                                    break;
                                case (byte)E_DaliUnitIot_ConnectionState.Online:
                                    listViewItem.SubItems.Add("online");
                                    break;
                                case (byte)E_DaliUnitIot_ConnectionState.Disrupted:
                                    listViewItem.SubItems.Add("disrupted");
                                    break;
                                case (byte)E_DaliUnitIot_ConnectionState.Error:
                                    listViewItem.SubItems.Add("error");
                                    break;
                                default:
                                    listViewItem.SubItems.Add("unknown");
                                    break;
                            }
                            // The error id is little-endian: byte 5 = 0x34 and byte 6 = 0x12 give
                            // 0x1234. "X2" pads to at least two hex digits, so 5 shows as "05".
                            UInt16 error_id = (UInt16)((parData[6] << 8) | parData[5]);
                            listViewItem.SubItems.Add(error_id.ToString("X2"));
                            AddListItem(listView_Client, listViewItem);

                            sendData = new Byte[3];
                            sendData[0] = (byte)E_DaliUnitIot_BralatixCommand.Debug_Read_ClientState;
                            sendData[1] = bralatixDebugQueryIndex++;
                            sendData[2] = (byte)(parData[3] + 1);
                            daliUnitIoT.adapter.BralatixDebugSend(sendData, DlgSetBralatixDebugResult, null);
                        }
                        else
                        {
                            // A NotCreated client slot ends the whole refresh without sending
                            // another request.
                            return;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds the row on the form's thread. When called from another thread, the add is
        /// marshalled there through Invoke, which blocks the caller until the row is added.
        /// </summary>
        private void AddListItem(ListView parListView, ListViewItem parListViewItem)
        {
            if (parListView.InvokeRequired)
            {
                TypeDlgAddListItem ctd = DlgAddListItem;
                this.Invoke(ctd, new object[] { parListView, parListViewItem });
            }
            else
            {
                DlgAddListItem(parListView, parListViewItem);
            }
        }
        private delegate void TypeDlgAddListItem(ListView parListView, ListViewItem parListViewItem);

        private void DlgAddListItem(ListView parListView, ListViewItem parListViewItem)
        {
            parListView.Items.Add(parListViewItem);
        }

        /// <summary>
        /// Sends ConnectionClose for the selected server row, using the connection id kept in its
        /// Tag, then refreshes both lists. Only the server list's selection is used. Any exception,
        /// for example with no unit set, is swallowed and nothing is shown.
        /// </summary>
        private void btn_ConnectionClose_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection lst = listView_Server.SelectedItems;
            if (lst != null && lst.Count > 0)
            {
                try
                {
                    byte conId = (byte)lst[0].Tag;
                    Byte[] sendData = new Byte[3];
                    sendData[0] = (byte)E_DaliUnitIot_BralatixCommand.ConnectionClose;
                    sendData[1] = bralatixDebugQueryIndex++;
                    sendData[2] = conId;
                    daliUnitIoT.adapter.BralatixDebugSend(sendData, DlgSetBralatixDebugResult, null);
                    // UpdateData runs right after the close request is sent, without waiting for
                    // its reply.
                    UpdateData();
                }
                catch
                {

                }
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // The button closes the form only once SetData has supplied a unit; otherwise the
            // click does nothing.
            if (daliUnitIoT != null)
                Close();
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        #endregion
    }
}
