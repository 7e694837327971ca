namespace DaliApplication.Forms
{
    partial class CheckRestCommunicationStabilityForm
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
            this.label_Result = new System.Windows.Forms.Label();
            this.button_StartStop = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Result
            // 
            this.label_Result.Location = new System.Drawing.Point(16, 20);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(428, 60);
            this.label_Result.TabIndex = 0;
            // 
            // button_StartStop
            // 
            this.button_StartStop.Location = new System.Drawing.Point(16, 100);
            this.button_StartStop.Name = "button_StartStop";
            this.button_StartStop.Size = new System.Drawing.Size(200, 32);
            this.button_StartStop.TabIndex = 1;
            this.button_StartStop.Text = "Stop";
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(244, 100);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(200, 32);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "Close";
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // CheckRestCommunicationStabilityForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 150);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.button_StartStop);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckRestCommunicationStabilityForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check communication";
            this.button_StartStop.Click += new System.EventHandler(this.button_StartStop_Click);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CheckRestCommunicationStabilityForm_FormClosed);
            this.Load += new System.EventHandler(this.CheckRestCommunicationStabilityForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Result;
        private System.Windows.Forms.Button button_StartStop;
        private System.Windows.Forms.Button button_Close;
    }
}
