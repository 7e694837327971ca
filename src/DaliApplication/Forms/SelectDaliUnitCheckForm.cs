/*
 * Shows a small modal progress dialog while a DALI unit's connection is checked over a LAN HTTP
 * adapter. The caller passes the unit and adapter through SetData before showing the form. Load
 * starts a marquee bar and enables a 200 ms Windows Forms timer. The first tick runs the
 * connection check and the new-device check on the UI thread, then closes the form. The result
 * stays in FlagNewDevice for the caller to read after the dialog returns.
 */
#region using

using System;
using System.Windows.Forms;
using DaliCommunication;
using DaliCommunication.Adapter.Lan;
using System.Threading;

#endregion

namespace DaliApplication.Forms
{
    /// <summary>
    /// Summary description for SelectDaliUnitCheckForm.
    /// </summary>
    public class SelectDaliUnitCheckForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both stay null until SetData is called; in that case the tick skips the checks and
        /// simply closes the dialog.
        /// </summary>
        private DaliUnit_Base daliUnit = null;
        private Adapter_LAN_Http adapter_LAN_Http = null;

        private System.Threading.Timer delayTimer = null;

        private bool flagNewDevice = false;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Common.Controls.ProgressBarEx progressBar;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// True only when CheckForNewDevice returned true during this dialog; it stays false if
        /// SetData was never called.
        /// </summary>
        public bool FlagNewDevice
        {
            get { return flagNewDevice; }
        }

        public SelectDaliUnitCheckForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }	

        private void SelectDaliUnitCheckForm_Load(object sender, System.EventArgs e)
        {
            this.Text = "Check connection";

            // Replaces the designer's Continuous style so the bar animates without a known
            // progress value.
            progressBar.Style = ProgressBarStyle.Marquee;

            // Deferring the check to the first tick lets Load return, so the dialog appears before
            // the blocking check starts.
            timer.Enabled = true;
        }

        private void SelectDaliUnitCheckForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public void SetData(DaliUnit_Base parDaliUnit, Adapter_LAN_Http parAdapter_LAN_Http)
        {
            daliUnit = parDaliUnit;
            adapter_LAN_Http = parAdapter_LAN_Http;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Turned off first so the check runs once; otherwise the timer would keep firing every
            // 200 ms until the form closes.
            timer.Enabled = false;

            if (daliUnit != null && adapter_LAN_Http != null)
            {
                daliUnit.CheckDeviceConnectionState(adapter_LAN_Http, false);
                if (daliUnit.CheckForNewDevice(this, adapter_LAN_Http))
                {
                    flagNewDevice = true;
                }
            }

            CloseForm();
        }

        private void DlgTimer(object state)
        {
            if (daliUnit != null && adapter_LAN_Http != null)
            {
                daliUnit.CheckDeviceConnectionState(adapter_LAN_Http, false);
                if (daliUnit.CheckForNewDevice(this, adapter_LAN_Http))
                {
                    flagNewDevice = true;
                }
            }

            CloseForm();
        }

        private delegate void TypeDlgClose();

        /// <summary>
        /// Closes the form from any thread. Off the UI thread it marshals DlgClose through Invoke.
        /// Any exception, for example once the handle is gone, is discarded.
        /// </summary>
        private void CloseForm()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeDlgClose d =
                        new TypeDlgClose(DlgClose);
                    this.Invoke(d);
                }
                else
                {
                    DlgClose();
                }
            }
            catch { }
        }


        private void DlgClose()
        {
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar = new Common.Controls.ProgressBarEx();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.BackgroundColor = System.Drawing.Color.Transparent;
            this.progressBar.Blocks = 10;
            this.progressBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressBar.Location = new System.Drawing.Point(28, 27);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar.MarqueeAnimationSpeed = 2000;
            this.progressBar.Maximum = 100;
            this.progressBar.Minimum = 0;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(352, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 1;
            this.progressBar.Value = 30;
            this.progressBar.ValueColor = System.Drawing.Color.Lime;
            // 
            // timer
            // 
            this.timer.Interval = 200;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // SelectDaliUnitCheckForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(421, 86);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDaliUnitCheckForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Device";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectDaliUnitCheckForm_FormClosed);
            this.Load += new System.EventHandler(this.SelectDaliUnitCheckForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
