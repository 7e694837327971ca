namespace KNX_BAOS.Forms
{
    partial class KnxBaosChangeInfoForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Close;
        private Common.Controls.LabelControl labelControl_Info;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.btn_Close = new System.Windows.Forms.Button();
            this.labelControl_Info = new Common.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(104, 287);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(201, 39);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.BackColor = System.Drawing.Color.White;
            this.labelControl_Info.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.labelControl_Info.Location = new System.Drawing.Point(16, 15);
            this.labelControl_Info.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_Info.SaveEnabled = true;
            this.labelControl_Info.Size = new System.Drawing.Size(352, 255);
            this.labelControl_Info.TabIndex = 2;
            // 
            // KnxBaosChangeInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(384, 341);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.labelControl_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KnxBaosChangeInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration changes";
            this.Load += new System.EventHandler(this.KnxBaosChangeInfoForm_Load);
            this.ResumeLayout(false);
        }
    }
}
