/*
 * A dialog that lists the project's outputs accepted by the leading-level input and returns the
 * gear the user confirms. SetData must be called before the form is shown, because Load reads the
 * application and input to fill the list and to preselect the gear passed in. OK and a double
 * click on the list share one handler, which will not close without a selection. Cancel closes
 * through the button's DialogResult and leaves SelectGear at the value given to SetData.
 */
using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Chooses the master gear of a leading-level input among the gear of the project that the
    /// input accepts (CheckCanGearBeUsed). SelectGear holds the choice after OK.
    /// </summary>
    public partial class SelectMasterGearForm : Form
    {
        private AppApplication application;
        private AppInput_LeadingLevel input;

        public AppOutput_BLGear SelectGear { get; private set; }

        public SelectMasterGearForm()
        {
            InitializeComponent();
        }

        public void SetData(AppApplication parApplication, AppInput_LeadingLevel parInput, AppOutput_BLGear parMasterGear)
        {
            application = parApplication;
            input = parInput;
            SelectGear = parMasterGear;
        }

        private void SelectMasterGearForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_L_SelectMasterGear");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            // Without SetData the list stays empty, and OK then only shows the no-device message.
            if (application == null || input == null) return;
            for (int i = 0; i < application.outputContainer.Count; i++)
            {
                // Outputs that are not AppOutput_BLGear arrive here as null and are still handed
                // to CheckCanGearBeUsed, so that check decides whether they are listed.
                AppOutput_BLGear gear = application.outputContainer.GetElement(i) as AppOutput_BLGear;
                if (input.CheckCanGearBeUsed(gear, null))
                {
                    int index = listBox_Gears.Items.Add(gear);
                    // Reference comparison: only the very object passed to SetData is preselected,
                    // and only if the check accepted it.
                    if (gear == SelectGear) listBox_Gears.SelectedIndex = index;
                }
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Also reached by a double click, which can leave no item selected.
            AppOutput_BLGear gear = listBox_Gears.SelectedItem as AppOutput_BLGear;
            if (gear == null)
            {
                MessageBox.Show(Resource.GetString("IDS_E_NoDeviceSelected"));
                return;
            }
            SelectGear = gear;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
