using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    partial class EventButtonControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Alle verwendeten Ressourcen bereinigen.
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Button
            // 
            this.btn_Button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Button.Location = new System.Drawing.Point(0, 0);
            this.btn_Button.Name = "btn_Button";
            this.btn_Button.Size = new System.Drawing.Size(136, 46);
            this.btn_Button.TabIndex = 0;
            this.btn_Button.Text = "button";
            this.btn_Button.UseVisualStyleBackColor = true;
            this.btn_Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Button_MouseDown);
            this.btn_Button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Button_MouseUp);
            // 
            // EventButtonControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btn_Button);
            this.Name = "EventButtonControl";
            this.Size = new System.Drawing.Size(136, 46);
            this.ResumeLayout(false);

        }

        #endregion

        private Button btn_Button;
    }
}
