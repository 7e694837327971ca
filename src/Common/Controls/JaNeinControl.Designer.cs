using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    partial class JaNeinControl
    {
        private delegate void TypeDlgUpdate();

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // text
            // 
            this.text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.text.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.text.Location = new System.Drawing.Point(0, 0);
            this.text.Name = "text";
            this.text.Size = new System.Drawing.Size(40, 21);
            this.text.TabIndex = 93;
            this.text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // JaNeinControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.text);
            this.MaximumSize = new System.Drawing.Size(140, 21);
            this.MinimumSize = new System.Drawing.Size(20, 21);
            this.Name = "JaNeinControl";
            this.Size = new System.Drawing.Size(40, 21);
            this.ResumeLayout(false);

        }

        #endregion

        private Label text;
    }
}
