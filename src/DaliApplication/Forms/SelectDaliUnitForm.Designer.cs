namespace DaliApplication.Forms
{
    partial class SelectDaliUnitForm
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
            this.listBox_Units = new System.Windows.Forms.ListBox();
            this.checkBox_DownloadFile = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_Units
            // 
            this.listBox_Units.Location = new System.Drawing.Point(16, 16);
            this.listBox_Units.Name = "listBox_Units";
            this.listBox_Units.Size = new System.Drawing.Size(408, 220);
            this.listBox_Units.TabIndex = 0;
            // 
            // checkBox_DownloadFile
            // 
            this.checkBox_DownloadFile.Location = new System.Drawing.Point(16, 244);
            this.checkBox_DownloadFile.Name = "checkBox_DownloadFile";
            this.checkBox_DownloadFile.Size = new System.Drawing.Size(408, 24);
            this.checkBox_DownloadFile.TabIndex = 1;
            this.checkBox_DownloadFile.Text = "Save download as file";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(16, 282);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(190, 32);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(234, 282);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(190, 32);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // SelectDaliUnitForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(440, 330);
            this.Controls.Add(this.listBox_Units);
            this.Controls.Add(this.checkBox_DownloadFile);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDaliUnitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select unit";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.listBox_Units.DoubleClick += new System.EventHandler(this.button_OK_Click);
            this.Load += new System.EventHandler(this.SelectDaliUnitForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBox_Units;
        private System.Windows.Forms.CheckBox checkBox_DownloadFile;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
