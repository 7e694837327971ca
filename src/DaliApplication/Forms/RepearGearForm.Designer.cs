namespace DaliApplication.Forms
{
    partial class RepearGearForm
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
            this.listBox_Result = new System.Windows.Forms.ListBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_Result
            // 
            this.listBox_Result.Location = new System.Drawing.Point(16, 16);
            this.listBox_Result.Name = "listBox_Result";
            this.listBox_Result.Size = new System.Drawing.Size(488, 280);
            this.listBox_Result.TabIndex = 0;
            this.listBox_Result.HorizontalScrollbar = true;
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(354, 312);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(150, 32);
            this.button_Close.TabIndex = 1;
            this.button_Close.Text = "Close";
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // RepearGearForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.listBox_Result);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RepearGearForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analysing problems";
            this.Load += new System.EventHandler(this.RepearGearForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBox_Result;
        private System.Windows.Forms.Button button_Close;
    }
}
