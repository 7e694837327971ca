/*
 * Shows one list row per memory bank address from 3 upward, with each row's index equal to its
 * address minus 3, and lets the user send a byte to the selected address. UpdateAddress and
 * UpdateMaxAddress can be called from any thread and then do their work on the UI thread.
 * UpdateAddress grows the list as needed and fills the Value column, and UpdateMaxAddress trims
 * rows from the end. Selecting a row sets selectAddress, which btn_Send_Click passes with the
 * entered byte to OnSend subscribers before marking that row's Change column.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaliCommunication.Controls
{
    public partial class MemoryBankArrayControl : UserControl
    {
        public delegate void SendDataEventHandler(byte parAddress, byte parValue);

        private SendDataEventHandler m_OnSend;
        public event SendDataEventHandler OnSend
        {
            add
            {
                m_OnSend += value;
            }
            remove
            {
                m_OnSend -= value;
            }
        }

        /// <summary>
        /// Address the Send button targets; 3 is the first row's address and the fallback whenever
        /// no row is selected.
        /// </summary>
        private int selectAddress = 3;


        public MemoryBankArrayControl()
        {
            InitializeComponent();
            // Column order matters because DlgUpdateAddress writes SubItems[1] as the value and
            // SubItems[2] as the send marker.
            listView.Columns.Add("Address", 70, HorizontalAlignment.Center);
            listView.Columns.Add("Value", 120, HorizontalAlignment.Center);
            listView.Columns.Add("Change", 70, HorizontalAlignment.Center);
        }

        private delegate void TypeDlgUpdateMaxAddress(int parMaxAddress);
        public void UpdateMaxAddress(int parMaxAddress)
        {
            // From a non-UI thread, Invoke runs the trim on the UI thread and blocks the caller
            // until it finishes.
            if (listView.InvokeRequired)
            {
                TypeDlgUpdateMaxAddress d = new TypeDlgUpdateMaxAddress(DlgUpdateMaxAddress);
                Invoke(d, new object[] { parMaxAddress });
                return;
            }
            DlgUpdateMaxAddress(parMaxAddress);
        }

        private void DlgUpdateMaxAddress(int parMaxAddress)
        {
            // Keeps rows for addresses 3 through parMaxAddress, so with parMaxAddress 10 at most 8
            // rows remain and the last one is address 10; values below 3 empty the list.
            while (listView.Items.Count > 0 && listView.Items.Count > parMaxAddress - 2)
            {
                listView.Items.RemoveAt(listView.Items.Count - 1);
            }
        }

        private delegate void TypeDlgUpdateAddress(int parAddress, List<Common.ValidByte> parData);
        public void UpdateAddress(int parAddress, List<Common.ValidByte> parData)
        {
            if (listView.InvokeRequired)
            {
                TypeDlgUpdateAddress d = new TypeDlgUpdateAddress(DlgUpdateAddress);
                Invoke(d, new object[] { parAddress, parData });
                return;
            }
            DlgUpdateAddress(parAddress, parData);
        }

        private void DlgUpdateAddress(int parAddress, List<Common.ValidByte> parData)
        {
            int i = parAddress - 3;

            if (i >= listView.Items.Count)
            {
                // Adds placeholder rows showing "-" up to and including the target, so an update
                // for address 5 on an empty list creates rows 3, 4 and 5 and the rows never have
                // gaps.
                for (int n = listView.Items.Count; n <= i; n++)
                {
                    ListViewItem ni = new ListViewItem((n + 3).ToString());
                    ni.SubItems.Add("-");
                    ni.SubItems.Add(string.Empty);
                    listView.Items.Add(ni);
                }
            }

            // parData is indexed by absolute address, not by row, so it needs more than parAddress
            // entries; a null or short list shows "?", and an invalid byte shows "-".
            if (parData != null && parData.Count > parAddress)
            {
                if (parData[parAddress].Valid)
                {
                    // A Wert of 200 is shown as "200 (0xC8, -56)", with the sbyte cast giving the
                    // two's-complement reading.
                    sbyte signedValue = (sbyte)parData[parAddress].Wert;

                    listView.Items[i].SubItems[1].Text = parData[parAddress].Wert.ToString() + " (0x" + parData[parAddress].Wert.ToString("X2") + ", " + signedValue.ToString() + ")";
                }
                else
                {
                    listView.Items[i].SubItems[1].Text = "-";
                }
            }
            else
            {
                listView.Items[i].SubItems[1].Text = "?";
            }

            // A fresh value clears any earlier "-> n" marker left by a send.
            listView.Items[i].SubItems[2].Text = string.Empty;
        }

        private void listView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            selectAddress = -1;
            try
            {
                if (listView.Items.Count > 0 && listView.SelectedIndices.Count > 0)
                {
                    int selectedItem = listView.SelectedIndices[0];
                    // The row text is the address itself; a parse failure is swallowed and leaves
                    // -1, which the check below replaces with 3, the same as an empty selection.
                    selectAddress = int.Parse(listView.Items[selectedItem].Text);
                }
            }
            catch
            {
                
            }
            if (selectAddress < 0)
            {
                selectAddress = 3;
            }
            label_Address.Text = "Address " + selectAddress;
        }

        private void btn_Send_Click(object sender, System.EventArgs e)
        {
            // The 3 to 255 range check keeps the byte cast lossless; with no subscriber nothing is
            // sent or marked.
            if (m_OnSend != null && selectAddress >= 3 && selectAddress <= 255)
            {
                m_OnSend((byte)selectAddress, byteControl_Value.Wert);

                int i = selectAddress - 3;
                
                // The Change marker is written only if a row already exists for the address.
                if (i < listView.Items.Count)
                {
                    listView.Items[i].SubItems[2].Text = "-> " + byteControl_Value.Wert.ToString();
                }
            }
        }
    }
}
