namespace DaliInputDevice.Controls
{
    partial class InputChannelControl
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
            this.label_Titel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Titel
            // 
            this.label_Titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Titel.Location = new System.Drawing.Point(0, 0);
            this.label_Titel.Name = "label_Titel";
            this.label_Titel.Size = new System.Drawing.Size(251, 20);
            this.label_Titel.TabIndex = 0;
            // 
            // InputChannelControl
            // 
            this.Controls.Add(this.label_Titel);
            this.Name = "InputChannelControl";
            this.Size = new System.Drawing.Size(251, 512);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_Titel;
    }
}
