namespace DaliCommunication.Adapter.Lan.Forms
{
    partial class LanConnectionTlsForm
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
            this.label_Device = new System.Windows.Forms.Label();
            this.label_Step = new System.Windows.Forms.Label();
            this.progressBar_Step = new System.Windows.Forms.ProgressBar();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Device
            // 
            this.label_Device.Location = new System.Drawing.Point(16, 12);
            this.label_Device.Name = "label_Device";
            this.label_Device.Size = new System.Drawing.Size(380, 21);
            this.label_Device.TabIndex = 0;
            this.label_Device.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Step
            // 
            this.label_Step.Location = new System.Drawing.Point(16, 40);
            this.label_Step.Name = "label_Step";
            this.label_Step.Size = new System.Drawing.Size(380, 21);
            this.label_Step.TabIndex = 1;
            this.label_Step.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar_Step
            // 
            this.progressBar_Step.Location = new System.Drawing.Point(16, 68);
            this.progressBar_Step.Maximum = 5;
            this.progressBar_Step.Name = "progressBar_Step";
            this.progressBar_Step.Size = new System.Drawing.Size(380, 20);
            this.progressBar_Step.TabIndex = 2;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(244, 104);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(152, 39);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "IDS_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // LanConnectionTlsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(412, 158);
            this.ControlBox = false;
            this.Controls.Add(this.label_Device);
            this.Controls.Add(this.label_Step);
            this.Controls.Add(this.progressBar_Step);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanConnectionTlsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IDS_L_MakeConnection";
            this.Load += new System.EventHandler(this.LanConnectionTlsForm_Load);
            this.Shown += new System.EventHandler(this.LanConnectionTlsForm_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_Device;
        private System.Windows.Forms.Label label_Step;
        private System.Windows.Forms.ProgressBar progressBar_Step;
        private System.Windows.Forms.Button button_Cancel;
    }
}
