using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Controls;

namespace KNX_BAOS.Forms {
  public partial class KnxBaosSearchForm : Form {
    #region private fields
    private System.ComponentModel.IContainer components = null;

    private Button btn_Ok;
    private Button btn_TestOff;
    private Button btn_TestOn;
    private Common.Controls.BaseListControl baseListControl_Input;
    private System.Windows.Forms.Timer timer;
    private Button btn_Scan;
    private Common.Controls.LabelControl labelControl_DeviceInfo;
    private Button btn_TestSend;
    private ByteControl byteControl_TestValue;
    private ProgressControl progressControl;
    private Common.Controls.LabelControl labelControl_DeviceCount;
    private Button btn_DimDown;
    private Button btn_DimStop;
    private Button btn_DimUp;
    private Button btn_SearchByIp;
    private CheckBox checkBox_DeviceGeneration;
    #endregion

    #region dispose
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    #region Windows Form Designer generated code

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
      btn_Ok = new Button();
      btn_TestOff = new Button();
      btn_TestOn = new Button();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.btn_Scan = new System.Windows.Forms.Button();
      this.btn_TestSend = new System.Windows.Forms.Button();
      this.btn_DimDown = new System.Windows.Forms.Button();
      this.btn_DimStop = new System.Windows.Forms.Button();
      this.btn_DimUp = new System.Windows.Forms.Button();
      this.btn_SearchByIp = new System.Windows.Forms.Button();
      this.checkBox_DeviceGeneration = new System.Windows.Forms.CheckBox();
      this.labelControl_DeviceCount = new Common.Controls.LabelControl();
      this.labelControl_DeviceInfo = new Common.Controls.LabelControl();
      this.baseListControl_Input = new Common.Controls.BaseListControl();
      this.byteControl_TestValue = new Common.Controls.ByteControl();
      this.progressControl = new Common.Controls.ProgressControl();
      this.SuspendLayout();
      // 
      // btn_Ok
      // 
      this.btn_Ok.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btn_Ok.Location = new System.Drawing.Point(339, 563);
      this.btn_Ok.Name = "btn_Ok";
      this.btn_Ok.Size = new System.Drawing.Size(104, 32);
      this.btn_Ok.TabIndex = 34;
      this.btn_Ok.Text = "Close";
      this.btn_Ok.UseVisualStyleBackColor = true;
      this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
      // 
      // btn_TestOff
      // 
      this.btn_TestOff.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btn_TestOff.Location = new System.Drawing.Point(93, 515);
      this.btn_TestOff.Name = "btn_TestOff";
      this.btn_TestOff.Size = new System.Drawing.Size(75, 23);
      this.btn_TestOff.TabIndex = 42;
      this.btn_TestOff.Text = "Off";
      this.btn_TestOff.UseVisualStyleBackColor = true;
      this.btn_TestOff.Click += new System.EventHandler(this.btn_TestOff_Click);
      // 
      // btn_TestOn
      // 
      this.btn_TestOn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btn_TestOn.Location = new System.Drawing.Point(12, 515);
      this.btn_TestOn.Name = "btn_TestOn";
      this.btn_TestOn.Size = new System.Drawing.Size(75, 23);
      this.btn_TestOn.TabIndex = 41;
      this.btn_TestOn.Text = "On";
      this.btn_TestOn.UseVisualStyleBackColor = true;
      this.btn_TestOn.Click += new System.EventHandler(this.btn_TestOn_Click);
      // 
      // timer
      // 
      this.timer.Enabled = true;
      this.timer.Interval = 10000;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);
      // 
      // btn_Scan
      // 
      this.btn_Scan.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btn_Scan.Image = global::DaliProfessional_v3.Properties.Resources.Compare5;
      this.btn_Scan.Location = new System.Drawing.Point(12, 10);
      this.btn_Scan.Name = "btn_Scan";
      this.btn_Scan.Size = new System.Drawing.Size(27, 19);
      this.btn_Scan.TabIndex = 52;
      this.btn_Scan.UseVisualStyleBackColor = true;
      this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
      // 
      // btn_TestSend
      // 
      this.btn_TestSend.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btn_TestSend.Location = new System.Drawing.Point(93, 515);
      this.btn_TestSend.Name = "btn_TestSend";
      this.btn_TestSend.Size = new System.Drawing.Size(75, 23);
      this.btn_TestSend.TabIndex = 54;
      this.btn_TestSend.Text = "->";
      this.btn_TestSend.UseVisualStyleBackColor = true;
      this.btn_TestSend.Click += new System.EventHandler(this.btn_TestSend_Click);
      // 
      // btn_DimDown
      // 
      this.btn_DimDown.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btn_DimDown.Location = new System.Drawing.Point(12, 515);
      this.btn_DimDown.Name = "btn_DimDown";
      this.btn_DimDown.Size = new System.Drawing.Size(75, 23);
      this.btn_DimDown.TabIndex = 58;
      this.btn_DimDown.Text = "Down";
      this.btn_DimDown.UseVisualStyleBackColor = true;
      this.btn_DimDown.Visible = false;
      this.btn_DimDown.Click += new System.EventHandler(this.btn_DimDown_Click);
      // 
      // btn_DimStop
      // 
      this.btn_DimStop.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btn_DimStop.Location = new System.Drawing.Point(93, 515);
      this.btn_DimStop.Name = "btn_DimStop";
      this.btn_DimStop.Size = new System.Drawing.Size(75, 23);
      this.btn_DimStop.TabIndex = 59;
      this.btn_DimStop.Text = "Stop";
      this.btn_DimStop.UseVisualStyleBackColor = true;
      this.btn_DimStop.Visible = false;
      this.btn_DimStop.Click += new System.EventHandler(this.btn_DimStop_Click);
      // 
      // btn_DimUp
      // 
      this.btn_DimUp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btn_DimUp.Location = new System.Drawing.Point(174, 515);
      this.btn_DimUp.Name = "btn_DimUp";
      this.btn_DimUp.Size = new System.Drawing.Size(75, 23);
      this.btn_DimUp.TabIndex = 60;
      this.btn_DimUp.Text = "Up";
      this.btn_DimUp.UseVisualStyleBackColor = true;
      this.btn_DimUp.Visible = false;
      this.btn_DimUp.Click += new System.EventHandler(this.btn_DimUp_Click);
      // 
      // btn_SearchByIp
      // 
      this.btn_SearchByIp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btn_SearchByIp.Image = global::DaliProfessional_v3.Properties.Resources.Button_Config;
      this.btn_SearchByIp.Location = new System.Drawing.Point(721, 10);
      this.btn_SearchByIp.Name = "btn_SearchByIp";
      this.btn_SearchByIp.Size = new System.Drawing.Size(27, 19);
      this.btn_SearchByIp.TabIndex = 61;
      this.btn_SearchByIp.UseVisualStyleBackColor = true;
      this.btn_SearchByIp.Click += new System.EventHandler(this.btn_SearchByIp_Click);
      // 
      // checkBox_DeviceGeneration
      // 
      this.checkBox_DeviceGeneration.AutoSize = true;
      this.checkBox_DeviceGeneration.Checked = true;
      this.checkBox_DeviceGeneration.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox_DeviceGeneration.Location = new System.Drawing.Point(12, 572);
      this.checkBox_DeviceGeneration.Name = "checkBox_DeviceGeneration";
      this.checkBox_DeviceGeneration.Size = new System.Drawing.Size(137, 17);
      this.checkBox_DeviceGeneration.TabIndex = 62;
      this.checkBox_DeviceGeneration.Text = "Device auto generation";
      this.checkBox_DeviceGeneration.UseVisualStyleBackColor = true;
      this.checkBox_DeviceGeneration.Visible = false;
      // 
      // labelControl_DeviceCount
      // 
      this.labelControl_DeviceCount.BackColor = System.Drawing.SystemColors.Control;
      this.labelControl_DeviceCount.Location = new System.Drawing.Point(546, 512);
      this.labelControl_DeviceCount.Name = "labelControl_DeviceCount";
      this.labelControl_DeviceCount.SaveBackColor = System.Drawing.SystemColors.Control;
      this.labelControl_DeviceCount.SaveEnabled = true;
      this.labelControl_DeviceCount.Size = new System.Drawing.Size(50, 23);
      this.labelControl_DeviceCount.TabIndex = 57;
      this.labelControl_DeviceCount.Text = "0";
      this.labelControl_DeviceCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelControl_DeviceCount.Visible = false;
      // 
      // labelControl_DeviceInfo
      // 
      this.labelControl_DeviceInfo.BackColor = System.Drawing.SystemColors.Control;
      this.labelControl_DeviceInfo.BorderStyle = BorderStyle.Fixed3D;
      this.labelControl_DeviceInfo.Location = new System.Drawing.Point(48, 12);
      this.labelControl_DeviceInfo.Name = "labelControl_DeviceInfo";
      this.labelControl_DeviceInfo.SaveBackColor = System.Drawing.SystemColors.Control;
      this.labelControl_DeviceInfo.SaveEnabled = true;
      this.labelControl_DeviceInfo.Size = new System.Drawing.Size(667, 17);
      this.labelControl_DeviceInfo.TabIndex = 53;
      this.labelControl_DeviceInfo.Text = "No device";
      this.labelControl_DeviceInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // baseListControl_Input
      // 
      this.baseListControl_Input.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                  | AnchorStyles.Left)));
      this.baseListControl_Input.BackColor = System.Drawing.Color.Transparent;
      this.baseListControl_Input.BlockGoAutoToTheFirstLine = true;
      dataItemDiscriptorList1.AllReadOnly = false;
      this.baseListControl_Input.DataItemList = dataItemDiscriptorList1;
      this.baseListControl_Input.DiagnosticName = "KnxBaosSearchForm";
      this.baseListControl_Input.DragEnabled = false;
      this.baseListControl_Input.Element = null;
      this.baseListControl_Input.FirstItemVisible = false;
      this.baseListControl_Input.FixTextColor = false;
      this.baseListControl_Input.IndexVisible = false;
      this.baseListControl_Input.ListContextMenuStrip = null;
      this.baseListControl_Input.Location = new System.Drawing.Point(12, 37);
      this.baseListControl_Input.MenuVisible = false;
      this.baseListControl_Input.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
      this.baseListControl_Input.MultiSelect = false;
      this.baseListControl_Input.Name = "baseListControl_Input";
      this.baseListControl_Input.SelectElement = null;
      this.baseListControl_Input.Size = new System.Drawing.Size(736, 472);
      this.baseListControl_Input.TabIndex = 44;
      this.baseListControl_Input.TextColor = System.Drawing.Color.Black;
      this.baseListControl_Input.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Input_OnSelectionChange);
      // 
      // byteControl_TestValue
      // 
      this.byteControl_TestValue.BackColor = System.Drawing.Color.Transparent;
      this.byteControl_TestValue.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
      this.byteControl_TestValue.ClearTextBackColor = System.Drawing.Color.DarkGray;
      this.byteControl_TestValue.DefaultWert = 0;
      this.byteControl_TestValue.IgnoreInvalidValues = false;
      this.byteControl_TestValue.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
      this.byteControl_TestValue.InputMask = false;
      this.byteControl_TestValue.InputMaskEnable = false;
      this.byteControl_TestValue.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
      this.byteControl_TestValue.InvalidTextBackColor = System.Drawing.Color.LightBlue;
      this.byteControl_TestValue.Location = new System.Drawing.Point(12, 515);
      this.byteControl_TestValue.MaxWert = ((byte)(255));
      this.byteControl_TestValue.MinimumSize = new System.Drawing.Size(20, 20);
      this.byteControl_TestValue.MinWert = ((byte)(0));
      this.byteControl_TestValue.Name = "byteControl_TestValue";
      this.byteControl_TestValue.ReadOnly = false;
      this.byteControl_TestValue.ShowDisableForMask = false;
      this.byteControl_TestValue.ShowInvalid = false;
      this.byteControl_TestValue.Size = new System.Drawing.Size(75, 20);
      this.byteControl_TestValue.StartWithOne = false;
      this.byteControl_TestValue.TabIndex = 55;
      this.byteControl_TestValue.TextBackColor = System.Drawing.Color.White;
      this.byteControl_TestValue.Valid = false;
      this.byteControl_TestValue.ValidEnable = false;
      this.byteControl_TestValue.Wert = ((byte)(0));
      // 
      // progressControl
      // 
      this.progressControl.AutoUpdate = false;
      this.progressControl.BackColor = System.Drawing.Color.Transparent;
      this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
      this.progressControl.HideCancelButton = false;
      this.progressControl.Location = new System.Drawing.Point(600, 515);
      this.progressControl.Name = "progressControl";
      this.progressControl.Progress = null;
      this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
      this.progressControl.Size = new System.Drawing.Size(169, 19);
      this.progressControl.TabIndex = 56;
      this.progressControl.ValueColor = System.Drawing.Color.Lime;
      // 
      // KnxBaosSearchForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(760, 607);
      this.ControlBox = false;
      this.Controls.Add(this.checkBox_DeviceGeneration);
      this.Controls.Add(this.btn_SearchByIp);
      this.Controls.Add(this.btn_DimUp);
      this.Controls.Add(this.btn_DimStop);
      this.Controls.Add(this.btn_DimDown);
      this.Controls.Add(this.labelControl_DeviceCount);
      this.Controls.Add(this.labelControl_DeviceInfo);
      this.Controls.Add(this.btn_Scan);
      this.Controls.Add(this.baseListControl_Input);
      this.Controls.Add(this.btn_TestOff);
      this.Controls.Add(this.btn_TestOn);
      this.Controls.Add(this.btn_Ok);
      this.Controls.Add(this.byteControl_TestValue);
      this.Controls.Add(this.btn_TestSend);
      this.Controls.Add(this.progressControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "KnxBaosSearchForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "KNX BAOS Search";
      this.Load += new System.EventHandler(this.KnxBaosSearchForm_Load);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KnxBaosSearchForm_FormClosed);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
