namespace DaliApplication.Forms
{
    partial class MakeSimulateForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btn_Ok = new System.Windows.Forms.Button();
            this.panel_Center = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label_ProgressTitle = new System.Windows.Forms.Label();
            this.progressControl = new Common.Controls.ProgressControl();
            this.panel_Center.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Ok.Location = new System.Drawing.Point(304, 43);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(201, 39);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "IDS_OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Center
            // 
            this.panel_Center.AutoSize = true;
            this.panel_Center.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Center.BackColor = System.Drawing.Color.Transparent;
            this.panel_Center.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Center.Controls.Add(this.webBrowser);
            this.panel_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Center.Location = new System.Drawing.Point(0, 97);
            this.panel_Center.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Center.MinimumSize = new System.Drawing.Size(773, 369);
            this.panel_Center.Name = "panel_Center";
            this.panel_Center.Size = new System.Drawing.Size(788, 372);
            this.panel_Center.TabIndex = 25;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Margin = new System.Windows.Forms.Padding(4);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(786, 370);
            this.webBrowser.TabIndex = 2;
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.Transparent;
            this.panel_Top.Controls.Add(this.pictureBox);
            this.panel_Top.Controls.Add(this.label_ProgressTitle);
            this.panel_Top.Controls.Add(this.progressControl);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(788, 97);
            this.panel_Top.TabIndex = 26;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_Ok);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(0, 469);
            this.panel_Bottom.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(788, 97);
            this.panel_Bottom.TabIndex = 27;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(16, 11);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(21, 20);
            this.pictureBox.TabIndex = 25;
            this.pictureBox.TabStop = false;
            this.pictureBox.Visible = false;
            // 
            // label_ProgressTitle
            // 
            this.label_ProgressTitle.AutoSize = true;
            this.label_ProgressTitle.Location = new System.Drawing.Point(45, 15);
            this.label_ProgressTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ProgressTitle.Name = "label_ProgressTitle";
            this.label_ProgressTitle.Size = new System.Drawing.Size(41, 13);
            this.label_ProgressTitle.TabIndex = 1;
            this.label_ProgressTitle.Text = "Upload";
            // 
            // progressControl
            // 
            this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(19, 44);
            this.progressControl.Margin = new System.Windows.Forms.Padding(4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(753, 25);
            this.progressControl.TabIndex = 24;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            this.progressControl.Visible = false;
            // 
            // MakeSimulateForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = false;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(788, 566);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Center);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(794, 606);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(794, 40);
            this.Name = "MakeSimulateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload Configuration";
            this.Load += new System.EventHandler(this.MakeSimulateForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MakeSimulateForm_FormClosed);
            this.panel_Center.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_Ok;
        private Common.Controls.ProgressControl progressControl;
        private System.Windows.Forms.Panel panel_Center;
        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label label_ProgressTitle;
    }
}
