using System;
using System.Windows.Forms;

using Common;
using CloudEmma;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Checks the REST link of an IoT unit: once a second the controller info is requested; an Ok
    /// answer counts with its delay, an error answer as error, no answer by the next request as
    /// lost.
    /// </summary>
    public partial class CheckRestCommunicationStabilityForm : Form
    {
        private RestDeviceAdapter restDeviceAdapter;
        private CommunicationStabilityCount count = new CommunicationStabilityCount();
        private Timer timer = new Timer();

        public CheckRestCommunicationStabilityForm()
        {
            InitializeComponent();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
        }

        public void SetData(RestDeviceAdapter parRestDeviceAdapter)
        {
            restDeviceAdapter = parRestDeviceAdapter;
        }

        private void CheckRestCommunicationStabilityForm_Load(object sender, EventArgs e)
        {
            button_StartStop.Text = Resource.GetString("IDS_Stop");
            button_Close.Text = Resource.GetString("IDS_B_Close");
            CancelButton = button_Close;
            label_Result.Text = string.Empty;
            timer.Start();
        }

        private void CheckRestCommunicationStabilityForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer.Stop();
        }

        private void button_StartStop_Click(object sender, EventArgs e)
        {
            timer.Enabled = !timer.Enabled;
            button_StartStop.Text = Resource.GetString(timer.Enabled ? "IDS_Stop" : "IDS_Start");
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (restDeviceAdapter == null)
            {
                timer.Stop();
                label_Result.Text = Resource.GetString("IDS_Error");
                return;
            }
            label_Result.Text = Resource.GetString("IDS_Result") + ": " + count.ToString();    // before the next send: a query still on its way is no loss
            lock (count) count.Send(DateTime.Now);
            RestDeviceResult result = restDeviceAdapter.DoCallRestGet("/api/bmsapi/application-controller/info", DlgInfoResult);
            if (result.result != RestDeviceResult.TypeResult.Wait) DlgInfoResult(result);
        }

        private void DlgInfoResult(RestDeviceResult parRestDeviceResult)
        {
            lock (count) count.Answer(DateTime.Now, parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok);
        }
    }
}
