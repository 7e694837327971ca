/*
 * Shows a progress activity while the form is open and closes it when the button is clicked or
 * when a one-shot timer expires. Every close request goes through DlgDelayTimerClose, which moves
 * the work onto the UI thread before DlgCloseForm stops the activity and calls Close.
 */
using System;
using System.Windows.Forms;
using Common.Controls;

namespace VirtualWiring.Forms
{
    public partial class VirtualWiringWriteForm : Form
    {

        #region Private 

        /// <summary>
        /// Delegate type used to marshal DlgCloseForm onto the UI thread through Invoke.
        /// </summary>
        private delegate void TypeDlgCloseForm();

        private VirtualWiringDeviceContainer virtualWiringDeviceContainer;
        private System.Threading.Timer timeOutTimer;
        /// <summary>
        /// Delay in milliseconds before the timeout timer fires.
        /// </summary>
        private const int conTimeOutTimer = 2000;
        #endregion

        #region public methods *********************************************************************************

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VirtualWiringWriteForm()
        {
            InitializeComponent();
        }
        #endregion

        #region private Methods *******************************************************************************
        /// <summary>
        /// Form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VirtualWiringWriteForm_Load(object sender, EventArgs e)
        {
            Text = "Upload data";
            // The activity keeps running until DlgCloseForm stops it.
            progressControl.StartShowDefaultActivity();
        }

        /// <summary>
        /// Form closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VirtualWiringWriteForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Set data
        /// </summary>
        public void SetData(VirtualWiringDeviceContainer parVirtualWiringDeviceContainer)
        {
            virtualWiringDeviceContainer = parVirtualWiringDeviceContainer;
        }

        private void TriggerTimeOutTimer()
        {
            // Disposing any pending timer first means a repeated trigger restarts the countdown
            // instead of adding a second close.
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
            // Due time 2000 ms with period -1 (Timeout.Infinite), so the callback runs once.
            this.timeOutTimer = new System.Threading.Timer(new System.Threading.TimerCallback(this.DlgTimeOutTimer), null, conTimeOutTimer, -1);
        }

        private void DlgTimeOutTimer(System.Object state)
        {
            // Runs on a thread-pool thread. Disposing the timer here prevents another callback
            // from firing.
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
            CloseForm();
        }

        private void CloseForm()
        {
            DlgDelayTimerClose(null);
        }

        /// <summary>
        /// Close the form
        /// </summary>
        /// <param name="state"></param>
        public void DlgDelayTimerClose(System.Object state)
        {
            // Exceptions are swallowed, such as Invoke failing because the form's handle no longer
            // exists, so a late close request cannot crash its calling thread.
            try
            {
                // Close must run on the thread that created the form. Invoke blocks until
                // DlgCloseForm has finished there.
                if (this.InvokeRequired)
                {
                    TypeDlgCloseForm CloseForm = new TypeDlgCloseForm(DlgCloseForm);
                    this.Invoke(CloseForm);
                } else {
                    DlgCloseForm();
                }
            } catch {
                // ignored
            }
        }

        private void DlgCloseForm()
        {
            progressControl.StopShowDefaultActivity();
            Close();
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            // Uses the same close path as the timeout.
            CloseForm();
        }
    }
}
