/*
 * A modal dialog that edits one title: the caller sets the caption with SetFormTitle and the
 * starting text with SetTitle, shows the form, and after OK reads the edited text back with
 * GetTitle. Both buttons only set DialogResult, which closes the modal dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    public partial class GroupTitleForm : Form
    {
        public GroupTitleForm()
        {
            InitializeComponent();
        }
        private void GroupTitleForm_Load(object sender, EventArgs e)
        {
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
        }

        public void SetFormTitle(string parFormTitle)
        {
            Text = parFormTitle;
        }
        public void SetTitle(string parTitle)
        {
            textBoxControl_Title.Text = parTitle;
            // Select gives the text box focus, so the user can type straight away.
            textBoxControl_Title.Select();
        }
        public string GetTitle()
        {
            return textBoxControl_Title.Text;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
