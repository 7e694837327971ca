using System.Windows.Forms;
namespace VirtualWiring.Forms
{
    partial class VirtualWiringWriteForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressControl = new Common.Controls.ProgressControl();
            this.labelControl_Info = new Common.Controls.LabelControl();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressControl
            // 
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = true;
            this.progressControl.Location = new System.Drawing.Point(16, 44);
            this.progressControl.Margin = new System.Windows.Forms.Padding(4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(389, 23);
            this.progressControl.TabIndex = 0;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.AutoSize = true;
            this.labelControl_Info.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Info.Location = new System.Drawing.Point(16, 14);
            this.labelControl_Info.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Info.SaveEnabled = true;
            this.labelControl_Info.Size = new System.Drawing.Size(77, 13);
            this.labelControl_Info.TabIndex = 2;
            this.labelControl_Info.Text = "Config devices";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(13, 51);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // VirtualWiringWriteForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(421, 86);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelControl_Info);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "VirtualWiringWriteForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Virtual Wiring";
            this.Load += new System.EventHandler(this.VirtualWiringWriteForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VirtualWiringWriteForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.Controls.ProgressControl progressControl;
        private Common.Controls.LabelControl labelControl_Info;
        private Button button1;
    }
}
