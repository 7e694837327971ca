using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Edits the exception days (day and month, no year) of a clock input. The caller hands in a
    /// copy and takes it over only on OK. The list keeps its own limits (at most ten, no repeats,
    /// sorted).
    /// </summary>
    public partial class BlackDateListForm : Form
    {
        private BlakeDateList blakeDateList;

        public BlackDateListForm()
        {
            InitializeComponent();
        }

        public void SetData(BlakeDateList parBlakeDateList)
        {
            blakeDateList = parBlakeDateList;
        }

        private void BlackDateListForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_P_ExceptionDays");
            button_Add.Text = Resource.GetString("IDS_Add");
            button_Delete.Text = Resource.GetString("IDS_Delete");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            UpdateList();
        }

        private void UpdateList()
        {
            listBox_Dates.Items.Clear();
            if (blakeDateList == null) return;
            for (int i = 0; i < blakeDateList.Count; i++)
            {
                listBox_Dates.Items.Add(blakeDateList.GetItemString(i));
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            if (blakeDateList == null) return;
            // Month in the high byte, day in the low byte.
            DateTime date = dateTimePicker_Date.Value;
            blakeDateList.AddItem((UInt16)((date.Month << 8) | date.Day));
            UpdateList();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (blakeDateList == null || listBox_Dates.SelectedIndex < 0) return;
            blakeDateList.RemoveItem(blakeDateList.GetItem(listBox_Dates.SelectedIndex));
            UpdateList();
        }
    }
}
