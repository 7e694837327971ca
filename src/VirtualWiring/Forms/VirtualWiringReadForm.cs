/*
 * Shows a small progress window while every usable virtual wiring device is queried for its
 * interfaces and connections, and closes itself once the devices fall silent. Loading the form
 * starts the query. Each send and each device callback goes through TriggerTimeOutTimer, which
 * replaces one shared one-shot timer, so the form closes 2000 ms after the last such call. The
 * timer fires on a thread-pool thread, so closing is routed through DlgDelayTimerClose, which
 * moves it onto the UI thread. SetData must be called before the form loads, or no device is
 * queried and the form simply closes after the timeout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VirtualWiring.Forms
{
    /// <summary>
    /// Implements the Virtual Wiring Read Form.
    /// </summary>
    public class VirtualWiringReadForm : Form
    {
        #region private - types
        /// <summary>
        /// Parameterless signature used to hand DlgCloseForm to Control.Invoke.
        /// </summary>
        private delegate void TypeDlgCloseForm();
        #endregion

        #region private - variables
        private VirtualWiringDeviceContainer virtualWiringDeviceContainer;
        /// <summary>
        /// One-shot timer whose expiry closes the form; it is null after it has fired, and each
        /// restart disposes the previous instance so only one is live at a time.
        /// </summary>
        private System.Threading.Timer timeOutTimer;
        /// <summary>
        /// Quiet period in milliseconds after the last restart before the form closes.
        /// </summary>
        private const Int32 conTimeOutTimer = 2000;
        #endregion

        #region constructor
        public VirtualWiringReadForm()
        {
            this.InitializeComponent();
        }
        #endregion

        #region private - implementation
        void VirtualWiringReadForm_Load(object sender, EventArgs e)
        {
            this.Text = Common.Resource.GetString("IDS_L_VirtualWiring");
            this.labelControl_Info.Text = Common.Resource.GetString("IDS_I_ReadOutConfiguration");
            this.button1.Visible = false;
            // The animation runs until DlgCloseForm or the FormClosed handler stops it.
            this.progressControl.StartShowDefaultActivity();
            this.ReadData();
        }

        /// <summary>
        /// Stops the animation even when the form is closed by some path other than DlgCloseForm.
        /// </summary>
        void VirtualWiringReadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.progressControl.StopShowDefaultActivity();
        }
        #endregion

        #region public - implementation
        public void SetData(VirtualWiringDeviceContainer parVirtualWiringDeviceContainer)
        {
            this.virtualWiringDeviceContainer = parVirtualWiringDeviceContainer;
        }
        public void ReadData()
        {
            this.TriggerTimeOutTimer();
            if (this.virtualWiringDeviceContainer != null)
            {
                for (Int32 i = 0; i < this.virtualWiringDeviceContainer.Count; i++)
                {
                    // Elements that are not a VirtualWiringDevice, or are not usable, are skipped
                    // and nothing is sent to them.
                    VirtualWiringDevice virtualWiringDevice = this.virtualWiringDeviceContainer.GetElement(i) as VirtualWiringDevice;
                    if (virtualWiringDevice != null && virtualWiringDevice.IsUsable)
                    {
                        // Started before sending, so a device that never calls back still lets the
                        // form close after two seconds. If no device is usable, the timer started
                        // above closes the form.
                        this.TriggerTimeOutTimer();
                        // The restart method is passed as the callback, so each time a device
                        // invokes it the close moves back by another 2000 ms; with calls at 500 ms
                        // and 1800 ms, the form closes at 3800 ms.
                        virtualWiringDevice.SendQueryVirtualWiringInterfaces(new VirtualWiringDevice.TriggerSearchTimeOutEventHandler(this.TriggerTimeOutTimer));
                        virtualWiringDevice.SendQueryVirtualWiringConnections(new VirtualWiringDevice.TriggerSearchTimeOutEventHandler(this.TriggerTimeOutTimer));
                    }
                }
            }
        }
        #endregion

        #region private - functions
        private void TriggerTimeOutTimer()
        {
            if (this.timeOutTimer != null)
            {
                this.timeOutTimer.Dispose();
                this.timeOutTimer = null;
            }
            // A due time of 2000 ms with an infinite period makes the timer fire exactly once.
            this.timeOutTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgTimeOutTimer), null, conTimeOutTimer, System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Runs on a thread-pool thread when the timer expires; the timer is disposed and cleared
        /// first, so a later restart starts from null.
        /// </summary>
        private void DlgTimeOutTimer(object state)
        {
            if (this.timeOutTimer != null)
            {
                this.timeOutTimer.Dispose();
                this.timeOutTimer = null;
            }
            this.CloseForm();
        }

        private void CloseForm()
        {
            this.DlgDelayTimerClose(null);
        }
        /// <summary>
        /// Da dieser Delegat sonst im falschen Thread versucht wird auszuführen :(
        /// </summary>
        public void DlgDelayTimerClose(object state)
        {
            // Any exception thrown while marshalling or closing is discarded.
            try
            {
                // Timer callbacks arrive off the UI thread and button clicks arrive on it; Invoke
                // blocks until DlgCloseForm has run on the UI thread.
                if (this.InvokeRequired)
                {
                    TypeDlgCloseForm dlgCloseForm = new TypeDlgCloseForm(DlgCloseForm);
                    this.Invoke(dlgCloseForm);
                }
                else
                {
                    this.DlgCloseForm();
                }
            }
            catch
            {
            }
        }
        private void DlgCloseForm()
        {
            this.progressControl.StopShowDefaultActivity();
            this.Close();
        }
        /// <summary>
        /// Closes through the same path as the timeout.
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }
        #endregion

        #region protected - overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressControl = new Common.Controls.ProgressControl();
            this.labelControl_Info = new Common.Controls.LabelControl();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressControl
            // 
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = true;
            this.progressControl.Location = new System.Drawing.Point(16, 44);
            this.progressControl.Margin = new System.Windows.Forms.Padding(4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(389, 23);
            this.progressControl.TabIndex = 0;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.AutoSize = true;
            this.labelControl_Info.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Info.Location = new System.Drawing.Point(16, 14);
            this.labelControl_Info.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Info.SaveEnabled = true;
            this.labelControl_Info.Size = new System.Drawing.Size(72, 13);
            this.labelControl_Info.TabIndex = 2;
            this.labelControl_Info.Text = "Scan devices";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(334, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // VirtualWiringReadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(421, 86);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelControl_Info);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "VirtualWiringReadForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Virtual Wiring";
            this.Load += new System.EventHandler(this.VirtualWiringReadForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VirtualWiringReadForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.Controls.ProgressControl progressControl;
        private System.ComponentModel.IContainer components;
        private Common.Controls.LabelControl labelControl_Info;
        private System.Windows.Forms.Button button1;
    }
}
