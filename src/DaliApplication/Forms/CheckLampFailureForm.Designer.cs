using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    partial class CheckLampFailureForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ProgressTitle = new Label();
            this.btn_Ok = new Button();
            this.panel_Center = new Panel();
            this.webBrowser = new WebBrowser();
            this.panel_Top = new Panel();
            this.btn_AllLampsOn = new Button();
            this.btn_ScanAgain = new Button();
            this.progressControl = new Common.Controls.ProgressControl();
            this.panel_Bottom = new Panel();
            this.panel_Center.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_ProgressTitle
            // 
            this.label_ProgressTitle.AutoSize = true;
            this.label_ProgressTitle.Location = new Point(15, 15);
            this.label_ProgressTitle.Margin = new Padding(4, 0, 4, 0);
            this.label_ProgressTitle.Name = "label_ProgressTitle";
            this.label_ProgressTitle.Size = new Size(80, 13);
            this.label_ProgressTitle.TabIndex = 1;
            this.label_ProgressTitle.Text = "Search Ballasts";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btn_Ok.DialogResult = DialogResult.OK;
            this.btn_Ok.Enabled = false;
            this.btn_Ok.Location = new Point(575, 18);
            this.btn_Ok.Margin = new Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(201, 39);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "IDS_OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Center
            // 
            this.panel_Center.AutoSize = true;
            this.panel_Center.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel_Center.BackColor = Color.Transparent;
            this.panel_Center.BorderStyle = BorderStyle.FixedSingle;
            this.panel_Center.Controls.Add(this.webBrowser);
            this.panel_Center.Dock = DockStyle.Fill;
            this.panel_Center.Location = new Point(0, 97);
            this.panel_Center.Margin = new Padding(4);
            this.panel_Center.MinimumSize = new Size(791, 416);
            this.panel_Center.Name = "panel_Center";
            this.panel_Center.Size = new Size(791, 416);
            this.panel_Center.TabIndex = 25;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.Location = new Point(0, 0);
            this.webBrowser.Margin = new Padding(4);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new Size(789, 414);
            this.webBrowser.TabIndex = 2;
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = Color.Transparent;
            this.panel_Top.Controls.Add(this.btn_AllLampsOn);
            this.panel_Top.Controls.Add(this.btn_ScanAgain);
            this.panel_Top.Controls.Add(this.label_ProgressTitle);
            this.panel_Top.Controls.Add(this.progressControl);
            this.panel_Top.Dock = DockStyle.Top;
            this.panel_Top.Location = new Point(0, 0);
            this.panel_Top.Margin = new Padding(4);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new Size(788, 97);
            this.panel_Top.TabIndex = 26;
            // 
            // btn_AllLampsOn
            // 
            this.btn_AllLampsOn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_AllLampsOn.Location = new Point(361, 2);
            this.btn_AllLampsOn.Margin = new Padding(4);
            this.btn_AllLampsOn.Name = "btn_AllLampsOn";
            this.btn_AllLampsOn.Size = new Size(201, 39);
            this.btn_AllLampsOn.TabIndex = 26;
            this.btn_AllLampsOn.Text = "Alle Lampen an";
            this.btn_AllLampsOn.UseVisualStyleBackColor = true;
            this.btn_AllLampsOn.Click += new System.EventHandler(this.btn_AllLampsOn_Click);
            // 
            // btn_ScanAgain
            // 
            this.btn_ScanAgain.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_ScanAgain.Location = new Point(571, 4);
            this.btn_ScanAgain.Margin = new Padding(4);
            this.btn_ScanAgain.Name = "btn_ScanAgain";
            this.btn_ScanAgain.Size = new Size(201, 39);
            this.btn_ScanAgain.TabIndex = 25;
            this.btn_ScanAgain.Text = "Scan Again";
            this.btn_ScanAgain.UseVisualStyleBackColor = true;
            this.btn_ScanAgain.Click += new System.EventHandler(this.btn_ScanAgain_Click);
            // 
            // progressControl
            // 
            this.progressControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(16, 44);
            this.progressControl.Margin = new System.Windows.Forms.Padding(4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(756, 25);
            this.progressControl.TabIndex = 24;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            this.progressControl.Visible = false;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_Ok);
            this.panel_Bottom.Dock = DockStyle.Bottom;
            this.panel_Bottom.Location = new Point(0, 493);
            this.panel_Bottom.Margin = new Padding(4);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new Size(788, 73);
            this.panel_Bottom.TabIndex = 27;
            // 
            // CheckLampFailureForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.ClientSize = new Size(788, 566);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Center);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_Top);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(794, 606);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(794, 40);
            this.Name = "CheckLampFailureForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Check Lamp Failure";
            this.Load += new System.EventHandler(this.CheckDeviceForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.CheckDeviceForm_FormClosed);
            this.panel_Center.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label_ProgressTitle;
        private Button btn_Ok;
        private Common.Controls.ProgressControl progressControl;
        private Panel panel_Center;
        private Panel panel_Top;
        private Panel panel_Bottom;
        private WebBrowser webBrowser;
        private Button btn_ScanAgain;
        private Button btn_AllLampsOn;
    }
}
