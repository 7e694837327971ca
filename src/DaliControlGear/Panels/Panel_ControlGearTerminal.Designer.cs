namespace DaliControlGear.Panels
{
    partial class Panel_ControlGearTerminal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_ControlGearTerminal));
            this.controlGearTerminalControl = new ControlGearTerminalControl();
            this.SuspendLayout();
            // 
            // controlGearTerminalControl
            // 
            this.controlGearTerminalControl.AutoScroll = true;
            this.controlGearTerminalControl.DaliPortContainer = null;
            this.controlGearTerminalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlGearTerminalControl.Location = new System.Drawing.Point(0, 0);
            this.controlGearTerminalControl.Name = "controlGearTerminalControl";
            this.controlGearTerminalControl.Size = new System.Drawing.Size(915, 601);
            this.controlGearTerminalControl.TabIndex = 0;
            // 
            // Panel_ControlGearTerminal
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(915, 601);
            this.Controls.Add(this.controlGearTerminalControl);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_ControlGearTerminal";
            this.TabText = "TabText = \"Ballast Terminal - No Connection";
            this.Text = "Vorlage";
            this.ResumeLayout(false);
        }

        private ControlGearTerminalControl controlGearTerminalControl;
    }
}
