/*
 * A dialog that shows a sequencer's timed actions in three columns (action, time, delay) and edits
 * the delay of one step. SetData must be called before Load, which builds the columns and fills
 * the list. Selecting a row copies its delay into the number box. Set writes the box value back
 * and then rebuilds the whole list, so the times and delays of the later steps show their new
 * values.
 */
using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Lists the timed steps of a sequencer with their time and the delay to the step before.
    /// Setting a delay moves that step and all later ones (AppAction_Sequencer.SetDelay), so the
    /// later gaps stay as they are.
    /// </summary>
    public partial class SequenzerEditorForm : Form
    {
        private AppAction_Sequencer sequencer;

        public SequenzerEditorForm()
        {
            InitializeComponent();
        }

        public void SetData(AppAction_Sequencer parSequencer)
        {
            sequencer = parSequencer;
        }

        private void SequenzerEditorForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_L_SequencerEditor");
            button_Close.Text = Resource.GetString("IDS_B_Close");
            CancelButton = button_Close;
            // Column order must match the order of the SubItems added in UpdateList.
            listView_Steps.Columns.Add(Resource.GetString("IDS_N_ActionSequenzer"), 240);
            listView_Steps.Columns.Add(Resource.GetString("IDS_Time"), 110);
            // The third header takes the delay label's text.
            listView_Steps.Columns.Add(label_Delay.Text, 110);
            UpdateList();
        }

        private void UpdateList()
        {
            listView_Steps.Items.Clear();
            if (sequencer == null) return;
            // Sorted before every rebuild, so rows appear in sorted order and each GetDelay is
            // read after the latest change.
            sequencer.Sort();
            for (int i = 0; i < sequencer.Count; i++)
            {
                AppAction action = sequencer.GetElement(i) as AppAction;
                // Actions with no valid time are left out, so a row's position need not match the
                // element index; the row's Tag carries the action instead.
                if (action == null || action.timeAction == null || !action.timeAction.Valid) continue;
                ListViewItem item = new ListViewItem(action.ToString());
                item.SubItems.Add(action.timeAction.Wert.ToString());
                item.SubItems.Add(sequencer.GetDelay(action).ToString());
                item.Tag = action;
                listView_Steps.Items.Add(item);
            }
        }

        private void listView_Steps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_Steps.SelectedItems.Count == 0) return;
            AppAction action = listView_Steps.SelectedItems[0].Tag as AppAction;
            decimal delay = (decimal)sequencer.GetDelay(action);
            // The delay is clamped to the box range, 0 (the default Minimum) to 65535; for example
            // -2 shows as 0 and 70000 as 65535.
            numericUpDown_Delay.Value = Math.Min(Math.Max(delay, numericUpDown_Delay.Minimum), numericUpDown_Delay.Maximum);
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            if (sequencer == null || listView_Steps.SelectedItems.Count == 0) return;
            AppAction action = listView_Steps.SelectedItems[0].Tag as AppAction;
            // UpdateList clears the list, so the selection is lost after each Set.
            sequencer.SetDelay(action, (double)numericUpDown_Delay.Value);
            UpdateList();
        }
    }
}
