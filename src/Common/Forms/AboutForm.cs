using System;
using System.Windows.Forms;
using Common.Controls;

namespace Common.Forms
{
    /// <summary>
    /// About dialog: one tab per page added before it is shown (AboutControl builds the tabs on
    /// load).
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }

        public void AddPage(AboutPage_Base parPage)
        {
            aboutControl.AddPage(parPage);
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_About") + " " + Application.ProductName;
            btn_Close.Text = Resource.GetString("IDS_OK");
        }

        private void AboutForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            aboutControl.Terminate();
        }
    }
}
