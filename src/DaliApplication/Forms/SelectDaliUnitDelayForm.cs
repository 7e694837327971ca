using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Waits while the units answer the search that DaliUnitCenter.ReadDevices has started (UDP
    /// discovery and adapter scan answer asynchronously), then closes by itself.
    /// </summary>
    public partial class SelectDaliUnitDelayForm : Form
    {
        private const int constWaitMs = 3000;
        private Timer timer = new Timer();

        public SelectDaliUnitDelayForm()
        {
            InitializeComponent();
            ControlBox = false;
            timer.Interval = constWaitMs;
            timer.Tick += new EventHandler(timer_Tick);
        }

        private void SelectDaliUnitDelayForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_M_SearchDevices");
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
