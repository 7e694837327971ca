namespace Common.Forms
{
    partial class OptionForm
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
            this.tableLayoutPanel_Options = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.panel_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Options
            // 
            this.tableLayoutPanel_Options.AutoScroll = true;
            this.tableLayoutPanel_Options.ColumnCount = 2;
            this.tableLayoutPanel_Options.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel_Options.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_Options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Options.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Options.Name = "tableLayoutPanel_Options";
            this.tableLayoutPanel_Options.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel_Options.Size = new System.Drawing.Size(520, 440);
            this.tableLayoutPanel_Options.TabIndex = 0;
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.Controls.Add(this.btn_Ok);
            this.panel_Buttons.Controls.Add(this.btn_Cancel);
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Buttons.Location = new System.Drawing.Point(0, 440);
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(520, 40);
            this.panel_Buttons.TabIndex = 1;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ok.Location = new System.Drawing.Point(352, 8);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 24);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Text = "IDS_OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(433, 8);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 24);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "IDS_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // OptionForm
            // 
            this.AcceptButton = this.btn_Ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(520, 480);
            this.Controls.Add(this.tableLayoutPanel_Options);
            this.Controls.Add(this.panel_Buttons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.panel_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Options;
        private System.Windows.Forms.Panel panel_Buttons;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
