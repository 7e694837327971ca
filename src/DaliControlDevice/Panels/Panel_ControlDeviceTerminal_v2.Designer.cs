namespace DaliControlDevice.Panels
{
    partial class Panel_ControlDeviceTerminal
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

        #region Windows Form-Designeranzeige generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_ControlDeviceTerminal));
            this.controlDeviceTerminalControl = new DaliControlDevice.Controls.ControlDeviceTerminalControl();
            this.SuspendLayout();
            // 
            // controlDeviceTerminalControl
            // 
            this.controlDeviceTerminalControl.AutoScroll = true;
            this.controlDeviceTerminalControl.DaliPortContainer = null;
            this.controlDeviceTerminalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlDeviceTerminalControl.Location = new System.Drawing.Point(0, 0);
            this.controlDeviceTerminalControl.Name = "controlDeviceTerminalControl";
            this.controlDeviceTerminalControl.Size = new System.Drawing.Size(531, 607);
            this.controlDeviceTerminalControl.TabIndex = 0;
            // 
            // Panel_ControlDeviceTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(531, 607);
            this.Controls.Add(this.controlDeviceTerminalControl);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_InputDeviceTerminal_v2";
            this.TabText = "Coupler v2 Terminal";
            this.Text = "Vorlage";
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.ControlDeviceTerminalControl controlDeviceTerminalControl;
    }
}
