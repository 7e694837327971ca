namespace DaliInputDevice.Panels
{
  partial class Panel_InputDevice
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
      new Common.DataItemDiscriptorList();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_InputDevice));
      this.daliInputDeviceContainerControl = new DaliInputDevice.Controls.InputDeviceContatainerControl();
      this.SuspendLayout();
      // 
      // daliInputDeviceContainerControl
      // 
      this.daliInputDeviceContainerControl.AutoSize = true;
      this.daliInputDeviceContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.daliInputDeviceContainerControl.Location = new System.Drawing.Point(0, 0);
      this.daliInputDeviceContainerControl.Name = "daliInputDeviceContainerControl";
      this.daliInputDeviceContainerControl.Size = new System.Drawing.Size(665, 538);
      this.daliInputDeviceContainerControl.TabIndex = 0;
      // 
      // Panel_InputDevice
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(665, 538);
      this.Controls.Add(this.daliInputDeviceContainerControl);
      this.HideOnClose = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Panel_InputDevice";
      this.TabText = "Dali Coupler";
      this.Text = "Vorlage";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DaliInputDevice.Controls.InputDeviceContatainerControl daliInputDeviceContainerControl;
  }
}
