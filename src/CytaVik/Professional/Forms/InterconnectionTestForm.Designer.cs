namespace CytaVik.Professional.Forms
{
    partial class InterconnectionTestForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Update = new System.Windows.Forms.Button();
            this.listView_Server = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listView_Client = new System.Windows.Forms.ListView();
            this.btn_ConnectionClose = new System.Windows.Forms.Button();
            this.textOutControl = new Common.Controls.TextOutControl();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(178, 377);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(102, 34);
            this.btn_Ok.TabIndex = 39;
            this.btn_Ok.Text = "Close";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Update
            // 
            this.btn_Update.Location = new System.Drawing.Point(12, 12);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(102, 25);
            this.btn_Update.TabIndex = 40;
            this.btn_Update.Text = "Update";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // listView_Server
            // 
            this.listView_Server.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Server.FullRowSelect = true;
            this.listView_Server.HideSelection = false;
            this.listView_Server.Location = new System.Drawing.Point(12, 64);
            this.listView_Server.Margin = new System.Windows.Forms.Padding(4);
            this.listView_Server.MultiSelect = false;
            this.listView_Server.Name = "listView_Server";
            this.listView_Server.Size = new System.Drawing.Size(436, 114);
            this.listView_Server.TabIndex = 42;
            this.listView_Server.UseCompatibleStateImageBehavior = false;
            this.listView_Server.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Server Connections";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 225);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Client Connections";
            // 
            // listView_Client
            // 
            this.listView_Client.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Client.FullRowSelect = true;
            this.listView_Client.HideSelection = false;
            this.listView_Client.Location = new System.Drawing.Point(12, 242);
            this.listView_Client.Margin = new System.Windows.Forms.Padding(4);
            this.listView_Client.MultiSelect = false;
            this.listView_Client.Name = "listView_Client";
            this.listView_Client.Size = new System.Drawing.Size(433, 114);
            this.listView_Client.TabIndex = 45;
            this.listView_Client.UseCompatibleStateImageBehavior = false;
            this.listView_Client.View = System.Windows.Forms.View.Details;
            // 
            // btn_ConnectionClose
            // 
            this.btn_ConnectionClose.Location = new System.Drawing.Point(12, 185);
            this.btn_ConnectionClose.Name = "btn_ConnectionClose";
            this.btn_ConnectionClose.Size = new System.Drawing.Size(75, 25);
            this.btn_ConnectionClose.TabIndex = 46;
            this.btn_ConnectionClose.Text = "Close";
            this.btn_ConnectionClose.UseVisualStyleBackColor = true;
            this.btn_ConnectionClose.Click += new System.EventHandler(this.btn_ConnectionClose_Click);
            // 
            // textOutControl
            // 
            this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl.ClearByClick = true;
            this.textOutControl.Location = new System.Drawing.Point(12, 269);
            this.textOutControl.MaxCharakter = 32000;
            this.textOutControl.Name = "textOutControl";
            this.textOutControl.Size = new System.Drawing.Size(443, 0);
            this.textOutControl.TabIndex = 41;
            this.textOutControl.Visible = false;
            // 
            // InterconnectionTestForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(459, 423);
            this.ControlBox = false;
            this.Controls.Add(this.btn_ConnectionClose);
            this.Controls.Add(this.listView_Client);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView_Server);
            this.Controls.Add(this.textOutControl);
            this.Controls.Add(this.btn_Update);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterconnectionTestForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interconnection State";
            this.Load += new System.EventHandler(this.InterconnectionTestForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Update;
        private Common.Controls.TextOutControl textOutControl;
        private System.Windows.Forms.ListView listView_Server;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listView_Client;
        private System.Windows.Forms.Button btn_ConnectionClose;
    }
}
