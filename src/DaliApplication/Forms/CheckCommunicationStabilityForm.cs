using System;
using System.Windows.Forms;

using Common;
using DaliCommunication;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Checks the link to the controller: once a second a DALI query (QUERY CONTROL GEAR PRESENT,
    /// broadcast) goes out on the next port, and every reply the controller hands back counts as
    /// answered, whatever the bus said. A request without reply by the next one counts as lost.
    /// </summary>
    public partial class CheckCommunicationStabilityForm : Form
    {
        protected DaliUnit_BaseExtended daliUnit;
        protected CommunicationStabilityCount count = new CommunicationStabilityCount();
        private Timer timer = new Timer();
        private int portIndex = 0;

        public CheckCommunicationStabilityForm()
        {
            InitializeComponent();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
        }

        public void SetData(DaliUnit_BaseExtended parDaliUnit)
        {
            daliUnit = parDaliUnit;
        }

        private void CheckCommunicationStabilityForm_Load(object sender, EventArgs e)
        {
            button_StartStop.Text = Resource.GetString("IDS_Stop");
            button_Close.Text = Resource.GetString("IDS_B_Close");
            CancelButton = button_Close;
            label_Result.Text = string.Empty;
            timer.Start();
        }

        private void CheckCommunicationStabilityForm_FormClosed(object sender, FormClosedEventArgs e)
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
            if (!CanSend())
            {
                timer.Stop();
                label_Result.Text = Resource.GetString("IDS_Error");
                return;
            }
            label_Result.Text = Resource.GetString("IDS_Result") + ": " + count.ToString();    // before the next send: a query still on its way is no loss
            lock (count) count.Send(DateTime.Now);
            SendQuery();
        }

        protected virtual bool CanSend()
        {
            return daliUnit != null && daliUnit.IsOnline() && daliUnit.daliPortContainer.Count > 0;
        }

        protected virtual void SendQuery()
        {
            portIndex = (portIndex + 1) % daliUnit.daliPortContainer.Count;
            DaliPort daliPort = daliUnit.daliPortContainer.GetElement(portIndex) as DaliPort;
            if (daliPort != null)
            {
                DaliSequence sequence = new DaliSequence();
                sequence.AddTwoByteCommand(0xFF, 0x91, DlgReply);
                daliPort.SendSequence(sequence);
            }
        }

        /// <summary>Comes on the communication thread.</summary>
        private void DlgReply(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            lock (count) count.Answer(DateTime.Now, IsReplyOk(replyType));
        }

        protected virtual bool IsReplyOk(TypeReply parReplyType)
        {
            return true;
        }
    }
}
