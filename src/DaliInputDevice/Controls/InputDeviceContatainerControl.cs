/*
 * Hosts a list of input devices beside a detail panel and forwards button clicks to an
 * InputDeviceContainer as search, scan, addressing and DALI command requests. The constructor
 * builds the column set, binds it to the list and routes list selection changes to the detail
 * control. SetInputDeviceContainer stores the container and attaches it to the list, detail
 * control and progress bar only while the Enable box is checked; the box's click re-runs it so the
 * view follows the box. Each action uses the port selector's mask, which the designer starts at 1.
 */
using DaliInputDevice.Controls;
using System;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceContatainerControl : UserControl
    {
        /// <summary>
        /// Full column set for the device list, built by FillDefaultList; the Scan button passes
        /// the same list to the container.
        /// </summary>
        private Common.DataItemDiscriptorList dataItemDiscriptorList;
        /// <summary>
        /// Last container handed to SetInputDeviceContainer, kept even when the view is disabled so
        /// re-checking Enable can attach it again; may be null, so every handler checks it first.
        /// </summary>
        private InputDeviceContainer inputDeviceContainer;
        /// <summary>
        /// Single-column list used only by btn_Scan2_Click; null until that button is first
        /// clicked.
        /// </summary>
        private Common.DataItemDiscriptorList dataItemDiscriptorList_2;

        /// <summary>
        /// Initializes a new instance of the <see cref="InputDeviceContatainerControl"/> class.
        /// </summary>
        public InputDeviceContatainerControl()
        {
            InitializeComponent();
            // Must run before the next line, which replaces the designer's empty descriptor list
            // with the filled one.
            FillDefaultList();
            this.baseListControl_Coupler.DataItemList = this.dataItemDiscriptorList;
            this.baseListControl_Coupler.AddShownXmlName("InputDevice");
            // A selection change in the list goes straight to the detail control's handler.
            this.baseListControl_Coupler.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.inputDeviceControl.Container_OnSelectionChange);
            progressControl_Search.AutoUpdate = true;

            checkBox_Enable.Checked = false;
            checkBox_Enable.Visible = true;

        }

        private void checkBox_Enable_Click(object sender, EventArgs e)
        {
            // A CheckBox toggles Checked before raising Click, so this sees the new state:
            // checking attaches the stored container, unchecking clears all bindings.
            SetInputDeviceContainer(inputDeviceContainer);
        }


        /// <summary>
        /// Fills the default list.
        /// </summary>
        private void FillDefaultList()
        {
            dataItemDiscriptorList = new Common.DataItemDiscriptorList();
            // Arguments are data key, text id, optionally a sort type, then a column width;
            // entries with a sort type sort as text.
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("titel", "IDS_Title", Common.TypeSortBy.Text, 130));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("port", "IDS_Port", Common.TypeSortBy.Text, 75));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("shortAddress", "IDS_P_ShortAddress", 75));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("channelSize", "IDS_P_ChannelSize", 75));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("version", "IDS_Version", 75));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("gtin", "IDS_GTIN", 150));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("gtinInfo", "IDS_P_GtinText", Common.TypeSortBy.Text, 200));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("serialNumber", "IDS_SerialNumber", 150));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("firmwareVersion", "IDS_P_FirmwareVersion", 150));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("deviceIndex", "IDS_DeviceIndex", 150));
            this.dataItemDiscriptorList.AddItem(new Common.DataItemDiscriptor("randomAddress", "IDS_RandomAddress", Common.TypeSortBy.Text, 150));
        }

        public void SetInputDeviceContainer(InputDeviceContainer inputDeviceContainer)
        {
            this.inputDeviceContainer = inputDeviceContainer;
            // The view is only bound when enabled and a port container exists; otherwise the else
            // branch resets everything.
            if (checkBox_Enable.Checked && (inputDeviceContainer != null) && (inputDeviceContainer.daliPortContainer != null))
            {
                if (inputDeviceContainer.daliPortContainer != null)
                {
                    // The port count is cast to byte, so a count above 255 wraps. Example: 3 ports
                    // give PortSize 3 and a visible selector; 1 port gives PortSize 1 and a hidden
                    // one.
                    this.daliPortSelector.PortSize = (byte)inputDeviceContainer.daliPortContainer.Count;
                    if (inputDeviceContainer.daliPortContainer.Count == 1)
                    {
                        this.daliPortSelector.Visible = false;
                    }
                    else
                    {
                        this.daliPortSelector.Visible = true;
                    }
                }
                else
                {

                    this.daliPortSelector.PortSize = 1;
                }
                this.baseListControl_Coupler.SetContainer(inputDeviceContainer);
                this.inputDeviceControl.DaliPortContainer = inputDeviceContainer.daliPortContainer;
                this.progressControl_Search.Progress = inputDeviceContainer.Progress;
            }
            else
            {
                this.daliPortSelector.PortSize = 1;
                this.baseListControl_Coupler.SetContainer(null);
                this.inputDeviceControl.DaliPortContainer = null;
                // The detail panel is hidden here as well, since it no longer has a port
                // container.
                this.inputDeviceControl.Visible = false;
                this.progressControl_Search.Progress = null;
            }
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            if (inputDeviceContainer != null)
            {
                // Search works on the ports set in the selector's mask.
                inputDeviceContainer.Search(daliPortSelector.PortMask, null);
            }
        }

        private void btn_Scan_Click(object sender, EventArgs e)
        {
            if (inputDeviceContainer != null)
            {
                // Scan fills the columns listed in dataItemDiscriptorList for the masked ports.
                inputDeviceContainer.Scan(daliPortSelector.PortMask, dataItemDiscriptorList, null);
            }
        }

        private void btn_Addressing_Click(object sender, EventArgs e)
        {
            if (inputDeviceContainer != null)
            {
                // DlgAddressingResult is passed as the completion callback.
                inputDeviceContainer.AddressingStart(daliPortSelector.PortMask, true, DlgAddressingResult);
            }
        }

        private void btn_ManufactureReset_Click(object sender, EventArgs e)
        {
            // The device must be online before the Yes/No confirmation is even shown.
            if ((inputDeviceContainer != null) && inputDeviceContainer.daliPortContainer.daliUnit.IsOnline())
            {
                if (MessageBox.Show("Sollen alle Geräte wirklich in den Auslieferungszustand zurückgesetzt werden?", "Wirklich?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    DaliCommunication.DaliSequence daliSequence = new DaliCommunication.DaliSequence();
                    // The same three-byte command is added twice, and both are sent as one
                    // sequence to the masked ports.
                    daliSequence.AddThreeByteCommand(0xFF, 0xC0, 33);
                    daliSequence.AddThreeByteCommand(0xFF, 0xC0, 33);
                    inputDeviceContainer.daliPortContainer.SendDaliSequence(daliSequence, daliPortSelector.PortMask);
                }
            }
        }

        public void DlgAddressingResult(bool ok, object tag, Common.ErrorContainer parErrorContainer)
        {

        }

        private void btn_Scan2_Click(object sender, EventArgs e)
        {
            if (dataItemDiscriptorList_2 == null)
            {
                // Built once and reused on later clicks.
                dataItemDiscriptorList_2 = new Common.DataItemDiscriptorList();
                this.dataItemDiscriptorList_2.AddItem(new Common.DataItemDiscriptor("randomAddress", 150));
            }

            if (inputDeviceContainer != null)
            {
                inputDeviceContainer.Scan(daliPortSelector.PortMask, dataItemDiscriptorList_2, null);
            }
        }

        private void bnt_Broadcast_Click(object sender, EventArgs e)
        {
            if (inputDeviceContainer != null)
            {
                // Fetches or creates the channel for these fixed arguments; null means none could
                // be got, and nothing is written.
                InputChannel inputChannel = inputDeviceContainer.GetMakeInputDeviceChannel(0, 10, 1);
                if (inputChannel != null)
                {
                    inputChannel.plugPlayType.ValidWert = 5;
                    inputChannel.configurationFeature.ValidWert = 0x7F;
                    inputChannel.configurationId.ValidWert = 0x7F;

                }
            }
        }

        private void btn_ScanRandom_Click(object sender, EventArgs e)
        {

        }
    }
}
