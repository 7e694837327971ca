namespace CloudEmma.Forms
{
  partial class MakeToCloudFileForm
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
      this.tabControl_Connection = new System.Windows.Forms.TabControl();
      this.tabPage_Cloud = new System.Windows.Forms.TabPage();
      this.labelControl_CloudProgress = new Common.Controls.LabelControl();
      this.btn_CloudConnect = new System.Windows.Forms.Button();
      this.progressControl = new Common.Controls.ProgressControl();
      this.label_ProgressTitle = new Common.Controls.LabelControl();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.tabPage_File = new System.Windows.Forms.TabPage();
      this.label_ProgressTitle_2 = new Common.Controls.LabelControl();
      this.pictureBox_2 = new System.Windows.Forms.PictureBox();
      this.label_OutputFile = new System.Windows.Forms.Label();
      this.label_OutputFolderLabel = new System.Windows.Forms.Label();
      this.btn_SelectFolder = new System.Windows.Forms.Button();
      this.panel_Bottom = new System.Windows.Forms.Panel();
      this.btn_Test = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.btn_Start = new System.Windows.Forms.Button();
      this.panel_Center.SuspendLayout();
      this.panel_Top.SuspendLayout();
      this.tabControl_Connection.SuspendLayout();
      this.tabPage_Cloud.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.tabPage_File.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_2)).BeginInit();
      this.panel_Bottom.SuspendLayout();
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
      this.btn_Ok.Visible = false;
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
      this.panel_Center.Location = new System.Drawing.Point(0, 118);
      this.panel_Center.Margin = new System.Windows.Forms.Padding(4);
      this.panel_Center.MinimumSize = new System.Drawing.Size(773, 340);
      this.panel_Center.Name = "panel_Center";
      this.panel_Center.Size = new System.Drawing.Size(776, 344);
      this.panel_Center.TabIndex = 25;
      // 
      // webBrowser
      // 
      this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser.Location = new System.Drawing.Point(0, 0);
      this.webBrowser.Margin = new System.Windows.Forms.Padding(4);
      this.webBrowser.Name = "webBrowser";
      this.webBrowser.Size = new System.Drawing.Size(774, 342);
      this.webBrowser.TabIndex = 2;
      // 
      // panel_Top
      // 
      this.panel_Top.BackColor = System.Drawing.Color.Transparent;
      this.panel_Top.Controls.Add(this.tabControl_Connection);
      this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel_Top.Location = new System.Drawing.Point(0, 0);
      this.panel_Top.Margin = new System.Windows.Forms.Padding(4);
      this.panel_Top.Name = "panel_Top";
      this.panel_Top.Size = new System.Drawing.Size(776, 118);
      this.panel_Top.TabIndex = 26;
      // 
      // tabControl_Connection
      // 
      this.tabControl_Connection.Controls.Add(this.tabPage_Cloud);
      this.tabControl_Connection.Controls.Add(this.tabPage_File);
      this.tabControl_Connection.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl_Connection.Location = new System.Drawing.Point(0, 0);
      this.tabControl_Connection.Name = "tabControl_Connection";
      this.tabControl_Connection.SelectedIndex = 0;
      this.tabControl_Connection.Size = new System.Drawing.Size(776, 118);
      this.tabControl_Connection.TabIndex = 3;
      this.tabControl_Connection.SelectedIndexChanged += new System.EventHandler(this.tabControl_Connection_SelectedIndexChanged);
      // 
      // tabPage_Cloud
      // 
      this.tabPage_Cloud.Controls.Add(this.labelControl_CloudProgress);
      this.tabPage_Cloud.Controls.Add(this.btn_CloudConnect);
      this.tabPage_Cloud.Controls.Add(this.progressControl);
      this.tabPage_Cloud.Controls.Add(this.label_ProgressTitle);
      this.tabPage_Cloud.Controls.Add(this.pictureBox);
      this.tabPage_Cloud.Location = new System.Drawing.Point(4, 25);
      this.tabPage_Cloud.Name = "tabPage_Cloud";
      this.tabPage_Cloud.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage_Cloud.Size = new System.Drawing.Size(768, 89);
      this.tabPage_Cloud.TabIndex = 0;
      this.tabPage_Cloud.Text = "Cloud";
      this.tabPage_Cloud.UseVisualStyleBackColor = true;
      // 
      // labelControl_CloudProgress
      // 
      this.labelControl_CloudProgress.BackColor = System.Drawing.Color.Transparent;
      this.labelControl_CloudProgress.Location = new System.Drawing.Point(251, 16);
      this.labelControl_CloudProgress.Name = "labelControl_CloudProgress";
      this.labelControl_CloudProgress.SaveBackColor = System.Drawing.Color.Transparent;
      this.labelControl_CloudProgress.SaveEnabled = true;
      this.labelControl_CloudProgress.Size = new System.Drawing.Size(498, 23);
      this.labelControl_CloudProgress.TabIndex = 28;
      this.labelControl_CloudProgress.Visible = false;
      // 
      // btn_CloudConnect
      // 
      this.btn_CloudConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_CloudConnect.Location = new System.Drawing.Point(12, 37);
      this.btn_CloudConnect.Margin = new System.Windows.Forms.Padding(4);
      this.btn_CloudConnect.Name = "btn_CloudConnect";
      this.btn_CloudConnect.Size = new System.Drawing.Size(201, 39);
      this.btn_CloudConnect.TabIndex = 27;
      this.btn_CloudConnect.Text = "Cloud Login";
      this.btn_CloudConnect.UseVisualStyleBackColor = true;
      this.btn_CloudConnect.Click += new System.EventHandler(this.btn_CloudConnect_Click);
      // 
      // progressControl
      // 
      this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.progressControl.AutoUpdate = false;
      this.progressControl.BackColor = System.Drawing.Color.Transparent;
      this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
      this.progressControl.HideCancelButton = false;
      this.progressControl.Location = new System.Drawing.Point(245, 46);
      this.progressControl.Margin = new System.Windows.Forms.Padding(4);
      this.progressControl.Name = "progressControl";
      this.progressControl.Progress = null;
      this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
      this.progressControl.Size = new System.Drawing.Size(516, 25);
      this.progressControl.TabIndex = 24;
      this.progressControl.ValueColor = System.Drawing.Color.Lime;
      this.progressControl.Visible = false;
      // 
      // label_ProgressTitle
      // 
      this.label_ProgressTitle.AutoSize = true;
      this.label_ProgressTitle.BackColor = System.Drawing.Color.Transparent;
      this.label_ProgressTitle.Location = new System.Drawing.Point(39, 10);
      this.label_ProgressTitle.Name = "label_ProgressTitle";
      this.label_ProgressTitle.SaveBackColor = System.Drawing.Color.Transparent;
      this.label_ProgressTitle.SaveEnabled = true;
      this.label_ProgressTitle.Size = new System.Drawing.Size(53, 17);
      this.label_ProgressTitle.TabIndex = 26;
      this.label_ProgressTitle.Text = "Upload";
      // 
      // pictureBox
      // 
      this.pictureBox.Location = new System.Drawing.Point(11, 9);
      this.pictureBox.Margin = new System.Windows.Forms.Padding(4);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(21, 20);
      this.pictureBox.TabIndex = 25;
      this.pictureBox.TabStop = false;
      this.pictureBox.Visible = false;
      // 
      // tabPage_File
      // 
      this.tabPage_File.Controls.Add(this.label_ProgressTitle_2);
      this.tabPage_File.Controls.Add(this.pictureBox_2);
      this.tabPage_File.Controls.Add(this.label_OutputFile);
      this.tabPage_File.Controls.Add(this.label_OutputFolderLabel);
      this.tabPage_File.Controls.Add(this.btn_SelectFolder);
      this.tabPage_File.Location = new System.Drawing.Point(4, 25);
      this.tabPage_File.Name = "tabPage_File";
      this.tabPage_File.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage_File.Size = new System.Drawing.Size(768, 89);
      this.tabPage_File.TabIndex = 1;
      this.tabPage_File.Text = "File";
      this.tabPage_File.UseVisualStyleBackColor = true;
      // 
      // label_ProgressTitle_2
      // 
      this.label_ProgressTitle_2.AutoSize = true;
      this.label_ProgressTitle_2.BackColor = System.Drawing.Color.Transparent;
      this.label_ProgressTitle_2.Location = new System.Drawing.Point(39, 10);
      this.label_ProgressTitle_2.Name = "label_ProgressTitle_2";
      this.label_ProgressTitle_2.SaveBackColor = System.Drawing.Color.Transparent;
      this.label_ProgressTitle_2.SaveEnabled = true;
      this.label_ProgressTitle_2.Size = new System.Drawing.Size(53, 17);
      this.label_ProgressTitle_2.TabIndex = 32;
      this.label_ProgressTitle_2.Text = "Upload";
      // 
      // pictureBox_2
      // 
      this.pictureBox_2.Location = new System.Drawing.Point(11, 9);
      this.pictureBox_2.Margin = new System.Windows.Forms.Padding(4);
      this.pictureBox_2.Name = "pictureBox_2";
      this.pictureBox_2.Size = new System.Drawing.Size(21, 20);
      this.pictureBox_2.TabIndex = 31;
      this.pictureBox_2.TabStop = false;
      this.pictureBox_2.Visible = false;
      // 
      // label_OutputFile
      // 
      this.label_OutputFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label_OutputFile.Location = new System.Drawing.Point(102, 43);
      this.label_OutputFile.Name = "label_OutputFile";
      this.label_OutputFile.Size = new System.Drawing.Size(560, 25);
      this.label_OutputFile.TabIndex = 30;
      this.label_OutputFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.label_OutputFile.Visible = false;
      // 
      // label_OutputFolderLabel
      // 
      this.label_OutputFolderLabel.Location = new System.Drawing.Point(12, 44);
      this.label_OutputFolderLabel.Name = "label_OutputFolderLabel";
      this.label_OutputFolderLabel.Size = new System.Drawing.Size(84, 23);
      this.label_OutputFolderLabel.TabIndex = 29;
      this.label_OutputFolderLabel.Text = "File name:";
      this.label_OutputFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.label_OutputFolderLabel.Visible = false;
      // 
      // btn_SelectFolder
      // 
      this.btn_SelectFolder.Location = new System.Drawing.Point(668, 40);
      this.btn_SelectFolder.Name = "btn_SelectFolder";
      this.btn_SelectFolder.Size = new System.Drawing.Size(70, 31);
      this.btn_SelectFolder.TabIndex = 28;
      this.btn_SelectFolder.Text = "File";
      this.btn_SelectFolder.UseVisualStyleBackColor = true;
      this.btn_SelectFolder.Visible = false;
      this.btn_SelectFolder.Click += new System.EventHandler(this.btn_SelectFolder_Click);
      // 
      // panel_Bottom
      // 
      this.panel_Bottom.Controls.Add(this.btn_Test);
      this.panel_Bottom.Controls.Add(this.btn_Cancel);
      this.panel_Bottom.Controls.Add(this.btn_Start);
      this.panel_Bottom.Controls.Add(this.btn_Ok);
      this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_Bottom.Location = new System.Drawing.Point(0, 462);
      this.panel_Bottom.Margin = new System.Windows.Forms.Padding(4);
      this.panel_Bottom.Name = "panel_Bottom";
      this.panel_Bottom.Size = new System.Drawing.Size(776, 97);
      this.panel_Bottom.TabIndex = 27;
      // 
      // btn_Test
      // 
      this.btn_Test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Test.Location = new System.Drawing.Point(225, 43);
      this.btn_Test.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Test.Name = "btn_Test";
      this.btn_Test.Size = new System.Drawing.Size(62, 39);
      this.btn_Test.TabIndex = 15;
      this.btn_Test.Text = "Test";
      this.btn_Test.UseVisualStyleBackColor = true;
      this.btn_Test.Visible = false;
      this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Cancel.Location = new System.Drawing.Point(568, 43);
      this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(196, 39);
      this.btn_Cancel.TabIndex = 14;
      this.btn_Cancel.Text = "IDS_Cancel";
      this.btn_Cancel.UseVisualStyleBackColor = true;
      // 
      // btn_Start
      // 
      this.btn_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Start.Enabled = false;
      this.btn_Start.Location = new System.Drawing.Point(16, 43);
      this.btn_Start.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Start.Name = "btn_Start";
      this.btn_Start.Size = new System.Drawing.Size(201, 39);
      this.btn_Start.TabIndex = 13;
      this.btn_Start.Text = "Übertragen";
      this.btn_Start.UseVisualStyleBackColor = true;
      this.btn_Start.Visible = false;
      this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
      // 
      // MakeToCloudFileForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(776, 559);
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
      this.Name = "MakeToCloudFileForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Upload Configuration";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MakeToCloudFileForm_FormClosed);
      this.Load += new System.EventHandler(this.MakeToCloudFileForm_Load);
      this.panel_Center.ResumeLayout(false);
      this.panel_Top.ResumeLayout(false);
      this.tabControl_Connection.ResumeLayout(false);
      this.tabPage_Cloud.ResumeLayout(false);
      this.tabPage_Cloud.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.tabPage_File.ResumeLayout(false);
      this.tabPage_File.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_2)).EndInit();
      this.panel_Bottom.ResumeLayout(false);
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
    private System.Windows.Forms.Button btn_Start;
    private System.Windows.Forms.Button btn_Cancel;
    private Common.Controls.LabelControl label_ProgressTitle;
    private System.Windows.Forms.Button btn_Test;
    private System.Windows.Forms.Button btn_SelectFolder;
    private System.Windows.Forms.Label label_OutputFolderLabel;
    private System.Windows.Forms.Label label_OutputFile;
    private System.Windows.Forms.TabControl tabControl_Connection;
    private System.Windows.Forms.TabPage tabPage_Cloud;
    private System.Windows.Forms.TabPage tabPage_File;
    private System.Windows.Forms.Button btn_CloudConnect;
    private Common.Controls.LabelControl labelControl_CloudProgress;
    private Common.Controls.LabelControl label_ProgressTitle_2;
    private System.Windows.Forms.PictureBox pictureBox_2;
  }
}
