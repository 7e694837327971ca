namespace DaliApplication.Forms
{
   partial class DeviceSearchRemoteForm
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
         this.btn_Ok = new System.Windows.Forms.Button();
         this.btn_Cancel = new System.Windows.Forms.Button();
         this.panel_Center = new System.Windows.Forms.Panel();
         this.webBrowser = new System.Windows.Forms.WebBrowser();
         this.panel_Top = new System.Windows.Forms.Panel();
         this.btn_AllOff = new System.Windows.Forms.Button();
         this.btn_AllOn = new System.Windows.Forms.Button();
         this.checkBox_Port_D = new System.Windows.Forms.CheckBox();
         this.checkBox_Port_C = new System.Windows.Forms.CheckBox();
         this.checkBox_Port_B = new System.Windows.Forms.CheckBox();
         this.checkBox_Port_A = new System.Windows.Forms.CheckBox();
         this.panel_Bottom = new System.Windows.Forms.Panel();
         this.btn_OpenPreselectConfig = new System.Windows.Forms.Button();
         this.checkBox_DontShowReport = new System.Windows.Forms.CheckBox();
         this.btn_Close = new System.Windows.Forms.Button();
         this.btn_StartSearch = new System.Windows.Forms.Button();
         this.labelControl_PortD = new Common.Controls.LabelControl();
         this.labelControl_PortC = new Common.Controls.LabelControl();
         this.labelControl_PortB = new Common.Controls.LabelControl();
         this.labelControl_PortA = new Common.Controls.LabelControl();
         this.progressControl = new Common.Controls.ProgressControl();
         this.panel_Center.SuspendLayout();
         this.panel_Top.SuspendLayout();
         this.panel_Bottom.SuspendLayout();
         this.SuspendLayout();
         // 
         // label_ProgressTitle
         // 
         this.label_ProgressTitle.AutoSize = true;
         this.label_ProgressTitle.Location = new System.Drawing.Point(15, 15);
         this.label_ProgressTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.label_ProgressTitle.Name = "label_ProgressTitle";
         this.label_ProgressTitle.Size = new System.Drawing.Size(17, 16);
         this.label_ProgressTitle.TabIndex = 1;
         this.label_ProgressTitle.Text = "...";
         // 
         // btn_Ok
         // 
         this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btn_Ok.Enabled = false;
         this.btn_Ok.Location = new System.Drawing.Point(19, 18);
         this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
         this.btn_Ok.Name = "btn_Ok";
         this.btn_Ok.Size = new System.Drawing.Size(201, 39);
         this.btn_Ok.TabIndex = 4;
         this.btn_Ok.Text = "Ok";
         this.btn_Ok.UseVisualStyleBackColor = true;
         this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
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
         this.panel_Center.Location = new System.Drawing.Point(0, 97);
         this.panel_Center.Margin = new System.Windows.Forms.Padding(4);
         this.panel_Center.MinimumSize = new System.Drawing.Size(791, 416);
         this.panel_Center.Name = "panel_Center";
         this.panel_Center.Size = new System.Drawing.Size(1011, 476);
         this.panel_Center.TabIndex = 25;
         // 
         // webBrowser
         // 
         this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
         this.webBrowser.Location = new System.Drawing.Point(0, 0);
         this.webBrowser.Margin = new System.Windows.Forms.Padding(4);
         this.webBrowser.Name = "webBrowser";
         this.webBrowser.Size = new System.Drawing.Size(1009, 474);
         this.webBrowser.TabIndex = 2;
         // 
         // panel_Top
         // 
         this.panel_Top.BackColor = System.Drawing.Color.Transparent;
         this.panel_Top.Controls.Add(this.labelControl_PortD);
         this.panel_Top.Controls.Add(this.labelControl_PortC);
         this.panel_Top.Controls.Add(this.labelControl_PortB);
         this.panel_Top.Controls.Add(this.labelControl_PortA);
         this.panel_Top.Controls.Add(this.btn_AllOff);
         this.panel_Top.Controls.Add(this.btn_AllOn);
         this.panel_Top.Controls.Add(this.checkBox_Port_D);
         this.panel_Top.Controls.Add(this.checkBox_Port_C);
         this.panel_Top.Controls.Add(this.checkBox_Port_B);
         this.panel_Top.Controls.Add(this.checkBox_Port_A);
         this.panel_Top.Controls.Add(this.label_ProgressTitle);
         this.panel_Top.Controls.Add(this.progressControl);
         this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
         this.panel_Top.Location = new System.Drawing.Point(0, 0);
         this.panel_Top.Margin = new System.Windows.Forms.Padding(4);
         this.panel_Top.Name = "panel_Top";
         this.panel_Top.Size = new System.Drawing.Size(1011, 97);
         this.panel_Top.TabIndex = 26;
         // 
         // btn_AllOff
         // 
         this.btn_AllOff.Location = new System.Drawing.Point(243, 15);
         this.btn_AllOff.Margin = new System.Windows.Forms.Padding(4);
         this.btn_AllOff.Name = "btn_AllOff";
         this.btn_AllOff.Size = new System.Drawing.Size(201, 41);
         this.btn_AllOff.TabIndex = 44;
         this.btn_AllOff.Text = "Off";
         this.btn_AllOff.UseVisualStyleBackColor = true;
         this.btn_AllOff.Visible = false;
         this.btn_AllOff.Click += new System.EventHandler(this.btn_AllOff_Click);
         // 
         // btn_AllOn
         // 
         this.btn_AllOn.Location = new System.Drawing.Point(19, 15);
         this.btn_AllOn.Margin = new System.Windows.Forms.Padding(4);
         this.btn_AllOn.Name = "btn_AllOn";
         this.btn_AllOn.Size = new System.Drawing.Size(201, 41);
         this.btn_AllOn.TabIndex = 43;
         this.btn_AllOn.Text = "On";
         this.btn_AllOn.UseVisualStyleBackColor = true;
         this.btn_AllOn.Visible = false;
         this.btn_AllOn.Click += new System.EventHandler(this.btn_AllOn_Click);
         // 
         // checkBox_Port_D
         // 
         this.checkBox_Port_D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.checkBox_Port_D.AutoSize = true;
         this.checkBox_Port_D.Location = new System.Drawing.Point(903, 11);
         this.checkBox_Port_D.Margin = new System.Windows.Forms.Padding(4);
         this.checkBox_Port_D.Name = "checkBox_Port_D";
         this.checkBox_Port_D.Size = new System.Drawing.Size(64, 20);
         this.checkBox_Port_D.TabIndex = 42;
         this.checkBox_Port_D.Text = "Port D";
         this.checkBox_Port_D.UseVisualStyleBackColor = true;
         this.checkBox_Port_D.Visible = false;
         // 
         // checkBox_Port_C
         // 
         this.checkBox_Port_C.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.checkBox_Port_C.AutoSize = true;
         this.checkBox_Port_C.Location = new System.Drawing.Point(791, 11);
         this.checkBox_Port_C.Margin = new System.Windows.Forms.Padding(4);
         this.checkBox_Port_C.Name = "checkBox_Port_C";
         this.checkBox_Port_C.Size = new System.Drawing.Size(63, 20);
         this.checkBox_Port_C.TabIndex = 41;
         this.checkBox_Port_C.Text = "Port C";
         this.checkBox_Port_C.UseVisualStyleBackColor = true;
         this.checkBox_Port_C.Visible = false;
         // 
         // checkBox_Port_B
         // 
         this.checkBox_Port_B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.checkBox_Port_B.AutoSize = true;
         this.checkBox_Port_B.Location = new System.Drawing.Point(679, 11);
         this.checkBox_Port_B.Margin = new System.Windows.Forms.Padding(4);
         this.checkBox_Port_B.Name = "checkBox_Port_B";
         this.checkBox_Port_B.Size = new System.Drawing.Size(63, 20);
         this.checkBox_Port_B.TabIndex = 40;
         this.checkBox_Port_B.Text = "Port B";
         this.checkBox_Port_B.UseVisualStyleBackColor = true;
         this.checkBox_Port_B.Visible = false;
         // 
         // checkBox_Port_A
         // 
         this.checkBox_Port_A.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.checkBox_Port_A.AutoSize = true;
         this.checkBox_Port_A.Location = new System.Drawing.Point(567, 11);
         this.checkBox_Port_A.Margin = new System.Windows.Forms.Padding(4);
         this.checkBox_Port_A.Name = "checkBox_Port_A";
         this.checkBox_Port_A.Size = new System.Drawing.Size(63, 20);
         this.checkBox_Port_A.TabIndex = 39;
         this.checkBox_Port_A.Text = "Port A";
         this.checkBox_Port_A.UseVisualStyleBackColor = true;
         this.checkBox_Port_A.Visible = false;
         // 
         // panel_Bottom
         // 
         this.panel_Bottom.Controls.Add(this.btn_OpenPreselectConfig);
         this.panel_Bottom.Controls.Add(this.checkBox_DontShowReport);
         this.panel_Bottom.Controls.Add(this.btn_Close);
         this.panel_Bottom.Controls.Add(this.btn_Cancel);
         this.panel_Bottom.Controls.Add(this.btn_Ok);
         this.panel_Bottom.Controls.Add(this.btn_StartSearch);
         this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.panel_Bottom.Location = new System.Drawing.Point(0, 573);
         this.panel_Bottom.Margin = new System.Windows.Forms.Padding(4);
         this.panel_Bottom.Name = "panel_Bottom";
         this.panel_Bottom.Size = new System.Drawing.Size(1011, 73);
         this.panel_Bottom.TabIndex = 27;
         // 
         // btn_OpenPreselectConfig
         // 
         this.btn_OpenPreselectConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btn_OpenPreselectConfig.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btn_OpenPreselectConfig.Enabled = false;
         this.btn_OpenPreselectConfig.Location = new System.Drawing.Point(243, 18);
         this.btn_OpenPreselectConfig.Margin = new System.Windows.Forms.Padding(4);
         this.btn_OpenPreselectConfig.Name = "btn_OpenPreselectConfig";
         this.btn_OpenPreselectConfig.Size = new System.Drawing.Size(201, 39);
         this.btn_OpenPreselectConfig.TabIndex = 18;
         this.btn_OpenPreselectConfig.Text = "Prepared Configuration";
         this.btn_OpenPreselectConfig.UseVisualStyleBackColor = true;
         this.btn_OpenPreselectConfig.Visible = false;
         this.btn_OpenPreselectConfig.Click += new System.EventHandler(this.btn_OpenPreselectConfig_Click);
         // 
         // checkBox_DontShowReport
         // 
         this.checkBox_DontShowReport.AutoSize = true;
         this.checkBox_DontShowReport.Location = new System.Drawing.Point(625, 18);
         this.checkBox_DontShowReport.Margin = new System.Windows.Forms.Padding(4);
         this.checkBox_DontShowReport.Name = "checkBox_DontShowReport";
         this.checkBox_DontShowReport.Size = new System.Drawing.Size(130, 20);
         this.checkBox_DontShowReport.TabIndex = 16;
         this.checkBox_DontShowReport.Text = "Don\'t show report";
         this.checkBox_DontShowReport.UseVisualStyleBackColor = true;
         this.checkBox_DontShowReport.Visible = false;
         // 
         // btn_Close
         // 
         this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btn_Close.Location = new System.Drawing.Point(801, 18);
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
         // labelControl_PortD
         // 
         this.labelControl_PortD.BackColor = System.Drawing.Color.Transparent;
         this.labelControl_PortD.Location = new System.Drawing.Point(892, 34);
         this.labelControl_PortD.Name = "labelControl_PortD";
         this.labelControl_PortD.SaveBackColor = System.Drawing.Color.Transparent;
         this.labelControl_PortD.SaveEnabled = true;
         this.labelControl_PortD.Size = new System.Drawing.Size(102, 23);
         this.labelControl_PortD.TabIndex = 48;
         this.labelControl_PortD.Text = "xx";
         this.labelControl_PortD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.labelControl_PortD.Visible = false;
         // 
         // labelControl_PortC
         // 
         this.labelControl_PortC.BackColor = System.Drawing.Color.Transparent;
         this.labelControl_PortC.Location = new System.Drawing.Point(780, 34);
         this.labelControl_PortC.Name = "labelControl_PortC";
         this.labelControl_PortC.SaveBackColor = System.Drawing.Color.Transparent;
         this.labelControl_PortC.SaveEnabled = true;
         this.labelControl_PortC.Size = new System.Drawing.Size(102, 23);
         this.labelControl_PortC.TabIndex = 47;
         this.labelControl_PortC.Text = "xx";
         this.labelControl_PortC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.labelControl_PortC.Visible = false;
         // 
         // labelControl_PortB
         // 
         this.labelControl_PortB.BackColor = System.Drawing.Color.Transparent;
         this.labelControl_PortB.Location = new System.Drawing.Point(668, 34);
         this.labelControl_PortB.Name = "labelControl_PortB";
         this.labelControl_PortB.SaveBackColor = System.Drawing.Color.Transparent;
         this.labelControl_PortB.SaveEnabled = true;
         this.labelControl_PortB.Size = new System.Drawing.Size(102, 23);
         this.labelControl_PortB.TabIndex = 46;
         this.labelControl_PortB.Text = "xx";
         this.labelControl_PortB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.labelControl_PortB.Visible = false;
         // 
         // labelControl_PortA
         // 
         this.labelControl_PortA.BackColor = System.Drawing.Color.Transparent;
         this.labelControl_PortA.Location = new System.Drawing.Point(560, 36);
         this.labelControl_PortA.Name = "labelControl_PortA";
         this.labelControl_PortA.SaveBackColor = System.Drawing.Color.Transparent;
         this.labelControl_PortA.SaveEnabled = true;
         this.labelControl_PortA.Size = new System.Drawing.Size(102, 23);
         this.labelControl_PortA.TabIndex = 45;
         this.labelControl_PortA.Text = "xx";
         this.labelControl_PortA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.labelControl_PortA.Visible = false;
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
         // DeviceSearchRemoteForm
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.AutoSize = false;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.BackColor = System.Drawing.Color.White;
         this.ClientSize = new System.Drawing.Size(1011, 646);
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
         this.Name = "DeviceSearchRemoteForm";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Search Devices";
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CheckDeviceForm_FormClosed);
         this.Load += new System.EventHandler(this.CheckDeviceForm_Load);
         this.panel_Center.ResumeLayout(false);
         this.panel_Top.ResumeLayout(false);
         this.panel_Top.PerformLayout();
         this.panel_Bottom.ResumeLayout(false);
         this.panel_Bottom.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.Label label_ProgressTitle;
      private System.Windows.Forms.Button btn_Ok;
      private System.Windows.Forms.Button btn_Cancel;
      private Common.Controls.ProgressControl progressControl;
      private System.Windows.Forms.Panel panel_Center;
      private System.Windows.Forms.Panel panel_Top;
      private System.Windows.Forms.Panel panel_Bottom;
      private System.Windows.Forms.WebBrowser webBrowser;
      private System.Windows.Forms.Button btn_Close;
      private System.Windows.Forms.CheckBox checkBox_DontShowReport;
      private System.Windows.Forms.Button btn_StartSearch;
      private System.Windows.Forms.CheckBox checkBox_Port_D;
      private System.Windows.Forms.CheckBox checkBox_Port_C;
      private System.Windows.Forms.CheckBox checkBox_Port_B;
      private System.Windows.Forms.CheckBox checkBox_Port_A;
      private System.Windows.Forms.Button btn_AllOn;
      private System.Windows.Forms.Button btn_AllOff;
      private Common.Controls.LabelControl labelControl_PortD;
      private Common.Controls.LabelControl labelControl_PortC;
      private Common.Controls.LabelControl labelControl_PortB;
      private Common.Controls.LabelControl labelControl_PortA;
      private System.Windows.Forms.Button btn_OpenPreselectConfig;
   }
}
