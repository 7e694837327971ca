namespace DaliControlGear.Forms
{
  partial class ColorDeviceTypeSetUpValueForm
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
      this.label_PhysMinMired = new System.Windows.Forms.Label();
      this.numericUpDown_PhysMinMired = new System.Windows.Forms.NumericUpDown();
      this.label_PhysMaxMired = new System.Windows.Forms.Label();
      this.numericUpDown_PhysMaxMired = new System.Windows.Forms.NumericUpDown();
      this.checkBox_AutoUpdateLimits = new System.Windows.Forms.CheckBox();
      this.btn_Ok = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PhysMinMired)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PhysMaxMired)).BeginInit();
      this.SuspendLayout();
      // 
      // label_PhysMinMired
      // 
      this.label_PhysMinMired.Location = new System.Drawing.Point(12, 14);
      this.label_PhysMinMired.Name = "label_PhysMinMired";
      this.label_PhysMinMired.Size = new System.Drawing.Size(200, 20);
      this.label_PhysMinMired.TabIndex = 0;
      // 
      // numericUpDown_PhysMinMired
      // 
      this.numericUpDown_PhysMinMired.Location = new System.Drawing.Point(220, 12);
      this.numericUpDown_PhysMinMired.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
      this.numericUpDown_PhysMinMired.Name = "numericUpDown_PhysMinMired";
      this.numericUpDown_PhysMinMired.Size = new System.Drawing.Size(80, 20);
      this.numericUpDown_PhysMinMired.TabIndex = 1;
      // 
      // label_PhysMaxMired
      // 
      this.label_PhysMaxMired.Location = new System.Drawing.Point(12, 42);
      this.label_PhysMaxMired.Name = "label_PhysMaxMired";
      this.label_PhysMaxMired.Size = new System.Drawing.Size(200, 20);
      this.label_PhysMaxMired.TabIndex = 2;
      // 
      // numericUpDown_PhysMaxMired
      // 
      this.numericUpDown_PhysMaxMired.Location = new System.Drawing.Point(220, 40);
      this.numericUpDown_PhysMaxMired.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
      this.numericUpDown_PhysMaxMired.Name = "numericUpDown_PhysMaxMired";
      this.numericUpDown_PhysMaxMired.Size = new System.Drawing.Size(80, 20);
      this.numericUpDown_PhysMaxMired.TabIndex = 3;
      // 
      // checkBox_AutoUpdateLimits
      // 
      this.checkBox_AutoUpdateLimits.Location = new System.Drawing.Point(12, 70);
      this.checkBox_AutoUpdateLimits.Name = "checkBox_AutoUpdateLimits";
      this.checkBox_AutoUpdateLimits.Size = new System.Drawing.Size(288, 20);
      this.checkBox_AutoUpdateLimits.TabIndex = 4;
      // 
      // btn_Ok
      // 
      this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btn_Ok.Location = new System.Drawing.Point(144, 102);
      this.btn_Ok.Name = "btn_Ok";
      this.btn_Ok.Size = new System.Drawing.Size(75, 23);
      this.btn_Ok.TabIndex = 5;
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Cancel.Location = new System.Drawing.Point(225, 102);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
      this.btn_Cancel.TabIndex = 6;
      // 
      // ColorDeviceTypeSetUpValueForm
      // 
      this.AcceptButton = this.btn_Ok;
      this.CancelButton = this.btn_Cancel;
      this.ClientSize = new System.Drawing.Size(312, 137);
      this.Controls.Add(this.label_PhysMinMired);
      this.Controls.Add(this.numericUpDown_PhysMinMired);
      this.Controls.Add(this.label_PhysMaxMired);
      this.Controls.Add(this.numericUpDown_PhysMaxMired);
      this.Controls.Add(this.checkBox_AutoUpdateLimits);
      this.Controls.Add(this.btn_Ok);
      this.Controls.Add(this.btn_Cancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ColorDeviceTypeSetUpValueForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PhysMinMired)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PhysMaxMired)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Label label_PhysMinMired;
    private System.Windows.Forms.NumericUpDown numericUpDown_PhysMinMired;
    private System.Windows.Forms.Label label_PhysMaxMired;
    private System.Windows.Forms.NumericUpDown numericUpDown_PhysMaxMired;
    private System.Windows.Forms.CheckBox checkBox_AutoUpdateLimits;
    private System.Windows.Forms.Button btn_Ok;
    private System.Windows.Forms.Button btn_Cancel;
  }
}
