namespace DaliInputDevice.Panels
{
  partial class Panel_InputDeviceTerminal_v2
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_InputDeviceTerminal_v2));
      this.inputDeviceTerminalControl = new DaliInputDevice.Controls.InputDeviceTerminalControl_v2();
      this.SuspendLayout();
      // 
      // inputDeviceTerminalControl
      // 
      this.inputDeviceTerminalControl.AutoScroll = true;
      this.inputDeviceTerminalControl.DaliPortContainer = null;
      this.inputDeviceTerminalControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inputDeviceTerminalControl.Location = new System.Drawing.Point(0, 0);
      this.inputDeviceTerminalControl.Name = "inputDeviceTerminalControl";
      this.inputDeviceTerminalControl.Size = new System.Drawing.Size(531, 607);
      this.inputDeviceTerminalControl.TabIndex = 0;
      // 
      // Panel_InputDeviceTerminal_v2
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(531, 607);
      this.Controls.Add(this.inputDeviceTerminalControl);
      this.HideOnClose = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Panel_InputDeviceTerminal_v2";
      this.TabText = "Coupler v2 Terminal";
      this.Text = "Vorlage";
      this.ResumeLayout(false);
    }

    private DaliInputDevice.Controls.InputDeviceTerminalControl_v2 inputDeviceTerminalControl;
  }
}
