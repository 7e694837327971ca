/*
 * A dialog that lists every data item of the valuable-data memory banks of the project's gear, one
 * row per item. SetData fills the list at once and does not depend on Load, which only sets the
 * localized texts. Each row's Tag holds the ControlGear, so Read scans all valuable-data banks of
 * the selected row's gear and then rebuilds the whole list. Close ends the dialog, and Escape does
 * the same through CancelButton.
 */
using System;
using System.Windows.Forms;

using Common;
using DaliControlGear;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Valuable data (operating and energy values) of the control gear of the project, from their
    /// valuable-data memory banks. "Read" scans the banks of the selected gear again.
    /// </summary>
    public partial class ValuableDataForm : Form
    {
        private AppApplication application;

        public ValuableDataForm()
        {
            InitializeComponent();
        }

        private void ValuableDataForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_C_Bank_ValuableData");
            columnHeader_Gear.Text = Resource.GetString("IDS_Title");
            columnHeader_Name.Text = Resource.GetString("IDS_Name");
            columnHeader_Value.Text = Resource.GetString("IDS_Value");
            button_Read.Text = Resource.GetString("IDS_Tt_ScanMemoryBank");
            button_Close.Text = Resource.GetString("IDS_B_Close");
        }

        /// <summary>
        /// application must not be null, because FillList reads its outputContainer straight away.
        /// </summary>
        public void SetData(AppApplication parApplication)
        {
            application = parApplication;
            FillList();
        }

        private void FillList()
        {
            // BeginUpdate and EndUpdate keep the list from repainting while rows are added.
            listView_Data.BeginUpdate();
            listView_Data.Items.Clear();
            for (int index = 0; index < application.outputContainer.Count; index++)
            {
                AppOutput_BLGear gear = application.outputContainer.GetElement(index) as AppOutput_BLGear;
                // Outputs that are not BL gear, or that have no real control gear, have no banks
                // to read.
                if ((gear == null) || (gear.RealControlGear == null))
                {
                    continue;
                }
                foreach (MemoryBank_ControlGear memoryBank in HelperGetValuableDataBanks(gear.RealControlGear))
                {
                    for (int item = 0; item < memoryBank.GetMemoryDiscriptorCount(); item++)
                    {
                        DaliCommunication.MemoryDescriptor descriptor = memoryBank.GetMemoryDiscriptorItem(item);
                        // Descriptors without a data item have nothing to show and are skipped.
                        if ((descriptor == null) || (descriptor.dataItem == null))
                        {
                            continue;
                        }
                        // The gear title is repeated on every row of that gear.
                        ListViewItem listViewItem = new ListViewItem(gear.Titel.Text);
                        listViewItem.SubItems.Add(descriptor.dataItem.Text);
                        // The value column holds the text the bank makes from the data item.
                        listViewItem.SubItems.Add(memoryBank.GetDataItemText(descriptor.dataItem));
                        // The Tag is the gear, not the bank, so selecting any of the gear's rows
                        // makes Read scan all of its valuable-data banks.
                        listViewItem.Tag = gear.RealControlGear;
                        listView_Data.Items.Add(listViewItem);
                    }
                }
            }
            listView_Data.EndUpdate();
        }

        private static System.Collections.Generic.List<MemoryBank_ControlGear> HelperGetValuableDataBanks(ControlGear parControlGear)
        {
            System.Collections.Generic.List<MemoryBank_ControlGear> result = new System.Collections.Generic.List<MemoryBank_ControlGear>();
            MemoryBank_ControlGear memoryBank;
            // Index counts up until GetElementByXmlName returns null or an element that is not a
            // MemoryBank_ControlGear, so the first such gap ends the search.
            for (int index = 0; (memoryBank = parControlGear.GetElementByXmlName("MemoryBank_ControlGear", index) as MemoryBank_ControlGear) != null; index++)
            {
                // Only banks marked ValuableData are kept.
                if (memoryBank.multiPurposCenter == MemoryBank_ControlGear.TypeMultiPurposCenter.ValuableData)
                {
                    result.Add(memoryBank);
                }
            }
            return result;
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            ControlGear controlGear = (listView_Data.SelectedItems.Count > 0) ? listView_Data.SelectedItems[0].Tag as ControlGear : null;
            if (controlGear == null)
            {
                return;
            }
            foreach (MemoryBank_ControlGear memoryBank in HelperGetValuableDataBanks(controlGear))
            {
                // Calls the bank's own scan-button handler directly, with this form as sender.
                memoryBank.DlgButtonScanMemoryBank(this, EventArgs.Empty);
            }
            // The list is rebuilt from scratch, so the selection is lost after Read.
            FillList();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
