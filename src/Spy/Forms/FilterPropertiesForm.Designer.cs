namespace Spy.Forms
{
    partial class FilterPropertiesForm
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Filter = new System.Windows.Forms.TabPage();
            this.spyFilterControl = new Spy.Controls.SpyFilterControl();
            this.tabPage_Columns = new System.Windows.Forms.TabPage();
            this.dataItemDescriptorListControl = new Common.Controls.DataItemDescriptorListControl();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPage_Filter.SuspendLayout();
            this.tabPage_Columns.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPage_Filter);
            this.tabControl.Controls.Add(this.tabPage_Columns);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1154, 450);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage_Filter
            // 
            this.tabPage_Filter.AutoScroll = true;
            this.tabPage_Filter.Controls.Add(this.spyFilterControl);
            this.tabPage_Filter.Name = "tabPage_Filter";
            this.tabPage_Filter.Text = "Filter";
            // 
            // spyFilterControl
            // 
            this.spyFilterControl.Location = new System.Drawing.Point(4, 4);
            this.spyFilterControl.Name = "spyFilterControl";
            this.spyFilterControl.TabIndex = 0;
            // 
            // tabPage_Columns
            // 
            this.tabPage_Columns.Controls.Add(this.dataItemDescriptorListControl);
            this.tabPage_Columns.Name = "tabPage_Columns";
            this.tabPage_Columns.Text = "Columns";
            // 
            // dataItemDescriptorListControl
            // 
            this.dataItemDescriptorListControl.AllItems = null;
            this.dataItemDescriptorListControl.Location = new System.Drawing.Point(4, 4);
            this.dataItemDescriptorListControl.Name = "dataItemDescriptorListControl";
            this.dataItemDescriptorListControl.SelectedItems = null;
            this.dataItemDescriptorListControl.Size = new System.Drawing.Size(704, 408);
            this.dataItemDescriptorListControl.TabIndex = 0;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ok.Location = new System.Drawing.Point(1006, 466);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(1087, 466);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FilterPropertiesForm
            // 
            this.AcceptButton = this.btn_Ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(1170, 497);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterPropertiesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.Load += new System.EventHandler(this.FilterPropertiesForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Filter.ResumeLayout(false);
            this.tabPage_Columns.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Filter;
        private Spy.Controls.SpyFilterControl spyFilterControl;
        private System.Windows.Forms.TabPage tabPage_Columns;
        private Common.Controls.DataItemDescriptorListControl dataItemDescriptorListControl;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
