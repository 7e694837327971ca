using System;
using System.Windows.Forms;

namespace Common.Forms
{
    /// <summary>
    /// Asks for a password (controller, firmware update, LAN or file password). The caller reads
    /// Password after OK; an empty entry is handed back as it is, the caller decides about it.
    /// </summary>
    public partial class PasswordForm : Form
    {
        public enum TypePwMode
        {
            Enter
        }

        public TypePwMode PwdMode = TypePwMode.Enter;

        /// <summary>Text above the field; without one the controller password text is shown.</summary>
        public string TopicText = null;

        public string Password
        {
            get { return textBox_Password.Text; }
        }

        public PasswordForm()
        {
            InitializeComponent();
        }

        /// <summary>Empties the field, for another try after a wrong password.</summary>
        public void Clean()
        {
            textBox_Password.Text = string.Empty;
        }

        private void PasswordForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_Password");
            label_Topic.Text = string.IsNullOrEmpty(TopicText) ? Resource.GetString("IDS_PasswordControllerEnter") : TopicText;
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            textBox_Password.Text = string.Empty;
            textBox_Password.Select();
        }
    }
}
