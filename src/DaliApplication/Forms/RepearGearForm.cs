using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Analyses control gear problems: runs the gear check (AppOutput_BLGear.Check: unreadable
    /// physical minimum, virtual gear without port, linear dimming curve not supported) for the
    /// chosen gear, or for every gear of the project when none is given, and lists the findings.
    /// </summary>
    public partial class RepearGearForm : Form
    {
        private AppApplication application;
        private AppOutput_BLGear gear;

        public RepearGearForm()
        {
            InitializeComponent();
        }

        public void SetData(AppApplication parApplication, AppOutput_BLGear parGear)
        {
            application = parApplication;
            gear = parGear;
        }

        private void RepearGearForm_Load(object sender, EventArgs e)
        {
            button_Close.Text = Resource.GetString("IDS_B_Close");
            CancelButton = button_Close;
            ErrorContainer error = new ErrorContainer();
            if (gear != null)
            {
                gear.Check(error);
            }
            else if (application != null)
            {
                for (int i = 0; i < application.outputContainer.Count; i++)
                {
                    AppOutput_BLGear g = application.outputContainer.GetElement(i) as AppOutput_BLGear;
                    if (g != null) g.Check(error);
                }
            }
            if (error.daten != null) foreach (ErrorItem item in error.daten) listBox_Result.Items.Add(item.ToString());
            if (error.Count == 0) listBox_Result.Items.Add("OK");
        }
    }
}
