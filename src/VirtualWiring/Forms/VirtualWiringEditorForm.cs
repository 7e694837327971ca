/*
 * Hosts the wiring editor for a device container and a set of connection edits, with filters that
 * narrow what the editor control shows and a button that transmits and saves the result. SetData
 * must run before the form is shown: it hands both containers to the editor control, and Load then
 * fills the controller filters from the device container. The two controller combos and the type
 * combo start on a shared All entry, which each handler turns into a null or "nothing" filter on
 * the editor control. OK sends the edited connections to the devices, reports errors, saves and
 * closes; any close ends the container's TCP connection.
 */
using System;
using System.Windows.Forms;

namespace VirtualWiring.Forms
{
    public partial class VirtualWiringEditorForm : Form
    {
        #region Private Fields

        /// <summary>
        /// Sentinel text meaning no filter, shared by both controller combos and the first type
        /// entry, and compared by value in every filter check.
        /// </summary>
        string filterControllerAll = "--- " + Common.Resource.GetString("IDS_All") + " ---";

        VirtualWiringDeviceContainer  virtualWiringDeviceContainer;
        /// <summary>
        /// The edited connections that OK transmits; the form only passes it along.
        /// </summary>
        ConnectionEditItemContainer   connectionEditItemContainer;
        #endregion
        #region Construction and Destruction

        public VirtualWiringEditorForm()
        {
            InitializeComponent();
        }
        #endregion
        #region Private Methods

        private void VirtualWiringEditorForm_Load(object sender, EventArgs e)
        {
            // Set form texts.
            this.Text                              = Common.Resource.GetString("IDS_L_VirtualWiring");
            label_FilterControllerOutput.Text      = Common.Resource.GetString("IDS_L_FilterControllerOutputs");
            label_FilterControllerInputs.Text      = Common.Resource.GetString("IDS_L_FilterControllerInputs");
            label_FilterType.Text                  = Common.Resource.GetString("IDS_L_FilterType");
            checkBox_UseDhcp.Text                  = Common.Resource.GetString("IDS_L_UseDhcp");
            btn_Cancel.Text                        = Common.Resource.GetString("IDS_Cancel");
            btn_Ok.Text                            = Common.Resource.GetString("IDS_Upload");
            
            // Fill the combobox for the input controller with "All".
            comboBox_FilterControllerInput.Items.Add(filterControllerAll);
            // Fill the combobox for the output controller with "All".
            comboBox_FilterControllerOutput.Items.Add(filterControllerAll);
            // What we have are all controllers.
            comboBox_FilterControllerInput.Text = filterControllerAll;
            comboBox_FilterControllerOutput.Text = filterControllerAll;

            // Each entry pairs a shown label with the value the editor control filters on;
            // "nothing" stands for all types.
            Common.Controls.BoxDataList boxDataList = new Common.Controls.BoxDataList();
            boxDataList.Add(filterControllerAll, "nothing");
            boxDataList.Add(Common.Resource.GetString("IDS_Button"), "button");
            boxDataList.Add(Common.Resource.GetString("IDS_Switch"), "switch");
            boxDataList.Add(Common.Resource.GetString("IDS_L_Motion"), "presence");
            boxDataList.Add(Common.Resource.GetString("IDS_L_LeadingLevel"), "level");
            
            
            comboBox_FilterType.ValueMember   = Common.Controls.BoxData.ValueMember;
            comboBox_FilterType.DisplayMember = Common.Controls.BoxData.DisplayMember;
            comboBox_FilterType.DataSource    = boxDataList.lst;
            // Selecting "nothing" makes the type filter start open.
            comboBox_FilterType.SelectedValue = "nothing";
            
            // Needs SetData to have run; otherwise the controller lists keep only the All entry.
            UpdateDeviceFilterList();
        }

        private void VirtualWiringEditorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, OK or Cancel, so the container's TCP connection does not
            // outlive the editor.
            virtualWiringDeviceContainer.CloseTcpConnection();
        }

        private void comboBox_FilterControllerOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sentinel clears the filter by passing null; any other text filters on that
            // device title.
            if (comboBox_FilterControllerOutput.Text == filterControllerAll)
            {
                virtualWiringEditorControl.FilterDeviceOutputTitle = null;
            }
            else
            {
                virtualWiringEditorControl.FilterDeviceOutputTitle = comboBox_FilterControllerOutput.Text;

            }
        }

        private void comboBox_FilterControllerInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_FilterControllerInput.Text == filterControllerAll)
            {
                virtualWiringEditorControl.FilterDeviceInputTitle = null;
            }
            else
            {
                virtualWiringEditorControl.FilterDeviceInputTitle = comboBox_FilterControllerInput.Text;
            }
        }

        private void comboBox_FilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception is swallowed; if the cast fails, the setter is not reached and the
                // previous filter type stays.
                virtualWiringEditorControl.FilterType = (string)comboBox_FilterType.SelectedValue;
            }
            catch
            { }
        }

        /// <summary>
        /// Synchronizes both controller combos with the container in two phases: first it adds each
        /// device title not yet listed, then it drops every listed title that no longer resolves to
        /// a device, keeping the sentinel.
        /// </summary>
        private void UpdateDeviceFilterList()
        {
            if (virtualWiringDeviceContainer != null)
            {
                for (int i = 0; i < virtualWiringDeviceContainer.Count; i++)
                {
                    VirtualWiringDevice vwd = virtualWiringDeviceContainer.GetElement(i) as VirtualWiringDevice;
                    if (vwd != null)
                    {
                        if (!comboBox_FilterControllerInput.Items.Contains(vwd.titel.Text))
                        {
                            comboBox_FilterControllerInput.Items.Add(vwd.titel.Text);
                        }
                        if (!comboBox_FilterControllerOutput.Items.Contains(vwd.titel.Text))
                        {
                            comboBox_FilterControllerOutput.Items.Add(vwd.titel.Text);
                        }
                    }
                }
            }
            // Walking from the end means RemoveAt only shifts entries already checked. Example:
            // with entries [All, A, B] and B gone, i=2 removes B, and A at 1 and All at 0 are
            // still visited.
            for (int i = comboBox_FilterControllerInput.Items.Count - 1; i >= 0; i--)
            {
                try
                {
                    string item = (string)comboBox_FilterControllerInput.Items[i];
                    if (item != filterControllerAll)
                    {
                        // With no container, every entry except the sentinel is removed.
                        if (virtualWiringDeviceContainer == null || virtualWiringDeviceContainer.GetItemByTitle(item) == null)
                        {
                            // This container entry must be deleted.
                            comboBox_FilterControllerInput.Items.RemoveAt(i);
                        }
                    }
                }
                catch { }
            }
            for (int i = comboBox_FilterControllerOutput.Items.Count - 1; i >= 0; i--)
            {
                try
                {
                    string item = (string)comboBox_FilterControllerOutput.Items[i];
                    if (item != filterControllerAll)
                    {
                        if (virtualWiringDeviceContainer == null || virtualWiringDeviceContainer.GetItemByTitle(item) == null)
                        {
                            // This container entry must be deleted.
                            comboBox_FilterControllerOutput.Items.RemoveAt(i);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Accepts a non-null device when the input filter shows the sentinel or exactly the device
        /// title; null is always rejected.
        /// </summary>
        private bool FilterControllerInput(VirtualWiringDevice parVirtualWiringDevice)
        {
            if (parVirtualWiringDevice != null)
            {
                if (comboBox_FilterControllerInput.Text == filterControllerAll)
                {
                    return true;
                }
                else
                {
                    if (comboBox_FilterControllerInput.Text == parVirtualWiringDevice.titel.Text)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same rule as FilterControllerInput, read from the output combo.
        /// </summary>
        private bool FilterControllerOutput(VirtualWiringDevice parVirtualWiringDevice)
        {
            if (parVirtualWiringDevice != null)
            {
                if (comboBox_FilterControllerOutput.Text == filterControllerAll)
                {
                    return true;
                }
                else
                {
                    if (comboBox_FilterControllerOutput.Text == parVirtualWiringDevice.titel.Text)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts only items whose direction text is "in". With "nothing" selected any type
        /// passes; otherwise comType must equal the selected value. Example: filter "switch" and an
        /// input item of type "button" gives false. Exceptions, such as a failed cast, yield false.
        /// </summary>
        private bool FilterTypeInput(VirtualWiringItem parItem)
        {
            try
            {
                if (parItem != null)
                {
                    if (parItem.direction.Text != "in")
                    {
                        return false;
                    }

                    if ((string)comboBox_FilterType.SelectedValue == "nothing")
                    {
                        return true;
                    }
                    else
                    {
                        if (parItem.comType.Text == (string)comboBox_FilterType.SelectedValue)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Mirror of FilterTypeInput for items whose direction text is "out".
        /// </summary>
        private bool FilterTypeOutput(VirtualWiringItem parItem)
        {
            try
            {
                if (parItem != null)
                {
                    if (parItem.direction.Text != "out")
                    {
                        return false;
                    }
                    

                    if ((string)comboBox_FilterType.SelectedValue == "nothing")
                    {
                        return true;
                    }
                    else
                    {
                        if (parItem.comType.Text == (string)comboBox_FilterType.SelectedValue)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            { }
            return false;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel before Close lets the caller of ShowDialog tell this path from OK.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Without a container the click does nothing and the form stays open.
            if (virtualWiringDeviceContainer != null)
            {
                Common.ErrorContainer errorContainer = new Common.ErrorContainer();
                // The last argument is the inverse of the DHCP box, so checking Use DHCP passes
                // false.
                virtualWiringDeviceContainer.SetAndSendByConnectionEdit(connectionEditItemContainer, errorContainer, !checkBox_UseDhcp.Checked);

                // Errors are shown, but the save and close below still happen.
                if (errorContainer.Count > 0)
                {
                    errorContainer.FormTitle = Common.Resource.GetString("IDS_L_TransmitConfiguration");
                    errorContainer.FlagResults = true;
                    errorContainer.OpenResultDialog(this,false);
                }

                // The message appears only when the save reports success; the dialog still closes
                // with OK either way.
                if (virtualWiringDeviceContainer.XmlActionSave())
                {
                    MessageBox.Show(Common.Resource.GetString("IDS_I_ConfigSaved"));
                }

                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btn_JsonTest_Click(object sender, EventArgs e)
        {
            // The test form shares this form's device container and opens modally; the button that
            // triggers it is created hidden in the designer.
            JsonTestForm jsonTestForm = new JsonTestForm();
            
            jsonTestForm.SetData(virtualWiringDeviceContainer);
            jsonTestForm.ShowDialog();
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Call before showing the form: Load and OK read these fields, and the editor control
        /// receives the same two containers.
        /// </summary>
        public void SetData(VirtualWiringDeviceContainer parVirtualWiringDeviceContainer, ConnectionEditItemContainer parConnectionEditItemContainer)
        {
            virtualWiringDeviceContainer = parVirtualWiringDeviceContainer;
            connectionEditItemContainer  = parConnectionEditItemContainer;
            virtualWiringEditorControl.SetData(virtualWiringDeviceContainer, connectionEditItemContainer);
        }
        #endregion
    }
}
