/*
 * A small fixed dialog that shows a marquee progress bar while a caller-supplied DlgAction runs on
 * a BackgroundWorker thread, and closes itself when the action ends. The action is given to the
 * constructor but started only in Load, so the work begins once the form is shown. If no action is
 * given, the bar animates and nothing here closes the form.
 */
using Common.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Forms
{
    public class ProgressDelayForm : Form
    {
        private DlgAction dlgAction;

        /// <summary>
        /// Only stored here; Load copies it into the caption, so it must be set before the form is
        /// shown.
        /// </summary>
        public string LbelText { set { labelText = value; } }
        private string labelText = string.Empty;

        private BackgroundWorker backgroundWorker;

        private IContainer components;
        private ProgressBarEx progressBar;

        public ProgressDelayForm()
        {
            InitializeComponent();
        }
        public ProgressDelayForm(DlgAction parDlgAction)
        {
            dlgAction = parDlgAction;
            InitializeComponent();
        }

        public delegate void DlgAction();

        private void ProgressDelayForm_Load(object sender, EventArgs e)
        {
            Text = labelText;
            // This overrides the designer's Continuous style, so the bar animates instead of
            // showing the fixed value 30.
            progressBar.Style = ProgressBarStyle.Marquee;

            if (dlgAction != null)
            {
                backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += new DoWorkEventHandler(DlgBackgroundWorker_DoWork);
                // Completion is raised back on the UI context captured by RunWorkerAsync, so Close
                // can be called directly. It runs even if the action threw, since args.Error is
                // not read.
                backgroundWorker.RunWorkerCompleted += (s, args) => Close();
                backgroundWorker.WorkerSupportsCancellation = false;
                backgroundWorker.RunWorkerAsync();
            }
        }
        private void ProgressDelayForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the action must not touch controls directly.
        /// </summary>
        private void DlgBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            dlgAction.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar = new Common.Controls.ProgressBarEx();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.BackgroundColor = System.Drawing.Color.Transparent;
            this.progressBar.Blocks = 10;
            this.progressBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressBar.Location = new System.Drawing.Point(28, 27);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.progressBar.MarqueeAnimationSpeed = 2000;
            this.progressBar.Maximum = 100;
            this.progressBar.Minimum = 0;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(352, 20);
            this.progressBar.Style = ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 1;
            this.progressBar.Value = 30;
            this.progressBar.ValueColor = System.Drawing.Color.Lime;
            // 
            // ProgressDelayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(421, 86);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "OpenProjectDelayForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Open";
            this.FormClosed += new FormClosedEventHandler(this.ProgressDelayForm_FormClosed);
            this.Load += new System.EventHandler(this.ProgressDelayForm_Load);
            this.ResumeLayout(false);
        }
    }
}
