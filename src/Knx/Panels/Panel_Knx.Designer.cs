namespace Knx.Panels
{
    partial class Panel_Knx
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_Knx));
            this.knxMonitor1 = new Knx.Controls.KnxMonitorControl();
            this.SuspendLayout();
            // 
            // knxMonitor1
            // 
            this.knxMonitor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knxMonitor1.Location = new System.Drawing.Point(0, 0);
            this.knxMonitor1.Name = "knxMonitor1";
            this.knxMonitor1.Size = new System.Drawing.Size(767, 552);
            this.knxMonitor1.TabIndex = 0;
            // 
            // Panel_Knx
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(767, 552);
            this.Controls.Add(this.knxMonitor1);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_Knx";
            this.TabText = "Properties";
            this.Text = "Propertiies";
            this.Load += new System.EventHandler(this.PanelProperty_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Knx.Controls.KnxMonitorControl knxMonitor1;
    }
}
