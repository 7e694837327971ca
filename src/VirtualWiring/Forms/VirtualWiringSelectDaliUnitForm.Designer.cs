using DeviceImage = DaliProfessional_v3.Properties.Resources;

namespace VirtualWiring.Forms
{
  partial class VirtualWiringSelectDaliUnitForm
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualWiringSelectDaliUnitForm));
      this.btn_Ok = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.btn_BlinkStop = new System.Windows.Forms.Button();
      this.btn_Blink = new System.Windows.Forms.Button();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.btn_Scan = new System.Windows.Forms.Button();
      this.btn_AddLanConnection = new System.Windows.Forms.Button();
      this.propertyControl = new Common.Controls.PropertyControl();
      this.baseTreeControl = new Common.Controls.BaseTreeControl();
      this.Btn_New = new System.Windows.Forms.Button();
      this.btn_SaveAs = new System.Windows.Forms.Button();
      this.btn_Save = new System.Windows.Forms.Button();
      this.btn_Open = new System.Windows.Forms.Button();
      this.checkBox_UpdateDeviceConfig = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // btn_Ok
      // 
      this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Ok.Enabled = false;
      this.btn_Ok.Location = new System.Drawing.Point(16, 453);
      this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Ok.Name = "btn_Ok";
      this.btn_Ok.Size = new System.Drawing.Size(201, 39);
      this.btn_Ok.TabIndex = 4;
      this.btn_Ok.Text = "IDS_OK";
      this.btn_Ok.UseVisualStyleBackColor = true;
      this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Cancel.Location = new System.Drawing.Point(736, 453);
      this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(201, 39);
      this.btn_Cancel.TabIndex = 5;
      this.btn_Cancel.Text = "IDS_Cancel";
      this.btn_Cancel.UseVisualStyleBackColor = true;
      this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
      // 
      // btn_BlinkStop
      // 
      this.btn_BlinkStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_BlinkStop.Enabled = false;
      this.btn_BlinkStop.Location = new System.Drawing.Point(171, 394);
      this.btn_BlinkStop.Margin = new System.Windows.Forms.Padding(4);
      this.btn_BlinkStop.Name = "btn_BlinkStop";
      this.btn_BlinkStop.Size = new System.Drawing.Size(157, 28);
      this.btn_BlinkStop.TabIndex = 21;
      this.btn_BlinkStop.Text = "Blink Stop";
      this.btn_BlinkStop.UseVisualStyleBackColor = true;
      this.btn_BlinkStop.Click += new System.EventHandler(this.btn_BlinkStop_Click);
      // 
      // btn_Blink
      // 
      this.btn_Blink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Blink.Enabled = false;
      this.btn_Blink.Location = new System.Drawing.Point(5, 394);
      this.btn_Blink.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Blink.Name = "btn_Blink";
      this.btn_Blink.Size = new System.Drawing.Size(157, 28);
      this.btn_Blink.TabIndex = 20;
      this.btn_Blink.Text = "Device blink";
      this.btn_Blink.UseVisualStyleBackColor = true;
      this.btn_Blink.Click += new System.EventHandler(this.btn_Blink_Click);
      // 
      // timer
      // 
      this.timer.Interval = 20000;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);
      // 
      // btn_Scan
      // 
      this.btn_Scan.Image = DeviceImage.Compare5;
      this.btn_Scan.Location = new System.Drawing.Point(404, 6);
      this.btn_Scan.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Scan.Name = "btn_Scan";
      this.btn_Scan.Size = new System.Drawing.Size(36, 23);
      this.btn_Scan.TabIndex = 3;
      this.btn_Scan.UseVisualStyleBackColor = true;
      this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
      // 
      // btn_AddLanConnection
      // 
      this.btn_AddLanConnection.Image = DeviceImage.Button_ItemAdd;
      this.btn_AddLanConnection.Location = new System.Drawing.Point(360, 5);
      this.btn_AddLanConnection.Margin = new System.Windows.Forms.Padding(4);
      this.btn_AddLanConnection.Name = "btn_AddLanConnection";
      this.btn_AddLanConnection.Size = new System.Drawing.Size(36, 23);
      this.btn_AddLanConnection.TabIndex = 22;
      this.btn_AddLanConnection.UseVisualStyleBackColor = true;
      this.btn_AddLanConnection.Click += new System.EventHandler(this.btn_AddLanConnection_Click);
      // 
      // propertyControl
      // 
      this.propertyControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.propertyControl.BackColor = System.Drawing.Color.Transparent;
      this.propertyControl.Data = null;
      this.propertyControl.FlagEditChangeItems = false;
      this.propertyControl.FlagForceReadOnly = false;
      this.propertyControl.Location = new System.Drawing.Point(448, 5);
      this.propertyControl.Margin = new System.Windows.Forms.Padding(5);
      this.propertyControl.Name = "propertyControl";
      this.propertyControl.PropTemporaryPropertyControlText = null;
      this.propertyControl.Size = new System.Drawing.Size(500, 417);
      this.propertyControl.TabIndex = 19;
      // 
      // baseTreeControl
      // 
      this.baseTreeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.baseTreeControl.BackColor = System.Drawing.Color.Transparent;
      this.baseTreeControl.Location = new System.Drawing.Point(5, 32);
      this.baseTreeControl.Margin = new System.Windows.Forms.Padding(4);
      this.baseTreeControl.Name = "baseTreeControl";
      this.baseTreeControl.SelectElement = null;
      this.baseTreeControl.Size = new System.Drawing.Size(437, 354);
      this.baseTreeControl.TabIndex = 12;
      this.baseTreeControl.OnSelectionChangeWithTag += new Common.Controls.TreeSelectionChangeEventHandlerWithTag(this.baseTreeControl_OnSelectionChangeWithTag);
      // 
      // Btn_New
      // 
      this.Btn_New.Image = ((System.Drawing.Image)(resources.GetObject("Btn_New.Image")));
      this.Btn_New.Location = new System.Drawing.Point(5, 2);
      this.Btn_New.Margin = new System.Windows.Forms.Padding(4);
      this.Btn_New.Name = "Btn_New";
      this.Btn_New.Size = new System.Drawing.Size(64, 28);
      this.Btn_New.TabIndex = 30;
      this.Btn_New.UseVisualStyleBackColor = true;
      this.Btn_New.Click += new System.EventHandler(this.Btn_New_Click);
      // 
      // btn_SaveAs
      // 
      this.btn_SaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btn_SaveAs.Image")));
      this.btn_SaveAs.Location = new System.Drawing.Point(221, 2);
      this.btn_SaveAs.Margin = new System.Windows.Forms.Padding(4);
      this.btn_SaveAs.Name = "btn_SaveAs";
      this.btn_SaveAs.Size = new System.Drawing.Size(64, 28);
      this.btn_SaveAs.TabIndex = 29;
      this.btn_SaveAs.UseVisualStyleBackColor = true;
      this.btn_SaveAs.Click += new System.EventHandler(this.btn_SaveAs_Click);
      // 
      // btn_Save
      // 
      this.btn_Save.Image = ((System.Drawing.Image)(resources.GetObject("btn_Save.Image")));
      this.btn_Save.Location = new System.Drawing.Point(149, 2);
      this.btn_Save.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Save.Name = "btn_Save";
      this.btn_Save.Size = new System.Drawing.Size(64, 28);
      this.btn_Save.TabIndex = 28;
      this.btn_Save.UseVisualStyleBackColor = true;
      this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
      // 
      // btn_Open
      // 
      this.btn_Open.Image = ((System.Drawing.Image)(resources.GetObject("btn_Open.Image")));
      this.btn_Open.Location = new System.Drawing.Point(77, 2);
      this.btn_Open.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Open.Name = "btn_Open";
      this.btn_Open.Size = new System.Drawing.Size(64, 28);
      this.btn_Open.TabIndex = 27;
      this.btn_Open.UseVisualStyleBackColor = true;
      this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
      // 
      // checkBox_UpdateDeviceConfig
      // 
      this.checkBox_UpdateDeviceConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkBox_UpdateDeviceConfig.AutoSize = true;
      this.checkBox_UpdateDeviceConfig.Checked = true;
      this.checkBox_UpdateDeviceConfig.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox_UpdateDeviceConfig.Enabled = false;
      this.checkBox_UpdateDeviceConfig.Location = new System.Drawing.Point(239, 465);
      this.checkBox_UpdateDeviceConfig.Name = "checkBox_UpdateDeviceConfig";
      this.checkBox_UpdateDeviceConfig.Size = new System.Drawing.Size(201, 17);
      this.checkBox_UpdateDeviceConfig.TabIndex = 31;
      this.checkBox_UpdateDeviceConfig.Text = "Read out actual device configuration";
      this.checkBox_UpdateDeviceConfig.UseVisualStyleBackColor = true;
      this.checkBox_UpdateDeviceConfig.Visible = false;
      // 
      // VirtualWiringSelectDaliUnitForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(953, 529);
      this.ControlBox = false;
      this.Controls.Add(this.checkBox_UpdateDeviceConfig);
      this.Controls.Add(this.Btn_New);
      this.Controls.Add(this.btn_SaveAs);
      this.Controls.Add(this.btn_Save);
      this.Controls.Add(this.btn_Open);
      this.Controls.Add(this.btn_AddLanConnection);
      this.Controls.Add(this.btn_BlinkStop);
      this.Controls.Add(this.btn_Blink);
      this.Controls.Add(this.propertyControl);
      this.Controls.Add(this.baseTreeControl);
      this.Controls.Add(this.btn_Cancel);
      this.Controls.Add(this.btn_Scan);
      this.Controls.Add(this.btn_Ok);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MinimumSize = new System.Drawing.Size(955, 530);
      this.Name = "VirtualWiringSelectDaliUnitForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Professionals suchen";
      this.Load += new System.EventHandler(this.VirtualWiringSelectDaliUnitForm_Load);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VirtualWiringSelectDaliUnitForm_FormClosed);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Button btn_Scan;
    private System.Windows.Forms.Button btn_Ok;
    private System.Windows.Forms.Button btn_Cancel;
    private Common.Controls.BaseTreeControl baseTreeControl;
    private Common.Controls.PropertyControl propertyControl;
    private System.Windows.Forms.Button btn_BlinkStop;
    private System.Windows.Forms.Button btn_Blink;
    private System.Windows.Forms.Timer timer;
    private System.Windows.Forms.Button btn_AddLanConnection;
    private System.Windows.Forms.Button Btn_New;
    private System.Windows.Forms.Button btn_SaveAs;
    private System.Windows.Forms.Button btn_Save;
    private System.Windows.Forms.Button btn_Open;
    private System.Windows.Forms.CheckBox checkBox_UpdateDeviceConfig;
  }
}
