namespace DaliControlGear.Panels
{
    partial class Panel_ControlGear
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_ControlGear));
            this.controlGearContatainerControl = new DaliControlGear.Controls.ControlGearContatainerControl();
            this.SuspendLayout();
            // 
            // controlGearContatainerControl
            // 
            this.controlGearContatainerControl.AutoScroll = true;
            this.controlGearContatainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlGearContatainerControl.Location = new System.Drawing.Point(0, 0);
            this.controlGearContatainerControl.Name = "controlGearContatainerControl";
            this.controlGearContatainerControl.SelectControlGear = null;
            this.controlGearContatainerControl.Size = new System.Drawing.Size(665, 538);
            this.controlGearContatainerControl.TabIndex = 0;
            this.controlGearContatainerControl.OnGearContainerControlSelectionChange += new DaliControlGear.Controls.GearContainerControlSelectionChangeEventHandler(this.controlGearContatainerControl_OnGearContainerControlSelectionChange);
            // 
            // Panel_ControlGear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(665, 538);
            this.Controls.Add(this.controlGearContatainerControl);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_ControlGear";
            this.TabText = "Ballasts";
            this.Text = "Vorlage";
            this.ResumeLayout(false);
        }

        private DaliControlGear.Controls.ControlGearContatainerControl controlGearContatainerControl;
    }
}
