namespace DaliApplication.Forms
{
    partial class LanSelectConnectionForm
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
            this.listView_Devices = new System.Windows.Forms.ListView();
            this.button_Search = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_Devices
            // 
            this.listView_Devices.Location = new System.Drawing.Point(16, 16);
            this.listView_Devices.Name = "listView_Devices";
            this.listView_Devices.Size = new System.Drawing.Size(428, 290);
            this.listView_Devices.TabIndex = 0;
            this.listView_Devices.View = System.Windows.Forms.View.Details;
            this.listView_Devices.FullRowSelect = true;
            this.listView_Devices.MultiSelect = false;
            this.listView_Devices.HideSelection = false;
            // 
            // button_Search
            // 
            this.button_Search.Location = new System.Drawing.Point(16, 322);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(130, 32);
            this.button_Search.TabIndex = 1;
            this.button_Search.Text = "Search";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(164, 322);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(130, 32);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(314, 322);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(130, 32);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // LanSelectConnectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 380);
            this.Controls.Add(this.listView_Devices);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanSelectConnectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LAN";
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LanSelectConnectionForm_FormClosed);
            this.Load += new System.EventHandler(this.LanSelectConnectionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView_Devices;
        private System.Windows.Forms.Button button_Search;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
