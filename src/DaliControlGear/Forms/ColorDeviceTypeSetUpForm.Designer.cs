namespace DaliControlGear.Forms
{
  partial class ColorDeviceTypeSetUpForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
      this.button_OK = new System.Windows.Forms.Button();
      this.button_Cancel = new System.Windows.Forms.Button();
      this.groupBox_Filter = new System.Windows.Forms.GroupBox();
      this.radioButton_FilterAllPorts = new System.Windows.Forms.RadioButton();
      this.radioButton_Filter_A = new System.Windows.Forms.RadioButton();
      this.radioButton_Filter_B = new System.Windows.Forms.RadioButton();
      this.radioButton_Filter_C = new System.Windows.Forms.RadioButton();
      this.radioButton_Filter_D = new System.Windows.Forms.RadioButton();
      this.btn_Change = new System.Windows.Forms.Button();
      this.baseListControl_Gear = new Common.Controls.BaseListControl();
      this.groupBox_Filter.SuspendLayout();
      this.SuspendLayout();
      // 
      // button_OK
      // 
      this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.button_OK.Location = new System.Drawing.Point(298, 518);
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = new System.Drawing.Size(102, 34);
      this.button_OK.TabIndex = 33;
      this.button_OK.Text = "Close";
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // button_Cancel
      // 
      this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Cancel.Location = new System.Drawing.Point(577, 518);
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.Size = new System.Drawing.Size(102, 34);
      this.button_Cancel.TabIndex = 34;
      this.button_Cancel.Text = "Cancel";
      this.button_Cancel.UseVisualStyleBackColor = true;
      this.button_Cancel.Visible = false;
      // 
      // groupBox_Filter
      // 
      this.groupBox_Filter.Controls.Add(this.radioButton_FilterAllPorts);
      this.groupBox_Filter.Controls.Add(this.radioButton_Filter_A);
      this.groupBox_Filter.Controls.Add(this.radioButton_Filter_B);
      this.groupBox_Filter.Controls.Add(this.radioButton_Filter_C);
      this.groupBox_Filter.Controls.Add(this.radioButton_Filter_D);
      this.groupBox_Filter.Location = new System.Drawing.Point(12, 12);
      this.groupBox_Filter.Name = "groupBox_Filter";
      this.groupBox_Filter.Size = new System.Drawing.Size(239, 49);
      this.groupBox_Filter.TabIndex = 44;
      this.groupBox_Filter.TabStop = false;
      this.groupBox_Filter.Text = "Filter";
      // 
      // radioButton_FilterAllPorts
      // 
      this.radioButton_FilterAllPorts.AutoSize = true;
      this.radioButton_FilterAllPorts.Checked = true;
      this.radioButton_FilterAllPorts.Location = new System.Drawing.Point(8, 19);
      this.radioButton_FilterAllPorts.Name = "radioButton_FilterAllPorts";
      this.radioButton_FilterAllPorts.Size = new System.Drawing.Size(63, 17);
      this.radioButton_FilterAllPorts.TabIndex = 32;
      this.radioButton_FilterAllPorts.TabStop = true;
      this.radioButton_FilterAllPorts.Text = "All Ports";
      this.radioButton_FilterAllPorts.UseVisualStyleBackColor = true;
      this.radioButton_FilterAllPorts.Click += new System.EventHandler(this.radioButton_Filter_Click);
      // 
      // radioButton_Filter_A
      // 
      this.radioButton_Filter_A.AutoSize = true;
      this.radioButton_Filter_A.Location = new System.Drawing.Point(89, 19);
      this.radioButton_Filter_A.Name = "radioButton_Filter_A";
      this.radioButton_Filter_A.Size = new System.Drawing.Size(32, 17);
      this.radioButton_Filter_A.TabIndex = 33;
      this.radioButton_Filter_A.TabStop = true;
      this.radioButton_Filter_A.Text = "A";
      this.radioButton_Filter_A.UseVisualStyleBackColor = true;
      this.radioButton_Filter_A.Click += new System.EventHandler(this.radioButton_Filter_Click);
      // 
      // radioButton_Filter_B
      // 
      this.radioButton_Filter_B.AutoSize = true;
      this.radioButton_Filter_B.Location = new System.Drawing.Point(125, 19);
      this.radioButton_Filter_B.Name = "radioButton_Filter_B";
      this.radioButton_Filter_B.Size = new System.Drawing.Size(32, 17);
      this.radioButton_Filter_B.TabIndex = 34;
      this.radioButton_Filter_B.TabStop = true;
      this.radioButton_Filter_B.Text = "B";
      this.radioButton_Filter_B.UseVisualStyleBackColor = true;
      this.radioButton_Filter_B.Click += new System.EventHandler(this.radioButton_Filter_Click);
      // 
      // radioButton_Filter_C
      // 
      this.radioButton_Filter_C.AutoSize = true;
      this.radioButton_Filter_C.Location = new System.Drawing.Point(161, 19);
      this.radioButton_Filter_C.Name = "radioButton_Filter_C";
      this.radioButton_Filter_C.Size = new System.Drawing.Size(32, 17);
      this.radioButton_Filter_C.TabIndex = 35;
      this.radioButton_Filter_C.TabStop = true;
      this.radioButton_Filter_C.Text = "C";
      this.radioButton_Filter_C.UseVisualStyleBackColor = true;
      this.radioButton_Filter_C.Click += new System.EventHandler(this.radioButton_Filter_Click);
      // 
      // radioButton_Filter_D
      // 
      this.radioButton_Filter_D.AutoSize = true;
      this.radioButton_Filter_D.Location = new System.Drawing.Point(197, 19);
      this.radioButton_Filter_D.Name = "radioButton_Filter_D";
      this.radioButton_Filter_D.Size = new System.Drawing.Size(33, 17);
      this.radioButton_Filter_D.TabIndex = 36;
      this.radioButton_Filter_D.TabStop = true;
      this.radioButton_Filter_D.Text = "D";
      this.radioButton_Filter_D.UseVisualStyleBackColor = true;
      this.radioButton_Filter_D.Click += new System.EventHandler(this.radioButton_Filter_Click);
      // 
      // btn_Change
      // 
      this.btn_Change.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Change.Location = new System.Drawing.Point(12, 469);
      this.btn_Change.Name = "btn_Change";
      this.btn_Change.Size = new System.Drawing.Size(102, 34);
      this.btn_Change.TabIndex = 45;
      this.btn_Change.Text = "Change";
      this.btn_Change.UseVisualStyleBackColor = true;
      this.btn_Change.Click += new System.EventHandler(this.btn_Change_Click);
      // 
      // baseListControl_Gear
      // 
      this.baseListControl_Gear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.baseListControl_Gear.BackColor = System.Drawing.Color.Transparent;
      this.baseListControl_Gear.BlockGoAutoToTheFirstLine = false;
      this.baseListControl_Gear.DataItemList = dataItemDiscriptorList1;
      this.baseListControl_Gear.DiagnosticName = "NamingGearForm_Gear";
      this.baseListControl_Gear.DragEnabled = false;
      this.baseListControl_Gear.Element = null;
      this.baseListControl_Gear.FirstItemVisible = true;
      this.baseListControl_Gear.FixTextColor = false;
      this.baseListControl_Gear.IndexVisible = false;
      this.baseListControl_Gear.Location = new System.Drawing.Point(12, 67);
      this.baseListControl_Gear.MenuVisible = true;
      this.baseListControl_Gear.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
      this.baseListControl_Gear.MultiSelect = true;
      this.baseListControl_Gear.Name = "baseListControl_Gear";
      this.baseListControl_Gear.SelectElement = null;
      this.baseListControl_Gear.Size = new System.Drawing.Size(674, 396);
      this.baseListControl_Gear.TabIndex = 35;
      this.baseListControl_Gear.TextColor = System.Drawing.Color.Black;
      this.baseListControl_Gear.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Gear_OnSelectionChange);
      // 
      // ColorDeviceTypeSetUpForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(700, 566);
      this.ControlBox = false;
      this.Controls.Add(this.btn_Change);
      this.Controls.Add(this.groupBox_Filter);
      this.Controls.Add(this.baseListControl_Gear);
      this.Controls.Add(this.button_Cancel);
      this.Controls.Add(this.button_OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "ColorDeviceTypeSetUpForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Color Device Type - Set Up";
      this.Load += new System.EventHandler(this.ColorDeviceTypeSetUpForm_Load);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ColorDeviceTypeSetUpForm_FormClosed);
      this.groupBox_Filter.ResumeLayout(false);
      this.groupBox_Filter.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button button_OK;
    private System.Windows.Forms.Button button_Cancel;
    private Common.Controls.BaseListControl baseListControl_Gear;
    private System.Windows.Forms.GroupBox groupBox_Filter;
    private System.Windows.Forms.RadioButton radioButton_FilterAllPorts;
    private System.Windows.Forms.RadioButton radioButton_Filter_A;
    private System.Windows.Forms.RadioButton radioButton_Filter_B;
    private System.Windows.Forms.RadioButton radioButton_Filter_C;
    private System.Windows.Forms.RadioButton radioButton_Filter_D;
    private System.Windows.Forms.Button btn_Change;
  }
}
