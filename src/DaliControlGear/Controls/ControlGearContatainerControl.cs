/*
 * Shows the DALI control gear of one ControlGearContainer in a list, with a detail panel for the
 * selected gear and buttons that act on the ports chosen in the port selector.
 * SetControlGearContainer binds or unbinds the list, detail control, progress bar and option data
 * depending on the Enable check box, and clicking the box re-runs it with the stored container. A
 * list selection goes first to the detail control and then to subscribers of
 * OnGearContainerControlSelectionChange. Button handlers build DALI sequences or call the
 * container's search, scan and addressing routines with the selector's port mask, and do nothing
 * while no container is stored.
 */
using System;
using System.Windows.Forms;
using DaliCommunication;
using Common;
using System.IO.Ports;
using Common.Controls;

namespace DaliControlGear.Controls
{
    public partial class ControlGearContatainerControl : UserControl
    {
        /// <summary>
        /// Column layout built by FillDefaultList; the constructor hands it to the list control in
        /// place of the list the designer creates.
        /// </summary>
        DataItemDiscriptorList dataItemDiscriptorList;
        /// <summary>
        /// The last container passed to SetControlGearContainer, kept even while Enable is
        /// unchecked so the check box can bind it again later.
        /// </summary>
        ControlGearContainer controlGearContainer;
        public OptionControlHelper optionControlHelper;
        /// <summary>
        /// Collects scan errors; it is created on the first scan and cleared before each later one,
        /// so the result dialog shows only the latest scan.
        /// </summary>
        ErrorContainer errorContainer;

        /// <summary>
        /// Reads null when nothing is selected or when the selected element is not a ControlGear.
        /// </summary>
        public ControlGear SelectControlGear
        {
            get { return (baseListControl_Ballast.SelectElement as ControlGear); }
            set { baseListControl_Ballast.SelectElement = value; }
        }

        /// <summary>
        /// Backing delegate for the public event; the selection handler tests it for null before
        /// invoking it.
        /// </summary>
        event GearContainerControlSelectionChangeEventHandler m_OnGearContainerControlSelectionChange;
        public event GearContainerControlSelectionChangeEventHandler OnGearContainerControlSelectionChange
        {
            add { m_OnGearContainerControlSelectionChange += value; }
            remove { m_OnGearContainerControlSelectionChange -= value; }
        }


        /// <summary>
        /// The column list has to exist before it is assigned to the list control. Enable starts
        /// unchecked, so nothing is bound until the user checks it and a container has been set.
        /// </summary>
        public ControlGearContatainerControl()
        {
            InitializeComponent();

            FillDefaultList();
            baseListControl_Ballast.DataItemList = dataItemDiscriptorList;
            baseListControl_Ballast.AddShownXmlName("ControlGear");

            optionControlHelper = new OptionControlHelper(this);
            optionControlHelper.ChangeStartWithOne += new OptionStartWithOneEventHandler(UpdateOptionStartWithOne);
            checkBox_Enable.Checked = false;
            checkBox_Enable.Visible = true;
        }

        /// <summary>
        /// Each descriptor names a data item, mostly with a column width; the DALI formats make
        /// level values show as percent and fade values as fade time or fade rate instead of raw
        /// bytes.
        /// </summary>
        void FillDefaultList()
        {
            dataItemDiscriptorList = new DataItemDiscriptorList();
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("titel", 130));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("port"));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("shortAddress", 75));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("isSyrovio", 75));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("version", 75));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("missingReply", 75));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("invalidReply", 75));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("groups", 250, true, true));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("status"));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("level", 100, TypeDataItemFormat.DaliProcent, true));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("fadeTime", 120, TypeDataItemFormat.DaliFadeTime, true));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("fadeRate", 120, TypeDataItemFormat.DaliFadeRate, true));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("levelPhysMin", 120, TypeDataItemFormat.DaliProcent, true));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("levelMin", 120, TypeDataItemFormat.DaliProcent, true));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("levelMax", 120, TypeDataItemFormat.DaliProcent, true));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("randomAddress", 150, true));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("xGtin", 180));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("xGtinInfo", 180));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("xSerialNumber", 180));
        }

        /// <summary>
        /// Rebinding the stored container applies the new check state: checked binds it, unchecked
        /// clears every view.
        /// </summary>
        private void checkBox_Enable_Click(object sender, EventArgs e)
        {
            SetControlGearContainer(controlGearContainer);   
        }

        /// <summary>
        /// Binds only when Enable is checked and both the container and its port container exist;
        /// otherwise the list, detail control, progress bar and options are cleared and the detail
        /// panel is hidden. With a port count of 1 the selector stays hidden; with 2 or more it is
        /// shown with PortSize set to that count.
        /// </summary>
        public void SetControlGearContainer(ControlGearContainer controlGearContainer)
        {
            this.controlGearContainer = controlGearContainer;
            if (checkBox_Enable.Checked && (controlGearContainer != null) && (controlGearContainer.daliPortContainer != null))
            {
                if (controlGearContainer.daliPortContainer != null)
                {
                    daliPortSelector.PortSize = (byte)controlGearContainer.daliPortContainer.Count;
                    if (controlGearContainer.daliPortContainer.Count == 1)
                    {
                        daliPortSelector.Visible = false;
                    }
                    else
                    {
                        daliPortSelector.Visible = true;
                    }
                }
                else
                {
                    daliPortSelector.PortSize = 1;
                }
                baseListControl_Ballast.SetContainer(controlGearContainer);
                controlGearControl.DaliPortContainer = controlGearContainer.daliPortContainer;
                progressControl_Search.Progress = controlGearContainer.Progress;
                optionControlHelper.SetOptionData(controlGearContainer.daliPortContainer.daliUnit.optionData);
            }
            else
            {
                daliPortSelector.PortSize = 1;
                baseListControl_Ballast.SetContainer(null);
                controlGearControl.DaliPortContainer = null;
                controlGearControl.Visible = false;
                progressControl_Search.Progress = null;
                optionControlHelper.SetOptionData(null);
            }
        }

        /// <summary>
        /// The flag is not used here; the list is redrawn so its shown values follow the changed
        /// option.
        /// </summary>
        public void UpdateOptionStartWithOne(bool startWithOne)
        {
            baseListControl_Ballast.UpdateList();
        }

        /// <summary>
        /// The detail control is updated before external subscribers run, so they see it already
        /// switched; an element that is not a ControlGear is passed on as null.
        /// </summary>
        private void baseListControl_Ballast_OnSelectionChange(Element element)
        {
            controlGearControl.Container_OnSelectionChange(element);
            if (m_OnGearContainerControlSelectionChange != null)
            {
                ControlGear controlGear = element as ControlGear;
                m_OnGearContainerControlSelectionChange(controlGear);
            }
        }

        /// <summary>
        /// The search runs on the ports in the selector's mask; its callback DlgSearchResult does
        /// nothing.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            if (controlGearContainer != null)
            {
                controlGearContainer.Search(daliPortSelector.PortMask,true ,DlgSearchResult);
            }
        }

        public void DlgSearchResult(bool ok, object tag)
        {
        }

        /// <summary>
        /// The scan reads only the items listed here; errors are collected in errorContainer and
        /// shown by DlgScanResult when the scan finishes.
        /// </summary>
        private void btn_Scan_Click(object sender, EventArgs e)
        {
            if (controlGearContainer != null)
            {
                DataItemDiscriptorList dataItemList = new DataItemDiscriptorList();
                dataItemList.AddItem(new DataItemDiscriptor("levelMin"));
                dataItemList.AddItem(new DataItemDiscriptor("levelMax",true));
                dataItemList.AddItem(new DataItemDiscriptor("scene_0"));
                dataItemList.AddItem(new DataItemDiscriptor("scene_1"));
                dataItemList.AddItem(new DataItemDiscriptor("scene_2"));
                dataItemList.AddItem(new DataItemDiscriptor("scene_3"));
                dataItemList.AddItem(new DataItemDiscriptor("gtin"));
                dataItemList.AddItem(new DataItemDiscriptor("serialNumber"));
                dataItemList.AddItem(new DataItemDiscriptor("firmwareVersion"));
                dataItemList.AddItem(new DataItemDiscriptor("gMB_Mpc7DCLevelLock"));
                dataItemList.AddItem(new DataItemDiscriptor("gMB_Mpc7DCLevel"));
                dataItemList.AddItem(new DataItemDiscriptor("gMB_Mpc7DimmingCurve"));
                if (errorContainer == null)
                {
                    errorContainer = new ErrorContainer(true);
                }
                else
                {
                    errorContainer.Clear();
                }
                controlGearContainer.Scan(daliPortSelector.PortMask,dataItemList,errorContainer, DlgScanResult);
            }
        }
  
        /// <summary>
        /// Opens the error dialog for the last scan whether ok is true or false.
        /// </summary>
        public void DlgScanResult(bool ok, object tag)
        {
            if (errorContainer != null)
            {
                errorContainer.OpenResultDialog(this,true);
            }
        }

        /// <summary>
        /// For each port set in the selector, creates a device entry at address 255 only if none
        /// exists, so repeated clicks add no duplicates.
        /// </summary>
        private void bnt_Broadcast_Click(object sender, EventArgs e)
        {
            if ((controlGearContainer != null) && (controlGearContainer.daliPortContainer != null))
            {
                for (byte port = 0; port < controlGearContainer.daliPortContainer.Count; port++)
                {
                    if (daliPortSelector.GetPort(port) && controlGearContainer.GetDevice(port,255)==null)
                    {
                        controlGearContainer.GetNewDevice(port, 255);
                    }
                }
            }
        }

        /// <summary>
        /// Off, Min and Max each send one two-byte command at priority4 to every port in the mask
        /// and differ only in the second byte (0, 6 and 5). The sequence is built even when no
        /// container is stored and is then dropped.
        /// </summary>
        private void btn_Off_Click(object sender, EventArgs e)
        {
            DaliSequence sequence = new DaliSequence(TypePriority.priority4);
            sequence.AddTwoByteCommand(255, 0);

            if (controlGearContainer != null)
            {
                controlGearContainer.daliPortContainer.SendDaliSequence(sequence, daliPortSelector.PortMask);
            }
        }

        private void btn_Min_Click(object sender, EventArgs e)
        {
            DaliSequence sequence = new DaliSequence(TypePriority.priority4);
            sequence.AddTwoByteCommand(255, 6);

            if (controlGearContainer != null)
            {
                controlGearContainer.daliPortContainer.SendDaliSequence(sequence, daliPortSelector.PortMask);
            }
        }

        private void btn_Max_Click(object sender, EventArgs e)
        {
            DaliSequence sequence = new DaliSequence(TypePriority.priority4);
            sequence.AddTwoByteCommand(255, 5);

            if (controlGearContainer != null)
            {
                controlGearContainer.daliPortContainer.SendDaliSequence(sequence, daliPortSelector.PortMask);
            }
        }

        /// <summary>
        /// Starts addressing on the selected ports with the Syrovio_Scan_Correction protocol and
        /// the given flags.
        /// </summary>
        private void btn_Addressing_Click(object sender, EventArgs e)
        {
            if (controlGearContainer != null)
            {
                controlGearContainer.AddressingStart(daliPortSelector.PortMask,true,TypeAddressingProtocol.Syrovio_Scan_Correction,false,false);
            }
        }

        /// <summary>
        /// Calls the container's ResetInvalidMissingReply; the list has missingReply and
        /// invalidReply columns.
        /// </summary>
        private void btn_ClearReply_Click(object sender, EventArgs e)
        {
            if (controlGearContainer != null)
            {
                controlGearContainer.ResetInvalidMissingReply();
            }
        }

        /// <summary>
        /// Runs only after the user answers Yes. The three commands go out as one sequence with the
        /// default priority, the last command sent twice, to every port in the mask.
        /// </summary>
        private void btn_DeleteeAllShortAddress_Click(object sender, EventArgs e)
        {
            if ((controlGearContainer != null) && (MessageBox.Show("Realy delete all short addresses", "Check", MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                DaliSequence sequence = new DaliSequence();

                sequence.AddTwoByteCommand(163, 255);
                sequence.AddTwoByteCommand(255, 128);
                sequence.AddTwoByteCommand(255, 128);
  
                controlGearContainer.daliPortContainer.SendDaliSequence(sequence, daliPortSelector.PortMask);                
            }
        }
        private void btn_Test_Click(object sender, EventArgs e)
        {
        }
    }
}
