/*
 * Fills a list with the found units that pass a type filter, preselects one, and opens the chosen
 * unit on OK or double-click. An online unit is accepted at once. Otherwise the unit's Open starts
 * reading, and DlgOpenResult receives the outcome, possibly on another thread, moves it to the UI
 * thread and closes the dialog with OK. Call a SetData overload before showing so Load knows the
 * filter and which unit to highlight. Callers read resultSelectDaliUnit and
 * CheckboxDownloadFileChecked after ShowDialog.
 */
using System;
using System.Windows.Forms;

using Common;
using DaliCommunication;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Lists the units the search found (DaliUnitCenter.daliUnitContainer, by the DALI PRO filter)
    /// and opens the chosen one. resultSelectDaliUnit holds it after OK.
    /// </summary>
    public partial class SelectDaliUnitForm : Form
    {
        /// <summary>
        /// Stays null unless an open succeeded. It is set only in DlgOpenResult, right before the
        /// dialog closes with OK.
        /// </summary>
        public DaliUnit_BaseExtended resultSelectDaliUnit = null;
        /// <summary>
        /// Matched by reference in Load. If it is missing from the filtered list, the first entry
        /// is selected instead.
        /// </summary>
        private DaliUnit_BaseExtended preselectDaliUnit = null;
        /// <summary>
        /// Keeps All unless the application overload of SetData replaces it; the unit-only overload
        /// leaves it untouched.
        /// </summary>
        private TypeFilterDaliPro filterDaliPro = TypeFilterDaliPro.All;

        public bool CheckboxDownloadFileVisible
        {
            get { return checkBox_DownloadFile.Visible; }
            set { checkBox_DownloadFile.Visible = value; }
        }

        public bool CheckboxDownloadFileChecked
        {
            get { return checkBox_DownloadFile.Checked; }   // read after the dialog has closed, when its controls no longer count as visible; a hidden box is never ticked
        }

        public SelectDaliUnitForm()
        {
            InitializeComponent();
            // Hidden by default. Callers that offer the download option set
            // CheckboxDownloadFileVisible to true.
            checkBox_DownloadFile.Visible = false;
        }

        public void SetData(AppApplication parApplication, TypeFilterDaliPro parFilterDaliPro)
        {
            filterDaliPro = parFilterDaliPro;
            if (parApplication != null) preselectDaliUnit = parApplication.daliUnit;
        }

        public void SetData(DaliUnit_BaseExtended parDaliUnit)
        {
            preselectDaliUnit = parDaliUnit;
        }

        /// <summary>
        /// Tests the filter's flag bit for the three known XmlName values, and any other unit
        /// passes whatever the filter holds. For example, a filter of Con4 alone keeps
        /// "DaliUnitProfessional_4P_4R" and drops "DaliUnitProfessional_2P".
        /// </summary>
        private bool PassFilter(DaliUnit_BaseExtended parDaliUnit)
        {
            switch (parDaliUnit.XmlName)
            {
                case "DaliUnitProfessional_4P_4R": return (filterDaliPro & TypeFilterDaliPro.Con4) != 0;
                case "DaliUnitProfessional_2P": return (filterDaliPro & TypeFilterDaliPro.Iot2) != 0;
                case "DaliUnitMagic": return (filterDaliPro & TypeFilterDaliPro.Magic) != 0;
            }
            return true;
        }

        private void SelectDaliUnitForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_M_SelectDevices");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            CancelButton = button_Cancel;
            listBox_Units.Items.Clear();
            if (DaliUnitCenter.daliUnitContainer != null)
            {
                for (int i = 0; i < DaliUnitCenter.daliUnitContainer.Count; i++)
                {
                    // Elements that are not DaliUnit_BaseExtended are skipped, as are those the
                    // filter rejects.
                    DaliUnit_BaseExtended daliUnit = DaliUnitCenter.daliUnitContainer.GetElement(i) as DaliUnit_BaseExtended;
                    if (daliUnit != null && PassFilter(daliUnit))
                    {
                        int index = listBox_Units.Items.Add(daliUnit);
                        // Items.Add returns the new row's index, so the preselected unit is
                        // highlighted at its place in the filtered list.
                        if (daliUnit == preselectDaliUnit) listBox_Units.SelectedIndex = index;
                    }
                }
            }
            // With no preselected unit in the list, the first entry is chosen. An empty list
            // leaves nothing selected, and OK then shows the no-device message.
            if (listBox_Units.SelectedIndex < 0 && listBox_Units.Items.Count > 0) listBox_Units.SelectedIndex = 0;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            DaliUnit_BaseExtended daliUnit = listBox_Units.SelectedItem as DaliUnit_BaseExtended;
            if (daliUnit == null)
            {
                MessageBox.Show(Resource.GetString("IDS_E_NoDeviceSelected"));
                return;
            }
            // Both flags are handed to Open by reference; their values afterwards are not read
            // here.
            bool suppress = false, cancel = false;
            // An online unit skips Open and goes straight to the result handler as a success.
            if (daliUnit.IsOnline()) DlgOpenResult(daliUnit, true);
            else if (daliUnit.Open(DlgOpenResult, ref suppress, ref cancel)) button_OK.Enabled = false;   // handed over once its parameters are read
            else MessageBox.Show(Resource.GetString("IDS_E_DaliUnitCanNotBeOpen"));
        }

        /// <summary>Comes from the unit's open (a timer thread) or directly.</summary>
        private void DlgOpenResult(DaliUnit_Base parDaliUnit, bool parResult)
        {
            if (IsDisposed) return;                    // cancelled while the unit was opening
            // Open may report back from another thread. BeginInvoke reposts the same call to the
            // UI thread and returns, so the controls below are touched only there.
            if (InvokeRequired) { BeginInvoke(new DaliUnitOpenResultEventHandler(DlgOpenResult), parDaliUnit, parResult); return; }
            // Re-enabled on both outcomes, so after a failed open the user can pick again.
            button_OK.Enabled = true;
            if (!parResult)
            {
                MessageBox.Show(Resource.GetString("IDS_E_DaliUnitCanNotBeOpen"));
                return;
            }
            // Stored before closing so the caller can read it once ShowDialog returns OK.
            resultSelectDaliUnit = parDaliUnit as DaliUnit_BaseExtended;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
