using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Chooses the kind of a new project: IoT unit (2 ports) or 4-port unit, master project and
    /// template. The preselection is the stored default project type (1 IoT, 2 four ports).
    /// </summary>
    public partial class NewProjectForm : Form
    {
        public NewProjectForm()
        {
            InitializeComponent();
        }

        private void NewProjectForm_Load(object sender, EventArgs e)
        {
            if (Text == "New project") Text = Resource.GetString("IDS_NewProject");
            checkBox_Master.Text = Resource.GetString("IDS_P_MasterProject");
            checkBox_Template.Text = Resource.GetString("IDS_C_Template");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            if (Options.GetOptionByte("defaultProjectType") == 2) radioButton_Con4.Checked = true;
            else radioButton_Iot.Checked = true;
            AcceptButton = button_OK;
            if (button_Cancel.Enabled) CancelButton = button_Cancel;
        }

        public void SetFormTitle(string parFormTitle)
        {
            Text = parFormTitle;
        }

        /// <summary>Without cancel the user has to choose a type.</summary>
        public void SetCancelEnable(bool parEnable)
        {
            button_Cancel.Enabled = parEnable;
            ControlBox = parEnable;
        }

        public bool IsDaliProIoT()
        {
            return radioButton_Iot.Checked;
        }

        public bool IsMasterProject()
        {
            return checkBox_Master.Checked;
        }

        public bool IsTemplate()
        {
            return checkBox_Template.Checked;
        }
    }
}
