namespace DaliApplication.Forms
{
 partial class DeviceSearchFromFileForm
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

  #region Windows Form Designer generated code

  private void InitializeComponent()
  {
   this.label_ProgressTitle = new System.Windows.Forms.Label();
   this.btn_Cancel = new System.Windows.Forms.Button();
   this.panel_Center = new System.Windows.Forms.Panel();
   this.webBrowser = new System.Windows.Forms.WebBrowser();
   this.panel_Top = new System.Windows.Forms.Panel();
   this.groupBox_Option = new System.Windows.Forms.GroupBox();
   this.radioButton_OnlyProject = new System.Windows.Forms.RadioButton();
   this.radioButton_NewProject = new System.Windows.Forms.RadioButton();
   this.radioButton_ProjectAndImport = new System.Windows.Forms.RadioButton();
   this.label_FileName = new System.Windows.Forms.Label();
   this.label_InputFile = new System.Windows.Forms.Label();
   this.progressControl = new Common.Controls.ProgressControl();
   this.panel_Bottom = new System.Windows.Forms.Panel();
   this.btn_Close = new System.Windows.Forms.Button();
   this.btn_StartSearch = new System.Windows.Forms.Button();
   this.panel_Center.SuspendLayout();
   this.panel_Top.SuspendLayout();
   this.groupBox_Option.SuspendLayout();
   this.panel_Bottom.SuspendLayout();
   this.SuspendLayout();
   // 
   // label_ProgressTitle
   // 
   this.label_ProgressTitle.AutoSize = true;
   this.label_ProgressTitle.Location = new System.Drawing.Point(853, 105);
   this.label_ProgressTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
   this.label_ProgressTitle.Name = "label_ProgressTitle";
   this.label_ProgressTitle.Size = new System.Drawing.Size(16, 13);
   this.label_ProgressTitle.TabIndex = 1;
   this.label_ProgressTitle.Text = "...";
   // 
   // btn_Cancel
   // 
   this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
   this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
   this.btn_Cancel.Location = new System.Drawing.Point(787, 18);
   this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
   this.btn_Cancel.Name = "btn_Cancel";
   this.btn_Cancel.Size = new System.Drawing.Size(201, 39);
   this.btn_Cancel.TabIndex = 5;
   this.btn_Cancel.Text = "IDS_Cancel";
   this.btn_Cancel.UseVisualStyleBackColor = true;
   this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
   // 
   // panel_Center
   // 
   this.panel_Center.AutoSize = true;
   this.panel_Center.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
   this.panel_Center.BackColor = System.Drawing.Color.Transparent;
   this.panel_Center.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.panel_Center.Controls.Add(this.webBrowser);
   this.panel_Center.Dock = System.Windows.Forms.DockStyle.Fill;
   this.panel_Center.Location = new System.Drawing.Point(0, 123);
   this.panel_Center.Margin = new System.Windows.Forms.Padding(4);
   this.panel_Center.MinimumSize = new System.Drawing.Size(791, 316);
   this.panel_Center.Name = "panel_Center";
   this.panel_Center.Size = new System.Drawing.Size(1011, 443);
   this.panel_Center.TabIndex = 25;
   // 
   // webBrowser
   // 
   this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
   this.webBrowser.Location = new System.Drawing.Point(0, 0);
   this.webBrowser.Margin = new System.Windows.Forms.Padding(4);
   this.webBrowser.Name = "webBrowser";
   this.webBrowser.Size = new System.Drawing.Size(1009, 441);
   this.webBrowser.TabIndex = 2;
   // 
   // panel_Top
   // 
   this.panel_Top.BackColor = System.Drawing.Color.Transparent;
   this.panel_Top.Controls.Add(this.groupBox_Option);
   this.panel_Top.Controls.Add(this.label_FileName);
   this.panel_Top.Controls.Add(this.label_InputFile);
   this.panel_Top.Controls.Add(this.label_ProgressTitle);
   this.panel_Top.Controls.Add(this.progressControl);
   this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
   this.panel_Top.Location = new System.Drawing.Point(0, 0);
   this.panel_Top.Margin = new System.Windows.Forms.Padding(4);
   this.panel_Top.Name = "panel_Top";
   this.panel_Top.Size = new System.Drawing.Size(1011, 123);
   this.panel_Top.TabIndex = 26;
   // 
   // groupBox_Option
   // 
   this.groupBox_Option.Controls.Add(this.radioButton_OnlyProject);
   this.groupBox_Option.Controls.Add(this.radioButton_NewProject);
   this.groupBox_Option.Controls.Add(this.radioButton_ProjectAndImport);
   this.groupBox_Option.Location = new System.Drawing.Point(19, 57);
   this.groupBox_Option.Name = "groupBox_Option";
   this.groupBox_Option.Size = new System.Drawing.Size(693, 53);
   this.groupBox_Option.TabIndex = 35;
   this.groupBox_Option.TabStop = false;
   // 
   // radioButton_OnlyProject
   // 
   this.radioButton_OnlyProject.AutoSize = true;
   this.radioButton_OnlyProject.Checked = true;
   this.radioButton_OnlyProject.Location = new System.Drawing.Point(262, 21);
   this.radioButton_OnlyProject.Name = "radioButton_OnlyProject";
   this.radioButton_OnlyProject.Size = new System.Drawing.Size(108, 17);
   this.radioButton_OnlyProject.TabIndex = 2;
   this.radioButton_OnlyProject.TabStop = true;
   this.radioButton_OnlyProject.Text = "Open only project";
   this.radioButton_OnlyProject.UseVisualStyleBackColor = true;
   // 
   // radioButton_NewProject
   // 
   this.radioButton_NewProject.AutoSize = true;
   this.radioButton_NewProject.Location = new System.Drawing.Point(487, 21);
   this.radioButton_NewProject.Name = "radioButton_NewProject";
   this.radioButton_NewProject.Size = new System.Drawing.Size(82, 17);
   this.radioButton_NewProject.TabIndex = 1;
   this.radioButton_NewProject.Text = "New project";
   this.radioButton_NewProject.UseVisualStyleBackColor = true;
   // 
   // radioButton_ProjectAndImport
   // 
   this.radioButton_ProjectAndImport.AutoSize = true;
   this.radioButton_ProjectAndImport.Location = new System.Drawing.Point(16, 21);
   this.radioButton_ProjectAndImport.Name = "radioButton_ProjectAndImport";
   this.radioButton_ProjectAndImport.Size = new System.Drawing.Size(168, 17);
   this.radioButton_ProjectAndImport.TabIndex = 0;
   this.radioButton_ProjectAndImport.Text = "Project and last device search";
   this.radioButton_ProjectAndImport.UseVisualStyleBackColor = true;
   // 
   // label_FileName
   // 
   this.label_FileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   this.label_FileName.Location = new System.Drawing.Point(100, 15);
   this.label_FileName.Name = "label_FileName";
   this.label_FileName.Size = new System.Drawing.Size(869, 27);
   this.label_FileName.TabIndex = 34;
   this.label_FileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // label_InputFile
   // 
   this.label_InputFile.Location = new System.Drawing.Point(10, 17);
   this.label_InputFile.Name = "label_InputFile";
   this.label_InputFile.Size = new System.Drawing.Size(84, 23);
   this.label_InputFile.TabIndex = 32;
   this.label_InputFile.Text = "File:";
   this.label_InputFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // progressControl
   // 
   this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
   this.progressControl.AutoUpdate = false;
   this.progressControl.BackColor = System.Drawing.Color.Transparent;
   this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
   this.progressControl.HideCancelButton = false;
   this.progressControl.Location = new System.Drawing.Point(16, 60);
   this.progressControl.Margin = new System.Windows.Forms.Padding(4);
   this.progressControl.Name = "progressControl";
   this.progressControl.Progress = null;
   this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
   this.progressControl.Size = new System.Drawing.Size(979, 25);
   this.progressControl.TabIndex = 24;
   this.progressControl.ValueColor = System.Drawing.Color.Lime;
   this.progressControl.Visible = false;
   // 
   // panel_Bottom
   // 
   this.panel_Bottom.Controls.Add(this.btn_Close);
   this.panel_Bottom.Controls.Add(this.btn_Cancel);
   this.panel_Bottom.Controls.Add(this.btn_StartSearch);
   this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.panel_Bottom.Location = new System.Drawing.Point(0, 566);
   this.panel_Bottom.Margin = new System.Windows.Forms.Padding(4);
   this.panel_Bottom.Name = "panel_Bottom";
   this.panel_Bottom.Size = new System.Drawing.Size(1011, 73);
   this.panel_Bottom.TabIndex = 27;
   // 
   // btn_Close
   // 
   this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
   this.btn_Close.Location = new System.Drawing.Point(785, 18);
   this.btn_Close.Margin = new System.Windows.Forms.Padding(4);
   this.btn_Close.Name = "btn_Close";
   this.btn_Close.Size = new System.Drawing.Size(201, 39);
   this.btn_Close.TabIndex = 7;
   this.btn_Close.Text = "Close";
   this.btn_Close.UseVisualStyleBackColor = true;
   this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
   // 
   // btn_StartSearch
   // 
   this.btn_StartSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   this.btn_StartSearch.Location = new System.Drawing.Point(19, 18);
   this.btn_StartSearch.Margin = new System.Windows.Forms.Padding(4);
   this.btn_StartSearch.Name = "btn_StartSearch";
   this.btn_StartSearch.Size = new System.Drawing.Size(201, 39);
   this.btn_StartSearch.TabIndex = 17;
   this.btn_StartSearch.Text = "Start";
   this.btn_StartSearch.UseVisualStyleBackColor = true;
   this.btn_StartSearch.Visible = false;
   this.btn_StartSearch.Click += new System.EventHandler(this.btn_StartSearch_Click);
   // 
   // DeviceSearchFromFileForm
   // 
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
   this.AutoSize = false;
   this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
   this.BackColor = System.Drawing.Color.White;
   this.ClientSize = new System.Drawing.Size(1011, 639);
   this.ControlBox = false;
   this.Controls.Add(this.panel_Center);
   this.Controls.Add(this.panel_Bottom);
   this.Controls.Add(this.panel_Top);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
   this.Margin = new System.Windows.Forms.Padding(4);
   this.MaximizeBox = false;
   this.MaximumSize = new System.Drawing.Size(1027, 686);
   this.MinimizeBox = false;
   this.MinimumSize = new System.Drawing.Size(1027, 40);
   this.Name = "DeviceSearchFromFileForm";
   this.ShowInTaskbar = false;
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
   this.Text = "Search Devices";
   this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceSearchFromFileForm_FormClosed);
   this.Load += new System.EventHandler(this.DeviceSearchFromFileForm_Load);
   this.panel_Center.ResumeLayout(false);
   this.panel_Top.ResumeLayout(false);
   this.panel_Top.PerformLayout();
   this.groupBox_Option.ResumeLayout(false);
   this.groupBox_Option.PerformLayout();
   this.panel_Bottom.ResumeLayout(false);
   this.ResumeLayout(false);
   this.PerformLayout();
  }

  #endregion

  private System.Windows.Forms.Label label_ProgressTitle;
  private System.Windows.Forms.Button btn_Cancel;
  private Common.Controls.ProgressControl progressControl;
  private System.Windows.Forms.Panel panel_Center;
  private System.Windows.Forms.Panel panel_Top;
  private System.Windows.Forms.Panel panel_Bottom;
  private System.Windows.Forms.WebBrowser webBrowser;
  private System.Windows.Forms.Button btn_Close;
  private System.Windows.Forms.Button btn_StartSearch;
  private System.Windows.Forms.Label label_InputFile;
  private System.Windows.Forms.Label label_FileName;
  private System.Windows.Forms.GroupBox groupBox_Option;
  private System.Windows.Forms.RadioButton radioButton_OnlyProject;
  private System.Windows.Forms.RadioButton radioButton_NewProject;
  private System.Windows.Forms.RadioButton radioButton_ProjectAndImport;
 }
}
