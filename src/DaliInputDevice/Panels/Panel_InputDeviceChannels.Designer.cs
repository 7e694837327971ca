namespace DaliInputDevice.Panels
{
  partial class Panel_InputDeviceChannels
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_InputDeviceChannels));
      this.inputChannelContainerControl = new DaliInputDevice.Controls.InputChannelContainerControl();
      this.SuspendLayout();
      // 
      // inputChannelContainerControl
      // 
      this.inputChannelContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inputChannelContainerControl.Location = new System.Drawing.Point(0, 0);
      this.inputChannelContainerControl.Name = "inputChannelContainerControl";
      this.inputChannelContainerControl.Size = new System.Drawing.Size(1110, 538);
      this.inputChannelContainerControl.TabIndex = 0;
      // 
      // Panel_InputDeviceChannels
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(1110, 538);
      this.Controls.Add(this.inputChannelContainerControl);
      this.HideOnClose = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Panel_InputDeviceChannels";
      this.TabText = "Input Channels - No Connection";
      this.Text = "Vorlage";
      this.ResumeLayout(false);
    }

    private DaliInputDevice.Controls.InputChannelContainerControl inputChannelContainerControl;
  }
}
