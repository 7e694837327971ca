/*
 * Hosts a UDP monitor control filling a dockable tool window; InitializeComponent sets the layout
 * with initial "Properties" captions, then the Load handler replaces both tab and window text with
 * "UDP Monitor".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI;
using WeifenLuo.WinFormsUI.Docking;


using Udp.Controls;


namespace Udp.Panels
{
    public class Panel_Udp : ToolWindow
    {
        private IContainer components;
        private UdpMonitorControl udpMonitor1;

        public Panel_Udp()
        {
            // Any exception while building the layout is swallowed, so the panel can still open
            // without its monitor control.
            try { InitializeComponent(); }
            catch { }
        }

        private void PanelProperty_Load(object sender, EventArgs e)
        {
            try
            {
                this.TabText = "UDP Monitor";    //tab text
                this.Text = "UDP Monitor";        //window text
            }
            catch { }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Panel_Udp));
            this.udpMonitor1 = new UdpMonitorControl();
            this.SuspendLayout();
            // 
            // udpMonitor1
            // 
            this.udpMonitor1.Dock = DockStyle.Fill;
            this.udpMonitor1.Location = new Point(0, 0);
            this.udpMonitor1.Name = "udpMonitor1";
            this.udpMonitor1.Size = new Size(767, 552);
            this.udpMonitor1.TabIndex = 0;
            // 
            // Panel_Udp
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(767, 552);
            this.Controls.Add(this.udpMonitor1);
            this.HideOnClose = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Panel_Udp";
            this.TabText = "Properties";
            this.Text = "Propertiies";
            this.Load += new EventHandler(this.PanelProperty_Load);
            this.ResumeLayout(false);
        }

    }
}
